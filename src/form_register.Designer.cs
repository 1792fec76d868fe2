namespace Lanvotia
{
    partial class form_register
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
            this.components = new System.ComponentModel.Container();
            this.tb_machineid = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CALC = new System.Windows.Forms.ToolStripMenuItem();
            this.machineid = new System.Windows.Forms.Label();
            this.tb_license = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_expiredate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_verify = new System.Windows.Forms.Button();
            this.cb_rolelist = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_machineid
            // 
            this.tb_machineid.Location = new System.Drawing.Point(198, 17);
            this.tb_machineid.Name = "tb_machineid";
            this.tb_machineid.ReadOnly = true;
            this.tb_machineid.Size = new System.Drawing.Size(541, 28);
            this.tb_machineid.TabIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CALC});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(361, 32);
            // 
            // CALC
            // 
            this.CALC.Name = "CALC";
            this.CALC.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.U)));
            this.CALC.Size = new System.Drawing.Size(360, 28);
            this.CALC.Text = "toolStripMenuItem1";
            this.CALC.Visible = false;
            this.CALC.Click += new System.EventHandler(this.CALC_Click);
            // 
            // machineid
            // 
            this.machineid.AutoSize = true;
            this.machineid.Location = new System.Drawing.Point(94, 20);
            this.machineid.Name = "machineid";
            this.machineid.Size = new System.Drawing.Size(98, 18);
            this.machineid.TabIndex = 2;
            this.machineid.Text = "本机机器码";
            // 
            // tb_license
            // 
            this.tb_license.Location = new System.Drawing.Point(198, 162);
            this.tb_license.Multiline = true;
            this.tb_license.Name = "tb_license";
            this.tb_license.Size = new System.Drawing.Size(541, 131);
            this.tb_license.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "许可证";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(446, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "权限角色";
            // 
            // tb_expiredate
            // 
            this.tb_expiredate.Location = new System.Drawing.Point(198, 87);
            this.tb_expiredate.Name = "tb_expiredate";
            this.tb_expiredate.Size = new System.Drawing.Size(176, 28);
            this.tb_expiredate.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(94, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "过期时间";
            // 
            // button_verify
            // 
            this.button_verify.ContextMenuStrip = this.contextMenuStrip1;
            this.button_verify.Location = new System.Drawing.Point(198, 333);
            this.button_verify.Name = "button_verify";
            this.button_verify.Size = new System.Drawing.Size(176, 47);
            this.button_verify.TabIndex = 10;
            this.button_verify.Text = "验证许可证";
            this.button_verify.UseVisualStyleBackColor = true;
            this.button_verify.Click += new System.EventHandler(this.button_verify_Click);
            // 
            // cb_rolelist
            // 
            this.cb_rolelist.FormattingEnabled = true;
            this.cb_rolelist.Items.AddRange(new object[] {
            "试用",
            "用户",
            "硬件厂家"});
            this.cb_rolelist.Location = new System.Drawing.Point(558, 88);
            this.cb_rolelist.Name = "cb_rolelist";
            this.cb_rolelist.Size = new System.Drawing.Size(181, 26);
            this.cb_rolelist.TabIndex = 11;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(584, 329);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(155, 51);
            this.button1.TabIndex = 12;
            this.button1.Text = "计算许可证";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // form_register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 508);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cb_rolelist);
            this.Controls.Add(this.button_verify);
            this.Controls.Add(this.tb_expiredate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_license);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_machineid);
            this.Controls.Add(this.machineid);
            this.Name = "form_register";
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.form_register_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tb_machineid;
        private System.Windows.Forms.Label machineid;
        private System.Windows.Forms.TextBox tb_license;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_expiredate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_verify;
        private System.Windows.Forms.ComboBox cb_rolelist;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CALC;
    }
}
