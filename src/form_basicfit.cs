/*
 * Shows basic fitting controls for both ears under their frequency-response charts. Each param_ctl
 * redraws only its own ear's chart when changed, while reload_page refreshes every control and
 * both charts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Lanvotia
{
    /// <summary>
    /// 基本验配：两耳的总增益、降噪和反馈，以及两耳的频响曲线
    /// </summary>
    public class form_basicfit : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Chart chart1;
        private Chart chart0;
        private GroupBox groupBox1;
        private GroupBox groupBox0;
        private List<param_ctl> ctls = new List<param_ctl>();

        public form_basicfit()
        {
            InitializeComponent();
            // Three controls per ear, right first, stacked 45 px apart at y 25, 70 and 115 in that
            // ear's group box; all six go into ctls so reload_page can reach them.
            foreach (int earid in new int[] { 1, 0 })
            {
                GroupBox group = (earid == 1 ? groupBox1 : groupBox0);
                ctls.Add(new param_ctl(group, earid, "widebandgain", false, 10, 25, refresh_chart));
                ctls.Add(new param_ctl(group, earid, "noisereduction", false, 10, 70, refresh_chart));
                ctls.Add(new param_ctl(group, earid, "feedback", false, 10, 115, refresh_chart));
            }
        }

        private void refresh_chart(int earid)
        {
            // Picks the chart by ear: 1 is the right ear, 0 the left.
            MyConfig.createFrPanel(earid == 1 ? chart1 : chart0, earid);
        }

        public void reload_page()
        {
            foreach (param_ctl ctl in ctls)
                ctl.refresh();
            MyConfig.createFrPanel(chart1, 1);
            MyConfig.createFrPanel(chart0, 0);
        }

        private void form_basicfit_Load(object sender, EventArgs e)
        {
            reload_page();
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = param_ctl.new_chart("chart1");
            this.chart0 = param_ctl.new_chart("chart0");
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox0 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart0, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 380);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(10, 390);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 165);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // groupBox0
            // 
            this.groupBox0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox0.Location = new System.Drawing.Point(510, 390);
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Size = new System.Drawing.Size(340, 165);
            this.groupBox0.TabIndex = 2;
            this.groupBox0.TabStop = false;
            this.groupBox0.Text = "左耳";
            // 
            // form_basicfit
            // 
            this.ClientSize = new System.Drawing.Size(1000, 570);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox0);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_basicfit";
            this.Text = "基本验配";
            this.Load += new System.EventHandler(this.form_basicfit_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
