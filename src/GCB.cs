/*
 * Entry point that enables visual styles, then runs MainForm until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Generic_Class_Browser
{
    static class GCB
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
