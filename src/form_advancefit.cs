/*
 * Shows two frequency-response charts with a settings column between them: chart1 on the left,
 * chart0 on the right. It also has buttons that open modal dialogs for the detailed settings.
 * Which graph type to show and which of three input-level curves are visible are stored in
 * MyConfig, and MyConfig.createFrPanel draws into each chart. The constructor publishes the
 * instance through pAdvanceform so that other code can call reload_page, refresh_graph and
 * show_spline. The Load event runs reload_page, which pushes the stored settings into the combo
 * box and checkboxes; their change handlers then redraw the charts or set which series are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Lanvotia
{
    public class form_advancefit : Form
    {
        /// <summary>
        /// Holds the most recently constructed instance, and stays null until the constructor has
        /// run.
        /// </summary>
        public static form_advancefit pAdvanceform = null;
        private bool[] arr_Curve_enabled = { false, true, false, true };

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk_65db;
        private System.Windows.Forms.CheckBox chk_50db;
        private System.Windows.Forms.CheckBox chk_80db;
        private System.Windows.Forms.ComboBox com_graphtype;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_intro;
        private System.Windows.Forms.Label label_intro;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btn_tinnitus;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btn_noise;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btn_wdrc;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btn_eq;
        /// <summary>
        /// Each chart has eight series built in InitializeComponent. Indexes 0 to 6 are Series1 to
        /// Series7, and index 7 is UCL.
        /// </summary>
        private Chart chart0;
        private Chart chart1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnRightEar;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.ComponentModel.IContainer components = null;

        public form_advancefit()
        {
            InitializeComponent();
            pAdvanceform = this;
        }
        public void reload_page()
        {
            // Assigning a different index raises SelectedIndexChanged, which stores the same index
            // and calls reload_page again. In that second pass the index is unchanged, so the
            // recursion stops. An index outside -1..2 throws ArgumentOutOfRangeException.
            com_graphtype.SelectedIndex = MyConfig.current_graphtype;
            refresh_frgraph(1);
            refresh_frgraph(0);
            
            // CheckedChanged fires only when a value actually changes, and that handler is what
            // applies series visibility.
            chk_50db.Checked = MyConfig.arr_Curve_enabled[0];
            chk_65db.Checked = MyConfig.arr_Curve_enabled[1];
            chk_80db.Checked = MyConfig.arr_Curve_enabled[2];


        }
        public void refresh_graph(int earid)
        {
            refresh_frgraph(earid);
        }
       

   //绘制Chart图
     //   新增：刷新频响曲线生成
        public void refresh_frgraph(int earid)
        {
           
            Chart p = chart1;
            // An earid of 0 selects the right-hand chart, chart0, and every other value selects
            // chart1.
            if (earid == 0) p = chart0;
            MyConfig.createFrPanel(p, earid);
        }


        /// <summary>
        /// Calls a script function on the browser page. For a tag like "f|a|b" it invokes f with
        /// the string arguments "a" and "b"; a tag with no '|' calls the function with no
        /// arguments.
        /// </summary>
        private object EXEC_JS(WebBrowser webBrowser, string tag)
        {
            string[] arr = tag.Split('|');

            if (arr.Length == 1)
            {
                return webBrowser.Document.InvokeScript(arr[0]);
            }
            else
            {
                object[] obj = new object[arr.Length - 1];
                Array.Copy(arr, 1, obj, 0, obj.Length);
                return webBrowser.Document.InvokeScript(arr[0], obj);
            }
        }
       
        /// <summary>
        /// Highlights a frequency band on the X axis of both charts, where x is the number of
        /// octaves above 125 Hz. For example, 500 and 2000 give x1=2 and x2=4, so the band starts
        /// at 2 and is 2 wide. A freq1 of 0 draws a 0.5-wide band at the axis start, and passing 0
        /// for both only clears the bands.
        /// </summary>
        public void show_spline(int freq1, int freq2)
        {

            if (freq1 == 0 && freq2 == 0)
            {
                chart1.ChartAreas["ChartArea1"].AxisX.StripLines.Clear();
                chart0.ChartAreas["ChartArea1"].AxisX.StripLines.Clear();
                return;
            }
            double x1, x2, hw;

            x1 = 0;
            x2 = Math.Log(freq2 * 1.0 / 125, 2);
            hw = x2 - x1;
            if (freq1 == 0) { x1 = 0; x2 = 0; hw = 0.5; }
            else
            {
                x1 = Math.Log(freq1 * 1.0 / 125, 2);
                x2 = Math.Log(freq2 * 1.0 / 125, 2);
                hw = x2 - x1;
            }
            // A minimum width of 0.1 keeps the band visible when freq2 is not above freq1. Capping
            // x1 at 6 (8000 Hz) keeps the band's start at or below that value.
            if (hw < .1) hw = .1;
            if (x1 > 6) x1 = 6;

            // One StripLine instance is added to both charts, so it is shared rather than
            // duplicated.
            StripLine sl = new StripLine();
            sl.BackColor = Color.LightGray;
            sl.IntervalOffset = x1;
            sl.StripWidth = hw;
            chart1.ChartAreas["ChartArea1"].AxisX.StripLines.Clear();
            chart1.ChartAreas["ChartArea1"].AxisX.StripLines.Add(sl);
            chart0.ChartAreas["ChartArea1"].AxisX.StripLines.Clear();
            chart0.ChartAreas["ChartArea1"].AxisX.StripLines.Add(sl);

        }

        private void btn_eq_Click(object sender, EventArgs e)
        {
            form_eq f = new form_eq();
            f.ShowDialog();
        }

        private void btn_wdrc_Click(object sender, EventArgs e)
        {
            form_wdrc f = new form_wdrc();
            f.ShowDialog();
        }

        /// <summary>
        /// All three checkboxes share this handler. It maps the sender's Name to curve index 0, 1
        /// or 2 and ignores any other sender.
        /// </summary>
        private void chk_65db_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            string s = cb.Name;
            int i=-1;
            if (s == "chk_50db") i = 0;
            if (s == "chk_65db") i = 1;
            if (s == "chk_80db") i = 2;
            if (i < 0) return;
            MyConfig.arr_Curve_enabled[i] = cb.Checked;
            // If every curve is switched off, the medium curve and its checkbox are turned back on
            // so at least one stays enabled.
            if (MyConfig.arr_Curve_enabled[0] == false && MyConfig.arr_Curve_enabled[1] == false && MyConfig.arr_Curve_enabled[2] == false)
            {
                MyConfig.arr_Curve_enabled[1] = true;
                // This assignment raises this handler again for chk_65db before the outer call
                // continues. The nested call applies the visibility loop first.
                chk_65db.Checked = true;
            }

            // Curve j controls series j and series j+4 on both charts. Series 3 (Series4) and
            // series 7 (UCL) are never toggled here.
            for (int j = 0; j < 3; j++)
            {
                chart1.Series[j].Enabled = MyConfig.arr_Curve_enabled[j];
                chart0.Series[j].Enabled = MyConfig.arr_Curve_enabled[j];

                chart1.Series[j + 4].Enabled = MyConfig.arr_Curve_enabled[j];
                chart0.Series[j + 4].Enabled = MyConfig.arr_Curve_enabled[j];
            }

        }

        private void btn_noise_Click(object sender, EventArgs e)
        {
            form_noise f = new form_noise();
            f.ShowDialog();
        }

        private void btn_tinnitus_Click(object sender, EventArgs e)
        {
            form_tinnitus f = new form_tinnitus();
            f.ShowDialog();
        }



        private void webright_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Loads the graphs for the current ear and memory slot into the device object, then
            // reads its arr_frgraphs. That array needs at least four entries.
            HA3000 mymac = MyConfig.m_ear[MyConfig.current_earid];
            mymac.load_frgraph(MyConfig.current_memidx);

            string[] strData = mymac.arr_frgraphs;
            
            int[] arrNum = new int[] {  10,8,2,10,10,10};
            string unit = string.Join(",", arrNum);

            for (int i = 0; i < 4; i++)
            {
                string a = strData[i];
                // Each entry is a '|'-separated list. It is rejoined with commas and written to
                // the trace output.
                string[] freqSet = a.Split('|');
                int n = freqSet.Length;
                string s1 = string.Join(",", freqSet);
                System.Diagnostics.Trace.WriteLine(s1);
            }
        }

        private void com_graphtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the choice in MyConfig before reload_page, because reload_page reads it back
            // from there.
            int sel = com_graphtype.SelectedIndex;
            MyConfig.current_graphtype = sel;
            reload_page();
        }

        private void btnRightEar_Click(object sender, EventArgs e)
        {
            
        }


        private void zgc1_Load(object sender, EventArgs e)
        {
           
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void form_advancefit_Load(object sender, EventArgs e)
        {
            reload_page();
        }

        /// <summary>
        /// Both charts use this handler. Over a data point it shows a cross cursor and a tooltip
        /// with the series name, the point's axis label and its Y value to one decimal; elsewhere
        /// it restores the default cursor.
        /// </summary>
        private void chart1_GetToolTipText(object sender, System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.DataPoint)
            {
                this.Cursor = Cursors.Cross;

                
                int i = e.HitTestResult.PointIndex;
                System.Windows.Forms.DataVisualization.Charting.Series series = e.HitTestResult.Series;
                System.Windows.Forms.DataVisualization.Charting.DataPoint dp = series.Points[i];
                string curvename = series.Name;
                string sfreq = "";
             
                if (series.XAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Primary)
                {
                    int[] freqs={125,187,250,375,500,750,1000,1500,2000,3000,4000,6000,8000};
                    // On the primary axis, points are half an index apart, so XValue 3.0 gives
                    // j=6, which maps to 1000 Hz. Any XValue outside 0..6 indexes past the
                    // 13-entry table and throws.
                    int j = (int)( dp.XValue*2);
                    sfreq = freqs[j].ToString()  + " Hz";
                
                    e.Text = curvename + "\n" + dp.AxisLabel + " " + string.Format("数值:{0:F1}", dp.YValues[0]);
                }
                else
                {
                    int j = (int)dp.XValue;
                    // On the secondary axis the frequency is 125 Hz times XValue, truncated to an
                    // integer. For example, XValue 8 gives 1000 Hz.
                    sfreq = (125*j).ToString() + " Hz";
                    e.Text = curvename + "\n" + dp.AxisLabel + " " + string.Format("数值:{0:F1}", dp.YValues[0]);
                }
              
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top row splits 40/20/40 into chart1, the settings panel and
        /// chart0, and below it sit five equal columns of dialog buttons. Every chart handler and
        /// checkbox handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea rightArea = new ChartArea();
            Legend rightLegend = new Legend();
            Series rightSeries1 = new Series();
            Series rightSeries2 = new Series();
            Series rightSeries3 = new Series();
            Series rightSeries4 = new Series();
            Series rightSeries5 = new Series();
            Series rightSeries6 = new Series();
            Series rightSeries7 = new Series();
            Series rightUcl = new Series();
            ChartArea leftArea = new ChartArea();
            Legend leftLegend = new Legend();
            Series leftSeries1 = new Series();
            Series leftSeries2 = new Series();
            Series leftSeries3 = new Series();
            Series leftSeries4 = new Series();
            Series leftSeries5 = new Series();
            Series leftSeries6 = new Series();
            Series leftSeries7 = new Series();
            Series leftUcl = new Series();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnRightEar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_65db = new System.Windows.Forms.CheckBox();
            this.chk_50db = new System.Windows.Forms.CheckBox();
            this.chk_80db = new System.Windows.Forms.CheckBox();
            this.com_graphtype = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chart0 = new Chart();
            this.chart1 = new Chart();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btn_tinnitus = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_noise = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_wdrc = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_eq = new System.Windows.Forms.Button();
            this.panel_intro = new System.Windows.Forms.Panel();
            this.label_intro = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.chart0)).BeginInit();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_intro.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnRightEar);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.com_graphtype);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(536, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(268, 386);
            this.panel2.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.BackColor = Color.DeepSkyBlue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new System.Drawing.Point(237, 312);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 35);
            this.button1.TabIndex = 9;
            this.button1.Text = "左";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // btnRightEar
            // 
            this.btnRightEar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRightEar.BackColor = Color.Red;
            this.btnRightEar.FlatStyle = FlatStyle.Flat;
            this.btnRightEar.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnRightEar.ForeColor = Color.White;
            this.btnRightEar.Location = new System.Drawing.Point(4, 312);
            this.btnRightEar.Margin = new System.Windows.Forms.Padding(4);
            this.btnRightEar.Name = "btnRightEar";
            this.btnRightEar.Size = new System.Drawing.Size(35, 35);
            this.btnRightEar.TabIndex = 8;
            this.btnRightEar.Text = "右";
            this.btnRightEar.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_65db);
            this.groupBox1.Controls.Add(this.chk_50db);
            this.groupBox1.Controls.Add(this.chk_80db);
            this.groupBox1.Location = new System.Drawing.Point(18, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 138);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // chk_65db
            // 
            this.chk_65db.AutoSize = true;
            this.chk_65db.BackColor = Color.Transparent;
            this.chk_65db.Checked = true;
            this.chk_65db.CheckState = CheckState.Checked;
            this.chk_65db.Location = new System.Drawing.Point(25, 65);
            this.chk_65db.Name = "chk_65db";
            this.chk_65db.Size = new System.Drawing.Size(70, 22);
            this.chk_65db.TabIndex = 5;
            this.chk_65db.Text = "中声";
            this.chk_65db.UseVisualStyleBackColor = false;
            this.chk_65db.CheckedChanged += new EventHandler(this.chk_65db_CheckedChanged);
            // 
            // chk_50db
            // 
            this.chk_50db.AutoSize = true;
            this.chk_50db.BackColor = Color.Transparent;
            this.chk_50db.Location = new System.Drawing.Point(25, 27);
            this.chk_50db.Name = "chk_50db";
            this.chk_50db.Size = new System.Drawing.Size(70, 22);
            this.chk_50db.TabIndex = 4;
            this.chk_50db.Text = "轻声";
            this.chk_50db.UseVisualStyleBackColor = false;
            this.chk_50db.CheckedChanged += new EventHandler(this.chk_65db_CheckedChanged);
            // 
            // chk_80db
            // 
            this.chk_80db.AutoSize = true;
            this.chk_80db.BackColor = Color.Transparent;
            this.chk_80db.Location = new System.Drawing.Point(25, 105);
            this.chk_80db.Name = "chk_80db";
            this.chk_80db.Size = new System.Drawing.Size(70, 22);
            this.chk_80db.TabIndex = 6;
            this.chk_80db.Text = "大声";
            this.chk_80db.UseVisualStyleBackColor = false;
            this.chk_80db.CheckedChanged += new EventHandler(this.chk_65db_CheckedChanged);
            // 
            // com_graphtype
            // 
            this.com_graphtype.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.com_graphtype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_graphtype.Font = new System.Drawing.Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.com_graphtype.FormattingEnabled = true;
            this.com_graphtype.Items.AddRange(new object[] {
            "频率---输出图",
            "频率---增益图",
            "噪音"});
            this.com_graphtype.Location = new System.Drawing.Point(46, 50);
            this.com_graphtype.Margin = new System.Windows.Forms.Padding(4);
            this.com_graphtype.Name = "com_graphtype";
            this.com_graphtype.Size = new System.Drawing.Size(148, 28);
            this.com_graphtype.TabIndex = 1;
            this.com_graphtype.SelectedIndexChanged += new EventHandler(this.com_graphtype_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1MinSize = 100;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel_intro);
            this.splitContainer1.Size = new System.Drawing.Size(1340, 836);
            this.splitContainer1.SplitterDistance = 386;
            this.splitContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart0, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 386F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1340, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chart0
            // 
            rightArea.Name = "ChartArea1";
            this.chart0.ChartAreas.Add(rightArea);
            this.chart0.Dock = DockStyle.Fill;
            rightLegend.Name = "Legend1";
            this.chart0.Legends.Add(rightLegend);
            this.chart0.Location = new System.Drawing.Point(807, 3);
            this.chart0.Name = "chart0";
            rightSeries1.ChartArea = "ChartArea1";
            rightSeries1.Legend = "Legend1";
            rightSeries1.Name = "Series1";
            rightSeries2.ChartArea = "ChartArea1";
            rightSeries2.Legend = "Legend1";
            rightSeries2.Name = "Series2";
            rightSeries3.ChartArea = "ChartArea1";
            rightSeries3.Legend = "Legend1";
            rightSeries3.Name = "Series3";
            rightSeries4.ChartArea = "ChartArea1";
            rightSeries4.Legend = "Legend1";
            rightSeries4.Name = "Series4";
            rightSeries5.ChartArea = "ChartArea1";
            rightSeries5.Legend = "Legend1";
            rightSeries5.Name = "Series5";
            rightSeries6.ChartArea = "ChartArea1";
            rightSeries6.Legend = "Legend1";
            rightSeries6.Name = "Series6";
            rightSeries7.ChartArea = "ChartArea1";
            rightSeries7.Legend = "Legend1";
            rightSeries7.Name = "Series7";
            rightUcl.ChartArea = "ChartArea1";
            rightUcl.Legend = "Legend1";
            rightUcl.Name = "UCL";
            this.chart0.Series.Add(rightSeries1);
            this.chart0.Series.Add(rightSeries2);
            this.chart0.Series.Add(rightSeries3);
            this.chart0.Series.Add(rightSeries4);
            this.chart0.Series.Add(rightSeries5);
            this.chart0.Series.Add(rightSeries6);
            this.chart0.Series.Add(rightSeries7);
            this.chart0.Series.Add(rightUcl);
            this.chart0.Size = new System.Drawing.Size(530, 380);
            this.chart0.TabIndex = 3;
            this.chart0.Text = "chart1";
            this.chart0.GetToolTipText += new EventHandler<ToolTipEventArgs>(this.chart1_GetToolTipText);
            // 
            // chart1
            // 
            leftArea.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(leftArea);
            this.chart1.Dock = DockStyle.Fill;
            leftLegend.Name = "Legend1";
            this.chart1.Legends.Add(leftLegend);
            this.chart1.Location = new System.Drawing.Point(3, 3);
            this.chart1.Name = "chart1";
            leftSeries1.ChartArea = "ChartArea1";
            leftSeries1.Legend = "Legend1";
            leftSeries1.Name = "Series1";
            leftSeries2.ChartArea = "ChartArea1";
            leftSeries2.Legend = "Legend1";
            leftSeries2.Name = "Series2";
            leftSeries3.ChartArea = "ChartArea1";
            leftSeries3.Legend = "Legend1";
            leftSeries3.Name = "Series3";
            leftSeries4.ChartArea = "ChartArea1";
            leftSeries4.Legend = "Legend1";
            leftSeries4.Name = "Series4";
            leftSeries5.ChartArea = "ChartArea1";
            leftSeries5.Legend = "Legend1";
            leftSeries5.Name = "Series5";
            leftSeries6.ChartArea = "ChartArea1";
            leftSeries6.Legend = "Legend1";
            leftSeries6.Name = "Series6";
            leftSeries7.ChartArea = "ChartArea1";
            leftSeries7.Legend = "Legend1";
            leftSeries7.Name = "Series7";
            leftUcl.ChartArea = "ChartArea1";
            leftUcl.Legend = "Legend1";
            leftUcl.Name = "UCL";
            this.chart1.Series.Add(leftSeries1);
            this.chart1.Series.Add(leftSeries2);
            this.chart1.Series.Add(leftSeries3);
            this.chart1.Series.Add(leftSeries4);
            this.chart1.Series.Add(leftSeries5);
            this.chart1.Series.Add(leftSeries6);
            this.chart1.Series.Add(leftSeries7);
            this.chart1.Series.Add(leftUcl);
            this.chart1.Size = new System.Drawing.Size(530, 380);
            this.chart1.TabIndex = 4;
            this.chart1.Text = "chart2";
            this.chart1.GetToolTipText += new EventHandler<ToolTipEventArgs>(this.chart1_GetToolTipText);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.panel9, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel7, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 47);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1340, 311);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(1076, 4);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(260, 303);
            this.panel9.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.button3);
            this.panel8.Controls.Add(this.button2);
            this.panel8.Controls.Add(this.btn_tinnitus);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(808, 4);
            this.panel8.Margin = new System.Windows.Forms.Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(260, 303);
            this.panel8.TabIndex = 3;
            // 
            // btn_tinnitus
            // 
            this.btn_tinnitus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_tinnitus.FlatStyle = FlatStyle.Flat;
            this.btn_tinnitus.Location = new System.Drawing.Point(45, 81);
            this.btn_tinnitus.Margin = new System.Windows.Forms.Padding(4);
            this.btn_tinnitus.Name = "btn_tinnitus";
            this.btn_tinnitus.Size = new System.Drawing.Size(180, 141);
            this.btn_tinnitus.TabIndex = 1;
            this.btn_tinnitus.Text = "耳鸣抑制功能";
            this.btn_tinnitus.UseVisualStyleBackColor = true;
            this.btn_tinnitus.Click += new EventHandler(this.btn_tinnitus_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button6);
            this.panel7.Controls.Add(this.button4);
            this.panel7.Controls.Add(this.btn_noise);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(540, 4);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(260, 303);
            this.panel7.TabIndex = 2;
            // 
            // btn_noise
            // 
            this.btn_noise.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_noise.FlatStyle = FlatStyle.Flat;
            this.btn_noise.Location = new System.Drawing.Point(42, 81);
            this.btn_noise.Margin = new System.Windows.Forms.Padding(4);
            this.btn_noise.Name = "btn_noise";
            this.btn_noise.Size = new System.Drawing.Size(180, 141);
            this.btn_noise.TabIndex = 1;
            this.btn_noise.Text = "反馈与噪音";
            this.btn_noise.UseVisualStyleBackColor = true;
            this.btn_noise.Click += new EventHandler(this.btn_noise_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button7);
            this.panel6.Controls.Add(this.button5);
            this.panel6.Controls.Add(this.btn_wdrc);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(272, 4);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(260, 303);
            this.panel6.TabIndex = 1;
            // 
            // btn_wdrc
            // 
            this.btn_wdrc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_wdrc.FlatStyle = FlatStyle.Flat;
            this.btn_wdrc.Location = new System.Drawing.Point(53, 81);
            this.btn_wdrc.Margin = new System.Windows.Forms.Padding(4);
            this.btn_wdrc.Name = "btn_wdrc";
            this.btn_wdrc.Size = new System.Drawing.Size(180, 141);
            this.btn_wdrc.TabIndex = 1;
            this.btn_wdrc.Text = "压缩与放大";
            this.btn_wdrc.UseVisualStyleBackColor = true;
            this.btn_wdrc.Click += new EventHandler(this.btn_wdrc_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.button9);
            this.panel5.Controls.Add(this.button8);
            this.panel5.Controls.Add(this.btn_eq);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(4, 4);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(260, 303);
            this.panel5.TabIndex = 0;
            // 
            // btn_eq
            // 
            this.btn_eq.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_eq.FlatStyle = FlatStyle.Flat;
            this.btn_eq.Location = new System.Drawing.Point(40, 81);
            this.btn_eq.Margin = new System.Windows.Forms.Padding(4);
            this.btn_eq.Name = "btn_eq";
            this.btn_eq.Size = new System.Drawing.Size(180, 141);
            this.btn_eq.TabIndex = 0;
            this.btn_eq.Text = "频点均衡";
            this.btn_eq.UseVisualStyleBackColor = true;
            this.btn_eq.Click += new EventHandler(this.btn_eq_Click);
            // 
            // panel_intro
            // 
            this.panel_intro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_intro.BackColor = Color.Lavender;
            this.panel_intro.Controls.Add(this.label_intro);
            this.panel_intro.Location = new System.Drawing.Point(0, -1);
            this.panel_intro.Name = "panel_intro";
            this.panel_intro.Size = new System.Drawing.Size(1340, 41);
            this.panel_intro.TabIndex = 1;
            // 
            // label_intro
            // 
            this.label_intro.AutoSize = true;
            this.label_intro.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_intro.ForeColor = SystemColors.Highlight;
            this.label_intro.Location = new System.Drawing.Point(12, 11);
            this.label_intro.Name = "label_intro";
            this.label_intro.Size = new System.Drawing.Size(84, 18);
            this.label_intro.TabIndex = 0;
            this.label_intro.Text = "详细验配";
            // 
            // button2
            // 
            this.button2.BackColor = Color.Red;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = Color.White;
            this.button2.Location = new System.Drawing.Point(62, 178);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 35);
            this.button2.TabIndex = 2;
            this.button2.Text = "右";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button3.BackColor = Color.DodgerBlue;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = Color.White;
            this.button3.Location = new System.Drawing.Point(162, 178);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(35, 35);
            this.button3.TabIndex = 3;
            this.button3.Text = "左";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            this.button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button4.BackColor = Color.DodgerBlue;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button4.ForeColor = Color.White;
            this.button4.Location = new System.Drawing.Point(167, 178);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(35, 35);
            this.button4.TabIndex = 5;
            this.button4.Text = "左";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            this.button6.BackColor = Color.Red;
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button6.ForeColor = Color.White;
            this.button6.Location = new System.Drawing.Point(63, 178);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(35, 35);
            this.button6.TabIndex = 6;
            this.button6.Text = "右";
            this.button6.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            this.button5.BackColor = Color.Red;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button5.ForeColor = Color.White;
            this.button5.Location = new System.Drawing.Point(70, 178);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(35, 35);
            this.button5.TabIndex = 7;
            this.button5.Text = "右";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // button7
            // 
            this.button7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button7.BackColor = Color.DodgerBlue;
            this.button7.FlatStyle = FlatStyle.Flat;
            this.button7.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button7.ForeColor = Color.White;
            this.button7.Location = new System.Drawing.Point(174, 178);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(35, 35);
            this.button7.TabIndex = 7;
            this.button7.Text = "左";
            this.button7.UseVisualStyleBackColor = false;
            // 
            // button8
            // 
            this.button8.BackColor = Color.Red;
            this.button8.FlatStyle = FlatStyle.Flat;
            this.button8.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button8.ForeColor = Color.White;
            this.button8.Location = new System.Drawing.Point(66, 178);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(35, 35);
            this.button8.TabIndex = 8;
            this.button8.Text = "右";
            this.button8.UseVisualStyleBackColor = false;
            // 
            // button9
            // 
            this.button9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button9.BackColor = Color.DodgerBlue;
            this.button9.FlatStyle = FlatStyle.Flat;
            this.button9.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button9.ForeColor = Color.White;
            this.button9.Location = new System.Drawing.Point(155, 178);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(35, 35);
            this.button9.TabIndex = 8;
            this.button9.Text = "左";
            this.button9.UseVisualStyleBackColor = false;
            // 
            // form_advancefit
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1340, 836);
            this.Controls.Add(this.splitContainer1);
            this.Name = "form_advancefit";
            this.Text = "form_advancefit2";
            this.Load += new EventHandler(this.form_advancefit_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.chart0)).EndInit();
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel_intro.ResumeLayout(false);
            this.panel_intro.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
