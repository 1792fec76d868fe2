/*
 * Drives the hearing-aid info window and the product list through UiTest's helpers. The tests
 * check what the labels, program lists, burn buttons and status line show when an ear connects, a
 * program is burned and read back, a model is chosen, or connecting fails. Tests that need
 * form_hainfo open it with open_hainfo and dispose it themselves. The one setting changed,
 * progbox, is put back in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    public class ConnectTests : UiTest
    {
        /// <summary>
        /// Creates and shows a fresh form_hainfo; the caller owns it and must dispose it.
        /// </summary>
        private form_hainfo open_hainfo()
        {
            form_hainfo f = new form_hainfo();
            f.Show();
            return f;
        }

        [Fact]
        public void detect_connects_each_ear_and_enables_its_top_panel()
        {
            form_hainfo f = open_hainfo();
            Assert.Contains("未连接", field<Label>(f, "label_info1").Text);
            Assert.False(field<ComboBox>(w, "cb_memory1").Enabled);

            click(f, "btn_detect1");
            string info = field<Label>(f, "label_info1").Text;
            // After btn_detect1 the info text must hold the model, the chip name, the program
            // count 6 (程序数), the serial and 已连接 (connected).
            foreach (string s in new[] { "PX 1 M CIC", "SIM-C8", "程序数: 6", "SIM-R-0001", "已连接" })
                Assert.Contains(s, info);
            Assert.True(field<ComboBox>(w, "cb_memory1").Enabled && field<Button>(w, "btn_burncurrent1").Enabled);

            click(f, "btn_detect0");
            Assert.Contains("SIM-L-0001", field<Label>(f, "label_info0").Text);
            // Detecting the left ear is expected to leave the right ear's info reading 未连接 (not
            // connected), while the left program list and burn button turn on.
            Assert.Contains("未连接", field<Label>(f, "label_info1").Text);
            Assert.True(field<ComboBox>(w, "cb_memory0").Enabled && field<Button>(w, "btn_burncurrent0").Enabled);
            f.Dispose();
        }

        [Fact]
        public void save_burns_the_current_program_and_a_later_detect_reads_it_back()
        {
            form_hainfo f = open_hainfo();
            click(f, "btn_detect1");
            HA3000 right = MyConfig.m_ear[1];
            // Program 3 is chosen before the edits. The status line then names it as 应用程序:3 when
            // btn_burncurrent1 saves to the right ear.
            field<ComboBox>(w, "cb_memory1").SelectedIndex = 3;
            right.save_prameter_ha(3, "widebandgain", 25);
            // beep is stored under program index -2 rather than a program number.
            right.save_prameter_ha(-2, "beep", 1);
            click(w, "btn_burncurrent1");
            Assert.Contains("保存到右耳助听器，应用程序:3", status2());

            // The in-memory values are changed after burning. So only the read during the second
            // detect can bring back 25 and 1, and program 0 must keep its default widebandgain of
            // 10.
            right.save_prameter_ha(3, "widebandgain", 5);
            right.save_prameter_ha(-2, "beep", 0);
            click(f, "btn_detect1");
            Assert.Equal(25, right.get_parameter_ha(3, "widebandgain").Value);
            Assert.Equal(1, right.get_parameter_ha(-2, "beep").Value);
            Assert.Equal(10, right.get_parameter_ha(0, "widebandgain").Value);
            f.Dispose();
        }

        [Fact]
        public void choosing_a_model_shows_it_in_both_top_panels_with_its_programs()
        {
            // current_memidx starts at 2 here. After the model change cb_memory1 is expected back
            // at index 0, because PX 2 M BTE lists only Memory 0 to 3.
            MyConfig.current_memidx = 2;
            click(w, "btn_halist");
            Form p = page();
            ListView list = field<ListView>(p, "list_products");
            Assert.Equal(new[] { "PX 1 M CIC", "PX 2 M BTE" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            list.Items[1].Selected = true;
            click(p, "btn_select");

            Assert.Equal("PX 2 M BTE", field<Label>(w, "label_topeartype1").Text);
            Assert.Equal("PX 2 M BTE", field<Label>(w, "label_topeartype0").Text);
            Assert.Equal(new[] { "Memory 0", "Memory 1", "Memory 2", "Memory 3" }, field<ComboBox>(w, "cb_memory0").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal(0, field<ComboBox>(w, "cb_memory1").SelectedIndex);
            // The new model is expected not to know lth4, so the lookup gives null.
            Assert.Null(MyConfig.m_ear[1].get_parameter_ha(0, "lth4"));
        }

        [Fact]
        public void connecting_fails_without_a_programmer_or_when_the_chip_is_not_found()
        {
            // Sets the private present field of the object aid(1) returns to false, so the detect
            // below finds no hearing aid (没有检测到助听器).
            aid(1).GetType().GetField("present", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(aid(1), false);
            form_hainfo f = open_hainfo();
            click(f, "btn_detect1");
            Assert.Contains("未连接", field<Label>(f, "label_info1").Text);
            Assert.Equal("没有检测到助听器", status2());
            Assert.False(field<Button>(w, "btn_burncurrent1").Enabled);
            f.Dispose();

            // With an unknown programmer name a new main window reports 没有这个编程器 (no such
            // programmer) but still shows the default model.
            Properties.Settings.Default["progbox"] = "no such box";
            MainWindow w2 = new MainWindow();
            try
            {
                w2.Show();
                Assert.Contains("没有这个编程器", field<ToolStripStatusLabel>(w2, "toolStripStatusLabel2").Text);
                Assert.Equal("PX 1 M CIC", field<Label>(w2, "label_topeartype1").Text);
                f = open_hainfo();
                click(f, "btn_detect1");
                Assert.Contains("未连接", field<Label>(f, "label_info1").Text);
                Assert.NotEqual("", field<ToolStripStatusLabel>(w2, "toolStripStatusLabel2").Text);
                // A failed detect must not leave OP_INIT, the state a successful detect leaves in
                // scratch_area_burned_to_the_hearing_aid_reads_back.
                Assert.NotEqual(OP_STATE.OP_INIT, MyConfig.m_ear[1].m_LastOp);
                f.Dispose();
            }
            finally
            {
                Properties.Settings.Default["progbox"] = "Sim programmer";
                w2.Dispose();
            }
        }
    }
}
