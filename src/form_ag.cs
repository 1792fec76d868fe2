using System;
using System.Windows.Forms;

namespace Lanvotia
{
    public class form_ag : Form
    {
        public static form_ag pAgform = null;
        public int agid = 0;

        public form_ag()
        {
            InitializeComponent();
            pAgform = this;
        }

        /// <summary>
        /// 纯音测试的结果存为该耳在该频点的气导值
        /// </summary>
        public void save_playresult(int earid, int freq_slot, int dbhl)
        {
            MyConfig.m_ear[earid].arr_ag_acs[freq_slot] = dbhl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_ag
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "form_ag";
            this.Text = "听力图";
            this.ResumeLayout(false);
        }
    }
}
