/*
 * Runs a four-page wizard: accept the disclaimer, pick a system, check for and apply component
 * updates, then finish. In mode "S" the systems come from an INI file and are listed in a grid. In
 * any other mode the wizard jumps to the update page, and the Next handler on page 0 fills the
 * system details in mode "C" from an application id in global settings. Check Update runs a
 * BackgroundWorker that asks the web service for the server component list and compares each
 * four-part version with the matching file in the selected system's folder. Matches fill an update
 * table bound to the banded grid. Update Now starts one worker per ticked row. Each worker holds a
 * lock on the update dataset while it downloads and installs its component, and writes its status
 * into the grid through Invoke. The completion handler advances the progress bar until every row
 * has finished, and Finish drops a sync flag file and exits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;

using SolvoRio.UpdateManager.Application_Setting;
using SolvoRio.UpdateManager.Webservice_Controller.Classes;
using SolvoRio.UpdateManager.Update_Controller;

namespace SolvoRio.UpdateManager.SystemUpdate
{
    public partial class Core_Form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Delegates matching the form's UI methods, so worker threads can run them on the UI
        /// thread through Invoke; this one matches the four-argument SetUpdatePage_Control overload
        /// used during the check phase.
        /// </summary>
        private delegate void SetControlEnabledDelegate(bool bCheck, bool bUpdateNow, bool bNextButton, bool runningBar);
        private delegate void SetStatusLabelDelegate(string sStatus);
        private delegate void UpdateGridListDelegate();
        /// <summary>
        /// Wraps Compare_Version so it runs on the UI thread, since it reads chkForce and writes
        /// txtRelease; its int result comes back as the return value of Invoke.
        /// </summary>
        private delegate int CompareVersionDelegate();



        /// <summary>
        /// Delegates for the download phase; SetStatusDelegate writes a message into one named
        /// column of one grid row.
        /// </summary>
        private delegate void SetDownloadControlEnabledDelegate(bool bUpdateNow, bool bNextButton, bool bProgrssBar);
        private delegate void SetDownloadStatusLabelDelegate(string sStatus);
        private delegate void SetStatusDelegate(string FieldName, string sMsg, int ProcessRow);

        /// <summary>
        /// Count of configured system sections found by Initialize_Configuration;
        /// ListSystem_fromINI uses it as its loop bound.
        /// </summary>
        int iTotalSystem;
        /// <summary>
        /// INI path is copied from global settings when the form is constructed, so later changes
        /// to the setting are not seen here.
        /// </summary>
        string CDINI_Path = Global_Setting.Para.INI;
        /// <summary>
        /// DBDataset holds the system list; DBDataset_Local gets an empty local component table
        /// during a check; DBDataset_Server is filled by the web service; DBDataset_UpdateList
        /// holds the components to update and is bound to gridUpdateList.
        /// </summary>
        DataSet DBDataset = new DataSet();
        DataSet DBDataset_Local = new DataSet();
        DataSet DBDataset_Server = new DataSet();
        DataSet DBDataset_UpdateList = new DataSet();
        Preset_Para PresetPara = new Preset_Para();
        Download Webservice = new Download();
        /// <summary>
        /// Details of the chosen system (id, name, folder, basis, registration flag), read by both
        /// the version check and the download workers.
        /// </summary>
        Selected_System.Properties SelectedSystem = new Selected_System.Properties();
        Client_Info ClientInfo = new Client_Info();

        /// <summary>
        /// Both workers set InProgress. iTotalRecord holds the server record count from a check, or
        /// 0 when nothing needs updating; Check_Update_Completed reads it to decide which buttons
        /// to enable.
        /// </summary>
        bool InProgress = false;
        int iTotalRecord = 0;


        /// <summary>
        /// Builds the controls, loads the disclaimer and resets the selection, then blocks Next on
        /// the welcome page until chkAgree is ticked.
        /// </summary>
        public Core_Form()
        {
            InitializeComponent();
            LoadFile();

            Initialize_Selected_Info();

            RA_Update_Wizard.Pages[0].AllowNext = false;
        }

        /// <summary>
        /// Defaults that hold until a system is chosen: empty id, name and path, "WIN" basis and no
        /// registration.
        /// </summary>
        private void Initialize_Selected_Info()
        {
            SelectedSystem.Appl_ID = "";
            SelectedSystem.Appl_Name = "";
            SelectedSystem.Appl_Path = "";

            SelectedSystem.System_Based = "WIN";

            SelectedSystem.Win32_Reg = false;
        }

        /// <summary>
        /// Loads Disclaimer.rtf from the startup folder when it exists; without the file the
        /// read-only box stays empty.
        /// </summary>
        private void LoadFile()
        {
            if (File.Exists(Application.StartupPath + "\\Disclaimer.rtf"))
            {
                txtDisclaimer.LoadFile(Application.StartupPath + "\\Disclaimer.rtf", RichTextBoxStreamType.RichText);
            }
        }

        /// <summary>
        /// Next on the welcome page simply follows the checkbox, so unticking it blocks the wizard
        /// again.
        /// </summary>
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            RA_Update_Wizard.Pages[0].AllowNext = chkAgree.Checked;
        }

        /// <summary>
        /// Returns "" on success or a message to show. On success it has stored the customer code
        /// and serial number in global settings, counted the system sections and created the
        /// working folders. Trace: [SYSTEM], [SYSTEM1] and [SYSTEM2] each have a SystemDirectory
        /// and [SYSTEM3] has none, so iCounter goes 1, 2, 3 and stops, and iTotalSystem becomes 3.
        /// </summary>
        private string Initialize_Configuration()
        {
            string tmpString;
            int iCounter = 0;

            if (File.Exists(CDINI_Path) == false)
            {
                return "System Configuration file missing.";
            }

            //read cd ini file for customer code
            IniFile CDIni = new IniFile(CDINI_Path);

            //GENERAL
            Global_Setting.Para.Customer_Code = CDIni.IniReadValue("GENERAL", "AC");
            Global_Setting.Para.SerialNo = CDIni.IniReadValue("GENERAL", "SerialNo");

            //SYSTEM
            //Reading the system sections starting from 1 to 99
            iTotalSystem = 0;
            // With no SystemDirectory in [SYSTEM], no numbered section is read and iTotalSystem
            // stays 0.
            tmpString = CDIni.IniReadValue("SYSTEM", "SystemDirectory");
            
            if (tmpString != "")
            {
                iCounter++;

                // Each listed directory must exist. The first missing one returns the error before
                // any working folder is created, and iTotalSystem is left at 0.
                if (Directory.Exists(tmpString + "\\") == false)
                {
                    return "Invalid path in System Configuration file.";
                }

                // Reads at most 99 numbered sections, SYSTEM1 through SYSTEM99, and stops at the
                // first one whose SystemDirectory is empty.
                for (int ii = 0; ii < 99; ii++)
                {
                    tmpString = CDIni.IniReadValue("SYSTEM" + Convert.ToString(iCounter), "SystemDirectory");
                    
                    if (tmpString == "") break;

                    if (Directory.Exists(tmpString + "\\") == false)
                    {
                        return "Invalid path in System Configuration file.";
                    }

                    iCounter++;
                }
            }

            iTotalSystem = iCounter;

            //check for backup  directory, create if it does not exist
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\TEMP\\"))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\TEMP\\");
            }
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\BACKUP\\"))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\BACKUP\\");
            }

            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\"))
            {                
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\");
            }

            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\DownloadCode\\"))
            {                
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\DownloadCode\\");
            }

            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Log\\"))
            {                
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Log\\");
            }

            return "";
        }

        /// <summary>
        /// Called each time page 1 is shown. It resets the system list, creates the table schema on
        /// the first call, and in mode "S" validates the INI before listing the systems. A
        /// configuration error shows the message and closes the application; any other mode jumps
        /// to the update page.
        /// </summary>
        private void Detect_System_Mode()
        {
            // Clear removes rows but keeps tables and columns, so the Contains check below skips
            // schema creation on later visits and rows are not duplicated.
            DBDataset.Clear();

            if (DBDataset.Tables.Contains(TableInfo.System_List) == false)
            {
                DBDataset.Tables.Add(TableInfo.System_List);
                DBDataset.Tables[TableInfo.System_List].Columns.Add("Name", typeof(String));
                DBDataset.Tables[TableInfo.System_List].Columns.Add("SYSID", typeof(String));
                DBDataset.Tables[TableInfo.System_List].Columns.Add("Based", typeof(String));
                DBDataset.Tables[TableInfo.System_List].Columns.Add("Reg", typeof(Boolean));
                DBDataset.Tables[TableInfo.System_List].Columns.Add("WinSysNo", typeof(Int32));
                DBDataset.Tables[TableInfo.System_List].Columns.Add("SysPath", typeof(String));
            }

            if (Global_Setting.Para.Application_Mode == "S")
            {
                string sConfigStatus = Initialize_Configuration();

                if (sConfigStatus == "")
                {
                    ListSystem_fromINI();                
                }
                else
                {
                    MessageBox.Show(sConfigStatus, "RA Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            else
            {
                //go to update page
                RA_Update_Wizard.SelectedPageIndex = 2;
            }
        }

        /// <summary>
        /// Returns true after copying the focused row's full entry into SelectedSystem. It returns
        /// false, which keeps the wizard on this page, when no row is focused or the id is not
        /// found. The lookup uses the whole table, so hidden columns such as SysPath, Based and Reg
        /// come from the source row.
        /// </summary>
        private bool Assign_Selected_Info()
        {
            bool bExist = false;

            DataRow dr = gridView_SystemList.GetFocusedDataRow();

            if (dr == null)
            {
                MessageBox.Show("Please select a system.", "RA Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);       
                return false;
            }

            SelectedSystem.Appl_ID = dr["SYSID"].ToString();

            // Quotes are doubled for the row filter, so an id of A'1 becomes the filter
            // SYSID='A''1'.
            DataRow[] findrow = DBDataset.Tables[TableInfo.System_List].Select("SYSID='" + SelectedSystem.Appl_ID.Replace("'", "''") + "'");

            if (findrow.Length > 0)
            {
                // If several rows share a SYSID, the first match supplies the details.
                SelectedSystem.Appl_ID = findrow[0]["SYSID"].ToString();
                SelectedSystem.Appl_Name = findrow[0]["Name"].ToString();
                SelectedSystem.Appl_Path = findrow[0]["SysPath"].ToString();

                SelectedSystem.System_Based = findrow[0]["Based"].ToString();

                SelectedSystem.Win32_Reg = Convert.ToBoolean(findrow[0]["Reg"]);

                bExist = true;
            }
            else
            {
                bExist = false;
                MessageBox.Show("Please select a system.", "RA Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return bExist;
        }

        /// <summary>
        /// Mode "C" path: the id comes from global settings and the folder is the startup path, and
        /// Get_Appl_Info fills the remaining fields through the ref argument.
        /// </summary>
        private void ListSystem_fromID()
        {
            SelectedSystem.Appl_ID = Global_Setting.Para.Selected_Appl_ID;
            SelectedSystem.Appl_Path = Application.StartupPath;
                        
            PresetPara.Get_Appl_Info(ref SelectedSystem);
        }

        /// <summary>
        /// Adds one row per INI section whose Name is not empty. The base [SYSTEM] section gets
        /// WinSysNo 0 and numbered sections get their number. Register "1" sets Reg to true, and
        /// any non-empty TableDirectory marks the system "DOS" instead of "WIN".
        /// </summary>
        private void ListSystem_fromINI()
        {
            //read cd ini file for customer code
            IniFile CDIni = new IniFile(CDINI_Path);

            string sName;
            string sSYSID;
            string sSystemDir;
            bool bReg;
            string sDB = "WIN";
            int SCounter = 0;


            sSystemDir = CDIni.IniReadValue("SYSTEM", "SystemDirectory");

            //For reading the system sections starting from 1 to 99
            if (sSystemDir != "")
            {
                bReg = false;
                sDB = "WIN";

                sName = CDIni.IniReadValue("SYSTEM", "Name");
                sSYSID = CDIni.IniReadValue("SYSTEM", "ID");

                if (CDIni.IniReadValue("SYSTEM", "Register") == "1") bReg = true;
                if (CDIni.IniReadValue("SYSTEM", "TableDirectory") != "") sDB = "DOS";

                if (sName != "")
                {
                    DataRow dNewRow = DBDataset.Tables[TableInfo.System_List].NewRow();

                    dNewRow["WinSysNo"] = 0;
                    dNewRow["Name"] = sName;
                    dNewRow["SYSID"] = sSYSID;
                    dNewRow["Based"] = sDB;
                    dNewRow["Reg"] = bReg;
                    dNewRow["SysPath"] = sSystemDir;
                    DBDataset.Tables[TableInfo.System_List].Rows.Add(dNewRow);
                }
                // Numbered sections start at SYSTEM1 whether or not the base section produced a
                // row.
                SCounter++; //If SYSTEM Section not having System as first word

                // Runs iTotalSystem + 1 times. With iTotalSystem 3 it reads SYSTEM1 through
                // SYSTEM4, and sections with an empty Name add no row.
                for (int i = 0; i < iTotalSystem + 1; i++)
                {
                    sSystemDir = CDIni.IniReadValue("SYSTEM" + Convert.ToString(SCounter), "SystemDirectory");

                    bReg = false;
                    sDB = "WIN";

                    sName = CDIni.IniReadValue("SYSTEM" + Convert.ToString(SCounter), "Name");
                    sSYSID = CDIni.IniReadValue("SYSTEM" + Convert.ToString(SCounter), "ID");

                    if (CDIni.IniReadValue("SYSTEM" + Convert.ToString(SCounter), "Register") == "1") bReg = true;
                    if (CDIni.IniReadValue("SYSTEM" + Convert.ToString(SCounter), "TableDirectory") != "") sDB = "DOS";

                    if (sName != "")
                    {
                        DataRow dNewRow = DBDataset.Tables[TableInfo.System_List].NewRow();

                        dNewRow["WinSysNo"] = SCounter;
                        dNewRow["Name"] = sName;
                        dNewRow["SYSID"] = sSYSID;
                        dNewRow["Based"] = sDB;
                        dNewRow["Reg"] = bReg;
                        dNewRow["SysPath"] = sSystemDir;
                        DBDataset.Tables[TableInfo.System_List].Rows.Add(dNewRow);
                    }
                    SCounter++;
                }
            }

            // The grid shows only the ID and Name columns of this table.
            gridSystem.DataSource = DBDataset.Tables[TableInfo.System_List];
        }

        /// <summary>
        /// The wizard's Exit button closes the application from any page.
        /// </summary>
        private void RA_Update_Wizard_CancelClick(object sender, CancelEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Runs after each page switch. Page 1 builds the system list. Page 2 shows the system name
        /// in its title and blocks Next until a check or update re-enables it, and in mode "C" it
        /// also blocks Back.
        /// </summary>
        private void RA_Update_Wizard_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            switch (RA_Update_Wizard.SelectedPageIndex)
            {
                case 0:
                    break;

                case 1: //System Selection Page                    
                    Detect_System_Mode();
                    break;

                case 2: //Update Page
                    RA_Update_Wizard.SelectedPage.Text = "System Update for " + this.SelectedSystem.Appl_Name;
                    RA_Update_Wizard.Pages[2].AllowNext = false;

                    if (Global_Setting.Para.Application_Mode == "C")
                    {
                        RA_Update_Wizard.Pages[2].AllowBack = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs before the wizard moves on, and setting e.Handled keeps it on the current page.
        /// Page 0 in mode "C" loads the system from the global id and shortens the animation. Page
        /// 1 in mode "S" requires a valid selection. Page 2 restores the animation interval to 500.
        /// </summary>
        private void RA_Update_Wizard_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            switch (RA_Update_Wizard.SelectedPageIndex)
            {
                case 0:
                    if (Global_Setting.Para.Application_Mode == "C")
                    {                          
                        RA_Update_Wizard.AnimationInterval = 100;
                        ListSystem_fromID();
                    }
                    break;

                case 1: //System Selection Page                    
                    if (Global_Setting.Para.Application_Mode == "S")
                    {
                        if (Assign_Selected_Info() == false)
                        {
                            e.Handled = true;
                        }
                    }

                    break;

                case 2: //Update Page
                    RA_Update_Wizard.AnimationInterval = 500;
                    break;
            }
        }

        /// <summary>
        /// Locks the page, shows the marquee bar and runs Check_Update on a new BackgroundWorker.
        /// The argument 0 appears only in the caption of the error box, and Check_Update_Completed
        /// sets the final button state.
        /// </summary>
        private void butCheckUpdate_Click(object sender, EventArgs e)
        {
            SetUpdatePage_Control(false, false, false, true);
            SetStatusLabel("Checking for available updates...");

            System.ComponentModel.BackgroundWorker backgroundWorker1;
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();

            backgroundWorker1.DoWork += new DoWorkEventHandler(Check_Update);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Check_Update_Completed);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(Check_Update_ProgressChanged);

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            backgroundWorker1.RunWorkerAsync(0);
        }

        /// <summary>
        /// Check-phase overload. The update panel is visible exactly when Update Now is enabled,
        /// and the force checkbox and the click hint follow the Check button.
        /// </summary>
        private void SetUpdatePage_Control(bool bCheckButton, bool bUpdateButton, bool NextButton, bool bRunningBar)
        {
            butCheckUpdate.Enabled = bCheckButton;
            chkForce.Enabled = bCheckButton;
            butUpdateNow.Enabled = bUpdateButton;
            navBarUpdate.Visible = bUpdateButton;
            lblClick.Visible = bCheckButton;

            RA_Update_Wizard.Pages[2].AllowNext = NextButton;
            runningBar.Visible = bRunningBar;
        }

        private void SetStatusLabel(string sStatus)
        {
            lblStatus.Visible = true;
            lblStatus.Text = sStatus;
        }

        /// <summary>
        /// Invoked from the worker through Invoke, because binding a DataSource must happen on the
        /// UI thread.
        /// </summary>
        private void Update_GridList()
        {
            gridUpdateList.DataSource = DBDataset_UpdateList.Tables[TableInfo.Update_List];  
        }

        /// <summary>
        /// Runs on the worker thread. It resets the local table, asks permission when a customer
        /// code is set, fetches the server list and compares versions on the UI thread. A failed
        /// fetch shows "Failed". No server rows, or no newer component, shows up to date, enables
        /// Next and leaves iTotalRecord at 0. Otherwise the grid is bound. Every path except the
        /// last sets e.Cancel.
        /// </summary>
        private void Check_Update(object sender, DoWorkEventArgs e)
        {
            int RowNumber = (int)e.Argument;

            InProgress = true;

            string strMsgBuffer = "";

            iTotalRecord = 0;

            try
            {
                //initialize local system header and data
                DBDataset_Local.Clear();

                // The local table schema is created once; later checks only clear its rows.
                if (DBDataset_Local.Tables.Contains(TableInfo.Local_DLL_List) == false)
                {
                    DBDataset_Local.Tables.Add(TableInfo.Local_DLL_List);

                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.SystemID, typeof(String));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Component_Name, typeof(String));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Modified_Date, typeof(DateTime));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Major, typeof(Int32));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Minor, typeof(Int32));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Build, typeof(Int32));
                    DBDataset_Local.Tables[TableInfo.Local_DLL_List].Columns.Add(TableInfo.Fieldname.Revision, typeof(Int32));
                }

                //remote authentication
                if (Global_Setting.Para.Customer_Code != "")
                {
                    // Permission is requested only when the INI supplied a customer code, and a
                    // refusal shows the returned message and ends the check.
                    if (Webservice.RequestPermission(ref strMsgBuffer) == false)
                    {
                        MessageBox.Show(strMsgBuffer, "RA Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                        return;
                    }
                }

                //get update list from server (dataset_server)
                if (Webservice.Get_DLL_List(ref DBDataset_Server, "Dataset", ref strMsgBuffer, SelectedSystem.Appl_ID, ref iTotalRecord) == false)
                {
                    // Get_DLL_List fills DBDataset_Server and iTotalRecord through ref, and on
                    // false its message text is shown here.
                    Object[] SetStatusArgs = {"Failed : " + strMsgBuffer};
                    this.Invoke(new SetStatusLabelDelegate(SetStatusLabel), SetStatusArgs);
                    e.Cancel = true;
                }
                else
                {
                    //if no record, return from server? no update
                    if (iTotalRecord == 0)
                    {
                        Object[] SetStatusArgs = { "Your application is already up-to-date." };
                        this.Invoke(new SetStatusLabelDelegate(SetStatusLabel), SetStatusArgs);

                        Object[] oArgs2 = { false, false, true, false };
                        this.Invoke(new SetControlEnabledDelegate(SetUpdatePage_Control), oArgs2);

                        e.Cancel = true;                        
                    }
                    else
                    {
                        // A result of 0 means the server returned rows but none needs updating.
                        // iTotalRecord is then zeroed so the completion handler enables Next
                        // rather than Update Now.
                        if ((int)this.Invoke(new CompareVersionDelegate(Compare_Version)) == 0)
                        {
                            iTotalRecord = 0;

                            Object[] SetStatusArgs = { "Your application is already up-to-date." };
                            this.Invoke(new SetStatusLabelDelegate(SetStatusLabel), SetStatusArgs);

                            Object[] oArgs3 = { false, false, true, false };
                            this.Invoke(new SetControlEnabledDelegate(SetUpdatePage_Control), oArgs3);

                            e.Cancel = true;                            
                        }
                        else
                        {
                            this.Invoke(new UpdateGridListDelegate(Update_GridList));

                            Object[] SetStatusArgs = { "Updates are ready for download." };
                            this.Invoke(new SetStatusLabelDelegate(SetStatusLabel), SetStatusArgs);                            
                        }                        
                    }
                }          
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                // Any exception cancels the check and shows its source and message; the caption's
                // row number is the worker argument, 0 for a check.
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Do Work - Row " + RowNumber.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        

        private void Check_Update_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after the worker finishes, with the check button kept disabled and the marquee
        /// hidden. Example: the server returns 5 records and Compare_Version finds 2 to update, so
        /// iTotalRecord stays 5 and only Update Now and the update panel are enabled. When
        /// iTotalRecord is 0, only Next is enabled.
        /// </summary>
        private void Check_Update_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            bool bCheck = false;
            bool bUpdate = false;
            bool bNext = false;

            if (iTotalRecord > 0)
            {
                bCheck = false;
                bUpdate = true;
                bNext = false;
            }
            else
            {
                bCheck = false;
                bUpdate = false;
                bNext = true;
            }

            Object[] oArgs = { bCheck, bUpdate, bNext, false };
            this.Invoke(new SetControlEnabledDelegate(SetUpdatePage_Control), oArgs);
        }

        private int Compare_Version()
        {
            int iCounter = 0;

            //initialize system header and data
            DBDataset_UpdateList.Clear();

            // The schema is created once, and Clear drops earlier rows so a repeated check
            // replaces the list.
            if (DBDataset_UpdateList.Tables.Contains(TableInfo.Update_List) == false)
            {
                DBDataset_UpdateList.Tables.Add(TableInfo.Update_List);

                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add("SELECT", typeof(Boolean));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.SystemID, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Component_Name, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Modified_Date, typeof(DateTime));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Local_Version, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Server_Version, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Release_Note, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.File_Size, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add(TableInfo.Fieldname.Download_Filename, typeof(String));
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Columns.Add("STATUS", typeof(String));
            }

            string sError = "";

            string sold_Version1 = "";
            string sold_Version2 = "";
            string sold_Version3 = "";
            string sold_Version4 = "";

            int new_Version1 = 0;
            int new_Version2 = 0;
            int new_Version3 = 0;
            int new_Version4 = 0;

            int old_Version1 = 0;
            int old_Version2 = 0;
            int old_Version3 = 0;
            int old_Version4 = 0;

            bool bProceed = false;

            string sNewVersion = "";
            string sOldVersion = "";

            // Expects Get_DLL_List to have placed a Server_DLL_List table in DBDataset_Server.
            foreach (DataRow dr in DBDataset_Server.Tables[TableInfo.Server_DLL_List].Rows)
            {
                bProceed = false;

                //get version from server
                new_Version1 = Convert.ToInt32(dr[TableInfo.Fieldname.Major].ToString());
                new_Version2 = Convert.ToInt32(dr[TableInfo.Fieldname.Minor].ToString());
                new_Version3 = Convert.ToInt32(dr[TableInfo.Fieldname.Build].ToString());
                new_Version4 = Convert.ToInt32(dr[TableInfo.Fieldname.Revision].ToString());

                if (File.Exists(SelectedSystem.Appl_Path + "\\" + dr[TableInfo.Fieldname.Component_Name].ToString()))
                {
                    //retrieve local dll version
                    ClientInfo.GetFileVersion(SelectedSystem.Appl_Path + "\\" + dr[TableInfo.Fieldname.Component_Name].ToString(), ref sold_Version1, ref sold_Version2, ref sold_Version3, ref sold_Version4, ref sError);                    
                    // Each local part is parsed with Convert.ToInt32, so a non-numeric part
                    // throws. The exception passes back through Invoke into Check_Update's catch.
                    old_Version1 = Convert.ToInt32(sold_Version1);
                    old_Version2 = Convert.ToInt32(sold_Version2);
                    old_Version3 = Convert.ToInt32(sold_Version3);
                    old_Version4 = Convert.ToInt32(sold_Version4);

                    if (chkForce.Checked)
                    {
                        bProceed = true;
                    }
                    else
                    {                        
                        if (new_Version1 > old_Version1)
                        {
                            bProceed = true;
                        }
                        else if (new_Version1 == old_Version1)
                        {
                            if (new_Version2 > old_Version2)
                            {
                                bProceed = true;
                            }
                            else if (new_Version2 == old_Version2)
                            {
                                if (new_Version3 > old_Version3)
                                {
                                    bProceed = true;
                                }
                                else if (new_Version3 == old_Version3)
                                {
                                    if (new_Version4 > old_Version4)
                                    {
                                        bProceed = true;
                                    }
                                }
                            }
                        }
                    }

                    sOldVersion = old_Version1 + "." + old_Version2 + "." + old_Version3 + "." + old_Version4;
                }
                else
                {
                    sOldVersion = "New";
                    bProceed = true;
                }

                sNewVersion = new_Version1 + "." + new_Version2 + "." + new_Version3 + "." + new_Version4;

                if (bProceed == true)
                {
                    //add item in dataset_updatelist
                    iCounter++;
                }

                if (bProceed == false) continue;

                DataRow dNewRow = DBDataset_UpdateList.Tables[TableInfo.Update_List].NewRow();

                //defaulting it to true first, no necessary to update for the mean time
                dNewRow["SELECT"] = true;
                dNewRow[TableInfo.Fieldname.SystemID] = SelectedSystem.Appl_ID;
                dNewRow[TableInfo.Fieldname.Component_Name] = dr[TableInfo.Fieldname.Component_Name].ToString();
                dNewRow[TableInfo.Fieldname.Modified_Date] = dr[TableInfo.Fieldname.Modified_Date].ToString();
                dNewRow[TableInfo.Fieldname.Local_Version] = sOldVersion;
                dNewRow[TableInfo.Fieldname.Server_Version] = sNewVersion;
                dNewRow[TableInfo.Fieldname.Release_Note] = dr[TableInfo.Fieldname.Release_Note].ToString();
                dNewRow[TableInfo.Fieldname.File_Size] = dr[TableInfo.Fieldname.File_Size].ToString() + " KB";
                dNewRow[TableInfo.Fieldname.Download_Filename] = dr[TableInfo.Fieldname.Download_Filename].ToString();
                dNewRow["STATUS"] = "";
                DBDataset_UpdateList.Tables[TableInfo.Update_List].Rows.Add(dNewRow);

                // Each added row overwrites the release box, so it ends up showing the note of the
                // last component added.
                txtRelease.Text = dr[TableInfo.Fieldname.Release_Note].ToString();
            }

            return iCounter;
        }

        /// <summary>
        /// Needs at least one ticked row. It turns on the STATUS preview under each row and removes
        /// unticked rows, so row indexes 0 to n-1 match the ticked count. It then disables Update
        /// Now, shows the progress bar with maximum n and starts one worker per row index.
        /// </summary>
        private void butUpdateNow_Click(object sender, EventArgs e)
        {
            //check the total of checked component to be updated
            DataRow[] findrow = DBDataset_UpdateList.Tables[TableInfo.Update_List].Select("SELECT='true'");

            if (findrow.Length == 0)
            {
                MessageBox.Show("Please select a component to update.", "RA Update Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bandedGridView1.OptionsView.ShowPreview = true;

            Remove_Unselected();
            Update_GridList();            

            SetUpdatePage_Control(false, false, true);
            SetDownloadStatusLabel("Updating in progress...");

            progressBar.Properties.Minimum = 0;
            progressBar.Properties.Maximum = findrow.Length;

            for (int RowCounter = 0; RowCounter <= findrow.Length - 1; RowCounter++)
            {
                System.ComponentModel.BackgroundWorker backgroundWorker1;
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();

                backgroundWorker1.DoWork += new DoWorkEventHandler(Download_Update);
                backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Download_Update_Completed);
                backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(Download_Update_ProgressChanged);

                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.WorkerSupportsCancellation = true;

                backgroundWorker1.RunWorkerAsync(RowCounter);
            }
        }

        /// <summary>
        /// Delete followed by AcceptChanges removes the rows for good, so later Rows[index] lookups
        /// see only the ticked rows, in their original order.
        /// </summary>
        private void Remove_Unselected()
        {
            //Delete the unchecked
            DataRow[] drow = DBDataset_UpdateList.Tables[TableInfo.Update_List].Select("SELECT='false'");
            foreach (DataRow dr in drow)
            {
                dr.Delete();
            }

            DBDataset_UpdateList.Tables[TableInfo.Update_List].AcceptChanges();
        }

        private void SetDownloadStatusLabel(string sStatus)
        {
            lblStatus.Visible = true;
            lblStatus.Text = sStatus;
        }

        /// <summary>
        /// Download-phase overload; unlike the check overload it drives the progress bar and leaves
        /// the check button and panel as they are.
        /// </summary>
        private void SetUpdatePage_Control(bool bUpdateButton, bool NextButton, bool bProgressBar)
        {            
            butUpdateNow.Enabled = bUpdateButton;

            RA_Update_Wizard.Pages[2].AllowNext = NextButton;

            progressBar.Visible = bProgressBar;
        }

        /// <summary>
        /// Handles one update-list row. The lock makes the workers run one at a time, in no fixed
        /// order. The row is marked Downloading, BeginSystemUpdateProcess fetches the package and
        /// BeginUpdateLocalProcess installs it into the system folder using the registration flag.
        /// A failure at either step writes its message to the row and stops that row; success
        /// writes "Completed." plus any sError text.
        /// </summary>
        private void Download_Update(object sender, DoWorkEventArgs e)
        {
            int RowNumber = (int)e.Argument;

            //one component at a time: the workers share the update list and the system's folders
            lock (DBDataset_UpdateList)
            {
                InProgress = true;

                string sMsg = "";
                string sError = "";

                // Both values are read inside the lock by index, which relies on Remove_Unselected
                // having already compacted the table.
                string Component_Name = DBDataset_UpdateList.Tables[TableInfo.Update_List].Rows[RowNumber][TableInfo.Fieldname.Component_Name].ToString();
                string Dwl_Filename = DBDataset_UpdateList.Tables[TableInfo.Update_List].Rows[RowNumber][TableInfo.Fieldname.Download_Filename].ToString();

                iTotalRecord = 0;

                try
                {
                    sMsg = "Downloading...";
                    Object[] setArgs = { "STATUS", sMsg, RowNumber };
                    this.Invoke(new SetStatusDelegate(this.SetStatus), setArgs);

                    TableCode DBTable = new TableCode();

                    //download package                
                    if (DBTable.BeginSystemUpdateProcess(Component_Name, Dwl_Filename, SelectedSystem.Appl_ID, ref sError) == false)
                    {
                        sMsg = "Download Process failed." + sError;
                        Object[] setArgs1 = { "STATUS", sMsg, RowNumber };
                        this.Invoke(new SetStatusDelegate(this.SetStatus), setArgs1);
                        e.Cancel = true;
                        return;
                    }

                    if (DBTable.BeginUpdateLocalProcess(Component_Name, SelectedSystem.Appl_Path, SelectedSystem.Win32_Reg, ref sError) == false)
                    {
                        sMsg = "Update Local Process failed." + sError;
                        Object[] setArgs1 = { "STATUS", sMsg, RowNumber };
                        this.Invoke(new SetStatusDelegate(this.SetStatus), setArgs1);
                        e.Cancel = true;
                        return;
                    }

                    sMsg = "Completed." + sError;
                    Object[] setArgs2 = { "STATUS", sMsg, RowNumber };
                    this.Invoke(new SetStatusDelegate(this.SetStatus), setArgs2);
                
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    MessageBox.Show(ex.Source + "\n" + ex.Message, "Do Work - Row " + RowNumber.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Download_Update_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread once per worker, whether it succeeded, failed or was cancelled, so
        /// the bar counts finished rows rather than successful ones. With 3 rows the position goes
        /// 1, 2, 3, and at 3 Next is enabled and the end status is shown.
        /// </summary>
        private void Download_Update_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Position = (progressBar.Position + 1);            

            if (progressBar.Position == progressBar.Properties.Maximum)
            {
                SetUpdatePage_Control(false, true, true);
                SetDownloadStatusLabel("Update Process ended.");
            }
        }

        /// <summary>
        /// Converts the data row index to a grid row handle before writing, since handles can
        /// differ from indexes when the view is sorted or filtered. It then sets the cell and
        /// redraws the row.
        /// </summary>
        private void SetStatus(string FieldName, string sMsg, int ProcessRow)
        {
            int RowHandle = bandedGridView1.GetRowHandle(ProcessRow);

            bandedGridView1.SetRowCellValue(RowHandle, FieldName, sMsg);
            bandedGridView1.RefreshRow(RowHandle);
        }

        /// <summary>
        /// Finish leaves the sync flag and then closes the application.
        /// </summary>
        private void RA_Update_Wizard_FinishClick(object sender, CancelEventArgs e)
        {
            Deploy_DataSync_Flag();
            Application.Exit();
        }

        /// <summary>
        /// Writes the current date and time into DBSync.flg in the startup folder, only when the
        /// file does not exist yet; an existing flag keeps its old content.
        /// </summary>
        private void Deploy_DataSync_Flag()
        {
            //deploy a flag so that the application will trace this flag and do data synchronization
            if (File.Exists(Application.StartupPath + "\\DBSync.flg") == false)
            {
                TextWriter tw;
                tw = new StreamWriter(Application.StartupPath + "\\DBSync.flg");
                tw.WriteLine(DateTime.Now);
                tw.Close();
            }
        }
    }
}
