using System.Windows.Forms;

namespace SolvoRio.UpdateManager.Application_Setting
{
    public class Global_Setting
    {
        public static class Para
        {
            //system configuration file, beside the program
            public static string INI = Application.StartupPath + "\\CD.ini";

            public static string Customer_Code = "";
            public static string SerialNo = "";

            //"S" standalone, "C" started by an application
            public static string Application_Mode = "S";
            public static string Selected_Appl_ID = "";
        }
    }
}
