using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_fithelp : Form
    {
        public form_fithelp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_fithelp
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_fithelp";
            this.Text = "验配助手";
            this.ResumeLayout(false);
        }
    }
}
