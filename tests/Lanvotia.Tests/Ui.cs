using System;
using System.Reflection;
using System.Windows.Forms;
using Lanvotia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanvotia.Tests
{
    /// <summary>
    /// Each test starts the main window as Program.Main does (databases, then MainWindow) and
    /// closes it at the end; the program's statics are put back to their start values first.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly MainWindow w;

        protected UiTest()
        {
            MyConfig.current_memidx = 0;
            MyConfig.current_graphtype = 0;
            MyConfig.current_userid = 0;
            MyConfig.current_agid = 0;
            MyConfig.arr_Curve_enabled = new bool[4] { false, true, false, true };
            Properties.Settings.Default["sync_url"] = "http://127.0.0.1:9/ypapi/ajax_savehis.php";
            System.IO.File.Delete("fitting_customers_v3.db");
            MyConfig.init_fittingdb();
            MyConfig.init_customerdb();
            w = new MainWindow();
            w.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Disposed, not closed: closing cancels the upload worker's token for the whole process.
        /// </summary>
        public virtual void Dispose()
        {
            w.Dispose();
        }

        protected static T field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The stand-in programmer's hearing aid in that ear.
        /// </summary>
        protected static object aid(int earid)
        {
            return ((Array)field<object>(typeof(MyConfig).GetField("g_Prog").GetValue(null), "aids")).GetValue(earid);
        }

        protected static void click(object form, string button)
        {
            field<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        protected Form page()
        {
            return field<Form>(w, "activeForm");
        }

        protected string status2()
        {
            return field<ToolStripStatusLabel>(w, "toolStripStatusLabel2").Text;
        }
    }
}
