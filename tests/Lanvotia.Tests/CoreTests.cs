/*
 * Checks the fitting core through the main window and its pages. It covers the program lists and
 * program switching, the frequency-response model and its limits, and the Fig6 targets. It also
 * covers parameters kept apart per program and per ear, the audiogram JSON form, and the scratch
 * area burned to the aid. Chart values are read point by point with y. Many expected numbers trace
 * from the default widebandgain of 10, which gives 90 on the 65 dB curve; each extra dB of
 * widebandgain adds one dB there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    public class CoreTests : UiTest
    {
        /// <summary>
        /// Reads YValues[0] of the point picked by series index and point index.
        /// </summary>
        private static double y(Chart c, int series, int point)
        {
            return c.Series[series].Points[point].YValues[0];
        }

        [Fact]
        public void start_shows_the_default_product_and_its_programs_in_both_ears()
        {
            Assert.Equal("PX 1 M CIC", field<Label>(w, "label_topeartype1").Text);
            Assert.Equal("PX 1 M CIC", field<Label>(w, "label_topeartype0").Text);
            string[] programs = Enumerable.Range(0, 6).Select(i => "Memory " + i).ToArray();
            Assert.Equal(programs, field<ComboBox>(w, "cb_memory1").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal(programs, field<ComboBox>(w, "cb_memory0").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal("", status2());
        }

        [Fact]
        public void choosing_a_program_selects_it_in_both_lists_restores_both_ears_and_redraws_the_page()
        {
            HA3000 right = MyConfig.m_ear[1];
            right.detect_ha(1);
            right.save_prameter_ha(2, "widebandgain", 30);
            // The first drawing is expected at program 0's value of 90, although program 2 already
            // holds widebandgain 30.
            right.restoreparam_from_cache(0);
            click(w, "btn_advancefit");
            Chart right_chart = field<Chart>(page(), "chart1"), left_chart = field<Chart>(page(), "chart0");
            Assert.Equal(90, y(right_chart, 1, 0));

            field<ComboBox>(w, "cb_memory1").SelectedIndex = 2;

            Assert.Equal(2, field<ComboBox>(w, "cb_memory0").SelectedIndex);
            Assert.Equal(2, MyConfig.current_memidx);
            // In program 2 the right curve rises by the gain difference, 90 + (30 − 10) = 110. The
            // left ear, still at 10 there, stays at 90.
            Assert.Equal(110, y(right_chart, 1, 0));
            Assert.Equal(90, y(left_chart, 1, 0));
            Assert.Equal((short)2, field<short>(aid(1), "active"));

            field<ComboBox>(w, "cb_memory0").SelectedIndex = 4;
            Assert.Equal(4, field<ComboBox>(w, "cb_memory1").SelectedIndex);
            Assert.Equal((short)4, field<short>(aid(1), "active"));
        }

        [Fact]
        public void advancefit_draws_both_ears_and_follows_the_graph_type_and_level_boxes()
        {
            HA3000 right = MyConfig.m_ear[1];
            right.save_prameter_ha(0, "widebandgain", 20);
            right.save_prameter_ha(0, "noisereduction", 3);
            for (int i = 0; i < 13; i++) right.arr_ag_acs[i] = 50;
            click(w, "btn_advancefit");
            Form p = page();
            Chart right_chart = field<Chart>(p, "chart1"), left_chart = field<Chart>(p, "chart0");

            // Series 1 has 64 points. Raising widebandgain from 10 to 20 lifts point 10 from the
            // left ear's 90 to 100.
            Assert.Equal(64, right_chart.Series[1].Points.Count);
            Assert.Equal(100, y(right_chart, 1, 10));
            // With every arr_ag_acs slot at 50, the expected 65 dB target is 65 + 18 = 83. The
            // left ear, whose audiogram is not set here, gets 65 + 0.
            Assert.Equal(65 + 18, y(right_chart, 5, 6), 2);
            Assert.Equal(90, y(left_chart, 1, 10));
            Assert.Equal(65, y(left_chart, 5, 6));

            ComboBox graphtype = field<ComboBox>(p, "com_graphtype");
            Assert.Equal(new[] { "频率---输出图", "频率---增益图", "噪音" }, graphtype.Items.Cast<object>().Select(x => x.ToString()));
            graphtype.SelectedIndex = 1;
            // The gain view subtracts the 65 dB input, giving 100 − 65 = 35 and 83 − 65 = 18.
            Assert.Equal(35, y(right_chart, 1, 10));
            Assert.Equal(18, y(right_chart, 5, 6), 2);
            graphtype.SelectedIndex = 2;
            // In the noise view the right ear, with noisereduction 3, gives -14 and -4.7 where the
            // left gives 0, and target series 5 is empty.
            Assert.Equal(-14, y(right_chart, 0, 10));
            Assert.Equal(-4.7, y(right_chart, 2, 10));
            Assert.Equal(0, y(left_chart, 0, 10));
            Assert.Empty(right_chart.Series[5].Points);

            Assert.False(right_chart.Series[0].Enabled);
            // In both charts, series 0 and 4 follow chk_50db, and series 1 and 5 follow chk_65db.
            field<CheckBox>(p, "chk_50db").Checked = true;
            Assert.True(right_chart.Series[0].Enabled && right_chart.Series[4].Enabled && left_chart.Series[0].Enabled);
            field<CheckBox>(p, "chk_65db").Checked = false;
            Assert.False(left_chart.Series[1].Enabled || left_chart.Series[5].Enabled);
        }

        [Fact]
        public void memory_page_draws_both_ears_curves_and_targets()
        {
            MyConfig.m_ear[0].save_prameter_ha(0, "widebandgain", 0);
            click(w, "button_memory");
            Form p = page();
            Assert.Equal("form_memory", p.Name);
            // Left widebandgain 0 gives 80 at point 0, against the right ear's 90 at the default
            // 10. Each target series has 13 points, one per audiogram slot.
            Assert.Equal(90, y(field<Chart>(p, "chart1"), 1, 0));
            Assert.Equal(80, y(field<Chart>(p, "chart0"), 1, 0));
            Assert.Equal(13, field<Chart>(p, "chart0").Series[5].Points.Count);
        }

        [Fact]
        public void fig6_targets_follow_the_rules_and_fill_unmeasured_slots()
        {
            Fig6 f = new Fig6();
            f.calc_target_array(new[] { 10, -99, 50, -99, 70, -99, -99, -99, 80, -99, -99, -99, -99 });
            // Unmeasured (-99) slots are expected filled from interpolated hearing levels, not
            // interpolated targets. Slot 1 lies at 30 dB, between 10 and 50, and gets low 10 and
            // mid 6. Slots 9 to 12 keep the last measured level, 80.
            Assert.Equal(new double[] { 0, 10, 30, 40, 45, 46.25, 47.5, 48.75, 50, 50, 50, 50, 50 }, f.low_target.Select(v => Math.Round(v, 2)));
            Assert.Equal(new double[] { 0, 6, 18, 24, 33, 35, 37, 39, 41, 41, 41, 41, 41 }, f.mid_target.Select(v => Math.Round(v, 2)));
            // High targets match 0.1 × (level − 40)^1.4: level 50 gives 0.1 × 10^1.4, level 80
            // gives 0.1 × 40^1.4, and level 10 gives 0.
            Assert.Equal(0.1 * Math.Pow(10, 1.4), f.high_target[2], 6);
            Assert.Equal(0.1 * Math.Pow(40, 1.4), f.high_target[8], 6);
            Assert.Equal(0, f.high_target[0]);

            f.calc_target_array(Enumerable.Repeat(-99, 13).ToArray());
            Assert.All(f.mid_target.Concat(f.low_target).Concat(f.high_target), v => Assert.Equal(0, v));
        }

        [Fact]
        public void response_model_follows_band_channel_and_compression_and_check_frgraph_refuses_bad_values()
        {
            HA3000 ha = MyConfig.m_ear[1];
            // Reloads program 0's response on each call and reads point k of the pipe-separated
            // curve for input-level index level. At defaults the four curves start 10 dB apart.
            Func<int, int, double> curve = (level, k) => { ha.load_frgraph(0); return Convert.ToDouble(ha.arr_frgraphs[level].Split('|')[k]); };
            Assert.Equal(new double[] { 80, 90, 100, 110 }, Enumerable.Range(0, 4).Select(l => curve(l, 0)));

            ha.save_prameter_ha(0, "1 kHz", 18);
            ha.save_prameter_ha(0, "llgain4", 15);
            Assert.Equal(90, curve(1, 3));
            // Point 7 must rise by widebandgain 10 plus 6 at both levels, plus 30 at input 50 but
            // only 20 at input 65. Points 0 and 3 keep their values.
            Assert.Equal(50 + 10 + 6 + 30, curve(0, 7));
            Assert.Equal(65 + 10 + 6 + 20, curve(1, 7));
            Assert.Equal(80, curve(0, 0));

            // A refused change returns -1, puts 修改参数不正确 on the status line and keeps the old
            // value, so uth0 stays 4 and 125 Hz stays 12. widebandgain 40 is taken and returns 1.
            Assert.Equal(-1, ha.save_prameter_ha(0, "uth0", 0));
            Assert.Contains("修改参数不正确", status2());
            Assert.Equal(4, ha.get_parameter_ha(0, "uth0").Value);
            Assert.Equal(1, ha.save_prameter_ha(0, "widebandgain", 40));
            Assert.Equal(-1, ha.save_prameter_ha(0, "125 Hz", 24));
            Assert.Equal(12, ha.get_parameter_ha(0, "125 Hz").Value);
            Assert.Null(ha.get_parameter_ha(0, "nosuchparam"));
        }

        [Fact]
        public void a_change_stays_in_its_program_and_ear_across_cache_and_restore()
        {
            HA3000 ha = MyConfig.m_ear[1];
            Assert.Equal(1, ha.save_prameter_ha(2, "widebandgain", 30));
            Assert.Equal(10, ha.get_parameter_ha(0, "widebandgain").Value);
            Assert.Equal(30, ha.get_parameter_ha(2, "widebandgain").Value);
            Assert.Equal(10, MyConfig.m_ear[0].get_parameter_ha(2, "widebandgain").Value);

            // Array.Copy is shallow; the checks after it require that a save to program 3 leaves
            // program 2 at 30.
            Array.Copy(ha.arr_mems[2].arr_parameters, ha.arr_mems[3].arr_parameters, ha.arr_mems[2].arr_parameters.Length);
            ha.save_prameter_ha(3, "widebandgain", 5);
            Assert.Equal(30, ha.get_parameter_ha(2, "widebandgain").Value);
            Assert.Equal(5, ha.get_parameter_ha(3, "widebandgain").Value);
        }

        [Fact]
        public void audiogram_json_keeps_measured_slots_and_leaves_out_the_empty_ones()
        {
            HA3000 ha = MyConfig.m_ear[0];
            ha.arr_ag_acs[2] = 40;
            ha.arr_ag_acs[5] = 55;
            ha.arr_ag_bcs[4] = 30;
            ha.arr_ag_ucls[12] = 100;
            string json = ha.encode_json_ag();
            // Each pair is [slot / 2, level], and -99 slots are left out. So arr_ag_acs slot 5
            // gives "2.5" and arr_ag_ucls slot 12 gives "6"; the last two arrays stay empty.
            Assert.Equal("[[[\"1\",\"40\"],[\"2.5\",\"55\"]],[[\"2\",\"30\"]],[[\"6\",\"100\"]],[],[]]", json);

            ha.arr_ag_acs[0] = 70;
            // Parsing replaces whole arrays: slot 0, set to 70 after encoding, must come back as
            // -99.
            ha.parse_json_ag(json);
            Assert.Equal(new[] { -99, -99, 40, -99, -99, 55, -99, -99, -99, -99, -99, -99, -99 }, ha.arr_ag_acs);
            Assert.Equal(30, ha.arr_ag_bcs[4]);
            Assert.Equal(100, ha.arr_ag_ucls[12]);
            Assert.Equal(-99, ha.arr_ag_ucls[11]);
        }

        [Fact]
        public void scratch_area_burned_to_the_hearing_aid_reads_back()
        {
            HA3000 ha = MyConfig.m_ear[1];
            ha.detect_ha(1);
            Assert.Equal(OP_STATE.OP_INIT, ha.m_LastOp);
            Assert.StartsWith("SIM-R-0001", ha.disp_serial);
            Assert.Equal(0, ha.scratch_ag);

            ha.disp_serial = "SN-42";
            ha.arr_ag_acs[6] = 45;
            ha.jh_burnscratch();
            ha.disp_serial = "";
            ha.jh_readscratch();

            // The serial reads back padded with '\0', so it is trimmed before comparing.
            Assert.Equal("SN-42", ha.disp_serial.TrimEnd('\0'));
            Assert.Equal(1, ha.scratch_ag);
            Scratch_ag info = field<Scratch_ag>(ha, "scratch_aginfo");
            Assert.Equal(45, info.arr_ac[6]);
            // -99 stored in a byte slot reads as 157 (256 − 99).
            Assert.Equal(unchecked((byte)-99), info.arr_ac[0]);
        }
    }
}
