using System;
using System.Windows.Forms;

using SolvoRio.UpdateManager.Application_Setting;

namespace SolvoRio.UpdateManager.SystemUpdate
{
    static class Program
    {
        /// <summary>
        /// Started with no argument: standalone mode, the user picks the system.
        /// Started by an application with its id: that system's update page.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Global_Setting.Para.Application_Mode = "S";
            }
            else
            {
                Global_Setting.Para.Application_Mode = "C";
                Global_Setting.Para.Selected_Appl_ID = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Core_Form());
        }
    }
}
