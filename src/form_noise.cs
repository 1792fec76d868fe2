using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_noise : Form
    {
        public form_noise()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_noise
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_noise";
            this.Text = "降噪";
            this.ResumeLayout(false);
        }
    }
}
