/*
 * For each ear, a dropdown lists channels 0 to total_channels - 1, and add_params builds controls
 * for lth0, uth0, llgain0 and hlgain0. Choosing a channel renames that ear's controls in
 * wdrc_params order, so channel 3 gives lth3, uth3, llgain3 and hlgain3, and shows that channel's
 * band in form_advancefit. SelectedIndex is set after add_params so that the handler finds the
 * controls.
 */
using System;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 压缩与放大：每只耳朵从列表中选一个通道，调节它的 lth、uth、llgain、hlgain，在详细验配的曲线上标出该通道的频率范围
    /// </summary>
    public class form_wdrc : form_fitdialog
    {
        private static readonly string[] wdrc_params = { "lth", "uth", "llgain", "hlgain" };
        private ComboBox cb_channel1;
        private ComboBox cb_channel0;

        public form_wdrc()
        {
            InitializeComponent();
            for (int c = 0; c < MyConfig.m_ear[1].total_channels; c++)
                cb_channel1.Items.Add("通道 " + c);
            for (int c = 0; c < MyConfig.m_ear[0].total_channels; c++)
                cb_channel0.Items.Add("通道 " + c);
            add_params(70, Array.ConvertAll(wdrc_params, p => p + "0"));
            cb_channel1.SelectedIndex = 0;
            cb_channel0.SelectedIndex = 0;
        }

        private void cb_channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int earid = (sender == cb_channel1 ? 1 : 0);
            int c = ((ComboBox)sender).SelectedIndex;
            int i = 0;
            foreach (param_ctl ctl in ctls.FindAll(x => x.earid == earid))
                ctl.set_name(wdrc_params[i++] + c);
            int n = MyConfig.m_ear[earid].total_channels;
            // Six octaves upward from 125 are split evenly over n channels. With n = 8, channel 0
            // spans 125 to 210, because 125·2^0.75 ≈ 210.2 is truncated.
            form_advancefit.pAdvanceform.show_spline((int)(125 * Math.Pow(2, 6.0 * c / n)), (int)(125 * Math.Pow(2, 6.0 * (c + 1) / n)));
        }

        private void InitializeComponent()
        {
            this.cb_channel1 = new System.Windows.Forms.ComboBox();
            this.cb_channel0 = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox0.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_channel1
            // 
            this.cb_channel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_channel1.Location = new System.Drawing.Point(125, 30);
            this.cb_channel1.Name = "cb_channel1";
            this.cb_channel1.Size = new System.Drawing.Size(200, 26);
            this.cb_channel1.SelectedIndexChanged += new System.EventHandler(this.cb_channel_SelectedIndexChanged);
            // 
            // cb_channel0
            // 
            this.cb_channel0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_channel0.Location = new System.Drawing.Point(125, 30);
            this.cb_channel0.Name = "cb_channel0";
            this.cb_channel0.Size = new System.Drawing.Size(200, 26);
            this.cb_channel0.SelectedIndexChanged += new System.EventHandler(this.cb_channel_SelectedIndexChanged);
            // 
            // form_wdrc
            // 
            this.groupBox1.Controls.Add(this.cb_channel1);
            this.groupBox0.Controls.Add(this.cb_channel0);
            this.groupBox1.Size = new System.Drawing.Size(340, 260);
            this.groupBox0.Size = new System.Drawing.Size(340, 260);
            this.ClientSize = new System.Drawing.Size(710, 280);
            this.Name = "form_wdrc";
            this.Text = "压缩与放大";
            this.groupBox1.ResumeLayout(false);
            this.groupBox0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
