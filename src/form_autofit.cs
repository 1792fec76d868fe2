/*
 * Runs automatic fitting. For each ear, right first, it calls autofit_fig6 and then jh_writeone
 * with the current memory index. Both frequency-response charts are then redrawn from the updated
 * ear state.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Lanvotia
{
    /// <summary>
    /// 自动验配：按FIG6目标调节两耳当前程序，写入助听器，画出两耳的频响曲线
    /// </summary>
    public class form_autofit : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Chart chart1;
        private Chart chart0;
        private Button btn_autofit;

        public form_autofit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Redraws both charts from the ears' current state; the form's load also uses it.
        /// </summary>
        public void reload_page()
        {
            MyConfig.createFrPanel(chart1, 1);
            MyConfig.createFrPanel(chart0, 0);
        }

        private void form_autofit_Load(object sender, EventArgs e)
        {
            reload_page();
        }

        private void btn_autofit_Click(object sender, EventArgs e)
        {
            foreach (int earid in new int[] { 1, 0 })
            {
                MyConfig.m_ear[earid].autofit_fig6();
                // Passes MyConfig.current_memidx, the same index the status bar reports.
                MyConfig.m_ear[earid].jh_writeone(MyConfig.current_memidx);
            }
            reload_page();
            MainWindow.pTopWindow.update_statusbar(2, "自动验配完成，应用程序:" + MyConfig.current_memidx);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = param_ctl.new_chart("chart1");
            this.chart0 = param_ctl.new_chart("chart0");
            this.btn_autofit = new System.Windows.Forms.Button();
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
            // btn_autofit
            // 
            this.btn_autofit.Location = new System.Drawing.Point(20, 400);
            this.btn_autofit.Name = "btn_autofit";
            this.btn_autofit.Size = new System.Drawing.Size(160, 40);
            this.btn_autofit.TabIndex = 1;
            this.btn_autofit.Text = "自动验配";
            this.btn_autofit.UseVisualStyleBackColor = true;
            this.btn_autofit.Click += new System.EventHandler(this.btn_autofit_Click);
            // 
            // form_autofit
            // 
            this.ClientSize = new System.Drawing.Size(1000, 460);
            this.Controls.Add(this.btn_autofit);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_autofit";
            this.Text = "自动验配";
            this.Load += new System.EventHandler(this.form_autofit_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
