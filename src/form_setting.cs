using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_setting : Form
    {
        public form_setting()
        {
            InitializeComponent();
        }

        public void reload_page()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_setting
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_setting";
            this.Text = "个性设置";
            this.ResumeLayout(false);
        }
    }
}
