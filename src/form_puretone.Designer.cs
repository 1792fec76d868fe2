namespace Lanvotia
{
    partial class form_puretone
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
            this.label1 = new System.Windows.Forms.Label();
            this.cb_freq = new System.Windows.Forms.ComboBox();
            this.cb_duration = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_playtone = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.slider1 = new DevComponents.DotNetBar.Controls.Slider();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "频率";
            // 
            // cb_freq
            // 
            this.cb_freq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_freq.FormattingEnabled = true;
            this.cb_freq.Items.AddRange(new object[] {
            "250 Hz",
            "500 Hz"});
            this.cb_freq.Location = new System.Drawing.Point(262, 74);
            this.cb_freq.Name = "cb_freq";
            this.cb_freq.Size = new System.Drawing.Size(121, 26);
            this.cb_freq.TabIndex = 1;
            this.cb_freq.SelectedIndexChanged += new System.EventHandler(this.cb_freq_SelectedIndexChanged);
            // 
            // cb_duration
            // 
            this.cb_duration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_duration.FormattingEnabled = true;
            this.cb_duration.Items.AddRange(new object[] {
            "30秒",
            "60秒",
            "90秒",
            "120秒"});
            this.cb_duration.Location = new System.Drawing.Point(262, 134);
            this.cb_duration.Name = "cb_duration";
            this.cb_duration.Size = new System.Drawing.Size(121, 26);
            this.cb_duration.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "时长";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 237);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "dBHL";
            // 
            // btn_playtone
            // 
            this.btn_playtone.Location = new System.Drawing.Point(140, 322);
            this.btn_playtone.Name = "btn_playtone";
            this.btn_playtone.Size = new System.Drawing.Size(126, 46);
            this.btn_playtone.TabIndex = 8;
            this.btn_playtone.Text = "播放";
            this.btn_playtone.UseVisualStyleBackColor = true;
            this.btn_playtone.Click += new System.EventHandler(this.btn_playtone_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(358, 322);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(106, 46);
            this.btn_save.TabIndex = 9;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // slider1
            // 
            this.slider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider1.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Top;
            this.slider1.Location = new System.Drawing.Point(262, 204);
            this.slider1.Margin = new System.Windows.Forms.Padding(4);
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(202, 51);
            this.slider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider1.TabIndex = 10;
            this.slider1.Text = "0";
            this.slider1.Value = 0;
            this.slider1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // form_puretone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 450);
            this.Controls.Add(this.slider1);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_playtone);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_duration);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_freq);
            this.Controls.Add(this.label1);
            this.Name = "form_puretone";
            this.Text = "纯音听力测试";
            this.Load += new System.EventHandler(this.form_puretone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_freq;
        private System.Windows.Forms.ComboBox cb_duration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_playtone;
        private System.Windows.Forms.Button btn_save;
        private DevComponents.DotNetBar.Controls.Slider slider1;
    }
}
