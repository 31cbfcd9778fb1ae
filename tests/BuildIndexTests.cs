/*
 * Drives the Build Index utility on a fresh database and checks three things: what it repairs, how
 * a failure is reported, and how Cancel stops it. Each test seeds rows through SQL, then opens the
 * form either from the main window's Utilities menu or directly as a modal dialog. It starts the
 * form's work by raising the protected OnActivated through reflection. WinForms timers tick on the
 * UI thread while dialogs and message boxes pump messages, so they can activate the form and press
 * its button once it reads Exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRINONEX.FormSys;
using Xunit;

namespace PRINONEX.Tests
{
    [Collection("Database")]
    public class BuildIndexTests
    {
        /// <summary>
        /// Reads one value from a query and widens it to long, so the assertions can compare
        /// against int literals; the query must return a single numeric value.
        /// </summary>
        private static long Value(string strSQL)
        {
            return Convert.ToInt64(FormsTestSupport.Scalar(strSQL));
        }

        /// <summary>
        /// Raises the form's Activated handlers as if the window had gained focus; an exception
        /// thrown inside them reaches the caller wrapped in TargetInvocationException.
        /// </summary>
        private static void Activate(Form frm)
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RebuildRecomputesChallanTotalsAndClosesSerialGaps()
        {
            // One return with three challans: serials 1, 1, 3 (a repeat), stale totals; the first challan's deductee
            // rows have serials 1, 2, 4 (a gap); the second challan has no deductee rows left.
            FormsTestSupport.FreshDatabase();
            // The challan and deductee rows below all refer to BASIC_INFO_ID 1, so this must be
            // the first return row in the fresh database.
            FormsTestSupport.Exec("INSERT INTO TRN_BASIC_INFO (ASST_ID) SELECT MAX(ASST_ID) FROM MST_ASSESSMENT");
            // The three challans get CHALLAN_ID 1, 2 and 3 in insert order, which the per-id
            // assertions further down rely on; every CTRL_ column starts at 999 so a total that
            // was not recomputed shows up.
            foreach (int intSlNo in new[] { 1, 1, 3 })
                FormsTestSupport.Exec("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO, CTRL_TDS, CTRL_SURCHARGE, CTRL_EDU_CESS, CTRL_TOT, CTRL_TOT_TAX) VALUES (1, " + intSlNo + ", 999, 999, 999, 999, 999)");
            // Serial n gives tax n*100, surcharge 10, cess 3 and total n*100+13, so serial 4 holds
            // 400, 10, 3 and 413.
            foreach (int intSlNo in new[] { 1, 2, 4 })
                FormsTestSupport.Exec("INSERT INTO TRN_DEDUCTEE_DETAILS (BASIC_INFO_ID, CHALLAN_ID, SL_NO, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT) " +
                                      "VALUES (1, 1, " + intSlNo + ", " + intSlNo * 100 + ", 10, 3, " + (intSlNo * 100 + 13) + ", " + (intSlNo * 100 + 13) + ")");
            // A section and a reason stored twice, with a NULL number.
            for (int intCopy = 0; intCopy < 2; intCopy++)
            {
                FormsTestSupport.Exec("INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NAME, SECTION_NO, ASST_ID, VALID_UPTO_ASST_ID, CERTIFICATE_ALLOWED) VALUES (9001, '26Q', 'Test', '194Z', 1, NULL, 1)");
                FormsTestSupport.Exec("INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (9001, '26Q', 'Z', 'Test', 0, NULL)");
            }

            // From the main window's menu. The form starts its work when it is activated; under Xvfb no window manager
            // activates it, so the test does, once it is open.
            mdiAIR frmMain = new mdiAIR();
            // Remembers the forms already activated, so each Build Index form is activated once
            // even though the timer keeps ticking.
            HashSet<Form> frmActivated = new HashSet<Form>();
            Timer tmrActivate = new Timer { Interval = 50 };
            tmrActivate.Tick += (s, e) =>
            {
                // Copied to an array first because activating a form can open or close others,
                // which would change OpenForms while it is enumerated.
                foreach (SysBuildIndex frm in Application.OpenForms.OfType<SysBuildIndex>().ToArray())
                    if (frmActivated.Add(frm)) Activate(frm);
            };
            tmrActivate.Start();
            // The expected texts are the start prompt, answered Yes, followed by the completion
            // message, in that order.
            Assert.Equal(new[] { "Do you want to start Bulid Index??", "Build Index Completed" },
                FormsTestSupport.Answer(DialogResult.Yes, () => ((ToolStripMenuItem)frmMain.MainMenuStrip.Items["mnuUtilities"]).DropDownItems["mnuBuildIndex"].PerformClick()));
            // The timer is disposed before the window so it cannot tick into a later test.
            tmrActivate.Dispose();
            frmMain.Dispose();

            // Challan 1 sums its deductee rows: tax 100+200+400 = 700, surcharge 3*10 = 30, cess
            // 3*3 = 9, and the totals 113+213+413 = 739.
            Assert.Equal(700, Value("SELECT CTRL_TDS FROM TRN_CHALLAN WHERE CHALLAN_ID = 1"));
            Assert.Equal(30, Value("SELECT CTRL_SURCHARGE FROM TRN_CHALLAN WHERE CHALLAN_ID = 1"));
            Assert.Equal(9, Value("SELECT CTRL_EDU_CESS FROM TRN_CHALLAN WHERE CHALLAN_ID = 1"));
            Assert.Equal(739, Value("SELECT CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = 1"));
            Assert.Equal(739, Value("SELECT CTRL_TOT FROM TRN_CHALLAN WHERE CHALLAN_ID = 1"));
            // Challan 2 has no deductee rows, so its stale 999s must fall to zero rather than
            // stay.
            Assert.Equal(0, Value("SELECT CTRL_TDS + CTRL_TOT FROM TRN_CHALLAN WHERE CHALLAN_ID = 2"));
            // The challan serials 1, 1, 3 must come out as 1, 2, 3 in CHALLAN_ID order.
            for (int intChallan = 1; intChallan <= 3; intChallan++)
                Assert.Equal(intChallan, Value("SELECT SL_NO FROM TRN_CHALLAN WHERE CHALLAN_ID = " + intChallan));
            // The deductee serials 1, 2, 4 close up to 1, 2, 3, so the row with tax 400 ends as
            // serial 3.
            Assert.Equal(3, Value("SELECT SL_NO FROM TRN_DEDUCTEE_DETAILS WHERE TAX_AMOUNT = 400"));
            // The duplicated section and reason rows are each reduced to one.
            Assert.Equal(1, Value("SELECT COUNT(*) FROM MST_SECTION WHERE SECTION_ID = 9001"));
            Assert.Equal(1, Value("SELECT COUNT(*) FROM MST_REASON WHERE REASON_ID = 9001"));
        }

        [Fact]
        public void AFailedRebuildIsShownAndTheButtonThenExits()
        {
            // No assessment years: the progress step divides by their count.
            FormsTestSupport.FreshDatabase();
            FormsTestSupport.Exec("DELETE FROM MST_ASSESSMENT");

            SysBuildIndex frmBuildIndex = new SysBuildIndex();
            Button BtnCancel = FormsTestSupport.Find<Button>(frmBuildIndex, "BtnCancel");
            Timer tmrExit = new Timer { Interval = 100 };
            // Polls until the button's caption switches to Exit (the ampersand marks its access
            // key), then stops itself before clicking so it clicks only once.
            tmrExit.Tick += (s, e) => { if (BtnCancel.Text == "E&xit") { tmrExit.Stop(); BtnCancel.PerformClick(); } };
            // Shown fires once the modal dialog is on screen, which is the earliest point the
            // activation can start the work.
            frmBuildIndex.Shown += (s, e) => { Activate(frmBuildIndex); tmrExit.Start(); };
            // The message is built from the runtime's own exception text, so the expectation
            // follows whatever wording the runtime uses.
            Assert.Equal(new[] { new DivideByZeroException().Message }, FormsTestSupport.Answer(DialogResult.OK, () => frmBuildIndex.ShowDialog()));
            // A form shown with ShowDialog is not disposed by closing it, so this checks that the
            // Exit click disposes the form itself.
            Assert.True(frmBuildIndex.IsDisposed);
        }
    
        [Fact]
        public void CancelStopsTheRebuildAndTheButtonThenExits()
        {
            FormsTestSupport.FreshDatabase();
            FormsTestSupport.Exec("INSERT INTO TRN_BASIC_INFO (ASST_ID) SELECT MAX(ASST_ID) FROM MST_ASSESSMENT");
            // Two challans with the same serial, so a completed rebuild would renumber the second
            // one to 2.
            FormsTestSupport.Exec("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO) VALUES (1, 1)");
            FormsTestSupport.Exec("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, SL_NO) VALUES (1, 1)");

            // Cancel is clicked as soon as the work starts, after a second activation that must not start it again;
            // once the form says so, the same button reads Exit.
            SysBuildIndex frmBuildIndex = new SysBuildIndex();
            Exception exSecondStart = null;
            Button BtnCancel = FormsTestSupport.Find<Button>(frmBuildIndex, "BtnCancel");
            Timer tmrExit = new Timer { Interval = 100 };
            tmrExit.Tick += (s, e) => { if (BtnCancel.Text == "E&xit") { tmrExit.Stop(); BtnCancel.PerformClick(); } };
            frmBuildIndex.Shown += (s, e) =>
            {
                Activate(frmBuildIndex);
                // The second activation's exception, if any, is unwrapped and kept for the
                // assertion below, so that it neither escapes the Shown handler nor goes
                // unnoticed.
                try { Activate(frmBuildIndex); } catch (TargetInvocationException ex) { exSecondStart = ex.InnerException; }
                // Clicked in the same handler, right after the work starts, so the cancel lands
                // before the renumbering gets through the challans.
                BtnCancel.PerformClick();
                tmrExit.Start();
            };
            Assert.Equal(new[] { "Build Index cancelled." }, FormsTestSupport.Answer(DialogResult.OK, () => frmBuildIndex.ShowDialog()));
            Assert.True(frmBuildIndex.IsDisposed);
            Assert.Null(exSecondStart);
            // A maximum serial still at 1 shows the second challan was never renumbered, so the
            // cancel took effect.
            Assert.Equal(1, Value("SELECT MAX(SL_NO) FROM TRN_CHALLAN"));
        }
    }
}
