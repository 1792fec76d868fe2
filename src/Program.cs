/*
 * Starts the app: it sets up the fitting and customer databases through MyConfig, then runs
 * MainWindow as the message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Lanvotia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyConfig.init_fittingdb();
            MyConfig.init_customerdb();
            Application.Run(new MainWindow());
        }
    }
}
