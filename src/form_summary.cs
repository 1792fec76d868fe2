using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_summary : Form
    {
        public form_summary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_summary
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_summary";
            this.Text = "完成验配";
            this.ResumeLayout(false);
        }
    }
}
