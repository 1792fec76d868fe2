/*
 * Shows two ears side by side, each with a chart and a six-row table of memory slots that hold a
 * note, a default button, a copy button and a paste button. Ear data, curve visibility and the
 * graph type live in MyConfig and are shared with the rest of the program. Generated control names
 * carry the action, ear id and memory index, and the click and text handlers recover them by
 * splitting on underscores. A copy click only records a source slot. A later paste moves that
 * slot's parameters into the destination and writes them. A default click re-reads an XML file and
 * pushes its values for that slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Xml;

namespace Lanvotia
{
    public class form_memory : Form
    {
        /// <summary>
        /// Memory index recorded by the last copy click. It is -1 until a copy happens, and paste
        /// returns early while it is negative.
        /// </summary>
        private int src_mem_idx;

        private int dst_mem_idx;

        /// <summary>
        /// Ear id of the copy source. It is 1 for the left-hand table (tbl_ear1) and 0 for the
        /// right-hand one, and -1 before any copy.
        /// </summary>
        private int src_earid;

        private int dst_earid;

        /// <summary>
        /// Ear label for the copy source, used only to build the paste confirmation text.
        /// </summary>
        private string src_ear;

        private string dst_ear;

        private bool[] arr_Curve_enabled = new bool[]
        {
            false,
            true,
            false,
            true
        };

        /// <summary>
        /// Memory definitions parsed from the XML file, indexed by each memory node's number
        /// attribute. With eight slots, a number outside 0..7 throws IndexOutOfRangeException
        /// during parsing.
        /// </summary>
        private HAMemory[] arr_mems_xml = new HAMemory[8];

        /// <summary>
        /// InitializeComponent must run first because createTable adds rows into tbl_ear1 and
        /// tbl_ear0, which it creates. Each table reads its notes from MyConfig.m_ear for its ear
        /// id.
        /// </summary>
        public form_memory()
        {
            this.InitializeComponent();
            this.src_mem_idx = -1;
            this.dst_mem_idx = -1;
            this.src_earid = -1;
            this.dst_earid = -1;
            this.src_ear = "";
            this.dst_ear = "";
            this.createTable(this.tbl_ear1, 1);
            this.createTable(this.tbl_ear0, 0);
        }

        /// <summary>
        /// Setting SelectedIndex to the value the combo already holds raises no
        /// SelectedIndexChanged, so the call from com_graphtype_SelectedIndexChanged does not
        /// recurse. Assigning Checked fires CheckedChanged only when the value differs, which
        /// re-syncs the chart series.
        /// </summary>
        public void reload_page()
        {
            this.com_graphtype.SelectedIndex = MyConfig.current_graphtype;
            MyConfig.createFrPanel(this.chart1, 1);
            MyConfig.createFrPanel(this.chart0, 0);
            this.chk_50db.Checked = MyConfig.arr_Curve_enabled[0];
            this.chk_65db.Checked = MyConfig.arr_Curve_enabled[1];
            this.chk_80db.Checked = MyConfig.arr_Curve_enabled[2];
        }

        private void form_memory_Load(object sender, EventArgs e)
        {
            this.reload_page();
        }

        
        /// <summary>
        /// Shared by all three checkboxes. The sender's name picks curve 0, 1 or 2, and any other
        /// name is ignored. If the user clears all three, curve 1 is forced back on in MyConfig.
        /// </summary>
        private void chk_65db_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string name = checkBox.Name;
            int curve_idx = -1;
            if(name == "chk_50db")
            {
                curve_idx = 0;
            }
            if(name == "chk_65db")
            {
                curve_idx = 1;
            }
            if(name == "chk_80db")
            {
                curve_idx = 2;
            }
            if(curve_idx < 0)
            {
                return;
            }
            MyConfig.arr_Curve_enabled[curve_idx] = checkBox.Checked;
            if(!MyConfig.arr_Curve_enabled[0] && !MyConfig.arr_Curve_enabled[1] && !MyConfig.arr_Curve_enabled[2])
            {
                MyConfig.arr_Curve_enabled[1] = true;
            }
            // Each curve drives two series per chart, i and i+4. For example, clearing chk_80db
            // (index 2) disables Series3 and Series7 on both charts, while series 3 and 7 (Series4
            // and UCL) are never touched here.
            for (int i = 0; i < 3; i++)
            {
                this.chart1.Series[i].Enabled = MyConfig.arr_Curve_enabled[i];
                this.chart0.Series[i].Enabled = MyConfig.arr_Curve_enabled[i];
                this.chart1.Series[i + 4].Enabled = MyConfig.arr_Curve_enabled[i];
                this.chart0.Series[i + 4].Enabled = MyConfig.arr_Curve_enabled[i];
            }
        }

        /// <summary>
        /// Stores the choice in MyConfig before reloading, because reload_page reads it back from
        /// there.
        /// </summary>
        private void com_graphtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.com_graphtype.SelectedIndex;
            MyConfig.current_graphtype = selectedIndex;
            this.reload_page();
        }

        /// <summary>
        /// Builds six rows, each with five controls in columns 0 to 4. For earid 1 and row 3 the
        /// names are label_1_mem_3, combox_1_mem_3, btn_default_1_mem_3, btn_copy_1_mem_3 and
        /// btn_paste_1_mem_3. The handlers index into these split names, so the pattern must not
        /// change. arr_mems_note needs at least six entries.
        /// </summary>
        public void createTable(TableLayoutPanel the_table, int earid)
        {
            int mem_count = 6;
            HA3000 ha = MyConfig.m_ear[earid];
            string[] arr_mems_note = ha.arr_mems_note;
            for (int i = 0; i < mem_count; i++)
            {
                string str = "label_" + earid.ToString() + "_mem_" + i.ToString();
                Label label = new Label();
                label.Text = Convert.ToString(i);
                label.Name = str;
                label.Dock = DockStyle.Fill;
                the_table.Controls.Add(label, 0, i);
                str = "combox_" + earid.ToString() + "_mem_" + i.ToString();
                ComboBox combox = new ComboBox();
                combox.Name = str;
                combox.Items.Add("默认");
                combox.Items.Add("噪音");
                combox.Items.Add("户外");
                // Text is assigned before TextChanged is subscribed, so the initial fill does not
                // write back through combo_TextChanged.
                combox.Text = arr_mems_note[i];
                combox.Dock = DockStyle.Fill;
                combox.TextChanged += this.combo_TextChanged;
                the_table.Controls.Add(combox, 1, i);
                str = "btn_default_" + earid.ToString() + "_mem_" + i.ToString();
                Button button = new Button();
                button.Name = str;
                button.Text = "默认";
                button.Click += this.btn_Click;
                the_table.Controls.Add(button, 2, i);

                str = "btn_copy_" + earid.ToString() + "_mem_" + i.ToString();
                button = new Button();
                button.Name = str;
                button.Text = "复制";
                button.Click += this.btn_Click;
                the_table.Controls.Add(button, 3, i);

                str = "btn_paste_" + earid.ToString() + "_mem_" + i.ToString();
                button = new Button();
                button.Name = str;
                button.Text = "粘贴";
                button.Click += this.btn_Click;
                the_table.Controls.Add(button, 4, i);
            }
        }

        /// <summary>
        /// Splitting btn_copy_1_mem_3 on '_' gives [btn, copy, 1, mem, 3]. Element 1 is the action,
        /// 2 the ear id and 4 the memory index.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name;
            string[] arrayRet = name.Split('_');
            string action = arrayRet[1];
            int earid = Convert.ToInt32(arrayRet[2]);
            int mem_idx = Convert.ToInt32(arrayRet[4]);
            if(action == "copy")
            {
                // Copy only remembers the source slot, and nothing is transferred until a paste.
                this.src_mem_idx = mem_idx;
                this.src_earid = earid;
                this.src_ear = ((this.src_earid == 1) ? "右耳" : "左耳");
            }
            if(action == "paste")
            {
                // The destination is recorded even when there is no source yet. In that case the
                // method returns with no message.
                this.dst_mem_idx = mem_idx;
                this.dst_earid = earid;
                this.dst_ear = ((this.dst_earid == 1) ? "右耳" : "左耳");
                if(this.src_earid < 0 || this.src_mem_idx < 0)
                {
                    return;
                }
                // Pasting a slot onto itself is refused, while the same memory index on the other
                // ear is allowed.
                if(this.dst_earid == this.src_earid && this.dst_mem_idx == this.src_mem_idx)
                {
                    MessageBox.Show("请选择不同的两个应用程序之间复制");
                    return;
                }
                string message = "将要复制应用程序的参数，从" + this.src_ear + ":程序" + this.src_mem_idx + " 到" + this.dst_ear + ":程序" + this.dst_mem_idx;
                if(MessageBox.Show(message, "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The copy length is the source array's length, so the destination array must
                    // be at least that long or Array.Copy throws. restoreparam_from_cache and then
                    // jh_writeone run on the destination ear and slot only after the user
                    // confirms.
                    Array.Copy(MyConfig.m_ear[this.src_earid].arr_mems[this.src_mem_idx].arr_parameters, MyConfig.m_ear[this.dst_earid].arr_mems[this.dst_mem_idx].arr_parameters, MyConfig.m_ear[this.src_earid].arr_mems[this.src_mem_idx].arr_parameters.Length);
                    MyConfig.m_ear[this.dst_earid].restoreparam_from_cache(this.dst_mem_idx);
                    MyConfig.m_ear[this.dst_earid].jh_writeone(this.dst_mem_idx);
                    // Only the memory index is compared with MyConfig.current_memidx, not the ear,
                    // so pasting into that index on either ear reloads the charts.
                    if(this.dst_mem_idx == MyConfig.current_memidx)
                    {
                        this.reload_page();
                    }
                    MessageBox.Show("复制已完成");
                    return;
                }
            }
            if(action == "active")
            {
            }
            if(action == "default")
            {
                // The file is parsed again on every default click. If loading fails, arr_mems_xml
                // keeps whatever the previous parse left, and an empty slot returns here.
                this.parse_ids_fromxml();
                HAMemory hamemory = this.arr_mems_xml[mem_idx];
                if(hamemory == null)
                {
                    return;
                }
                if(hamemory.mem_idx != mem_idx)
                {
                    return;
                }
                HAParameter[] arr_parameters = hamemory.arr_parameters;
                int param_count = arr_parameters.Length;
                // The parsed array has 1024 slots filled from the front, so the first null marks
                // the end of the real entries. Entries with an empty name are skipped. The values
                // go to the clicked ear, because the XML holds one set for both ears.
                for (int i = 0; i < param_count; i++)
                {
                    HAParameter haparameter = arr_parameters[i];
                    if(haparameter == null)
                    {
                        break;
                    }
                    if(haparameter.name != "")
                    {
                        MyConfig.m_ear[earid].save_prameter_ha(mem_idx, haparameter.name, haparameter.param_value);
                    }
                }
                MyConfig.m_ear[earid].jh_writeone(mem_idx);
                MessageBox.Show("恢复设置完毕");
                return;
            }
        }

        /// <summary>
        /// Splitting combox_0_mem_2 gives [combox, 0, mem, 2], so element 1 is the ear and element
        /// 3 the memory. The note is stored on every text change, whether typed or picked from the
        /// list.
        /// </summary>
        private void combo_TextChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            string name = comboBox.Name;
            string[] arrayRet = name.Split('_');
            int earid = Convert.ToInt32(arrayRet[1]);
            int key = Convert.ToInt32(arrayRet[3]);
            HA3000 ha = MyConfig.m_ear[earid];
            ha.arr_mems_note[key] = comboBox.Text;
        }

        /// <summary>
        /// The path is relative to the process working directory, not the executable's folder.
        /// XmlResolver is null, so external resources referenced by the file are not fetched.
        /// </summary>
        private void parse_ids_fromxml()
        {
            HAMemory hamemory = new HAMemory();
            string path = Environment.CurrentDirectory + "/ids/PX 1 M CIC.ids";
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.Load(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            XmlNodeList memoryNodes = xmlDocument.SelectNodes("/idsconfig/memory");
            if(memoryNodes != null)
            {
                // Every child of a memory node is read as a parameter with name and value
                // attributes. A child without them throws, and more than 1024 children overflow
                // the array.
                foreach(XmlNode memoryNode in memoryNodes)
                {
                    string number = memoryNode.Attributes["number"].Value;
                    string valid = memoryNode.Attributes["valid"].Value;
                    int mem_idx = Convert.ToInt16(number);
                    this.arr_mems_xml[mem_idx] = new HAMemory();
                    this.arr_mems_xml[mem_idx].mem_idx = mem_idx;
                    this.arr_mems_xml[mem_idx].arr_parameters = null;
                    int param_count = 0;
                    HAParameter[] parameters = new HAParameter[1024];
                    XmlNodeList childNodes = memoryNode.ChildNodes;
                    if(childNodes != null)
                    {
                        foreach (XmlNode paramNode in childNodes)
                        {
                            string param_name = paramNode.Attributes["name"].Value;
                            int param_value = Convert.ToInt32(paramNode.Attributes["value"].Value);
                            HAParameter haparameter = new HAParameter();
                            haparameter.name = param_name;
                            haparameter.param_value = param_value;
                            parameters[param_count] = haparameter;
                            Trace.WriteLine("idx:" + mem_idx + "," + param_name + "=>" + param_value);
                            param_count++;
                        }
                    }
                    this.arr_mems_xml[mem_idx].arr_parameters = parameters;
                }
            }
            XmlNodeList extNodes = xmlDocument.SelectNodes("/idsconfig/extparams");
            if(extNodes != null)
            {
                XmlNode extparamsNode = extNodes[0];
                hamemory.mem_idx = -2;
                hamemory.arr_parameters = null;
                int ext_count = 0;
                HAParameter[] ext_parameters = new HAParameter[1024];
                XmlNodeList childNodes2 = extparamsNode.ChildNodes;
                if(childNodes2 != null)
                {
                    foreach (XmlNode extNode in childNodes2)
                    {
                        string ext_name = extNode.Attributes["name"].Value;
                        int ext_value = Convert.ToInt32(extNode.Attributes["value"].Value);
                        HAParameter haparameter2 = new HAParameter();
                        haparameter2.name = ext_name;
                        haparameter2.param_value = ext_value;
                        ext_parameters[ext_count] = haparameter2;
                        ext_count++;
                    }
                }
                hamemory.arr_parameters = ext_parameters;
            }
        }

        /// <summary>
        /// components stays null in this class, so only the base disposal does work unless a
        /// container is assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The upper split panel holds chart1 on the left, the control panel in the middle and
        /// chart0 on the right. The lower panel holds tbl_ear1 and tbl_ear0 in the same left and
        /// right order. Each chart gets eight series, with the eighth named UCL, and the checkbox
        /// handler addresses them by index.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Series series7 = new Series();
            Series series8 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series9 = new Series();
            Series series10 = new Series();
            Series series11 = new Series();
            Series series12 = new Series();
            Series series13 = new Series();
            Series series14 = new Series();
            Series series15 = new Series();
            Series series16 = new Series();
            this.groupBox1 = new GroupBox();
            this.chk_65db = new CheckBox();
            this.chk_50db = new CheckBox();
            this.chk_80db = new CheckBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.button1 = new Button();
            this.btnRightEar = new Button();
            this.com_graphtype = new ComboBox();
            this.chart0 = new Chart();
            this.chart1 = new Chart();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.tbl_ear0 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.tbl_ear1 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.btn_saveright = new Button();
            this.btn_saveleft = new Button();
            this.panel_intro = new Panel();
            this.label_intro = new Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.chart0).BeginInit();
            ((ISupportInitialize)this.chart1).BeginInit();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_intro.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.chk_65db);
            this.groupBox1.Controls.Add(this.chk_50db);
            this.groupBox1.Controls.Add(this.chk_80db);
            this.groupBox1.Location = new System.Drawing.Point(18, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 138);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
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
            this.chk_65db.CheckedChanged += this.chk_65db_CheckedChanged;
            this.chk_50db.AutoSize = true;
            this.chk_50db.BackColor = Color.Transparent;
            this.chk_50db.Location = new System.Drawing.Point(25, 27);
            this.chk_50db.Name = "chk_50db";
            this.chk_50db.Size = new System.Drawing.Size(70, 22);
            this.chk_50db.TabIndex = 4;
            this.chk_50db.Text = "轻声";
            this.chk_50db.UseVisualStyleBackColor = false;
            this.chk_50db.CheckedChanged += this.chk_65db_CheckedChanged;
            this.chk_80db.AutoSize = true;
            this.chk_80db.BackColor = Color.Transparent;
            this.chk_80db.Location = new System.Drawing.Point(25, 105);
            this.chk_80db.Name = "chk_80db";
            this.chk_80db.Size = new System.Drawing.Size(70, 22);
            this.chk_80db.TabIndex = 6;
            this.chk_80db.Text = "大声";
            this.chk_80db.UseVisualStyleBackColor = false;
            this.chk_80db.CheckedChanged += this.chk_65db_CheckedChanged;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart0, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 386f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1340, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnRightEar);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.com_graphtype);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(536, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(268, 386);
            this.panel2.TabIndex = 2;
            this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button1.BackColor = Color.DeepSkyBlue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new System.Drawing.Point(233, 300);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 35);
            this.button1.TabIndex = 9;
            this.button1.Text = "左";
            this.button1.UseVisualStyleBackColor = false;
            this.btnRightEar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnRightEar.BackColor = Color.Red;
            this.btnRightEar.FlatStyle = FlatStyle.Flat;
            this.btnRightEar.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnRightEar.ForeColor = Color.White;
            this.btnRightEar.Location = new System.Drawing.Point(0, 300);
            this.btnRightEar.Margin = new Padding(4);
            this.btnRightEar.Name = "btnRightEar";
            this.btnRightEar.Size = new System.Drawing.Size(35, 35);
            this.btnRightEar.TabIndex = 8;
            this.btnRightEar.Text = "右";
            this.btnRightEar.UseVisualStyleBackColor = false;
            this.com_graphtype.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.com_graphtype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_graphtype.Font = new System.Drawing.Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.com_graphtype.FormattingEnabled = true;
            this.com_graphtype.Items.AddRange(new object[]
            {
                "频率---输出图",
                "频率---增益图",
                "噪音"
            });
            this.com_graphtype.Location = new System.Drawing.Point(46, 50);
            this.com_graphtype.Margin = new Padding(4);
            this.com_graphtype.Name = "com_graphtype";
            this.com_graphtype.Size = new System.Drawing.Size(148, 28);
            this.com_graphtype.TabIndex = 1;
            this.com_graphtype.SelectedIndexChanged += this.com_graphtype_SelectedIndexChanged;
            chartArea.Name = "ChartArea1";
            this.chart0.ChartAreas.Add(chartArea);
            this.chart0.Dock = DockStyle.Fill;
            legend.Name = "Legend1";
            this.chart0.Legends.Add(legend);
            this.chart0.Location = new System.Drawing.Point(807, 3);
            this.chart0.Name = "chart0";
            series.ChartArea = "ChartArea1";
            series.Legend = "Legend1";
            series.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series3";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series4";
            series5.ChartArea = "ChartArea1";
            series5.Legend = "Legend1";
            series5.Name = "Series5";
            series6.ChartArea = "ChartArea1";
            series6.Legend = "Legend1";
            series6.Name = "Series6";
            series7.ChartArea = "ChartArea1";
            series7.Legend = "Legend1";
            series7.Name = "Series7";
            series8.ChartArea = "ChartArea1";
            series8.Legend = "Legend1";
            series8.Name = "UCL";
            this.chart0.Series.Add(series);
            this.chart0.Series.Add(series2);
            this.chart0.Series.Add(series3);
            this.chart0.Series.Add(series4);
            this.chart0.Series.Add(series5);
            this.chart0.Series.Add(series6);
            this.chart0.Series.Add(series7);
            this.chart0.Series.Add(series8);
            this.chart0.Size = new System.Drawing.Size(530, 380);
            this.chart0.TabIndex = 3;
            this.chart0.Text = "chart1";
            chartArea2.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea2);
            this.chart1.Dock = DockStyle.Fill;
            legend2.Name = "Legend1";
            this.chart1.Legends.Add(legend2);
            this.chart1.Location = new System.Drawing.Point(3, 3);
            this.chart1.Name = "chart1";
            series9.ChartArea = "ChartArea1";
            series9.Legend = "Legend1";
            series9.Name = "Series1";
            series10.ChartArea = "ChartArea1";
            series10.Legend = "Legend1";
            series10.Name = "Series2";
            series11.ChartArea = "ChartArea1";
            series11.Legend = "Legend1";
            series11.Name = "Series3";
            series12.ChartArea = "ChartArea1";
            series12.Legend = "Legend1";
            series12.Name = "Series4";
            series13.ChartArea = "ChartArea1";
            series13.Legend = "Legend1";
            series13.Name = "Series5";
            series14.ChartArea = "ChartArea1";
            series14.Legend = "Legend1";
            series14.Name = "Series6";
            series15.ChartArea = "ChartArea1";
            series15.Legend = "Legend1";
            series15.Name = "Series7";
            series16.ChartArea = "ChartArea1";
            series16.Legend = "Legend1";
            series16.Name = "UCL";
            this.chart1.Series.Add(series9);
            this.chart1.Series.Add(series10);
            this.chart1.Series.Add(series11);
            this.chart1.Series.Add(series12);
            this.chart1.Series.Add(series13);
            this.chart1.Series.Add(series14);
            this.chart1.Series.Add(series15);
            this.chart1.Series.Add(series16);
            this.chart1.Size = new System.Drawing.Size(530, 380);
            this.chart1.TabIndex = 4;
            this.chart1.Text = "chart2";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1MinSize = 100;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel_intro);
            this.splitContainer1.Size = new System.Drawing.Size(1340, 836);
            this.splitContainer1.SplitterDistance = 386;
            this.splitContainer1.TabIndex = 4;
            this.tableLayoutPanel2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 47);
            this.tableLayoutPanel2.Margin = new Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1340, 354);
            this.tableLayoutPanel2.TabIndex = 2;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbl_ear0);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(807, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 328);
            this.panel1.TabIndex = 0;
            this.tbl_ear0.ColumnCount = 6;
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear0.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear0.Dock = DockStyle.Fill;
            this.tbl_ear0.AutoScroll = true;
            this.tbl_ear0.Location = new System.Drawing.Point(0, 0);
            this.tbl_ear0.Name = "tbl_ear0";
            this.tbl_ear0.RowCount = 8;
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear0.Size = new System.Drawing.Size(528, 326);
            this.tbl_ear0.TabIndex = 7;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tbl_ear1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(530, 328);
            this.panel3.TabIndex = 1;
            this.tbl_ear1.ColumnCount = 6;
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear1.ColumnStyles.Add(new ColumnStyle());
            this.tbl_ear1.Dock = DockStyle.Fill;
            this.tbl_ear1.AutoScroll = true;
            this.tbl_ear1.Location = new System.Drawing.Point(0, 0);
            this.tbl_ear1.Name = "tbl_ear1";
            this.tbl_ear1.RowCount = 8;
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbl_ear1.Size = new System.Drawing.Size(528, 326);
            this.tbl_ear1.TabIndex = 7;
            this.panel4.Controls.Add(this.btn_saveright);
            this.panel4.Controls.Add(this.btn_saveleft);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(539, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(262, 328);
            this.panel4.TabIndex = 2;
            this.btn_saveright.BackColor = Color.Red;
            this.btn_saveright.FlatStyle = FlatStyle.Flat;
            this.btn_saveright.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btn_saveright.ForeColor = SystemColors.ButtonFace;
            this.btn_saveright.Location = new System.Drawing.Point(0, 146);
            this.btn_saveright.Name = "btn_saveright";
            this.btn_saveright.Size = new System.Drawing.Size(111, 53);
            this.btn_saveright.TabIndex = 3;
            this.btn_saveright.Text = "右耳";
            this.btn_saveright.UseVisualStyleBackColor = false;
            this.btn_saveright.Visible = false;
            this.btn_saveleft.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btn_saveleft.BackColor = Color.DodgerBlue;
            this.btn_saveleft.FlatStyle = FlatStyle.Flat;
            this.btn_saveleft.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btn_saveleft.ForeColor = SystemColors.ButtonFace;
            this.btn_saveleft.Location = new System.Drawing.Point(147, 146);
            this.btn_saveleft.Name = "btn_saveleft";
            this.btn_saveleft.Size = new System.Drawing.Size(115, 53);
            this.btn_saveleft.TabIndex = 2;
            this.btn_saveleft.Text = "左耳";
            this.btn_saveleft.UseVisualStyleBackColor = false;
            this.btn_saveleft.Visible = false;
            this.panel_intro.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel_intro.BackColor = Color.Lavender;
            this.panel_intro.Controls.Add(this.label_intro);
            this.panel_intro.Location = new System.Drawing.Point(0, -1);
            this.panel_intro.Name = "panel_intro";
            this.panel_intro.Size = new System.Drawing.Size(1340, 41);
            this.panel_intro.TabIndex = 1;
            this.label_intro.AutoSize = true;
            this.label_intro.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_intro.ForeColor = SystemColors.Highlight;
            this.label_intro.Location = new System.Drawing.Point(12, 11);
            this.label_intro.Name = "label_intro";
            this.label_intro.Size = new System.Drawing.Size(84, 18);
            this.label_intro.TabIndex = 0;
            this.label_intro.Text = "程序管理";
            base.AutoScaleDimensions = new SizeF(9f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1340, 836);
            base.Controls.Add(this.splitContainer1);
            base.Name = "form_memory";
            this.Text = "form_memory";
            base.Load += this.form_memory_Load;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.chart0).EndInit();
            ((ISupportInitialize)this.chart1).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_intro.ResumeLayout(false);
            this.panel_intro.PerformLayout();
            base.ResumeLayout(false);
        }

        private IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox chk_65db;
        private CheckBox chk_50db;
        private CheckBox chk_80db;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private ComboBox com_graphtype;
        private SplitContainer splitContainer1;
        private Panel panel_intro;
        private Label label_intro;
        /// <summary>
        /// Sits in the right column and is built by createFrPanel with ear id 0, which matches
        /// tbl_ear0 below it.
        /// </summary>
        private Chart chart0;
        private Chart chart1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private TableLayoutPanel tbl_ear0;
        private Panel panel3;
        private TableLayoutPanel tbl_ear1;
        private Panel panel4;
        private Button btn_saveright;
        private Button btn_saveleft;
        private Button button1;
        private Button btnRightEar;
    }
}
