/*
 * Tests the PRINONEX helper class: which TAN and PAN keystrokes it accepts at each caret position,
 * the return due dates built from quarter, year, category and form, where the file creation path
 * is kept in the current user's registry, and what the trial and licensed launchers open on a
 * first start. Each test instance sets a fresh company name, so every registry key a test writes
 * lands under a throwaway HKCU subtree that Dispose deletes. Dispose also restores the static
 * settings the tests change. The "Database" collection keeps these tests from running in parallel
 * with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PRINONEX.Classes;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>The helper class PRINONEX: keystroke rules, due dates, the registry folders and the trial launcher.</summary>
    [Collection("Database")]
    public class PrinonexTests : IDisposable
    {
        /// <summary>
        /// Static settings are captured when xUnit builds the instance, once per test, so Dispose
        /// can put them back.
        /// </summary>
        private readonly J_DatabaseType savedType = J_Var.J_pDatabaseType;
        private readonly string savedCompany = PRINONEX.Classes.PRINONEX.T_pCompanyName;
        private readonly int savedVersionType = PRINONEX.Classes.PRINONEX.T_pVersionType;
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits with no dashes, giving each test its own
        /// registry key name.
        /// </summary>
        private readonly string company = "PRINONEXTest" + Guid.NewGuid().ToString("N");
        private readonly PRINONEX.Classes.PRINONEX prinoNex = new PRINONEX.Classes.PRINONEX();
        private readonly CommonService cmn = new CommonService();

        public PrinonexTests()
        {
            PRINONEX.Classes.PRINONEX.T_pCompanyName = company;
        }

        public void Dispose()
        {
            J_Var.J_pDatabaseType = savedType;
            J_Var.frmMain = null;
            PRINONEX.Classes.PRINONEX.T_pCompanyName = savedCompany;
            PRINONEX.Classes.PRINONEX.T_pVersionType = savedVersionType;
            PRINONEX.Classes.PRINONEX.T_pTrialRandomNumber = "";
            // Passing false means no exception is thrown when a test never created the subtree.
            Registry.CurrentUser.DeleteSubKeyTree(company, false);
        }

        /// <summary>
        /// Puts the caret at position in a box holding "ABCDE12345", then returns whether the
        /// validator accepts key there; a position of 10 sits after the last of the ten characters.
        /// </summary>
        private bool Key(T_TANPAN tanPan, int position, char key)
        {
            using (TextBox txt = new TextBox { Text = "ABCDE12345", SelectionStart = position })
                return prinoNex.gTANNoPANNoValidation(txt, new KeyPressEventArgs(key), tanPan);
        }

        [Fact]
        public void TanAndPanKeystrokesFollowTheCaretPosition()
        {
            // TAN: 4 letters, 5 digits, 1 letter.
            Assert.True(Key(T_TANPAN.TAN, 0, 'A'));
            // Position 0 starts the TAN's letter block, so a digit is refused there.
            Assert.False(Key(T_TANPAN.TAN, 0, '1'));
            // Position 4 is the fifth character, the first of the TAN's digits, so a letter is
            // refused.
            Assert.False(Key(T_TANPAN.TAN, 4, 'A'));
            Assert.True(Key(T_TANPAN.TAN, 8, '9'));
            Assert.True(Key(T_TANPAN.TAN, 9, 'Z'));
            // PAN: 5 letters, 4 digits, 1 letter.
            Assert.True(Key(T_TANPAN.PAN, 4, 'E'));
            // In a PAN, position 4 is still a letter, so the digit refused here is accepted one
            // place later.
            Assert.False(Key(T_TANPAN.PAN, 4, '1'));
            Assert.True(Key(T_TANPAN.PAN, 5, '1'));
            // Position 9 is the closing letter slot, so a digit is refused.
            Assert.False(Key(T_TANPAN.PAN, 9, '1'));
            // Beyond the tenth character only backspace goes in.
            Assert.False(Key(T_TANPAN.PAN, 10, 'A'));
            Assert.True(Key(T_TANPAN.PAN, 10, '\b'));
        }

        [Fact]
        public void FilingDueDates()
        {
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            // Under Access the date comes back as a dd/MM/yyyy string; the third quarter of
            // 2019-20 falls due in January 2020.
            Assert.Equal("15/01/2020", prinoNex.T_ReturnFilingLastDate("Q3", "2019-20", "K", 15, "27EQ"));
            // The same quarter and year give 31 July for category A and 15 July for K, so the
            // category code moves the date.
            Assert.Equal("31/07/2010", prinoNex.T_ReturnFilingLastDate("Q1", "2010-11", "A", 6, "26Q"));
            Assert.Equal("15/07/2010", prinoNex.T_ReturnFilingLastDate("Q1", "2010-11", "K", 6, "26Q"));
            // The fourth quarter of 2010-11 falls due in the following calendar year.
            Assert.Equal("15/05/2011", prinoNex.T_ReturnFilingLastDate("Q4", "2010-11", "A", 6, "26Q"));
            Assert.Equal("31/05/2020", prinoNex.T_ReturnFilingLastDate("Q4", "2019-20", "K", 15, "24Q"));

            J_Var.J_pDatabaseType = J_DatabaseType.SqlServer;
            // Under SQL Server the same 24Q date comes back month first.
            Assert.Equal("05/31/2020", prinoNex.T_ReturnFilingLastDate("Q4", "2019-20", "K", 15, "24Q"));
        }

        [Fact]
        public void FileCreationPathIsKeptPerRegistryFolder()
        {
            // This is the registry path of the licensed copy; the test reads it directly through
            // CommonService to see what the class stored.
            string strLicensed = company + "\\" + prinoNex.GetRegistryFolder();

            PRINONEX.Classes.PRINONEX.T_pVersionType = 0;
            // Nothing is stored yet, so the licensed copy returns the application's startup
            // folder.
            Assert.Equal(Application.StartupPath, prinoNex.T_GetFileCreationPathFromRegistry());
            Assert.True(prinoNex.T_WriteToRegistryFileCreationPath("/elsewhere"));
            Assert.Equal(Application.StartupPath, cmn.J_GetRegistryKeyValue(strLicensed, T_RegistrationInfo.File_Creation_Path.ToString()));

            // The trial copy keeps its own folder, "(Trial)" appended, defaulting to the documents folder.
            PRINONEX.Classes.PRINONEX.T_pVersionType = 1;
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), prinoNex.T_GetFileCreationPathFromRegistry());
            // The licensed key still holds the startup path after the trial copy has read its own
            // folder.
            Assert.Equal(Application.StartupPath, cmn.J_GetRegistryKeyValue(strLicensed, T_RegistrationInfo.File_Creation_Path.ToString()));
        }

        /// <summary>Runs launch while a timer records and closes every form it opens.</summary>
        internal static List<Type> FormsShownBy(Action launch)
        {
            List<Type> lstShown = new List<Type>();
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, so it
            // fires inside the modal loops that launch runs; closing each dialog lets launch
            // return.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied to a list first, because closing a form removes it from
                    // the collection being walked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        lstShown.Add(form.GetType());
                        form.Close();
                    }
                };
                timer.Start();
                launch();
            }
            return lstShown;
        }

        [Fact]
        public void TrialFirstRunRecordsASerialAndAsksForRegistration()
        {
            string strTrial = company + "\\" + prinoNex.GetRegistryFolder() + "(Trial)";
            J_Var.frmMain = null;

            // The launcher is passed as a method group and runs under the timer.
            List<Type> lstShown = FormsShownBy(prinoNex.T_LoadTrialMainForm);

            string strSerial = cmn.J_GetRegistryKeyValue(strTrial, T_RegistrationInfo.Serial_No.ToString());
            // The serial kept under the trial key is exactly eight decimal digits.
            Assert.Matches("^[0-9]{8}$", strSerial);
            Assert.Equal(new[] { typeof(PRINONEX.FormSys.SysTrialRegistration) }, lstShown);
            // The registration form was closed without activation, so no main form was set.
            Assert.Null(J_Var.frmMain);

            // Without an activation code the next start asks again, with the same serial.
            lstShown = FormsShownBy(prinoNex.T_LoadTrialMainForm);
            Assert.Equal(new[] { typeof(PRINONEX.FormSys.SysTrialRegistration) }, lstShown);
            Assert.Equal(strSerial, cmn.J_GetRegistryKeyValue(strTrial, T_RegistrationInfo.Serial_No.ToString()));
            Assert.Null(J_Var.frmMain);
        }

        [Fact]
        public void LicensedStartWithoutActivationAsksForRegistration()
        {
            J_Var.frmMain = null;

            List<Type> lstShown = FormsShownBy(prinoNex.T_LoadLicensedMainForm);

            Assert.Equal(new[] { typeof(PRINONEX.FormSys.SysRegistration) }, lstShown);
            Assert.Null(J_Var.frmMain);
        }
    }
}
