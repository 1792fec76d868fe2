/*
 * Base dialog for detailed fitting parameters. Subclasses call add_params to build controls in the
 * two ear groups. Each change redraws that ear's graph on the detailed fitting form, and closing
 * sends show_spline an empty 0..0 range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 详细验配的参数对话框：右耳(红，左边)和左耳(蓝，右边)各一组参数，改动后重画详细验配的曲线，关闭时清除频段标记
    /// </summary>
    public class form_fitdialog : Form
    {
        protected GroupBox groupBox1;
        protected GroupBox groupBox0;
        protected List<param_ctl> ctls = new List<param_ctl>();

        public form_fitdialog()
        {
            InitializeComponent();
        }

        protected GroupBox group_of(int earid)
        {
            return earid == 1 ? groupBox1 : groupBox0;
        }

        /// <summary>
        /// 两耳各加一组参数控件，从 y 开始每行一个
        /// </summary>
        protected void add_params(int y, params string[] names)
        {
            // Rows sit 45 px apart: y 70 with two names places them at 70 and 115, the same for
            // each ear.
            foreach (int earid in new int[] { 1, 0 })
                for (int i = 0; i < names.Length; i++)
                    ctls.Add(new param_ctl(group_of(earid), earid, names[i], false, 10, y + 45 * i, refresh_graph));
        }

        /// <summary>
        /// Goes through the static pAdvanceform, so that form must exist before any control
        /// changes.
        /// </summary>
        private static void refresh_graph(int earid)
        {
            form_advancefit.pAdvanceform.refresh_graph(earid);
        }

        private void form_fitdialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            form_advancefit.pAdvanceform.show_spline(0, 0);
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
            this.groupBox1.Size = new System.Drawing.Size(340, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // groupBox0
            // 
            this.groupBox0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox0.Location = new System.Drawing.Point(360, 10);
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Size = new System.Drawing.Size(340, 240);
            this.groupBox0.TabIndex = 1;
            this.groupBox0.TabStop = false;
            this.groupBox0.Text = "左耳";
            // 
            // form_fitdialog
            // 
            this.ClientSize = new System.Drawing.Size(710, 260);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_fitdialog_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
