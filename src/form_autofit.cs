using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_autofit : Form
    {
        public form_autofit()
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
            // form_autofit
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_autofit";
            this.Text = "自动验配";
            this.ResumeLayout(false);
        }
    }
}
