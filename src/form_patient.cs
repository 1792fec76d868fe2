using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_patient : Form
    {
        public form_patient()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_patient
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_patient";
            this.Text = "用户管理";
            this.ResumeLayout(false);
        }
    }
}
