/*
 * Updates one component in two steps. BeginSystemUpdateProcess downloads the server's file into
 * the DownloadCode folder under the component's name. BeginUpdateLocalProcess then copies the
 * current local file to the BACKUP folder, overwrites it with the download and, if asked,
 * registers it with regsvr32. Both return false and put the reason in sError. The second step
 * installs whatever DownloadCode holds under that name, so it needs a successful download first.
 */
using System;
using System.Diagnostics;
using System.IO;

using SolvoRio.UpdateManager.Webservice_Controller.Classes;

namespace SolvoRio.UpdateManager.Update_Controller
{
    public class TableCode
    {
        private string sDownloadDir = AppDomain.CurrentDomain.BaseDirectory + "\\DownloadCode\\";
        private string sBackupDir = AppDomain.CurrentDomain.BaseDirectory + "\\BACKUP\\";

        //download a component's file from the update server into DownloadCode
        public bool BeginSystemUpdateProcess(string sComponent_Name, string sDwl_Filename, string sAppl_ID, ref string sError)
        {
            try
            {
                Directory.CreateDirectory(sDownloadDir);
                new Download().Download_File(sAppl_ID, sDwl_Filename, sDownloadDir + sComponent_Name);
                return true;
            }
            catch (Exception ex)
            {
                // Reason gives the body of the server's error reply when there is one, else the
                // exception message.
                sError = Download.Reason(ex);
                return false;
            }
        }

        //back up the local file, put the downloaded one in its place and register it where asked
        public bool BeginUpdateLocalProcess(string sComponent_Name, string sAppl_Path, bool bWin32_Reg, ref string sError)
        {
            string sLocalFile = sAppl_Path + "\\" + sComponent_Name;

            try
            {
                if (File.Exists(sLocalFile))
                {
                    Directory.CreateDirectory(sBackupDir);
                    // The backup keeps only the latest copy: a later update of the same component
                    // overwrites it, and the earlier original is lost.
                    File.Copy(sLocalFile, sBackupDir + sComponent_Name, true);
                }

                File.Copy(sDownloadDir + sComponent_Name, sLocalFile, true);

                if (bWin32_Reg)
                {
                    // /s suppresses regsvr32's message boxes, so the exit code, read after
                    // WaitForExit, is the only sign that registration failed.
                    ProcessStartInfo RegInfo = new ProcessStartInfo("regsvr32", "/s \"" + sLocalFile + "\"");
                    RegInfo.UseShellExecute = false;

                    using (Process RegProcess = Process.Start(RegInfo))
                    {
                        RegProcess.WaitForExit();

                        if (RegProcess.ExitCode != 0)
                        {
                            sError = "Registration of " + sComponent_Name + " failed (" + RegProcess.ExitCode + ").";
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
        }
    }
}
