using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_tinnitus : Form
    {
        public form_tinnitus()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_tinnitus
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_tinnitus";
            this.Text = "耳鸣";
            this.ResumeLayout(false);
        }
    }
}
