/*
 * Builds one param_ctl per system-memory parameter of each ear, right ear first, into that ear's
 * box, and reload_page refreshes every control from its parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 个性设置：两耳的系统参数(memidx -2)，随下次保存烧录到助听器
    /// </summary>
    public class form_setting : Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox0;
        private List<param_ctl> ctls = new List<param_ctl>();

        public form_setting()
        {
            InitializeComponent();
            foreach (int earid in new int[] { 1, 0 })
            {
                // Rows start at y 25 and step 45 per parameter, restarting for each ear; the third
                // control sits at 115.
                int y = 25;
                foreach (HAParameter p in MyConfig.m_ear[earid].sysmem.arr_parameters)
                {
                    // The array ends at its first null entry.
                    if (p == null)
                        break;
                    ctls.Add(new param_ctl(earid == 1 ? groupBox1 : groupBox0, earid, p.name, true, 10, y, null));
                    y += 45;
                }
            }
        }

        public void reload_page()
        {
            foreach (param_ctl ctl in ctls)
                ctl.refresh();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox0 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // groupBox0
            // 
            this.groupBox0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox0.Location = new System.Drawing.Point(510, 10);
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Size = new System.Drawing.Size(340, 300);
            this.groupBox0.TabIndex = 1;
            this.groupBox0.TabStop = false;
            this.groupBox0.Text = "左耳";
            // 
            // form_setting
            // 
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox0);
            this.Name = "form_setting";
            this.Text = "个性设置";
            this.ResumeLayout(false);
        }
    }
}
