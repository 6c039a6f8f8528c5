/*
 * Entry point: turns on visual styles and GDI-based text rendering, then runs ConfigMain as the
 * main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.WCF.Hosting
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
            Application.Run(new ConfigMain());
        }
    }
}
