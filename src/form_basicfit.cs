using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_basicfit : Form
    {
        public form_basicfit()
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
            // form_basicfit
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_basicfit";
            this.Text = "基本验配";
            this.ResumeLayout(false);
        }
    }
}
