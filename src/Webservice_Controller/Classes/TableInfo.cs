/*
 * Constants only: the four table names and, in Fieldname, the column names for the update
 * DataSets. Download.Get_DLL_List counts the rows of the table named by Server_DLL_List, so the
 * server's XML must contain a table of that name, or the lookup yields null and the call returns
 * false.
 */
namespace SolvoRio.UpdateManager.Webservice_Controller.Classes
{
    //names of the tables and fields exchanged with the update server
    public class TableInfo
    {
        public const string System_List = "System_List";
        public const string Update_List = "Update_List";
        public const string Local_DLL_List = "Local_DLL_List";
        public const string Server_DLL_List = "Server_DLL_List";

        public class Fieldname
        {
            public const string SystemID = "SYSTEMID";
            public const string Component_Name = "COMPONENT_NAME";
            public const string File_Size = "FILESIZE";
            public const string Modified_Date = "MODIFIED_DATE";
            public const string Release_Note = "RELEASE_NOTE";
            public const string Local_Version = "LOCAL_VERSION";
            public const string Server_Version = "SERVER_VERSION";
            public const string Download_Filename = "DOWNLOAD_FILENAME";
            public const string Major = "MAJOR";
            public const string Minor = "MINOR";
            public const string Build = "BUILD";
            public const string Revision = "REVISION";
        }
    }
}
