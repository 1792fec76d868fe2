/*
 * Shows a fixed, read-only list of eight fitting steps in a dialog that the close button
 * dismisses.
 */
using System;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 验配助手：按顺序列出验配步骤
    /// </summary>
    public class form_fithelp : Form
    {
        private TextBox tb_steps;
        private Button btn_close;

        public form_fithelp()
        {
            InitializeComponent();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tb_steps = new System.Windows.Forms.TextBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_steps
            // 
            this.tb_steps.Location = new System.Drawing.Point(12, 12);
            this.tb_steps.Multiline = true;
            this.tb_steps.Name = "tb_steps";
            this.tb_steps.ReadOnly = true;
            this.tb_steps.Size = new System.Drawing.Size(560, 260);
            this.tb_steps.TabIndex = 1;
            this.tb_steps.TabStop = false;
            this.tb_steps.Text = "1. 用户管理：新增或选择用户\r\n" +
                "2. 听力图：输入或用纯音测试两耳的听力，保存\r\n" +
                "3. 连接助听器：检测两耳的助听器\r\n" +
                "4. 助听器型号：选择助听器的型号\r\n" +
                "5. 自动验配：按听力图的FIG6目标调节当前程序\r\n" +
                "6. 基本验配 / 详细验配：调节增益、频点、压缩、降噪和耳鸣参数\r\n" +
                "7. 程序设置：恢复默认、复制和粘贴程序，填写程序备注\r\n" +
                "8. 完成验配：烧录助听器，保存并上传验配记录";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(472, 285);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(100, 34);
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // form_fithelp
            // 
            this.ClientSize = new System.Drawing.Size(584, 331);
            this.Controls.Add(this.tb_steps);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_fithelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "验配助手";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
