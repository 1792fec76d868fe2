/*
 * Exercises the customer page and the audiogram forms through UiTest's helpers. The tests add,
 * choose and edit a customer and refuse one without a phone. They save an audiogram for both ears
 * and reopen it, refuse a save with no customer chosen, and store a pure-tone level as air
 * conduction. add_and_choose_customer builds the chosen customer the audiogram tests need, and
 * enter stands in for a user editing a grid cell.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    public class CustomerTests : UiTest
    {
        private static void set(Form f, string name, string text)
        {
            field<Control>(f, name).Text = text;
        }

        private Form add_and_choose_customer(string phone)
        {
            click(w, "btnYhgl");
            Form p = page();
            set(p, "tb_age", "66");
            field<ComboBox>(p, "cb_sex").SelectedIndex = 1;
            set(p, "tb_addr", "长安街1号");
            set(p, "tb_phone", phone);
            set(p, "tb_note", "老用户");
            field<ComboBox>(p, "cb_newuser").SelectedIndex = 0;
            field<ComboBox>(p, "cb_illtype").SelectedIndex = 2;
            set(p, "tb_illleft", "重度");
            set(p, "tb_illright", "中度");
            click(p, "btn_add");
            DataGridView dgv = field<DataGridView>(p, "dgv_customers");
            // Choosing the last row picks the customer just added.
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[0];
            click(p, "btn_choose");
            return p;
        }

        private static void enter(form_ag ag, string grid, int row, int col, string value)
        {
            DataGridView dgv = field<DataGridView>(ag, grid);
            dgv.Rows[row].Cells[col].Value = value;
            // Setting Value from code does not raise CellEndEdit, which WinForms raises only when
            // an edit in the grid ends. So the private handler is called by reflection with the
            // cell's column and row.
            typeof(form_ag).GetMethod("dgv_ag_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ag, new object[] { dgv, new DataGridViewCellEventArgs(col, row) });
        }

        [Fact]
        public void a_customer_is_added_chosen_and_edited_and_one_without_phone_is_refused()
        {
            Form p = add_and_choose_customer("13800000001");
            DataGridView dgv = field<DataGridView>(p, "dgv_customers");
            // id and ill type (index 2) come back as long and the rest as text. Sex index 1 shows
            // 女 and new-user index 0 shows 是.
            Assert.Equal(new object[] { 1L, "66", "女", "长安街1号", "13800000001", "老用户", "是", 2L, "重度", "中度" }, dgv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(1, MyConfig.current_userid);
            // The status line must read 当前用户 (current user), then the id and the phone.
            Assert.Equal("当前用户:1 13800000001", field<ToolStripStatusLabel>(w, "toolStripStatusLabel3").Text);

            set(p, "tb_addr", "西街2号");
            click(p, "btn_edit");
            Assert.Equal("西街2号", field<DataGridView>(p, "dgv_customers").Rows[0].Cells[3].Value);

            set(p, "tb_phone", " ");
            // A phone of one space counts as missing. Add and edit are both refused with 请输入联系电话
            // (enter a contact phone), and the one stored row keeps its phone.
            click(p, "btn_add");
            click(p, "btn_edit");
            Assert.Equal("请输入联系电话", status2());
            dgv = field<DataGridView>(p, "dgv_customers");
            Assert.Equal(1, dgv.Rows.Count);
            Assert.Equal("13800000001", dgv.Rows[0].Cells[4].Value);
        }

        [Fact]
        public void an_audiogram_saved_for_both_ears_is_listed_and_reopens_with_the_same_values_in_the_same_ears()
        {
            Form p = add_and_choose_customer("13800000002");
            click(p, "btn_newag");
            form_ag ag = (form_ag)page();
            // dgv_ag1 fills m_ear[1] and dgv_ag0 fills m_ear[0]. As the checks below show, rows 0,
            // 1 and 2 go to arr_ag_acs, arr_ag_bcs and arr_ag_ucls, and the column is the slot.
            enter(ag, "dgv_ag1", 0, 6, "40");
            enter(ag, "dgv_ag1", 2, 12, "95");
            enter(ag, "dgv_ag0", 0, 6, "60");
            enter(ag, "dgv_ag0", 1, 4, "35");
            click(ag, "btn_save");
            int agid = MyConfig.current_agid;
            Assert.True(agid > 0);

            click(w, "btnYhgl");
            ListView list = field<ListView>(page(), "list_ag");
            Assert.Equal(agid.ToString(), list.Items.Cast<ListViewItem>().Single().Text);

            // Both ears' arrays are disturbed first, so the values checked after reopening can
            // only come from the saved record.
            MyConfig.m_ear[0].arr_ag_acs[0] = 70;
            MyConfig.m_ear[1].init_ag_arr();
            list.Items[0].Selected = true;
            click(page(), "btn_openag");
            ag = (form_ag)page();
            Assert.Equal(agid, ag.agid);
            Assert.Equal(new[] { -99, -99, -99, -99, -99, -99, 40, -99, -99, -99, -99, -99, -99 }, MyConfig.m_ear[1].arr_ag_acs);
            Assert.Equal(95, MyConfig.m_ear[1].arr_ag_ucls[12]);
            Assert.Equal(new[] { -99, -99, -99, -99, -99, -99, 60, -99, -99, -99, -99, -99, -99 }, MyConfig.m_ear[0].arr_ag_acs);
            Assert.Equal(35, MyConfig.m_ear[0].arr_ag_bcs[4]);
            Assert.Equal("60", field<DataGridView>(ag, "dgv_ag0").Rows[0].Cells[6].Value);
            // A slot never entered shows as empty text in the grid.
            Assert.Equal("", field<DataGridView>(ag, "dgv_ag0").Rows[0].Cells[0].Value);

            enter(ag, "dgv_ag1", 0, 6, "45");
            click(ag, "btn_save");
            // Saving a reopened audiogram keeps its id rather than making a new one.
            Assert.Equal(agid, MyConfig.current_agid);

            click(w, "btnYhgl");
            DataGridView dgv = field<DataGridView>(page(), "dgv_customers");
            dgv.CurrentCell = dgv.Rows[0].Cells[0];
            click(page(), "btn_choose");
            // Choosing a customer again clears the current audiogram id.
            Assert.Equal(0, MyConfig.current_agid);
        }

        [Fact]
        public void saving_an_audiogram_needs_a_chosen_customer()
        {
            w.show_agform(0);
            click(page(), "btn_save");
            // With no customer chosen, the save is refused with 请先选择用户 (choose a user first) and
            // no audiogram id is set.
            Assert.Equal("请先选择用户", status2());
            Assert.Equal(0, MyConfig.current_agid);
        }

        [Fact]
        public void puretone_plays_through_the_hearing_aid_and_saves_the_level_as_air_conduction()
        {
            MyConfig.m_ear[1].detect_ha(1);
            w.show_agform(0);
            form_puretone tone = new form_puretone();
            tone.earid = 1;
            tone.Show();
            field<ComboBox>(tone, "cb_freq").SelectedIndex = 3;
            // Frequency index 3 is expected to start the slider at 58.
            Assert.Equal(58, field<DevComponents.DotNetBar.Controls.Slider>(tone, "slider1").Value);
            // Replaces the private arr_seconds with four zeros before the tone is played.
            typeof(form_puretone).GetField("arr_seconds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tone, new int[4]);
            StringWriter trace = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            // The tone calls are checked through Trace output. The listener is removed in finally,
            // so it stops collecting even if the click throws.
            Trace.Listeners.Add(listener);
            try
            {
                click(tone, "btn_playtone");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // Index 3 plays at 1000 Hz, and the slider's 58 is sent as amp=-27.
            Assert.Contains("SetupToneGenerator amp=-27 freq=1000", trace.ToString());
            Assert.Contains("EnableToneGenerator fRight False", trace.ToString());

            click(tone, "btn_save");
            // Saving puts 58 into arr_ag_acs slot 6, the 1000 Hz slot, and into row 0, column 6 of
            // dgv_ag1.
            Assert.Equal(58, MyConfig.m_ear[1].arr_ag_acs[6]);
            Assert.Equal("58", field<DataGridView>(page(), "dgv_ag1").Rows[0].Cells[6].Value);
            tone.Dispose();
        }
    }
}
