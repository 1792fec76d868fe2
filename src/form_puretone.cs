/*
 * Lets the user pick a test frequency, a duration and a dBHL level, play a tone at that level on
 * one ear's device, and store the chosen level. Load fills the two combo boxes and the arrays that
 * run alongside them, so each combo's SelectedIndex reads the matching entry directly. Changing
 * the frequency resets the slider's range from that frequency's reference value. Playing converts
 * dBHL to an amplitude by adding the same reference value.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace Lanvotia
{
    public partial class form_puretone : Form
    {
        /// <summary>
        /// Picks the entry of MyConfig.m_ear used for playback and is passed to save_playresult.
        /// </summary>
        public int earid = 0;
        public form_puretone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One reference value per frequency, in the same order as freq_lst and arr_dfreq.
        /// </summary>
        int[] arr_ag_dbv = { -71, -66, -82, -85, -82, -85, -81, -70, -60 };

        double[] arr_dfreq;
        int[] arr_seconds;

        int dbhl_min = 0;
        int dbhl_max = 0;
        int dbhl_init = 0;

        private void form_puretone_Load(object sender, EventArgs e)
        {
            cb_duration.Items.Clear();
            cb_duration.Items.Add("30 秒");
            cb_duration.Items.Add("60 秒");
            cb_duration.Items.Add("90 秒");
            cb_duration.Items.Add("120 秒");
            cb_duration.SelectedIndex = 0;
            arr_seconds = new int[4] { 30, 60, 90, 120 };

            cb_freq.Items.Clear();
            string[] freq_lst = new string[9] { "250 Hz", "500 Hz", "750 Hz", "1000 Hz", "1500 Hz", "2000 Hz", "4000 Hz", "6000 Hz", "8000 Hz" };
            for (int j = 0; j < 9; j++)
            {
                cb_freq.Items.Add(freq_lst[j]);
            }
            // Setting the index after Clear raises cb_freq_SelectedIndexChanged, so the slider
            // range is set before the form is shown.
            cb_freq.SelectedIndex = 0;
            arr_dfreq = new double[9] {250,500,750,1000,1500,2000,4000,6000,8000};
        }

        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            slider1.Text = slider1.Value.ToString();

        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            int freq_id = cb_freq.SelectedIndex;
            // ID stays 0 when no frequency is selected; the IDs skip 3 and 9.
            int ID = 0;
            if (freq_id == 0) ID = 2;// 250Hz
            if (freq_id == 1) ID = 4;// 500Hz
            if (freq_id == 2) ID = 5;// 750Hz
            if (freq_id == 3) ID = 6;// 1000Hz
            if (freq_id == 4) ID = 7;// 1500Hz
            if (freq_id == 5) ID = 8;// 2000Hz
            if (freq_id == 6) ID = 10;// 4000Hz
            if (freq_id == 7) ID = 11;// 6000Hz
            if (freq_id == 8) ID = 12;// 8000Hz
            int dbhl_value = slider1.Value;
            form_ag form = form_ag.pAgform;
            // Nothing is saved unless form_ag.pAgform has been set.
            if (form != null)
            {
                form.save_playresult(earid, ID, dbhl_value);
            }
        }

        private void cb_freq_SelectedIndexChanged(object sender, EventArgs e)
        {
            int freq_id = cb_freq.SelectedIndex;

            // With max at 0 the upper limit is -ref_v: at 250 Hz, ref -71 gives range -10..71 and
            // start max(-27+71, -10) = 44.
            int max = 0;

            int ref_v = arr_ag_dbv[freq_id];

         

            int dbmax = max - ref_v;
            int dbmin = -10;

            int init = Math.Max((-27 - ref_v), dbmin);

            slider1.Value = init;
            slider1.Minimum = dbmin;
            slider1.Maximum = dbmax;
        }

        private void btn_playtone_Click(object sender, EventArgs e)
        {
            HA3000 ha = MyConfig.m_ear[earid];
            
            
            // Both lookups rely on the indexes set in Load.
            int sec = arr_seconds[cb_duration.SelectedIndex];
            double f = arr_dfreq[cb_freq.SelectedIndex];
            double dbhl = slider1.Value;
            double amplitude= dbhl2amp(f, dbhl);
            ha.jh_playtone(f, amplitude, sec);
        }

        /// <summary>
        /// Finds the reference by exact frequency and adds dbhl: 1000 Hz at 40 dBHL gives -85 + 40
        /// = -45.
        /// </summary>
        double dbhl2amp(double dfreq, double dbhl)
        {
            int ref_db = 0;
            int freq = Convert.ToInt32(dfreq);
            if (freq == 250) ref_db = arr_ag_dbv[0];
            if (freq == 500) ref_db = arr_ag_dbv[1];
            if (freq == 750) ref_db = arr_ag_dbv[2];
            if (freq == 1000) ref_db = arr_ag_dbv[3];
            if (freq == 1500) ref_db = arr_ag_dbv[4];
            if (freq == 2000) ref_db = arr_ag_dbv[5];
            if (freq == 4000) ref_db = arr_ag_dbv[6];
            if (freq == 6000) ref_db = arr_ag_dbv[7];
            if (freq == 8000) ref_db = arr_ag_dbv[8];
            // No reference is 0, so 0 means no match; the caller gets -1.
            if (ref_db == 0)
            {
                MessageBox.Show("没有指定该频率的基准dbv");
                return -1;
            } else return ref_db + dbhl;
        }


    }
}
