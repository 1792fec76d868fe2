namespace Lanvotia
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chk_leftear = new System.Windows.Forms.CheckBox();
            this.chk_rightear = new System.Windows.Forms.CheckBox();
            this.btn_aboutus = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_burncurrent0 = new System.Windows.Forms.Button();
            this.cb_memory0 = new System.Windows.Forms.ComboBox();
            this.label_topeartype0 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_burncurrent1 = new System.Windows.Forms.Button();
            this.cb_memory1 = new System.Windows.Forms.ComboBox();
            this.label_topeartype1 = new System.Windows.Forms.Label();
            this.btn_detectha = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.button_ag = new System.Windows.Forms.Button();
            this.button_memory = new System.Windows.Forms.Button();
            this.btnYcyp = new System.Windows.Forms.Button();
            this.btn_summary = new System.Windows.Forms.Button();
            this.btn_setting = new System.Windows.Forms.Button();
            this.btn_advancefit = new System.Windows.Forms.Button();
            this.btn_basicfit = new System.Windows.Forms.Button();
            this.button_autofit = new System.Windows.Forms.Button();
            this.btnYhgl = new System.Windows.Forms.Button();
            this.btn_halist = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btn_aboutus);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btn_detectha);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1658, 90);
            this.panel1.TabIndex = 4;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chk_leftear);
            this.groupBox3.Controls.Add(this.chk_rightear);
            this.groupBox3.Location = new System.Drawing.Point(1403, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(102, 71);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "显示设置";
            this.groupBox3.Visible = false;
            // 
            // chk_leftear
            // 
            this.chk_leftear.AutoSize = true;
            this.chk_leftear.BackColor = System.Drawing.Color.DodgerBlue;
            this.chk_leftear.Checked = true;
            this.chk_leftear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_leftear.ForeColor = System.Drawing.Color.White;
            this.chk_leftear.Location = new System.Drawing.Point(18, 46);
            this.chk_leftear.Name = "chk_leftear";
            this.chk_leftear.Size = new System.Drawing.Size(70, 22);
            this.chk_leftear.TabIndex = 1;
            this.chk_leftear.Text = "左耳";
            this.chk_leftear.UseVisualStyleBackColor = false;
            this.chk_leftear.CheckedChanged += new System.EventHandler(this.chk_leftear_CheckedChanged);
            // 
            // chk_rightear
            // 
            this.chk_rightear.AutoSize = true;
            this.chk_rightear.BackColor = System.Drawing.Color.Red;
            this.chk_rightear.Checked = true;
            this.chk_rightear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_rightear.ForeColor = System.Drawing.Color.White;
            this.chk_rightear.Location = new System.Drawing.Point(18, 22);
            this.chk_rightear.Name = "chk_rightear";
            this.chk_rightear.Size = new System.Drawing.Size(70, 22);
            this.chk_rightear.TabIndex = 0;
            this.chk_rightear.Text = "右耳";
            this.chk_rightear.UseVisualStyleBackColor = false;
            this.chk_rightear.CheckedChanged += new System.EventHandler(this.chk_rightear_CheckedChanged);
            // 
            // btn_aboutus
            // 
            this.btn_aboutus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_aboutus.Location = new System.Drawing.Point(1571, 38);
            this.btn_aboutus.Name = "btn_aboutus";
            this.btn_aboutus.Size = new System.Drawing.Size(75, 35);
            this.btn_aboutus.TabIndex = 18;
            this.btn_aboutus.Text = "关于";
            this.btn_aboutus.UseVisualStyleBackColor = true;
            this.btn_aboutus.Visible = false;
            this.btn_aboutus.Click += new System.EventHandler(this.btn_aboutus_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Lanvotia.Properties.Resources.logo_wire;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(22, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(282, 74);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.DodgerBlue;
            this.groupBox2.Controls.Add(this.btn_burncurrent0);
            this.groupBox2.Controls.Add(this.cb_memory0);
            this.groupBox2.Controls.Add(this.label_topeartype0);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(1028, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(326, 86);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "左耳";
            // 
            // btn_burncurrent0
            // 
            this.btn_burncurrent0.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_burncurrent0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_burncurrent0.Location = new System.Drawing.Point(236, 47);
            this.btn_burncurrent0.Name = "btn_burncurrent0";
            this.btn_burncurrent0.Size = new System.Drawing.Size(75, 38);
            this.btn_burncurrent0.TabIndex = 5;
            this.btn_burncurrent0.Text = "保存";
            this.btn_burncurrent0.UseVisualStyleBackColor = false;
            this.btn_burncurrent0.Click += new System.EventHandler(this.btn_burncurrent0_Click);
            // 
            // cb_memory0
            // 
            this.cb_memory0.BackColor = System.Drawing.Color.DodgerBlue;
            this.cb_memory0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_memory0.FormattingEnabled = true;
            this.cb_memory0.Items.AddRange(new object[] {
            "Memory0",
            "Memory1",
            "Memory2",
            "Memory3",
            "Memory4",
            "Memory5"});
            this.cb_memory0.Location = new System.Drawing.Point(6, 53);
            this.cb_memory0.Name = "cb_memory0";
            this.cb_memory0.Size = new System.Drawing.Size(161, 29);
            this.cb_memory0.TabIndex = 3;
            this.cb_memory0.SelectedIndexChanged += new System.EventHandler(this.cb_memory1_SelectedIndexChanged);
            // 
            // label_topeartype0
            // 
            this.label_topeartype0.AutoSize = true;
            this.label_topeartype0.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_topeartype0.Location = new System.Drawing.Point(6, 24);
            this.label_topeartype0.Name = "label_topeartype0";
            this.label_topeartype0.Size = new System.Drawing.Size(54, 21);
            this.label_topeartype0.TabIndex = 0;
            this.label_topeartype0.Text = "型号";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Red;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox1.Controls.Add(this.btn_burncurrent1);
            this.groupBox1.Controls.Add(this.cb_memory1);
            this.groupBox1.Controls.Add(this.label_topeartype1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(636, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 86);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // btn_burncurrent1
            // 
            this.btn_burncurrent1.BackColor = System.Drawing.Color.Red;
            this.btn_burncurrent1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_burncurrent1.Location = new System.Drawing.Point(223, 47);
            this.btn_burncurrent1.Name = "btn_burncurrent1";
            this.btn_burncurrent1.Size = new System.Drawing.Size(75, 37);
            this.btn_burncurrent1.TabIndex = 4;
            this.btn_burncurrent1.Text = "保存";
            this.btn_burncurrent1.UseVisualStyleBackColor = false;
            this.btn_burncurrent1.Click += new System.EventHandler(this.btn_burncurrent1_Click);
            // 
            // cb_memory1
            // 
            this.cb_memory1.BackColor = System.Drawing.Color.Red;
            this.cb_memory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_memory1.FormattingEnabled = true;
            this.cb_memory1.Items.AddRange(new object[] {
            "Memory0",
            "Memory1",
            "Memory2",
            "Memory3",
            "Memory4",
            "Memory5"});
            this.cb_memory1.Location = new System.Drawing.Point(9, 54);
            this.cb_memory1.Name = "cb_memory1";
            this.cb_memory1.Size = new System.Drawing.Size(161, 29);
            this.cb_memory1.TabIndex = 3;
            this.cb_memory1.SelectedIndexChanged += new System.EventHandler(this.cb_memory1_SelectedIndexChanged);
            // 
            // label_topeartype1
            // 
            this.label_topeartype1.AutoSize = true;
            this.label_topeartype1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_topeartype1.Location = new System.Drawing.Point(6, 24);
            this.label_topeartype1.Name = "label_topeartype1";
            this.label_topeartype1.Size = new System.Drawing.Size(54, 21);
            this.label_topeartype1.TabIndex = 0;
            this.label_topeartype1.Text = "型号";
            // 
            // btn_detectha
            // 
            this.btn_detectha.BackColor = System.Drawing.SystemColors.Control;
            this.btn_detectha.FlatAppearance.BorderSize = 0;
            this.btn_detectha.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_detectha.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_detectha.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btn_detectha.Image = global::Lanvotia.Properties.Resources.connect;
            this.btn_detectha.Location = new System.Drawing.Point(335, 12);
            this.btn_detectha.Margin = new System.Windows.Forms.Padding(4);
            this.btn_detectha.Name = "btn_detectha";
            this.btn_detectha.Size = new System.Drawing.Size(245, 70);
            this.btn_detectha.TabIndex = 10;
            this.btn_detectha.Text = "  连接助听器";
            this.btn_detectha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_detectha.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_detectha.UseVisualStyleBackColor = false;
            this.btn_detectha.Click += new System.EventHandler(this.btn_detectha_Click);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Location = new System.Drawing.Point(336, 90);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1322, 938);
            this.panelMain.TabIndex = 9;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 995);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1659, 33);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(500, 26);
            this.toolStripStatusLabel1.Text = "状态";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(794, 26);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(300, 26);
            this.toolStripStatusLabel3.Text = "用户资料";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AutoSize = false;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(50, 26);
            // 
            // button_ag
            // 
            this.button_ag.BackColor = System.Drawing.Color.White;
            this.button_ag.FlatAppearance.BorderSize = 0;
            this.button_ag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ag.Font = new System.Drawing.Font("宋体", 11F);
            this.button_ag.Image = global::Lanvotia.Properties.Resources.icon4;
            this.button_ag.Location = new System.Drawing.Point(2, 852);
            this.button_ag.Margin = new System.Windows.Forms.Padding(4);
            this.button_ag.Name = "button_ag";
            this.button_ag.Size = new System.Drawing.Size(333, 70);
            this.button_ag.TabIndex = 11;
            this.button_ag.Text = "  听力图";
            this.button_ag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_ag.UseVisualStyleBackColor = false;
            this.button_ag.Visible = false;
            this.button_ag.Click += new System.EventHandler(this.button_ag_Click);
            // 
            // button_memory
            // 
            this.button_memory.BackColor = System.Drawing.Color.White;
            this.button_memory.FlatAppearance.BorderSize = 0;
            this.button_memory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_memory.Font = new System.Drawing.Font("宋体", 11F);
            this.button_memory.Image = global::Lanvotia.Properties.Resources.icon6;
            this.button_memory.Location = new System.Drawing.Point(2, 547);
            this.button_memory.Margin = new System.Windows.Forms.Padding(4);
            this.button_memory.Name = "button_memory";
            this.button_memory.Size = new System.Drawing.Size(333, 70);
            this.button_memory.TabIndex = 10;
            this.button_memory.Text = "  程序设置  ";
            this.button_memory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_memory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_memory.UseVisualStyleBackColor = false;
            this.button_memory.Click += new System.EventHandler(this.button_memory_Click);
            // 
            // btnYcyp
            // 
            this.btnYcyp.BackColor = System.Drawing.Color.White;
            this.btnYcyp.FlatAppearance.BorderSize = 0;
            this.btnYcyp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYcyp.Font = new System.Drawing.Font("宋体", 11F);
            this.btnYcyp.Image = global::Lanvotia.Properties.Resources.icon7;
            this.btnYcyp.Location = new System.Drawing.Point(2, 774);
            this.btnYcyp.Margin = new System.Windows.Forms.Padding(4);
            this.btnYcyp.Name = "btnYcyp";
            this.btnYcyp.Size = new System.Drawing.Size(333, 70);
            this.btnYcyp.TabIndex = 8;
            this.btnYcyp.Text = "验配助手";
            this.btnYcyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnYcyp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnYcyp.UseVisualStyleBackColor = false;
            this.btnYcyp.Click += new System.EventHandler(this.btnYcyp_Click);
            this.btnYcyp.MouseLeave += new System.EventHandler(this.btnYcyp_MouseLeave);
            this.btnYcyp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnYcyp_MouseMove);
            // 
            // btn_summary
            // 
            this.btn_summary.BackColor = System.Drawing.Color.White;
            this.btn_summary.FlatAppearance.BorderSize = 0;
            this.btn_summary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_summary.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_summary.Image = global::Lanvotia.Properties.Resources.icon4;
            this.btn_summary.Location = new System.Drawing.Point(1, 623);
            this.btn_summary.Margin = new System.Windows.Forms.Padding(4);
            this.btn_summary.Name = "btn_summary";
            this.btn_summary.Size = new System.Drawing.Size(333, 70);
            this.btn_summary.TabIndex = 7;
            this.btn_summary.Text = "  完成验配  ";
            this.btn_summary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_summary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_summary.UseVisualStyleBackColor = false;
            this.btn_summary.Click += new System.EventHandler(this.btnWcyp_Click);
            this.btn_summary.MouseLeave += new System.EventHandler(this.btnWcyp_MouseLeave);
            this.btn_summary.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnWcyp_MouseMove);
            // 
            // btn_setting
            // 
            this.btn_setting.BackColor = System.Drawing.Color.White;
            this.btn_setting.FlatAppearance.BorderSize = 0;
            this.btn_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setting.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_setting.Image = global::Lanvotia.Properties.Resources.icon6;
            this.btn_setting.Location = new System.Drawing.Point(2, 472);
            this.btn_setting.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(333, 70);
            this.btn_setting.TabIndex = 6;
            this.btn_setting.Text = "  个性设置  ";
            this.btn_setting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_setting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_setting.UseVisualStyleBackColor = false;
            this.btn_setting.Click += new System.EventHandler(this.btnGxsz_Click);
            this.btn_setting.MouseLeave += new System.EventHandler(this.btnGxsz_MouseLeave);
            this.btn_setting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnGxsz_MouseMove);
            // 
            // btn_advancefit
            // 
            this.btn_advancefit.BackColor = System.Drawing.Color.White;
            this.btn_advancefit.FlatAppearance.BorderSize = 0;
            this.btn_advancefit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_advancefit.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_advancefit.Image = global::Lanvotia.Properties.Resources.icon3;
            this.btn_advancefit.Location = new System.Drawing.Point(2, 396);
            this.btn_advancefit.Margin = new System.Windows.Forms.Padding(4);
            this.btn_advancefit.Name = "btn_advancefit";
            this.btn_advancefit.Size = new System.Drawing.Size(333, 70);
            this.btn_advancefit.TabIndex = 5;
            this.btn_advancefit.Text = "  详细验配  ";
            this.btn_advancefit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_advancefit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_advancefit.UseVisualStyleBackColor = false;
            this.btn_advancefit.Click += new System.EventHandler(this.btnXxyp_Click);
            this.btn_advancefit.MouseLeave += new System.EventHandler(this.btnXxyp_MouseLeave);
            this.btn_advancefit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnXxyp_MouseMove);
            // 
            // btn_basicfit
            // 
            this.btn_basicfit.BackColor = System.Drawing.Color.White;
            this.btn_basicfit.FlatAppearance.BorderSize = 0;
            this.btn_basicfit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_basicfit.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_basicfit.Image = global::Lanvotia.Properties.Resources.icon3;
            this.btn_basicfit.Location = new System.Drawing.Point(2, 320);
            this.btn_basicfit.Margin = new System.Windows.Forms.Padding(4);
            this.btn_basicfit.Name = "btn_basicfit";
            this.btn_basicfit.Size = new System.Drawing.Size(333, 70);
            this.btn_basicfit.TabIndex = 3;
            this.btn_basicfit.Text = "  基本验配  ";
            this.btn_basicfit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_basicfit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_basicfit.UseVisualStyleBackColor = false;
            this.btn_basicfit.Click += new System.EventHandler(this.btnJbyp_Click);
            this.btn_basicfit.MouseLeave += new System.EventHandler(this.btnJbyp_MouseLeave);
            this.btn_basicfit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnJbyp_MouseMove);
            // 
            // button_autofit
            // 
            this.button_autofit.BackColor = System.Drawing.Color.White;
            this.button_autofit.FlatAppearance.BorderSize = 0;
            this.button_autofit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_autofit.Font = new System.Drawing.Font("宋体", 11F);
            this.button_autofit.Image = global::Lanvotia.Properties.Resources.icon2;
            this.button_autofit.Location = new System.Drawing.Point(2, 245);
            this.button_autofit.Margin = new System.Windows.Forms.Padding(4);
            this.button_autofit.Name = "button_autofit";
            this.button_autofit.Size = new System.Drawing.Size(333, 70);
            this.button_autofit.TabIndex = 2;
            this.button_autofit.Text = "  自动验配  ";
            this.button_autofit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_autofit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_autofit.UseVisualStyleBackColor = false;
            this.button_autofit.Click += new System.EventHandler(this.btnZdyp_Click);
            this.button_autofit.MouseLeave += new System.EventHandler(this.btnZdyp_MouseLeave);
            this.button_autofit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnZdyp_MouseMove);
            // 
            // btnYhgl
            // 
            this.btnYhgl.BackColor = System.Drawing.Color.White;
            this.btnYhgl.FlatAppearance.BorderSize = 0;
            this.btnYhgl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYhgl.Font = new System.Drawing.Font("宋体", 11F);
            this.btnYhgl.Image = global::Lanvotia.Properties.Resources.icon1;
            this.btnYhgl.Location = new System.Drawing.Point(0, 90);
            this.btnYhgl.Margin = new System.Windows.Forms.Padding(4);
            this.btnYhgl.Name = "btnYhgl";
            this.btnYhgl.Size = new System.Drawing.Size(333, 70);
            this.btnYhgl.TabIndex = 1;
            this.btnYhgl.Text = "  用户管理  ";
            this.btnYhgl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnYhgl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnYhgl.UseVisualStyleBackColor = false;
            this.btnYhgl.Click += new System.EventHandler(this.btnUser_Click);
            this.btnYhgl.MouseLeave += new System.EventHandler(this.btnUser_MouseLeave);
            this.btnYhgl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnUser_MouseMove);
            // 
            // btn_halist
            // 
            this.btn_halist.BackColor = System.Drawing.Color.White;
            this.btn_halist.FlatAppearance.BorderSize = 0;
            this.btn_halist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_halist.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_halist.Image = global::Lanvotia.Properties.Resources.connect;
            this.btn_halist.Location = new System.Drawing.Point(-1, 169);
            this.btn_halist.Margin = new System.Windows.Forms.Padding(4);
            this.btn_halist.Name = "btn_halist";
            this.btn_halist.Size = new System.Drawing.Size(333, 70);
            this.btn_halist.TabIndex = 0;
            this.btn_halist.Text = "助听器型号";
            this.btn_halist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_halist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_halist.UseVisualStyleBackColor = false;
            this.btn_halist.Click += new System.EventHandler(this.btnConnect_Click);
            this.btn_halist.MouseLeave += new System.EventHandler(this.btnConnect_MouseLeave);
            this.btn_halist.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnConnect_MouseMove);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1659, 1028);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button_ag);
            this.Controls.Add(this.button_memory);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.btnYcyp);
            this.Controls.Add(this.btn_summary);
            this.Controls.Add(this.btn_setting);
            this.Controls.Add(this.btn_advancefit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_basicfit);
            this.Controls.Add(this.button_autofit);
            this.Controls.Add(this.btnYhgl);
            this.Controls.Add(this.btn_halist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainWindow";
            this.Text = "欢迎使用JH验配软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_halist;
        private System.Windows.Forms.Button btnYhgl;
        private System.Windows.Forms.Button button_autofit;
        private System.Windows.Forms.Button btn_basicfit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_advancefit;
        private System.Windows.Forms.Button btn_setting;
        private System.Windows.Forms.Button btn_summary;
        private System.Windows.Forms.Button btnYcyp;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btn_detectha;
        private System.Windows.Forms.Label label_topeartype1;
        private System.Windows.Forms.ComboBox cb_memory1;
        private System.Windows.Forms.ComboBox cb_memory0;
        private System.Windows.Forms.Label label_topeartype0;
        private System.Windows.Forms.Button button_memory;
        private System.Windows.Forms.Button button_ag;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_burncurrent0;
        private System.Windows.Forms.Button btn_burncurrent1;
        private System.Windows.Forms.Button btn_aboutus;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chk_leftear;
        private System.Windows.Forms.CheckBox chk_rightear;
    }
}
