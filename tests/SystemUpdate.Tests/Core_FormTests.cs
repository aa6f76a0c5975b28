using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.UpdateManager.Application_Setting;
using SolvoRio.UpdateManager.SystemUpdate;
using Xunit;

namespace SolvoRio.UpdateManager.Tests
{
    public class Core_FormTests : Wizard
    {
        [Fact]
        public void Welcome_waits_for_I_Agree_and_Exit_closes_the_program()
        {
            // With no arguments, Start runs the form in standalone mode, which shows the Welcome
            // page first.
            Start();

            Assert.Equal("Welcome to System Update", WizardControl.SelectedPage.Text);
            Assert.Contains("without warranty", Get<RichTextBox>("txtDisclaimer").Text);
            // Next stays disabled until the agreement box is ticked.
            Assert.False(Button("Next >").Enabled);
            Get<CheckBox>("chkAgree").Checked = true;
            Assert.True(Button("Next >").Enabled);

            Click("Exit");
            // Either outcome counts as closed: Close on a modeless form disposes it, while Hide
            // only makes it invisible. Pump fails the test after 30 seconds.
            Pump(() => Form.IsDisposed || !Form.Visible);
        }

        [Fact]
        public void System_Selection_lists_the_configured_systems_and_opens_the_chosen_ones_update_page()
        {
            OpenUpdatePage(1);

            DataTable systems = (DataTable)Get<DevExpress.XtraGrid.GridControl>("gridSystem").DataSource;
            // The rows come from the two system sections that WriteIni writes. Reg is True only
            // for SYS1, whose section has Register=1.
            Assert.Equal(new[] { "SYS1 Accounts WIN True", "SYS2 Payroll DOS False" },
                systems.Rows.Cast<DataRow>().Select(r => r["SYSID"] + " " + r["Name"] + " " + r["Based"] + " " + r["Reg"]));
            // Index 2 is the update page; Welcome is 0 and System Selection is 1.
            Assert.Equal(2, WizardControl.SelectedPageIndex);
            Assert.Equal("System Update for Payroll", WizardControl.SelectedPage.Text);
        }

        [Fact]
        public void System_Selection_refuses_a_bad_configuration_and_Next_without_a_system()
        {
            Start();
            // Initialize_Configuration is private and returns its error text, so it is invoked by
            // reflection on the form that is already shown.
            MethodInfo initialize = typeof(Core_Form).GetMethod("Initialize_Configuration", BindingFlags.NonPublic | BindingFlags.Instance);

            // A SystemDirectory that does not exist for SYS2 gives the invalid-path message.
            // Deleting the INI afterwards gives the missing-file message.
            WriteIni("", Path.Combine(Work, "no such folder"));
            Assert.Equal("Invalid path in System Configuration file.", initialize.Invoke(Form, null));
            File.Delete(Global_Setting.Para.INI);
            Assert.Equal("System Configuration file missing.", initialize.Invoke(Form, null));

            // This INI has a GENERAL section and no system sections. The closer is armed first
            // because the modal box would otherwise block the click until something closed it.
            File.WriteAllText(Global_Setting.Para.INI, "[GENERAL]\r\nAC=\r\n");
            CloseMessageBoxes();
            AgreeAndNext();
            Click("Next >");
            // Next with no system to choose raises exactly one box and leaves the wizard on System
            // Selection.
            Assert.Equal(1, MessageBoxes);
            Assert.Equal(1, WizardControl.SelectedPageIndex);
        }

        [Fact]
        public void Application_mode_goes_straight_to_the_update_page_of_its_system()
        {
            // Start with an argument sets Application_Mode to C and selects SYS2. After the
            // Welcome page, the wizard skips System Selection.
            WriteIni("C-7", Path.Combine(Work, "sys2"));
            Start("SYS2");
            AgreeAndNext();

            Assert.Equal(2, WizardControl.SelectedPageIndex);
            Assert.Equal("System Update for Payroll", WizardControl.SelectedPage.Text);
            // Back is disabled on the update page in this mode, so the user cannot return to
            // System Selection.
            Assert.False(Button("< Back").Enabled);
            Assert.Equal("C-7", Global_Setting.Para.Customer_Code);
        }

        [Fact]
        public void Check_Update_lists_the_servers_components_against_the_local_files()
        {
            // Comp.dll is older locally, New.dll exists only on the server, and Same.dll has the
            // same version on both sides. Each note becomes that server file's release note.
            Component(Path.Combine(Work, "sys1", "Comp.dll"), "1.0.0.0", "old");
            Component(Path.Combine(Work, "repo", "SYS1", "Comp.dll"), "2.0.0.0", "Fixes the totals");
            Component(Path.Combine(Work, "repo", "SYS1", "New.dll"), "1.2.3.4", "Export module");
            Component(Path.Combine(Work, "sys1", "Same.dll"), "1.0.0.0", "");
            Component(Path.Combine(Work, "repo", "SYS1", "Same.dll"), "1.0.0.0", "");
            StartServer();
            // Row 0 is SYS1 (Accounts), whose SystemDirectory is the sys1 folder.
            OpenUpdatePage(0);
            // with the hidden Force Update box off, only the newer components are listed, and on the UI thread
            Get<CheckEdit>("chkForce").Checked = false;
            int noteThread = 0;
            // Records the thread that last changes the release-note box, so the end of the test
            // can prove it was the test's UI thread.
            Get<TextBox>("txtRelease").TextChanged += (s, e) => noteThread = Thread.CurrentThread.ManagedThreadId;

            CheckUpdate();

            Assert.Equal("Updates are ready for download.", Status);
            Assert.True(Get<Control>("butUpdateNow").Enabled);
            Assert.Equal(new[] { "Comp.dll 3 KB 1.0.0.0 2.0.0.0 Fixes the totals", "New.dll 3 KB New 1.2.3.4 Export module" },
                UpdateList.Rows.Cast<DataRow>().OrderBy(r => r["COMPONENT_NAME"])
                    .Select(r => r["COMPONENT_NAME"] + " " + r["FILESIZE"] + " " + r["LOCAL_VERSION"] + " " + r["SERVER_VERSION"] + " " + r["RELEASE_NOTE"]));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, noteThread);
        }

        [Fact]
        public void Check_Update_reports_a_refusal_and_an_unreachable_server()
        {
            Component(Path.Combine(Work, "repo", "SYS1", "Comp.dll"), "2.0.0.0", "");
            StartServer();
            WriteIni("C-7", Path.Combine(Work, "sys2"));
            CloseMessageBoxes();
            OpenUpdatePage(0);
            CheckUpdate();
            Assert.Equal(1, MessageBoxes);
            Assert.False(Get<Control>("butUpdateNow").Enabled);
            Assert.Null(UpdateList);

            // With the listener closed, the address no longer answers. The second check, now with
            // no customer code, must end with a status that begins Failed : .
            Server.Dispose();
            WriteIni("", Path.Combine(Work, "sys2"));
            OpenUpdatePage(0);
            CheckUpdate();
            Assert.StartsWith("Failed : ", Status);
            Assert.False(Get<Control>("butUpdateNow").Enabled);
        }

        [Fact]
        public void Update_Now_replaces_backs_up_and_registers_the_ticked_components()
        {
            string sys1 = Path.Combine(Work, "sys1"), repo = Path.Combine(Work, "repo", "SYS1");
            Component(Path.Combine(sys1, "Comp.dll"), "1.0.0.0", "");
            Component(Path.Combine(sys1, "Kept.dll"), "1.0.0.0", "");
            Component(Path.Combine(repo, "Comp.dll"), "2.0.0.0", "");
            Component(Path.Combine(repo, "Kept.dll"), "2.0.0.0", "");
            Component(Path.Combine(repo, "Gone.dll"), "1.0.0.0", "");
            StartServer();
            OpenUpdatePage(0);
            CheckUpdate();
            Control updateNow = Get<Control>("butUpdateNow");

            Find<Button>(Get<Control>("navBarUpdate"), b => b.Text == "Details").PerformClick();
            CloseMessageBoxes();
            // With every box cleared, Update Now raises one message box and stays enabled.
            Tick(name => false);
            Click(updateNow, () => MessageBoxes == 1);
            Assert.True(updateNow.Enabled);

            Tick(name => name != "Kept.dll");
            File.Delete(Path.Combine(repo, "Gone.dll"));
            // the Details list sorted against the server's order; each status still lands on its own row, one download at a time
            DataGridView details = Find<DataGridView>(Get<Control>("gridUpdateList"), g => true);
            // goneFirst tells whether Gone.dll comes before Comp.dll in the table. The sort
            // direction is chosen from it, so the grid's row order no longer follows the table's.
            bool goneFirst = UpdateList.Rows.Cast<DataRow>().Select(r => r["COMPONENT_NAME"]).First(n => !n.Equals("Kept.dll")).Equals("Gone.dll");
            details.Sort(details.Columns[1], goneFirst ? ListSortDirection.Ascending : ListSortDirection.Descending);
            int running = 0, mostRunning = 0;
            // A STATUS change to Downloading... adds 1, any other STATUS value subtracts 1, and
            // other columns add 0. Example: Comp Downloading gives 1, Comp Completed gives 0, Gone
            // Downloading gives 1 again. The peak therefore stays 1 unless two downloads overlap.
            UpdateList.ColumnChanged += (s, e) => mostRunning = Math.Max(mostRunning, running += e.Column.ColumnName != "STATUS" ? 0 : "Downloading...".Equals(e.ProposedValue) ? 1 : -1);
            Click(updateNow, () => Status == "Update Process ended.");

            // The list must hold only the two ticked rows, each with its own outcome.
            Assert.Equal(new[] { "Comp.dll Completed.", "Gone.dll Download Process failed.No such component: Gone.dll" },
                UpdateList.Rows.Cast<DataRow>().OrderBy(r => r["COMPONENT_NAME"]).Select(r => r["COMPONENT_NAME"] + " " + r["STATUS"]));
            Assert.Equal("2.0.0.0", Version(Path.Combine(sys1, "Comp.dll")));
            Assert.Equal("1.0.0.0", Version(Path.Combine(Application.StartupPath, "BACKUP", "Comp.dll")));
            Assert.Equal("1.0.0.0", Version(Path.Combine(sys1, "Kept.dll")));
            Assert.False(File.Exists(Path.Combine(sys1, "Gone.dll")));
            // The replaced file must appear in the log named by REGSVR32_LOG as a call with /s and
            // its full path.
            Assert.Contains("/s " + sys1 + "\\Comp.dll", File.ReadAllText(Path.Combine(Work, "regsvr32.log")));
            // Two steps: one for each ticked component, including the one that failed.
            Assert.Equal(2, Get<ProgressBarControl>("progressBar").Position);
            Assert.Equal(1, mostRunning);
            Assert.True(Button("Next >").Enabled);
        }

        [Fact]
        public void Finish_writes_the_sync_flag_once_and_closes_the_program()
        {
            // The repository holds no component files, so every components reply is an empty
            // table.
            StartServer();
            OpenUpdatePage(1);
            CheckUpdate();
            Assert.Equal("Your application is already up-to-date.", Status);

            // Next leads to the completion page, and its Finish closes the program.
            Click("Next >");
            Click("Finish");
            Pump(() => Form.IsDisposed || !Form.Visible);

            string flag = Path.Combine(Application.StartupPath, "DBSync.flg");
            Assert.True(File.Exists(flag));
            // After the flag is overwritten, calling Deploy_DataSync_Flag again must leave its
            // text unchanged. This shows the method does not rewrite a flag that already exists.
            File.WriteAllText(flag, "earlier");
            typeof(Core_Form).GetMethod("Deploy_DataSync_Flag", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);
            Assert.Equal("earlier", File.ReadAllText(flag));
        }
    }
}
