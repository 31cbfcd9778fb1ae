/*
 * Runs the program's start-up as a launch would, on a fresh folder under the program's own
 * directory. Main is found by reflection and run through PrinonexTests.FormsShownBy. The first
 * test checks the database, lookup rows and machine tables Main leaves behind, and that Main stops
 * at the trial registration form. The second reuses that start, writes a connection file for the
 * main window, opens mdiAIR modeless and drives its Exit menu through AnswerMessageBox. Dispose
 * puts back the saved company name and version type, resets the database and connection-file
 * settings and removes the registry key and folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PRINONEX.Classes;
using PRINONEX.FormSys;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>The start: Main on a fresh database, then the main window that the launcher shows behind the gate.</summary>
    [Collection("Database")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Unique names keep this run's folder and its HKCU registry key apart from any other;
        /// company doubles as the key name deleted in Dispose.
        /// </summary>
        private readonly string strSubFolder = "start-" + Guid.NewGuid().ToString("N");
        private readonly string folder;
        private readonly string company = "PRINONEXTest" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Field initializers run before the constructor body, so these keep the values from before
        /// T_pCompanyName is replaced below.
        /// </summary>
        private readonly string savedCompany = Classes.PRINONEX.T_pCompanyName;
        private readonly int savedVersionType = Classes.PRINONEX.T_pVersionType;

        public StartTests()
        {
            // The folder sits under Application.StartupPath because StartBehindTheGate names the
            // connection file relative to it, as strSubFolder/Connection.xml.
            folder = Path.Combine(Application.StartupPath, strSubFolder);
            Directory.CreateDirectory(folder);
            J_Var.J_pDatabaseName = folder;
            Classes.PRINONEX.T_pCompanyName = company;
        }

        public void Dispose()
        {
            // Exit may already have disposed the window; frmMain is then nulled so the next test
            // starts with no main window.
            if (J_Var.frmMain != null) J_Var.frmMain.Dispose();
            J_Var.frmMain = null;
            J_Var.J_pDatabaseName = "";
            J_Var.J_pXmlConnectionFileName = "Connection.xml";
            Classes.PRINONEX.T_pCompanyName = savedCompany;
            Classes.PRINONEX.T_pVersionType = savedVersionType;
            // The false argument keeps the delete quiet when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(company, false);
            Directory.Delete(folder, true);
        }

        private static void RunMain()
        {
            // Main is a non-public static method of PRINONEX.Program, reached through the assembly
            // that holds Classes.PRINONEX; Invoke with null arguments fits a parameterless Main.
            typeof(Classes.PRINONEX).Assembly.GetType("PRINONEX.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>Runs Main on the database in folder (under the program's folder as strSubFolder), closing the gate's forms,
        /// and points the connection file at that folder, as the main window reads it.</summary>
        internal static void StartBehindTheGate(string strSubFolder, string folder)
        {
            PrinonexTests.FormsShownBy(RunMain);
            // Set only after Main has run, so Main's own start is unaffected and only the main
            // window reads this file.
            J_Var.J_pXmlConnectionFileName = strSubFolder + "/Connection.xml";
            // The file holds one table row: server name "here" and the folder as both database
            // name and server path, which the main-window test then reads back from J_pServerName
            // and J_pDatabaseName.
            File.WriteAllText(Path.Combine(folder, "Connection.xml"), "<NewDataSet><Table><SERVERNAME>here</SERVERNAME><DATABASENAME>" + folder + "</DATABASENAME><SERVERPATH>" + folder + "</SERVERPATH></Table></NewDataSet>");
        }

        /// <summary>Answers the next message box with the given button, while action runs; returns whether one was shown.</summary>
        private static bool AnswerMessageBox(string strButton, Action action)
        {
            bool blnAsked = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        blnAsked = true;
                        // Button texts may carry an & mnemonic marker, so it is stripped before
                        // comparing; First throws if no button matches.
                        form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == strButton).PerformClick();
                    }
                };
                timer.Start();
                // action runs inside the using, so the timer is disposed even if action throws.
                action();
            }
            return blnAsked;
        }

        [Fact]
        public void MainCreatesTheDatabaseAndStopsAtTheTrialGate()
        {
            var lstShown = PrinonexTests.FormsShownBy(RunMain);

            // Main created the Access file in folder, under the name held in
            // J_pMsAccessDatabaseName.
            Assert.True(File.Exists(Path.Combine(folder, J_Var.J_pMsAccessDatabaseName)));
            DMLService dmlService = new DMLService();
            Assert.True(dmlService.J_IsDatabaseObjectExist("MST_FILER"));
            Assert.True(dmlService.J_IsDatabaseObjectExist("TRN_TD"));
            Assert.True(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM MST_STATE", J_QueryType.DirectQuery) > 0);
            // Exactly one matching district row shows the lookup data was loaded once, not
            // repeated.
            Assert.Equal(1, dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM MST_DISTRICT INNER JOIN MST_STATE ON MST_DISTRICT.STATE_ID = MST_STATE.STATE_ID WHERE STATE_NAME = 'GUJARAT' AND DISTRICT_NAME = 'Ahmedabad'", J_QueryType.DirectQuery));
            Assert.Equal(1, Classes.PRINONEX.T_MACHINE_ID);
            // The table name's _1 suffix matches the machine id of 1 checked above, so selection
            // tables are named per machine.
            Assert.True(dmlService.J_IsDatabaseObjectExist("TEMP_REPORT_GRID_ITEMS_SELECTED_1"));
            dmlService.Dispose();

            Assert.Equal(1, Classes.PRINONEX.T_pVersionType);
            // Only the trial registration form was shown and frmMain stayed null, so Main stopped
            // at the gate before any main window existed.
            Assert.Equal(new[] { typeof(SysTrialRegistration) }, lstShown);
            Assert.Null(J_Var.frmMain);
        }

        [Fact]
        public void MainWindowLoadsOnTheStartedDatabaseAndExitAsks()
        {
            StartBehindTheGate(strSubFolder, folder);

            // As the launcher does, but shown modeless so that the test goes on.
            J_Var.frmMain = new mdiAIR();
            mdiAIR frmMain = J_Var.frmMain;
            frmMain.Show();
            // About 400 ms of pumped messages, 20 rounds of 20 ms, lets the window's load work run
            // before the asserts read it.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

            Assert.Equal("here", J_Var.J_pServerName);
            Assert.Equal(folder, J_Var.J_pDatabaseName);
            Assert.Equal(J_Var.J_pProjectName, frmMain.Text);
            Assert.Equal("", frmMain.stbMessage.Items[(int)J_PanelIndex.e03_ServerName].Text);
            Assert.Equal("database-green-icon.png", frmMain.stbMessage.Items["sbBranchName"].Tag);
            Assert.Contains(frmMain.MdiChildren, f => f.Name == "MstQuickLinks");

            ToolStripItem mnuExit = frmMain.MainMenuStrip.Items["mnuExit"];
            // No leaves the window open and Yes then disposes it; both calls return true, so a
            // question was asked each time.
            Assert.True(AnswerMessageBox("No", mnuExit.PerformClick));
            Assert.False(frmMain.IsDisposed);
            Assert.True(AnswerMessageBox("Yes", mnuExit.PerformClick));
            Assert.True(frmMain.IsDisposed);
        }
    }
}
