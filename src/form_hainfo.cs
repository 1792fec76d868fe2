/*
 * Shows model, chip, program count, serial and state for both ears from MyConfig.m_ear and lets
 * the user detect one ear at a time. A detect click picks the ear from the sending button
 * (btn_detect1 is index 1, the right-ear box), runs detect_ha on it, reads all programs only when
 * the state is then OP_INIT, and redraws both labels plus the main window's info for both ears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 连接助听器：每只耳朵的型号、芯片、程序数、串号和状态，检测按钮连接该耳并读取所有程序
    /// </summary>
    public class form_hainfo : Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox0;
        private Label label_info1;
        private Label label_info0;
        private Button btn_detect1;
        private Button btn_detect0;

        public form_hainfo()
        {
            InitializeComponent();
            refresh_info();
        }

        private void refresh_info()
        {
            label_info1.Text = ear_info(MyConfig.m_ear[1]);
            label_info0.Text = ear_info(MyConfig.m_ear[0]);
        }

        private static string ear_info(HA3000 ha)
        {
            // Trailing '\0' characters are stripped from the serial before it goes into the label.
            return "型号: " + ha.disp_prod_name + "\n芯片: " + ha.disp_hybridname + "\n程序数: " + ha.disp_mems
                + "\n串号: " + ha.disp_serial.TrimEnd('\0') + "\n状态: " + ha.disp_lastop;
        }

        private void btn_detect_Click(object sender, EventArgs e)
        {
            int earid = (sender == btn_detect1 ? 1 : 0);
            HA3000 ha = MyConfig.m_ear[earid];
            this.Cursor = Cursors.WaitCursor;
            ha.detect_ha(earid);
            if (ha.m_LastOp == OP_STATE.OP_INIT)
                ha.jh_readall();
            this.Cursor = Cursors.Arrow;
            refresh_info();
            MainWindow.pTopWindow.refresh_top_earinfo(1);
            MainWindow.pTopWindow.refresh_top_earinfo(0);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_info1 = new System.Windows.Forms.Label();
            this.btn_detect1 = new System.Windows.Forms.Button();
            this.groupBox0 = new System.Windows.Forms.GroupBox();
            this.label_info0 = new System.Windows.Forms.Label();
            this.btn_detect0 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox0.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Red;
            this.groupBox1.Controls.Add(this.label_info1);
            this.groupBox1.Controls.Add(this.btn_detect1);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 220);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // label_info1
            // 
            this.label_info1.Location = new System.Drawing.Point(12, 28);
            this.label_info1.Name = "label_info1";
            this.label_info1.Size = new System.Drawing.Size(256, 130);
            this.label_info1.TabIndex = 0;
            // 
            // btn_detect1
            // 
            this.btn_detect1.BackColor = System.Drawing.Color.White;
            this.btn_detect1.ForeColor = System.Drawing.Color.Red;
            this.btn_detect1.Location = new System.Drawing.Point(90, 170);
            this.btn_detect1.Name = "btn_detect1";
            this.btn_detect1.Size = new System.Drawing.Size(100, 36);
            this.btn_detect1.TabIndex = 1;
            this.btn_detect1.Text = "检测";
            this.btn_detect1.UseVisualStyleBackColor = false;
            this.btn_detect1.Click += new System.EventHandler(this.btn_detect_Click);
            // 
            // groupBox0
            // 
            this.groupBox0.BackColor = System.Drawing.Color.DodgerBlue;
            this.groupBox0.Controls.Add(this.label_info0);
            this.groupBox0.Controls.Add(this.btn_detect0);
            this.groupBox0.ForeColor = System.Drawing.Color.White;
            this.groupBox0.Location = new System.Drawing.Point(308, 12);
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Size = new System.Drawing.Size(280, 220);
            this.groupBox0.TabIndex = 1;
            this.groupBox0.TabStop = false;
            this.groupBox0.Text = "左耳";
            // 
            // label_info0
            // 
            this.label_info0.Location = new System.Drawing.Point(12, 28);
            this.label_info0.Name = "label_info0";
            this.label_info0.Size = new System.Drawing.Size(256, 130);
            this.label_info0.TabIndex = 0;
            // 
            // btn_detect0
            // 
            this.btn_detect0.BackColor = System.Drawing.Color.White;
            this.btn_detect0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btn_detect0.Location = new System.Drawing.Point(90, 170);
            this.btn_detect0.Name = "btn_detect0";
            this.btn_detect0.Size = new System.Drawing.Size(100, 36);
            this.btn_detect0.TabIndex = 1;
            this.btn_detect0.Text = "检测";
            this.btn_detect0.UseVisualStyleBackColor = false;
            this.btn_detect0.Click += new System.EventHandler(this.btn_detect_Click);
            // 
            // form_hainfo
            // 
            this.ClientSize = new System.Drawing.Size(600, 245);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_hainfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连接助听器";
            this.groupBox1.ResumeLayout(false);
            this.groupBox0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
