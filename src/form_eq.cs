/*
 * Gives each ear one parameter control whose name follows the band picked in that ear's list, and
 * marks the chosen band's frequency range on the detailed fitting chart.
 */
using System;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 频点均衡：每只耳朵从列表中选一个频点调节，在详细验配的曲线上标出该频点的范围
    /// </summary>
    public class form_eq : form_fitdialog
    {
        private ComboBox cb_band1;
        private ComboBox cb_band0;

        public form_eq()
        {
            InitializeComponent();
            cb_band1.Items.AddRange(HA3000.band_names);
            cb_band0.Items.AddRange(HA3000.band_names);
            add_params(70, HA3000.band_names[0]);
            // Setting the index raises the change handler, so the controls must already exist.
            cb_band1.SelectedIndex = 0;
            cb_band0.SelectedIndex = 0;
        }

        private void cb_band_SelectedIndexChanged(object sender, EventArgs e)
        {
            int earid = (sender == cb_band1 ? 1 : 0);
            int i = ((ComboBox)sender).SelectedIndex;
            ctls.Find(c => c.earid == earid).set_name(HA3000.band_names[i]);
            int[] f = HA3000.band_freqs;
            // Each band edge is the midpoint to its neighbour: with 250, 500 and 1000, band 1
            // spans 375 to 750. The last band ends at 8000.
            int lo = (i == 0 ? f[0] : (f[i - 1] + f[i]) / 2);
            int hi = (i == f.Length - 1 ? 8000 : (f[i] + f[i + 1]) / 2);
            form_advancefit.pAdvanceform.show_spline(lo, hi);
        }

        private void InitializeComponent()
        {
            this.cb_band1 = new System.Windows.Forms.ComboBox();
            this.cb_band0 = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox0.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_band1
            // 
            this.cb_band1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_band1.Location = new System.Drawing.Point(125, 30);
            this.cb_band1.Name = "cb_band1";
            this.cb_band1.Size = new System.Drawing.Size(200, 26);
            this.cb_band1.SelectedIndexChanged += new System.EventHandler(this.cb_band_SelectedIndexChanged);
            // 
            // cb_band0
            // 
            this.cb_band0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_band0.Location = new System.Drawing.Point(125, 30);
            this.cb_band0.Name = "cb_band0";
            this.cb_band0.Size = new System.Drawing.Size(200, 26);
            this.cb_band0.SelectedIndexChanged += new System.EventHandler(this.cb_band_SelectedIndexChanged);
            // 
            // form_eq
            // 
            this.groupBox1.Controls.Add(this.cb_band1);
            this.groupBox0.Controls.Add(this.cb_band0);
            this.Name = "form_eq";
            this.Text = "频点均衡";
            this.groupBox1.ResumeLayout(false);
            this.groupBox0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
