using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;

using SolvoRio.UpdateManager.Application_Setting;

namespace SolvoRio.UpdateManager.Webservice_Controller.Classes
{
    //client of the update server; its address is the UpdateServerUrl setting in App.config
    public class Download
    {
        private static string Server_Url
        {
            get { return ConfigurationManager.AppSettings["UpdateServerUrl"]; }
        }

        //may this customer update? false with the server's reason
        public bool RequestPermission(ref string sMsg)
        {
            try
            {
                sMsg = Request("permission?customer=" + Uri.EscapeDataString(Global_Setting.Para.Customer_Code)
                    + "&serial=" + Uri.EscapeDataString(Global_Setting.Para.SerialNo));
                return true;
            }
            catch (Exception ex)
            {
                sMsg = Reason(ex);
                return false;
            }
        }

        //the server's components of a system, in the table TableInfo.Server_DLL_List
        public bool Get_DLL_List(ref DataSet dsList, string sDatasetName, ref string sMsg, string sSystemID, ref int iTotal)
        {
            try
            {
                DataSet dsServer = new DataSet(sDatasetName);
                dsServer.ReadXml(new StringReader(Request("components?system=" + Uri.EscapeDataString(sSystemID))), XmlReadMode.ReadSchema);

                dsList = dsServer;
                iTotal = dsList.Tables[TableInfo.Server_DLL_List].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                sMsg = Reason(ex);
                return false;
            }
        }

        //download a component's file of a system into sTarget
        public void Download_File(string sSystemID, string sDownloadFilename, string sTarget)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(Server_Url + "download?system=" + Uri.EscapeDataString(sSystemID)
                    + "&file=" + Uri.EscapeDataString(sDownloadFilename), sTarget);
            }
        }

        private string Request(string sQuery)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(Server_Url + sQuery);
            }
        }

        //the server's own words where it answered, else why it could not be reached
        public static string Reason(Exception ex)
        {
            WebException webEx = ex as WebException;

            if (webEx != null && webEx.Response != null)
            {
                using (StreamReader reader = new StreamReader(webEx.Response.GetResponseStream()))
                {
                    string sBody = reader.ReadToEnd();
                    if (sBody != "") return sBody;
                }
            }
            return ex.Message;
        }
    }
}
