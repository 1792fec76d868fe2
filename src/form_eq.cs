using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_eq : Form
    {
        public form_eq()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_eq
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_eq";
            this.Text = "均衡器";
            this.ResumeLayout(false);
        }
    }
}
