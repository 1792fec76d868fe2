using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_wdrc : Form
    {
        public form_wdrc()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_wdrc
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_wdrc";
            this.Text = "压缩";
            this.ResumeLayout(false);
        }
    }
}
