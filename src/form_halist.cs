using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_halist : Form
    {
        public form_halist()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_halist
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_halist";
            this.Text = "助听器型号";
            this.ResumeLayout(false);
        }
    }
}
