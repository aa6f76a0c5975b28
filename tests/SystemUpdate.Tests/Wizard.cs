/*
 * Test base that runs Core_Form inside the test process and works it by reflection. The
 * constructor builds a folder tree for each test and writes the INI. Start shows the form in
 * standalone or application mode. Get, Find, Button and Click reach private fields and nested
 * controls. Every wait goes through Pump, which turns the message loop until a condition holds, or
 * fails after 30 seconds. Message boxes are closed from a timer thread that CloseMessageBoxes must
 * arm before the click that opens one. Tests run one at a time because they share Global_Setting,
 * the INI path, the flag file and the server address.
 */
using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Microsoft.CSharp;
using SolvoRio.UpdateManager.Application_Setting;
using SolvoRio.UpdateManager.Stubs;
using SolvoRio.UpdateManager.SystemUpdate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.UpdateManager.Tests
{
    // Starts Core_Form as Program does and drives it as its user would, through the DevExpress
    // stand-in, with the update server stand-in on the address that App.config names.
    public abstract class Wizard : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives every test instance its own folder, which Dispose deletes as a
        /// whole.
        /// </summary>
        protected readonly string Work = Path.Combine(Path.GetTempPath(), "SystemUpdateTests-" + Guid.NewGuid().ToString("N"));
        protected Core_Form Form;
        protected UpdateServer Server;
        protected int MessageBoxes;
        private System.Threading.Timer closer;
        /// <summary>
        /// Holds every message box already counted. The box closes later through BeginInvoke, so
        /// without this set a later timer tick could count the same box twice.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<Form> closed = new System.Collections.Generic.HashSet<Form>();

        protected Wizard()
        {
            Directory.CreateDirectory(Path.Combine(Work, "sys1"));
            Directory.CreateDirectory(Path.Combine(Work, "sys2"));
            Directory.CreateDirectory(Path.Combine(Work, "repo", "SYS1"));
            // Removes the flag left by an earlier run so that the Finish test sees a fresh write.
            // File.Delete does not throw when the file is absent.
            File.Delete(Path.Combine(Application.StartupPath, "DBSync.flg"));
            Environment.SetEnvironmentVariable("REGSVR32_LOG", Path.Combine(Work, "regsvr32.log"));
            // Global_Setting is static and outlives each test, so the values read from the INI are
            // cleared here.
            Global_Setting.Para.Customer_Code = "";
            Global_Setting.Para.SerialNo = "";
            WriteIni("", Path.Combine(Work, "sys2"));
        }

        public void Dispose()
        {
            closer?.Dispose();
            // The timer is stopped before the form is disposed so that no tick touches a disposed
            // form. The server is closed before the folder it serves is deleted.
            if (Form != null && !Form.IsDisposed) Form.Dispose();
            Server?.Dispose();
            Directory.Delete(Work, true);
        }

        protected void WriteIni(string customerCode, string system2Dir)
        {
            // GENERAL carries the customer code and serial number. SYSTEM is SYS1 (Accounts) with
            // Register=1; SYSTEM1 is SYS2 (Payroll), whose folder each test can choose.
            File.WriteAllText(Global_Setting.Para.INI, "[GENERAL]\r\nAC=" + customerCode + "\r\nSerialNo=S-42\r\n\r\n"
                + "[SYSTEM]\r\nName=Accounts\r\nID=SYS1\r\nSystemDirectory=" + Path.Combine(Work, "sys1") + "\r\nRegister=1\r\n\r\n"
                + "[SYSTEM1]\r\nName=Payroll\r\nID=SYS2\r\nSystemDirectory=" + system2Dir + "\r\nTableDirectory=tables\r\n");
        }

        // as Program.Main does for its arguments
        protected void Start(params string[] args)
        {
            if (Form != null && !Form.IsDisposed) Form.Dispose();
            // No arguments give mode S with no system ID; a first argument gives mode C with that
            // ID.
            Global_Setting.Para.Application_Mode = args.Length == 0 ? "S" : "C";
            Global_Setting.Para.Selected_Appl_ID = args.Length == 0 ? "" : args[0];
            Form = new Core_Form();
            Form.Show();
            Pump(() => Form.Visible);
        }

        protected void StartServer()
        {
            Server = new UpdateServer(ConfigurationManager.AppSettings["UpdateServerUrl"], Path.Combine(Work, "repo"));
        }

        protected T Get<T>(string field)
        {
            // Reads a private instance field of the form. A wrong field name makes GetField return
            // null, and the call then fails with NullReferenceException.
            return (T)typeof(Core_Form).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        protected WizardControl WizardControl { get { return Get<WizardControl>("RA_Update_Wizard"); } }

        protected string Status { get { return Get<Control>("lblStatus").Text; } }

        protected Button Button(string text)
        {
            // Returns the first button with that text found depth first under the wizard, or null
            // when none matches.
            return Find<Button>(WizardControl, b => b.Text == text);
        }

        protected static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // A child that is a T and matches is returned itself. Otherwise its own children
                // are searched before the next sibling.
                T found = (child as T != null && match((T)child)) ? (T)child : Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        protected void Click(string text)
        {
            Button(text).PerformClick();
            // Because Pump is a do-while loop, a condition that is already true still runs the
            // message loop once, so the messages the click posted are handled.
            Pump(() => true);
        }

        protected void AgreeAndNext()
        {
            Get<CheckBox>("chkAgree").Checked = true;
            Click("Next >");
        }

        protected void Click(Control button, Func<bool> done)
        {
            ((Button)button).PerformClick();
            Pump(done);
        }

        // standalone start up to the update page of the system in that row of System Selection
        protected void OpenUpdatePage(int row)
        {
            Start();
            AgreeAndNext();
            // Selecting a row means making one of its cells current in the DataGridView inside the
            // grid.
            DataGridView systems = Find<DataGridView>(Get<Control>("gridSystem"), g => true);
            systems.CurrentCell = systems.Rows[row].Cells[0];
            Click("Next >");
        }

        protected void CheckUpdate()
        {
            // The check counts as finished when runningBar is hidden again.
            Click(Get<Control>("butCheckUpdate"), () => !Get<Control>("runningBar").Visible);
        }

        protected DataTable UpdateList
        {
            get { return (DataTable)Get<DevExpress.XtraGrid.GridControl>("gridUpdateList").DataSource; }
        }

        // ticks the Details list's check box of each component that is chosen, unticks the others
        protected void Tick(Func<string, bool> chosen)
        {
            foreach (DataGridViewRow row in Find<DataGridView>(Get<Control>("gridUpdateList"), g => true).Rows)
            {
                // Cell 0 is the check-box column, and the bound DataRowView gives the row's
                // component name.
                row.Cells[0].Value = chosen((string)((DataRowView)row.DataBoundItem)["COMPONENT_NAME"]);
            }
        }

        // closes each message box the program shows, counting them
        protected void CloseMessageBoxes()
        {
            // Runs on a thread-pool timer every 200 ms, starting 200 ms from now. Boxes are
            // recognised by their title, and BeginInvoke makes each Close run on the thread that
            // owns the box. MessageBoxes is increased with Interlocked because the test thread
            // reads it meanwhile.
            closer = new System.Threading.Timer(_ =>
            {
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "RA Update Manager" && closed.Add(f)).ToArray())
                    {
                        Interlocked.Increment(ref MessageBoxes);
                        box.BeginInvoke(new Action(box.Close));
                    }
                }
                catch (InvalidOperationException)
                {
                    // the list of open forms changed meanwhile: look again at the next tick
                }
            }, null, 200, 200);
        }

        protected static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                // DoEvents handles the queued window messages, and the short sleep keeps the loop
                // from spinning. After 30 seconds the assertion fails the test.
                Application.DoEvents();
                Thread.Sleep(10);
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            } while (!done());
        }

        // a component file whose version resource holds this version and release note
        protected static void Component(string path, string version, string note)
        {
            CompilerParameters options = new CompilerParameters { OutputAssembly = path };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")]\n"
                + "[assembly: System.Reflection.AssemblyDescription(\"" + note + "\")]\nclass C {}");
            Assert.False(results.Errors.HasErrors);
        }

        protected static string Version(string path)
        {
            // Returns the file-version string from the version resource, such as 2.0.0.0.
            return FileVersionInfo.GetVersionInfo(path).FileVersion;
        }
    }
}
