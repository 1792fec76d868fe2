using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_hainfo : Form
    {
        public form_hainfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_hainfo
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_hainfo";
            this.Text = "连接助听器";
            this.ResumeLayout(false);
        }
    }
}
