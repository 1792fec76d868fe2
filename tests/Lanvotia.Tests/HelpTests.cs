/*
 * Opens the fitting help and register pages and checks their text, their read-only states and the
 * licence string the register page computes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    public class HelpTests : UiTest
    {
        [Fact]
        public void fithelp_lists_the_fitting_steps_in_order_and_closes()
        {
            form_fithelp f = new form_fithelp();
            f.Show();
            TextBox steps = field<TextBox>(f, "tb_steps");
            Assert.True(steps.ReadOnly);
            string[] order = { "用户管理", "听力图", "连接助听器", "助听器型号", "自动验配", "基本验配 / 详细验配", "程序设置", "完成验配" };
            int[] at = order.Select(s => steps.Text.IndexOf(s)).ToArray();
            // Each step must be found and must appear no earlier than the one before it; the full
            // text is shown if the check fails.
            Assert.True(at.All(i => i >= 0) && at.SequenceEqual(at.OrderBy(i => i)), steps.Text);
            click(f, "btn_close");
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void register_page_computes_the_licence_from_this_machines_code_date_and_role()
        {
            // The about handler is private, so it is called through reflection with a null sender.
            w.GetType().GetMethod("btn_aboutus_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { null, EventArgs.Empty });
            Form p = page();
            TextBox code = field<TextBox>(p, "tb_machineid");
            Assert.Equal(Machineinfo.GetComputerInfo(), code.Text);
            // Asking twice checks that the machine code comes out the same each time.
            Assert.Equal(Machineinfo.GetComputerInfo(), code.Text);
            Assert.True(code.ReadOnly);

            // The CALC menu item makes the code box editable.
            field<ToolStripMenuItem>(p, "CALC").PerformClick();
            Assert.False(code.ReadOnly);
            field<TextBox>(p, "tb_expiredate").Text = "2027-12-31";
            field<ComboBox>(p, "cb_rolelist").SelectedIndex = 1;
            click(p, "button1");
            string licence = field<TextBox>(p, "tb_license").Text;
            // The licence is EncryptString of the machine code, the expiry text and the role
            // index, here 1, joined without separators.
            Assert.Equal(new Encrypthelper().EncryptString(code.Text + "2027-12-311"), licence);

            Encrypthelper e = new Encrypthelper();
            // Changing the prefix, the expiry or the role gives a different licence, while the
            // same input gives the same licence again.
            string[] others = { "X" + code.Text + "2027-12-311", code.Text + "2027-12-301", code.Text + "2027-12-310" };
            Assert.All(others, o => Assert.NotEqual(licence, e.EncryptString(o)));
            Assert.Equal(licence, e.EncryptString(code.Text + "2027-12-311"));
        }
    }
}
