/*
 * Loads the customer code and serial number into the shared settings, then searches the SYSTEM
 * sections of the system configuration file for the selected ID and fills that system's name, base
 * and registration flag.
 */
using System;

namespace SolvoRio.UpdateManager.Application_Setting
{
    public class Preset_Para
    {
        //application mode: fill the selected system's info from the system configuration file
        public void Get_Appl_Info(ref Selected_System.Properties SelectedSystem)
        {
            IniFile CDIni = new IniFile(Global_Setting.Para.INI);

            //GENERAL
            Global_Setting.Para.Customer_Code = CDIni.IniReadValue("GENERAL", "AC");
            Global_Setting.Para.SerialNo = CDIni.IniReadValue("GENERAL", "SerialNo");

            //SYSTEM, then SYSTEM1 to SYSTEM99
            for (int i = 0; i < 100; i++)
            {
                string sSection = (i == 0) ? "SYSTEM" : "SYSTEM" + Convert.ToString(i);

                // The search stops at the first section with no SystemDirectory, so with SYSTEM,
                // SYSTEM1 and SYSTEM3 present, SYSTEM3 is never read.
                if (CDIni.IniReadValue(sSection, "SystemDirectory") == "") break;

                // If no section has the ID, the struct keeps its values.
                if (CDIni.IniReadValue(sSection, "ID") == SelectedSystem.Appl_ID)
                {
                    SelectedSystem.Appl_Name = CDIni.IniReadValue(sSection, "Name");
                    SelectedSystem.System_Based = (CDIni.IniReadValue(sSection, "TableDirectory") != "") ? "DOS" : "WIN";
                    SelectedSystem.Win32_Reg = (CDIni.IniReadValue(sSection, "Register") == "1");
                    break;
                }
            }
        }
    }
}
