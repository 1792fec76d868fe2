/*
 * Drives the fitting pages of the main window and checks that each control changes the chart and
 * the stored parameters of its own ear only. Two helpers do most of the lookup. One finds a page's
 * parameter control by ear and name through the page's private ctls list. The other reads a chart
 * point by a 1-based index. Each test opens a page with a button click, sets controls directly,
 * then reads back both charts and MyConfig.m_ear, where index 1 holds the right ear and 0 the
 * left, matching chart1 and chart0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar.Controls;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    public class FitTests : UiTest
    {
        /// <summary>
        /// Single throws unless exactly one entry in the page's ctls list matches both ear and
        /// name, so a duplicate or missing control fails the test at once.
        /// </summary>
        private static T ctl<T>(Form f, int earid, string name) where T : Control
        {
            param_ctl c = field<List<param_ctl>>(f, "ctls").Single(x => x.earid == earid && x.name == name);
            return (T)field<Control>(c, "control");
        }

        /// <summary>
        /// k is 1-based: k = 1 reads point 0 of series 1, and k = 48 reads point 47.
        /// </summary>
        private static double y65(Chart c, int k)
        {
            return c.Series[1].Points[k - 1].YValues[0];
        }

        private form_advancefit open_advancefit()
        {
            click(w, "btn_advancefit");
            return (form_advancefit)page();
        }

        [Fact]
        public void autofit_brings_the_65_db_curve_of_each_ear_to_its_target()
        {
            // Thirteen thresholds per ear are copied over the start of each arr_ag_acs before
            // autofit runs, so the targets the fit aims at follow from them.
            int[] right = { 50, 50, 50, 52, 55, 57, 60, 62, 65, 67, 70, 70, 70 };
            int[] left = { 40, 40, 40, 40, 40, 45, 45, 50, 50, 50, 55, 55, 55 };
            right.CopyTo(MyConfig.m_ear[1].arr_ag_acs, 0);
            left.CopyTo(MyConfig.m_ear[0].arr_ag_acs, 0);
            // Autofit works on program 1 here; the last assert checks that program 0 was left with
            // a different widebandgain.
            MyConfig.current_memidx = 1;
            click(w, "button_autofit");
            Form p = page();
            click(p, "btn_autofit");

            // slots[i] pairs with ks[i]: target slot 0 is checked at curve point 0 (k = 1), and
            // slot 11 at point 47 (k = 48).
            int[] slots = { 0, 2, 4, 6, 7, 8, 9, 10, 11 };
            int[] ks = { 1, 2, 4, 8, 12, 16, 24, 32, 48 };
            foreach (int earid in new[] { 1, 0 })
            {
                HA3000 ha = MyConfig.m_ear[earid];
                Chart chart = field<Chart>(p, earid == 1 ? "chart1" : "chart0");
                for (int i = 0; i < slots.Length; i++)
                {
                    // The fitted curve may miss 65 plus the target by up to 1 dB either way, while
                    // series 5 must equal it to two decimal places.
                    Assert.InRange(y65(chart, ks[i]) - 65 - ha.mid_target[slots[i]], -1, 1);
                    Assert.Equal(65 + ha.mid_target[slots[i]], chart.Series[5].Points[slots[i]].YValues[0], 2);
                }
            }
            Assert.NotEqual(MyConfig.m_ear[1].get_parameter_ha(1, "widebandgain").Value, MyConfig.m_ear[1].get_parameter_ha(0, "widebandgain").Value);
        }

        [Fact]
        public void basicfit_controls_change_their_own_ear_only()
        {
            MyConfig.m_ear[1].detect_ha(1);
            click(w, "btn_basicfit");
            Form p = page();
            Chart right = field<Chart>(p, "chart1"), left = field<Chart>(p, "chart0");
            // Setting widebandgain from its start value of 10, which the left ear still shows
            // below, to 25 raises point 0 by 15 dB, from 90 to 105.
            Assert.Equal(90, y65(right, 1));

            ctl<Slider>(p, 1, "widebandgain").Value = 25;
            ctl<ComboBox>(p, 1, "noisereduction").SelectedIndex = 2;
            ctl<SwitchButton>(p, 1, "feedback").Value = true;

            Assert.Equal(105, y65(right, 1));
            Assert.Equal(90, y65(left, 1));
            HA3000 r = MyConfig.m_ear[1], l = MyConfig.m_ear[0];
            // The combo index and the switch are stored as plain values: index 2 stays 2, and on
            // becomes 1.
            Assert.Equal(new[] { 25, 2, 1 }, new[] { "widebandgain", "noisereduction", "feedback" }.Select(n => r.get_parameter_ha(0, n).Value));
            Assert.Equal(new[] { 10, 0, 0 }, new[] { "widebandgain", "noisereduction", "feedback" }.Select(n => l.get_parameter_ha(0, n).Value));
            Assert.Equal("25 dB", ctl<Slider>(p, 1, "widebandgain").Text);

            // Detecting the aid again and reading all programs back checks that the value 25
            // survives a fresh read from the aid.
            r.detect_ha(1);
            r.jh_readall();
            Assert.Equal(25, r.get_parameter_ha(0, "widebandgain").Value);
        }

        [Fact]
        public void eq_dialog_marks_the_chosen_band_and_changes_that_band_of_its_ear()
        {
            form_advancefit adv = open_advancefit();
            form_eq eq = new form_eq();
            eq.Show();
            field<ComboBox>(eq, "cb_band1").SelectedIndex = 3;
            Chart right = field<Chart>(adv, "chart1"), left = field<Chart>(adv, "chart0");
            // Choosing a band draws one strip line that both charts share, so Assert.Same checks
            // that it is a single object.
            StripLine mark = left.ChartAreas["ChartArea1"].AxisX.StripLines.Single();
            Assert.Same(mark, right.ChartAreas["ChartArea1"].AxisX.StripLines.Single());
            // The x axis counts octaves above 125 Hz: band index 3 starts at log2(750/125) ≈ 2.585
            // and spans log2(1250/750) ≈ 0.737.
            Assert.Equal(Math.Log(750 / 125.0, 2), mark.IntervalOffset, 6);
            Assert.Equal(Math.Log(1250 / 750.0, 2), mark.StripWidth, 6);

            // Raising the right ear's 1 kHz band moves point 7 (k = 8) from 90 to 98, while point
            // 3 and the left chart stay at 90.
            ctl<Slider>(eq, 1, "1 kHz").Value = 20;
            Assert.Equal(98, y65(right, 8));
            Assert.Equal(90, y65(right, 4));
            Assert.Equal(90, y65(left, 8));
            eq.Close();
            // Closing the dialog removes the band marker from the charts.
            Assert.Empty(right.ChartAreas["ChartArea1"].AxisX.StripLines);
        }

        [Fact]
        public void wdrc_dialog_works_on_the_chosen_channel_and_refuses_a_uth_below_its_lth()
        {
            form_advancefit adv = open_advancefit();
            form_wdrc wdrc = new form_wdrc();
            wdrc.Show();
            field<ComboBox>(wdrc, "cb_channel0").SelectedIndex = 4;
            // Channel index 4 is marked from log2(1000/125) = 3 octaves on the left chart.
            Assert.Equal(Math.Log(1000 / 125.0, 2), field<Chart>(adv, "chart0").ChartAreas["ChartArea1"].AxisX.StripLines.Single().IntervalOffset, 6);

            ctl<Slider>(wdrc, 0, "llgain4").Value = 15;
            // With llgain4 at 15, the left curve at point 7 reads 95, written here as 65 + 10 +
            // 20.
            Assert.Equal(65 + 10 + 20, y65(field<Chart>(adv, "chart0"), 8));
            ctl<Slider>(wdrc, 0, "lth4").Value = 7;
            Slider uth = ctl<Slider>(wdrc, 0, "uth4");
            // 0 is below the lower threshold of 7, so the page refuses it: the status bar shows
            // the error text, the slider returns to 4 and the stored uth4 of ear 0 stays 4.
            uth.Value = 0;
            Assert.Contains("修改参数不正确", status2());
            Assert.Equal(4, uth.Value);
            Assert.Equal(4, MyConfig.m_ear[0].get_parameter_ha(0, "uth4").Value);
            // The right ear's lth4 is still 4, so the lower threshold typed for ear 0 stayed on
            // that ear.
            Assert.Equal(4, MyConfig.m_ear[1].get_parameter_ha(0, "lth4").Value);
            wdrc.Close();
        }

        [Fact]
        public void noise_and_tinnitus_dialogs_change_their_parameters()
        {
            form_advancefit adv = open_advancefit();
            // Graph type index 2 is chosen first. Under it, the noise setting shows as -6 at point
            // 0 of series 0 in the left chart and as 0 in the right.
            field<ComboBox>(adv, "com_graphtype").SelectedIndex = 2;
            form_noise noise = new form_noise();
            noise.Show();
            ctl<ComboBox>(noise, 0, "noisereduction").SelectedIndex = 1;
            ctl<SwitchButton>(noise, 1, "feedback").Value = true;
            Assert.Equal(-6, field<Chart>(adv, "chart0").Series[0].Points[0].YValues[0]);
            Assert.Equal(0, field<Chart>(adv, "chart1").Series[0].Points[0].YValues[0]);
            Assert.Equal(1, MyConfig.m_ear[1].get_parameter_ha(0, "feedback").Value);
            noise.Close();

            form_tinnitus tinnitus = new form_tinnitus();
            tinnitus.Show();
            ctl<SwitchButton>(tinnitus, 1, "tinnitus").Value = true;
            ctl<Slider>(tinnitus, 1, "tinnituslevel").Value = 4;
            Assert.Equal(new[] { 1, 4 }, new[] { "tinnitus", "tinnituslevel" }.Select(n => MyConfig.m_ear[1].get_parameter_ha(0, n).Value));
            Assert.Equal(0, MyConfig.m_ear[0].get_parameter_ha(0, "tinnitus").Value);
            tinnitus.Close();
        }

        [Fact]
        public void setting_page_changes_the_system_parameters_of_its_ear()
        {
            click(w, "btn_setting");
            Form p = page();
            ctl<SwitchButton>(p, 0, "beep").Value = true;
            // Program index -2 holds these system settings, and the right ear's beep stays 0.
            Assert.Equal(1, MyConfig.m_ear[0].get_parameter_ha(-2, "beep").Value);
            Assert.Equal(0, MyConfig.m_ear[1].get_parameter_ha(-2, "beep").Value);
            // The value is stored without going through the page, so reload_page has to read it
            // into the switch for the next assert to pass.
            MyConfig.m_ear[0].save_prameter_ha(-2, "volumecontrol", 1);
            ((form_setting)p).reload_page();
            Assert.True(ctl<SwitchButton>(p, 0, "volumecontrol").Value);
        }
    }
}
