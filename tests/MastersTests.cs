/*
 * Drives the filer, transacting party and quick-link forms the way a user would and checks the
 * database afterwards with direct SQL. FormsTestSupport builds a fresh database through
 * T_SystemMaintenance for each test, finds controls by name and clicks grid rows by reflection. It
 * answers message boxes with a timer, which sets DialogResult on any open form that has a private
 * msgbox_text field and collects the texts. MastersTests opens forms through Open so Dispose can
 * free them, and Click asserts the exact list of messages a button produces. It shares the
 * "Database" collection because it changes the same static J_Var settings as the data-layer tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRINONEX.Classes;
using PRINONEX.FormMst;
using PRINONEX.FormPar;
using PRINONEX.FormSys;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// Helpers of the forms' tests: a fresh database for each test, the forms' controls by name, and the answers to
    /// the message boxes that the forms show.
    /// </summary>
    internal static class FormsTestSupport
    {
        /// <summary>A new database in its own folder, made as the start makes it (T_SystemMaintenance).</summary>
        public static void FreshDatabase()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "prinonex-forms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pDatabaseName = strFolder;
            J_Var.J_pMsAccessDatabaseName = "PRINONEX.mdb";
            // T_SystemMaintenance builds the database and the tables the forms read, such as
            // MST_FILER, MST_TRANSACTING_PARTY and TRN_TD.
            Assert.True(new Classes.PRINONEX().T_SystemMaintenance());
        }

        public static object Scalar(string strSQL)
        {
            // Each call opens and disposes its own DMLService, so no connection outlives the
            // query.
            using (DMLService dmlService = new DMLService())
                return dmlService.J_ExecSqlReturnScalar(strSQL);
        }

        public static void Exec(string strSQL)
        {
            using (DMLService dmlService = new DMLService())
                Assert.True(dmlService.J_ExecSql(strSQL), strSQL);
        }

        public static T Find<T>(Form frm, string Name) where T : Control
        {
            // The search covers nested containers. A missing name throws on [0], and a control of
            // another type fails the cast.
            return (T)frm.Controls.Find(Name, true)[0];
        }

        public static void Set(Form frm, string Name, string Text)
        {
            Find<TextBox>(frm, Name).Text = Text;
        }

        /// <summary>Clicks a row of a grid, as the user picks a row to edit.</summary>
        public static void ClickRow(Form frm, string GridName, int Row)
        {
            // OnCellClick is protected, so it is invoked by reflection. That raises CellClick for
            // column 0 of the row, which runs the form's own handler.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<DataGridView>(frm, GridName), new object[] { new DataGridViewCellEventArgs(0, Row) });
        }

        /// <summary>Runs Job, answering every message box that it shows with Answer; gives back their texts.</summary>
        public static List<string> Answer(DialogResult Answer, Action Job)
        {
            List<string> strMessages = new List<string>();
            HashSet<Form> frmAnswered = new HashSet<Form>();
            // A 50 ms interval lets the timer tick inside each message box's modal loop while Job
            // is blocked.
            Timer tmrAnswer = new Timer { Interval = 50 };
            tmrAnswer.Tick += (s, e) =>
            {
                // The forms are copied to an array because setting DialogResult closes a box and
                // changes OpenForms.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    FieldInfo fldText = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Forms without msgbox_text are ordinary windows and are left alone.
                    // HashSet.Add returns false for a box already answered, so each box is
                    // recorded once even if it is still open on the next tick.
                    if (fldText == null || !frmAnswered.Add(frm)) continue;
                    strMessages.Add(Convert.ToString(fldText.GetValue(frm)));
                    // Setting DialogResult on a modal form ends its ShowDialog with that answer.
                    frm.DialogResult = Answer;
                }
            };
            tmrAnswer.Start();
            // The timer is stopped and disposed even when Job throws, so it cannot answer boxes in
            // a later test.
            try { Job(); }
            finally { tmrAnswer.Stop(); tmrAnswer.Dispose(); }
            return strMessages;
        }
    }

    [Collection("Database")]
    public class MastersTests : IDisposable
    {
        private readonly List<Form> frmOpen = new List<Form>();

        public MastersTests()
        {
            // Messages that earlier tests left in this thread's queue would end the first message box at once.
            Application.DoEvents();
            // Each test gets a database of its own, so rows saved by one test are not seen by
            // another.
            FormsTestSupport.FreshDatabase();
        }

        public void Dispose()
        {
            foreach (Form frm in frmOpen) frm.Dispose();
        }

        private Form Open(Form frm)
        {
            frmOpen.Add(frm);
            // Show runs the form's Load handlers, which fill its combos and grid. The list lets
            // Dispose free every form that was opened.
            frm.Show();
            return frm;
        }

        /// <summary>A filer that passes every check; each validation case spoils one field.</summary>
        private Form FilledFiler()
        {
            Form frm = Open(new MstFiler());
            FormsTestSupport.Set(frm, "txtFilerName", "Alpha Traders");
            FormsTestSupport.Set(frm, "txtFilerTAN", "MUMA12345B");
            FormsTestSupport.Set(frm, "txtFilerPAN", "ABCDE1234F");
            // Index 1 picks the second loaded status, and index 0 picks the first state and the
            // first district.
            FormsTestSupport.Find<ComboBox>(frm, "cmbStatus").SelectedIndex = 1;
            FormsTestSupport.Set(frm, "txtRoad", "MG Road");
            FormsTestSupport.Set(frm, "txtCity", "Mumbai");
            FormsTestSupport.Find<ComboBox>(frm, "cmbState").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbDistrict").SelectedIndex = 0;
            FormsTestSupport.Set(frm, "txtPIN", "400001");
            return frm;
        }

        private Form FilledParty(string Name, string PAN)
        {
            Form frm = Open(new MstTransactingParty());
            FormsTestSupport.Set(frm, "txtTPName", Name);
            FormsTestSupport.Set(frm, "txtTPPAN", PAN);
            FormsTestSupport.Set(frm, "txtTPRoad", "Park Street");
            FormsTestSupport.Set(frm, "txtTPCity", "Kolkata");
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPState").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPDistrict").SelectedIndex = 0;
            return frm;
        }

        /// <summary>
        /// With no ExpectedMessages, the click must show no message box at all. Otherwise the texts
        /// must match in number and order.
        /// </summary>
        private static void Click(Form frm, string ButtonName, DialogResult Answer = DialogResult.OK, params string[] ExpectedMessages)
        {
            Assert.Equal(ExpectedMessages, FormsTestSupport.Answer(Answer, () => FormsTestSupport.Find<Button>(frm, ButtonName).PerformClick()));
        }

        // The transaction form's filer list and filer read: active filers, with status, state and district joined.
        private const string strTrnTDFilers = "SELECT COUNT(*) FROM (((MST_FILER INNER JOIN PAR_STATUS ON MST_FILER.FILER_STATUS_ID = PAR_STATUS.STATUS_ID) " +
            "INNER JOIN MST_STATE ON MST_FILER.FILER_STATE_ID = MST_STATE.STATE_ID) INNER JOIN MST_DISTRICT ON MST_FILER.FILER_DISTRICT_ID = MST_DISTRICT.DISTRICT_ID) " +
            "WHERE MST_FILER.INACTIVE_FLAG = 0";

        [Fact]
        public void FilerAddEditDelete()
        {
            Form frm = FilledFiler();
            Click(frm, "BtnSave");
            // The saved filer matches the query, so the count is 1.
            Assert.Equal(1L, Convert.ToInt64(FormsTestSupport.Scalar(strTrnTDFilers)));
            Assert.Equal("ABCDE1234F", Convert.ToString(FormsTestSupport.Scalar("SELECT FILER_PAN FROM MST_FILER WHERE FILER_NAME = 'Alpha Traders'")));

            // Clicking the row loads the filer back into the fields, so the next save edits that
            // row.
            FormsTestSupport.ClickRow(frm, "dgvFiler", 0);
            Assert.Equal("Alpha Traders", FormsTestSupport.Find<TextBox>(frm, "txtFilerName").Text);
            FormsTestSupport.Set(frm, "txtCity", "Pune");
            FormsTestSupport.Find<CheckBox>(frm, "chkInactive").Checked = true;
            Click(frm, "BtnSave");
            // FILER_CITY is read without a WHERE, which works because the edit changed the single
            // row rather than adding one.
            Assert.Equal("Pune", Convert.ToString(FormsTestSupport.Scalar("SELECT FILER_CITY FROM MST_FILER")));
            // The Inactive tick drops the filer out of the active list, so the count falls to 0.
            Assert.Equal(0L, Convert.ToInt64(FormsTestSupport.Scalar(strTrnTDFilers)));

            FormsTestSupport.ClickRow(frm, "dgvFiler", 0);
            // The confirmation is answered Yes, and its text must name the filer.
            Click(frm, "BtnDelete", DialogResult.Yes, "Delete the Filer 'Alpha Traders' ?");
            Assert.Equal(0L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_FILER")));
        }

        [Fact]
        public void TransactingPartyAddEditDelete()
        {
            Form frm = FilledParty("Bose Stores", "ABCPB1234K");
            // A ticked chkGovt is saved as "G". The second party below leaves it unticked and is
            // saved as "NG".
            FormsTestSupport.Find<CheckBox>(frm, "chkGovt").Checked = true;
            Click(frm, "BtnSave");
            FormsTestSupport.Set(frm, "txtTPName", "Das Agencies");
            FormsTestSupport.Set(frm, "txtTPPAN", "ABCPD5678L");
            FormsTestSupport.Set(frm, "txtTPRoad", "Lake Road");
            FormsTestSupport.Set(frm, "txtTPCity", "Kolkata");
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPState").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPDistrict").SelectedIndex = 0;
            // This save adds a second row, since the count after the delete below is 1.
            Click(frm, "BtnSave");
            Assert.Equal("G", Convert.ToString(FormsTestSupport.Scalar("SELECT TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS FROM MST_TRANSACTING_PARTY WHERE TRANSACTING_PARTY_PAN = 'ABCPB1234K'")));
            Assert.Equal("NG", Convert.ToString(FormsTestSupport.Scalar("SELECT TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS FROM MST_TRANSACTING_PARTY WHERE TRANSACTING_PARTY_PAN = 'ABCPD5678L'")));

            // The list is in name order: row 0 is Bose Stores.
            FormsTestSupport.ClickRow(frm, "dgvParty", 0);
            FormsTestSupport.Set(frm, "txtTPName", "Bose Stores & Co");
            // After a row click, the save renames that party rather than adding one.
            Click(frm, "BtnSave");
            Assert.Equal(1L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_TRANSACTING_PARTY WHERE TRANSACTING_PARTY_NAME = 'Bose Stores & Co' AND INACTIVE_FLAG = 0")));

            // Row 1 is the second party in name order.
            FormsTestSupport.ClickRow(frm, "dgvParty", 1);
            Click(frm, "BtnDelete", DialogResult.Yes, "Delete the Transacting Party 'Das Agencies' ?");
            Assert.Equal(1L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_TRANSACTING_PARTY")));
        }

        [Theory]
        [InlineData("txtFilerName", "", "Filer Name - Cannot be Blank")]
        [InlineData("txtFilerName", "AB", "Filer Name - should not be less than 3 characters")]
        [InlineData("txtFilerName", "Nil", "Filer Name - should not contain junk values as Nil")]
        [InlineData("txtFilerTAN", "MUM123456B", "Incorrect Format of the TAN No.")]
        [InlineData("txtFilerPAN", "", "PAN No. - Cannot be Blank")]
        [InlineData("txtFilerPAN", "ABCDE12345", "Incorrect Format of the PAN No.")]
        [InlineData("txtRoad", " ", "Road - Cannot be Blank")]
        [InlineData("txtPIN", "100000", "Incorrect Format of PIN")]
        public void FilerChecks(string Field, string Value, string Message)
        {
            // Each case spoils one field of a filer that otherwise passes. It expects that one
            // message and no saved row.
            Form frm = FilledFiler();
            FormsTestSupport.Set(frm, Field, Value);
            Click(frm, "BtnSave", DialogResult.OK, Message);
            Assert.Equal(0L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_FILER")));
        }

        [Fact]
        public void FilerNeedsStatusStateAndDistrict()
        {
            Form frm = FilledFiler();
            // Only one message is shown per click. With both state and district cleared on the
            // next click, only the state message appears, so state is checked before district.
            FormsTestSupport.Find<ComboBox>(frm, "cmbDistrict").SelectedIndex = -1;
            Click(frm, "BtnSave", DialogResult.OK, "District - Cannot be Blank");
            FormsTestSupport.Find<ComboBox>(frm, "cmbState").SelectedIndex = -1;
            Click(frm, "BtnSave", DialogResult.OK, "State - Cannot be Blank");
            FormsTestSupport.Find<ComboBox>(frm, "cmbState").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbDistrict").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbStatus").SelectedIndex = -1;
            Click(frm, "BtnSave", DialogResult.OK, "Status - Cannot be Blank");
            Assert.Equal(0L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_FILER")));
        }

        [Fact]
        public void PartyPanBelongsToOneParty()
        {
            Form frm = FilledParty("Bose Stores", "ABCPB1234K");
            Click(frm, "BtnSave");
            FormsTestSupport.Set(frm, "txtTPName", "Another Name");
            FormsTestSupport.Set(frm, "txtTPPAN", "ABCPB1234K");
            FormsTestSupport.Set(frm, "txtTPRoad", "Lake Road");
            FormsTestSupport.Set(frm, "txtTPCity", "Kolkata");
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPState").SelectedIndex = 0;
            FormsTestSupport.Find<ComboBox>(frm, "cmbTPDistrict").SelectedIndex = 0;
            // The second party reuses the first party's PAN, so the save is refused and only one
            // row remains.
            Click(frm, "BtnSave", DialogResult.OK, "Transacting Party with same [PAN] exists");
            Assert.Equal(1L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_TRANSACTING_PARTY")));
        }

        [Fact]
        public void PartyWithTransactionsIsNotDeleted()
        {
            Form frm = FilledParty("Bose Stores", "ABCPB1234K");
            Click(frm, "BtnSave");
            // The TRN_TD row gets the party's id, which gives the party a transaction.
            FormsTestSupport.Exec("INSERT INTO TRN_TD (TRANSACTING_PARTY_ID) SELECT TRANSACTING_PARTY_ID FROM MST_TRANSACTING_PARTY");
            FormsTestSupport.ClickRow(frm, "dgvParty", 0);
            // The delete is refused even after Yes to the confirmation, and only the refusal text
            // is shown.
            Click(frm, "BtnDelete", DialogResult.Yes, "Transacting Party has transactions and cannot be deleted: tick Inactive and save instead");
            Assert.Equal(1L, Convert.ToInt64(FormsTestSupport.Scalar("SELECT COUNT(*) FROM MST_TRANSACTING_PARTY")));
        }
    
        [Fact]
        public void QuickLinksPerformTheMainWindowsMenuItems()
        {
            mdiAIR frmMain = new mdiAIR();
            frmMain.Show();
            MstQuickLinks frmLinks = new MstQuickLinks { MdiParent = frmMain };
            frmLinks.Show();
            // The link labels are expected in this order in the form's Controls collection.
            Assert.Equal(new[] { "Filer", "Transacting Party", "Transaction", "Build Index" }, frmLinks.Controls.OfType<LinkLabel>().Select(l => l.Text));

            LinkLabel lnkFiler = FormsTestSupport.Find<LinkLabel>(frmLinks, "lnkFiler");
            // OnLinkClicked is protected, so it is invoked by reflection to raise LinkClicked for
            // the first link, as a mouse click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lnkFiler, new object[] { new LinkLabelLinkClickedEventArgs(lnkFiler.Links[0]) });
            // The link opens the filer form as a child of the main window, captioned "Filer".
            Assert.Contains(frmMain.MdiChildren, f => f is MstFiler && f.Text == "Filer");
            // The children are disposed before the main window.
            foreach (Form frm in frmMain.MdiChildren) frm.Dispose();
            frmMain.Dispose();
        }
    }
}
