/*
 * Runs each entry of the Reports menu the way a user would, against a database that the program
 * itself starts in a folder and company registry key unique to each test. The constructor seeds
 * masters, returns, challans, deductee, salary and correction rows through DMLService, then shows
 * the main MDI window and stores it in the shared J_Var.frmMain. Run clicks a menu item, hands the
 * single open RptDialog to a callback that sets its combos, options and grids through Pick, Check,
 * Tick or Click, presses OK, and gathers the text of every preview it opened. Dispose puts the
 * shared static settings back and removes the folder and registry key, so tests must run one at a
 * time; the Database collection ensures this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Microsoft.Win32;
using PRINONEX.Classes;
using PRINONEX.FormRpt;
using PRINONEX.FormSys;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// The Reports menu: each report run through the dialog as its menu item opens it, on a database
    /// that the program started, with the TDS rows (which no AIR form writes) put in through SQL.
    /// </summary>
    [Collection("Database")]
    public class ReportMenuTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder and
        /// therefore its own database.
        /// </summary>
        private readonly string strSubFolder = "reports-" + Guid.NewGuid().ToString("N");
        private readonly string folder;
        /// <summary>
        /// Unique per test, and also the registry subkey that Dispose deletes.
        /// </summary>
        private readonly string company = "PRINONEXTest" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// The company name is a process-wide static, so its value before the test is kept for
        /// Dispose to restore.
        /// </summary>
        private readonly string savedCompany = Classes.PRINONEX.T_pCompanyName;
        private readonly DMLService dmlService;
        private readonly mdiAIR frmMain;

        public ReportMenuTests()
        {
            folder = Path.Combine(Application.StartupPath, strSubFolder);
            Directory.CreateDirectory(folder);
            // The database name must point at the new folder before the program is started behind
            // the gate, so that it creates and opens the database there.
            J_Var.J_pDatabaseName = folder;
            Classes.PRINONEX.T_pCompanyName = company;
            StartTests.StartBehindTheGate(strSubFolder, folder);

            // Each insert's result is asserted with the SQL as the message, so a failing row names
            // itself. The # literals are month first, while the reports print dates day first.
            // Deductee row 5 carries CHALLAN_ID 0 and so belongs to no challan.
            dmlService = new DMLService();
            foreach (string strSQL in new[] {
                "INSERT INTO MST_TRANSACTING_PARTY (COMPANY_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, ADDRESS3, STATE_ID, P_STATE_ID, PIN_CODE, D_CATEGORY_ID, MINISTRY_ID) VALUES (1, 'ACME TRADERS', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 'MUMBAI', 19, 19, '400001', 1, 0)",
                "INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (1, 'K', 'Company')",
                "INSERT INTO MST_EMPLOYEE (EMPLOYEE_ID, COMPANY_ID, EMPLOYEE_NAME, EMPLOYEE_PAN, DESIGNATION, CATEGORY, EMPLOYEE_REF) VALUES (1, 1, 'ASHA RAO', 'ABCPR1234K', 'CLERK', 'W', 'E1')",
                "INSERT INTO MST_DEDUCTEE (DEDUCTEE_ID, DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE, ADDRESS1, STATE_ID, PIN_CODE) VALUES (1, 'BHARAT STEEL', 'AABCB1234C', '01', 'PUNE ROAD', 19, '411001')",
                "INSERT INTO TRN_LAST_WORKED (ASST_ID, COMPANY_ID, FORM_NO, QTR) VALUES (17, 1, '26Q', 'Q1')",
                "INSERT INTO MST_SECTION (SECTION_ID, SECTION_NO, SECTION_NAME, FORM_NAME, ASST_ID, VALID_UPTO_ASST_ID, CERTIFICATE_ALLOWED) VALUES (1, '194C', 'Contractors', '26Q', 1, 99, 1)",
                "INSERT INTO MST_SECTION (SECTION_ID, SECTION_NO, SECTION_NAME, FORM_NAME, ASST_ID, VALID_UPTO_ASST_ID, CERTIFICATE_ALLOWED) VALUES (2, '192', 'Salary', '24Q', 1, 99, 1)",
                "INSERT INTO TRN_BASIC_INFO (BASIC_INFO_ID, COMPANY_ID, COMPANY_NAME, ASST_ID, FORM_NO, QTR) VALUES (1, 1, 'ACME TRADERS', 17, '26Q', 'Q1')",
                "INSERT INTO TRN_BASIC_INFO (BASIC_INFO_ID, COMPANY_ID, COMPANY_NAME, ASST_ID, FORM_NO, QTR) VALUES (2, 1, 'ACME TRADERS', 17, '24Q', 'Q4')",
                "INSERT INTO TRN_COMPANY_INFO (BASIC_INFO_ID, COMPANY_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, STATE_ID, P_STATE_ID, D_CATEGORY_ID, MINISTRY_ID, PIN_CODE) VALUES (1, 1, 'ACME TRADERS', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 19, 19, 1, 0, '400001')",
                "INSERT INTO TRN_BASIC_INFO (BASIC_INFO_ID, COMPANY_ID, COMPANY_NAME, ASST_ID, FORM_NO, QTR) VALUES (3, 1, 'ACME TRADERS', 17, '27Q', 'Q1')",
                "INSERT INTO TRN_BASIC_INFO (BASIC_INFO_ID, COMPANY_ID, COMPANY_NAME, ASST_ID, FORM_NO, QTR) VALUES (4, 1, 'ACME TRADERS', 17, '27EQ', 'Q1')",
                "INSERT INTO TRN_CHALLAN (CHALLAN_ID, BASIC_INFO_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MINOR_HEAD_ID) VALUES (3, 3, 1, 1, '0510001', '00044', '', #05/07/2021#, 0, 2000, 0, 0, 0, 0, 2000, 1)",
                "INSERT INTO TRN_CHALLAN (CHALLAN_ID, BASIC_INFO_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MINOR_HEAD_ID) VALUES (4, 4, 1, 1, '0510001', '00045', '', #05/07/2021#, 0, 300, 0, 0, 0, 0, 300, 1)",
                "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (3, 3, 3, 1, 1, 1, #04/21/2021#, #04/21/2021#, 20000, 10, 2000, 0, 0, 2000, 2000, 0, 0)",
                "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (4, 4, 4, 1, 1, 1, #04/22/2021#, #04/22/2021#, 30000, 1, 300, 0, 0, 300, 300, 0, 0)",
                "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (5, 1, 0, 1, 1, 2, #05/20/2021#, #05/20/2021#, 50000, 1, 500, 0, 0, 500, 500, 0, 0)",
                "INSERT INTO TRN_FILE_GENERATION_LOG (FG_LOG_ID, BASIC_INFO_ID, DATE_TIME_OF_CREATION, MACHINE_NAME, INPUT_FILE_NAME, NO_OF_CHALLAN, NO_OF_DEDUCTEES, TOT_AMT_PAID, TOT_TDS, TYPE, CORR) VALUES (1, 1, #07/15/2021#, 'DESK1', 'MUMA12345B_26Q_Q1.txt', 1, 1, 100000, 1000, 'R', 0)",
                "INSERT INTO COR_HDR_BATCH (BATCH_HEADER_ID, ASST_ID, FORM_NO, QTR, IMPORTED_DATE, TOTAL_CORRECTION, RECEIPT_NO, ORIGINAL_RRR_NO) VALUES (1, 17, '26Q', 'Q1', #08/01/2021#, 1, '123456789012345', '123456789012345')",
                "INSERT INTO COR_TRN_COMPANY (TRN_COMPANY_ID, BATCH_HEADER_ID, HDR_COMPANY_ID, COMPANY_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, STATE_ID, P_STATE_ID, D_CATEGORY_ID, MINISTRY_ID, PIN_CODE, FATHER_NAME, MODE) VALUES (1, 1, 1, 1, 'ACME TRADERS', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 19, 19, 1, 0, '400001', 'K SHAH', 'N')",
                "INSERT INTO COR_TRN_CHALLAN (TRN_CHALLAN_ID, BATCH_HEADER_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MODE) VALUES (1, 1, 1, 1, '0510001', '00042', '', #05/07/2021#, 0, 1000, 0, 0, 0, 0, 1000, 'U')",
                "INSERT INTO COR_TRN_DEDUCTEE_DETAILS (TRN_DEDUCTEE_DETAIL_ID, BATCH_HEADER_ID, TRN_CHALLAN_ID, SECTION_ID, SL_NO, DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, MODE) VALUES (1, 1, 1, 1, 1, '01', 'BHARAT STEEL', 'AABCB1234C', #04/20/2021#, #04/20/2021#, 100000, 1, 1000, 0, 0, 1000, 1000, 0, 'U')",
                "INSERT INTO TRN_CHALLAN (CHALLAN_ID, BASIC_INFO_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MINOR_HEAD_ID) VALUES (1, 1, 1, 1, '0510001', '00042', '', #05/07/2021#, 0, 1000, 0, 0, 0, 0, 1000, 1)",
                "INSERT INTO TRN_CHALLAN (CHALLAN_ID, BASIC_INFO_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MINOR_HEAD_ID) VALUES (2, 2, 1, 2, '0510001', '00043', '', #03/07/2022#, 0, 5000, 0, 0, 0, 0, 5000, 1)",
                "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (1, 1, 1, 1, 1, 1, #04/20/2021#, #04/20/2021#, 100000, 1, 1000, 0, 0, 1000, 1000, 0, 0)",
                "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (2, 2, 2, 1, 2, 1, #02/28/2022#, #02/28/2022#, 600000, 0, 5000, 0, 0, 5000, 5000, 0, 0)",
                "INSERT INTO TRN_SALARY_DETAILS (SALARY_DETAILS_ID, BASIC_INFO_ID, EMPLOYEE_ID, SL_NO, FROM_DATE, TO_DATE, TOTAL_INCOME, TOTAL_TDS_DEDUCTED, TAX_PAYABLE) VALUES (1, 2, 1, 1, #04/01/2021#, #03/31/2022#, 600000, 5000, 5000)" })
                Assert.True(dmlService.J_ExecSql(strSQL), strSQL);

            // Program code reaches the main window through J_Var.frmMain, so it is set as well as
            // kept in the field.
            J_Var.frmMain = frmMain = new mdiAIR();
            frmMain.Show();
            // Lets the window finish loading, so its menu is ready before the first click.
            Application.DoEvents();
        }

        /// <summary>
        /// Puts back every shared setting the constructor changed, releasing the service and the
        /// window before the folder is deleted last.
        /// </summary>
        public void Dispose()
        {
            dmlService.Dispose();
            if (J_Var.frmMain != null) J_Var.frmMain.Dispose();
            J_Var.frmMain = null;
            J_Var.J_pDatabaseName = "";
            J_Var.J_pXmlConnectionFileName = "Connection.xml";
            Classes.PRINONEX.T_pCompanyName = savedCompany;
            // Passing false means no exception if the program never created the key.
            Registry.CurrentUser.DeleteSubKeyTree(company, false);
            Directory.Delete(folder, true);
        }

        /// <summary>Opens the report from the Reports menu, lets choose set the dialog, presses OK; gives the messages and the preview's text.</summary>
        internal string Run(string strMenuItem, Action<RptDialog> choose, out string[] arrMessages)
        {
            // Several previews may open from one OK, and their texts are concatenated in MDI child
            // order.
            string strPreview = "";
            arrMessages = ReportTests.Answering(() =>
            {
                ((ToolStripMenuItem)frmMain.MainMenuStrip.Items["mnuReports"]).DropDownItems[strMenuItem].PerformClick();
                // Single requires exactly one report dialog; a dialog left open by an earlier step
                // makes this throw.
                RptDialog dlg = frmMain.MdiChildren.OfType<RptDialog>().Single();
                // Lets the dialog's load handlers fill its combos and grids before the callback
                // picks from them.
                Application.DoEvents();
                // A null callback presses OK on whatever the dialog preselected.
                choose?.Invoke(dlg);
                ((Button)dlg.Controls.Find("BtnOK", true)[0]).PerformClick();
                // Lets the OK handler's preview windows open before they are looked up.
                Application.DoEvents();
                foreach (Form frmPreview in frmMain.MdiChildren.Where(f => f.Name == "frmReportPreview"))
                {
                    strPreview += frmPreview.Controls.OfType<CrystalReportViewer>().Single().ReportText;
                    // Closed here so no preview is left to be read by the next Run.
                    frmPreview.Close();
                }
            });
            return strPreview;
        }

        internal static void Pick(RptDialog dlg, string strCombo, string strText)
        {
            // Find searches nested containers too; indexing [0] throws if no control has that
            // name.
            ComboBox cmb = (ComboBox)dlg.Controls.Find(strCombo, true)[0];
            // FindStringExact gives -1 when no item matches, and setting -1 clears the selection
            // instead of throwing, so a mistyped text leaves the combo empty.
            cmb.SelectedIndex = cmb.FindStringExact(strText);
        }

        internal static void Check(RptDialog dlg, string strControl)
        {
            Control ctl = dlg.Controls.Find(strControl, true)[0];
            // Anything that is not a radio button is taken to be a check box; checking a radio
            // button clears its siblings in the same container.
            if (ctl is RadioButton) ((RadioButton)ctl).Checked = true; else ((CheckBox)ctl).Checked = true;
        }

        [Fact]
        public void EmployeeList()
        {
            string strShown = Run("mnuEmployeeList", d => Pick(d, "cmbCombo1", "ACME TRADERS [MUMA12345B]"), out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ACME TRADERS | MUMA12345B | 1 | ASHA RAO | ABCPR1234K | CLERK | W - Female | E1", strShown);
        }

        [Fact]
        public void DeducteeList()
        {
            string strShown = Run("mnuDeducteeList", d => { Pick(d, "cmbCombo1", "ACME TRADERS [MUMA12345B]"); Check(d, "rbnSort1"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL", strShown);
        }

        [Fact]
        public void CompanyList()
        {
            string strShown = Run("mnuCompanyList", null, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("MUMA12345B | AAACA1234A | ACME TRADERS | R SHAH", strShown);
        }

        [Fact]
        public void CompanyDetails()
        {
            string strShown = Run("mnuCompanyDetails", d => Pick(d, "cmbCombo1", "ACME TRADERS [MUMA12345B]"), out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ACME TRADERS", strShown);
        }
    
        internal static void Tick(RptDialog dlg, string strControl)
        {
            Control ctl = dlg.Controls.Find(strControl, true)[0];
            // Every list item is checked and then selected in turn, so the list's selection
            // handlers run once for each item; any other control is treated as a grid whose first
            // column holds the tick.
            if (ctl is CheckedListBox)
                for (int i = 0; i < ((CheckedListBox)ctl).Items.Count; i++)
                {
                    ((CheckedListBox)ctl).SetItemChecked(i, true);
                    ((CheckedListBox)ctl).SelectedIndex = i;
                }
            else
                foreach (DataGridViewRow row in ((DataGridView)ctl).Rows) row.Cells[0].Value = true;
        }

        [Fact]
        public void CertificateForm16A26QOnScreen()
        {
            // The dialog opens on the latest 26Q bookmark (2021-22, Q1), not the older one.
            Assert.True(dmlService.J_ExecSql("INSERT INTO MST_BOOKMARK_DETAIL (ASST_ID, COMPANY_ID, FORM_NAME, QUARTER, LOG_DATE) VALUES (17, 1, '26Q', 'Q1', #08/01/2021#)"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO MST_BOOKMARK_DETAIL (ASST_ID, COMPANY_ID, FORM_NAME, QUARTER, LOG_DATE) VALUES (16, 1, '26Q', 'Q2', #01/01/2021#)"));
            // Without a callback for the combos, the report runs on the company, year and quarter
            // that the dialog preselected from the bookmarks.
            string strShown = Run("mnuForm16A26Q", d => Tick(d, "grdvNewDescription"), out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL", strShown);
        }
    
        /// <summary>A click on the row's tick cell, as the grid raises it.</summary>
        internal static void Click(RptDialog dlg, string strGrid)
        {
            // Setting a cell's value, as Tick does, raises no click, so this is for dialogs that
            // act only on the grid's CellClick.
            DataGridView grdv = (DataGridView)dlg.Controls.Find(strGrid, true)[0];
            // Cell (0, 0) is column 0 of row 0, the first row's tick cell; OnCellClick is
            // protected, so it is reached through reflection.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grdv, new object[] { new DataGridViewCellEventArgs(0, 0) });
        }

        /// <summary>
        /// The company as the company combos list it: the name followed by the TAN in brackets.
        /// </summary>
        private const string Acme = "ACME TRADERS [MUMA12345B]";

        [Fact]
        public void PartyWiseDetail()
        {
            // Party-wise detail takes the company, then Party in the second combo, one check box,
            // the first sort option and every row of the description grid.
            string strShown = Run("mnuRPDetailed", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "Party"); Check(d, "chkBox1"); Check(d, "rbnSort1"); Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // The preview text separates a row's fields with " | ", so this matches a whole line
            // of the report.
            Assert.Contains("BHARAT STEEL | AABCB1234C | 20/04/2021 | 194C | 100000", strShown);
        }

        [Fact]
        public void PartyWiseSummary()
        {
            string strShown = Run("mnuRPSummary", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Check(d, "rbnSort1_1"); Check(d, "chkBox1"); Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("2021-22 | 1 | BHARAT STEEL | AABCB1234C | 194C | 100000 | 1000 | 1000", strShown);
        }

        [Fact]
        public void ChallanReport()
        {
            // Every form and every quarter is ticked, so rows from all four returns are eligible.
            string strShown = Run("mnuRChallanReport", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Tick(d, "clbListBox1"); Tick(d, "clbListBox2"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // This expects the 27Q return's challan, which shows the report is not limited to the
            // last-worked 26Q return.
            Assert.Contains("2021-22 | 3 | 27Q | Q1 | 07/05/2021 | 1 | 194C", strShown);
        }

        [Fact]
        public void QuarterWiseChallanReport()
        {
            // The dialog opens on the last-worked company, year, form and quarter, and takes them as shown.
            string strShown = Run("mnuRQChallanReport", null, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("2021-22 | 1 | 26Q | Q1 | 07/05/2021", strShown);
        }

        [Fact]
        public void QuarterWiseDeducteeReport()
        {
            // The four combos select company, year, form and quarter, which together pick the 26Q
            // Q1 return seeded with BASIC_INFO_ID 1.
            string strShown = Run("mnuRQDeducteeReport", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Pick(d, "cmbCombo3", "26Q"); Pick(d, "cmbCombo4", "Q1"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL | AABCB1234C | 20/04/2021 | 194C | 100000", strShown);
        }

        [Fact]
        public void QuarterWiseReport()
        {
            string strShown = Run("mnuRQuarterWiseReport", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Pick(d, "cmbCombo3", "26Q"); Pick(d, "cmbCombo4", "Q1"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("Form No. 26Q - Company Details", strShown);
        }

        [Fact]
        public void ChallanWiseQuery()
        {
            string strShown = Run("mnuChallanQueryReport", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Tick(d, "clbListBox1"); Tick(d, "clbListBox2"); Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ACME TRADERS | MUMA12345B | 2021-22 | 1 | 26Q | Q1 | 07/05/2021", strShown);
        }

        [Fact]
        public void DeducteeWiseQuery()
        {
            string strShown = Run("mnuDeducteeQueryReport", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "Party"); Check(d, "chkBox1"); Check(d, "rbnSort1"); Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL | AABCB1234C | 20/04/2021 | 194C | 100000", strShown);
        }

        [Fact]
        public void DeductionsSummary()
        {
            string strShown = Run("mnuDeductionsSummary", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Tick(d, "clbListBox1"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ACME TRADERS | 2021-22 | MUMA12345B | 26Q | 194C | 100000 | 1000", strShown);
        }

        [Fact]
        public void AllDeductionsSummary()
        {
            // The all-companies summary needs only the year.
            string strShown = Run("mnuAllDeductionSummary", d => { Pick(d, "cmbCombo1", "2021-22"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("MUMA12345B | 2021-22 | ACME TRADERS | 1 | 26Q | Q1", strShown);
        }

        [Fact]
        public void CertificateForm16A27QOnScreen()
        {
            // For these certificate dialogs the year and quarter come before the company.
            string strShown = Run("mnuRCForm16A27Q", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", "Q1"); Pick(d, "cmbCombo3", Acme); Tick(d, "grdvNewDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL", strShown);
        }

        [Fact]
        public void CertificateForm27D27EQOnScreen()
        {
            string strShown = Run("mnuRCForm27D27EQ", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", "Q1"); Pick(d, "cmbCombo3", Acme); Tick(d, "grdvNewDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("BHARAT STEEL", strShown);
        }

        [Fact]
        public void ReturnReport()
        {
            string strShown = Run("mnuReturnReports", d => { Pick(d, "cmbCombo1", Acme); Pick(d, "cmbCombo2", "2021-22"); Pick(d, "cmbCombo3", "26Q"); Pick(d, "cmbCombo4", "Q1"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // The name of the challan sub-report appears in the preview text, which shows the
            // sub-report was attached.
            Assert.Contains("[crSubRptChallanDetails]", strShown);
        }

        [Fact]
        public void CorrectionStatement()
        {
            // Another batch's salary row keeps its sum.
            Assert.True(dmlService.J_ExecSql("INSERT INTO COR_TRN_SALARY_DETAILS (TRN_SALARY_DETAILS_ID, BATCH_HEADER_ID, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, TAX_PAYABLE_AGGREGATE) VALUES (3, 9, 1, 2, 3, 777)"));
            // The correction reports work on the seeded batch 1 once it is ticked in the grid.
            string strShown = Run("mnuRCorrectionStatement", d => { Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("Form No. 26Q - Correction Statement", strShown);
            // Only the other batch's row exists, so this checks that printing leaves its aggregate
            // untouched.
            Assert.Equal(777.0, Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT TAX_PAYABLE_AGGREGATE FROM COR_TRN_SALARY_DETAILS")));
        }

        [Fact]
        public void CorrectionLog()
        {
            // Salary rows: the printed batch's sum is refreshed; a row with a NULL term and another batch's row keep theirs.
            Assert.True(dmlService.J_ExecSql("INSERT INTO COR_TRN_SALARY_DETAILS (TRN_SALARY_DETAILS_ID, BATCH_HEADER_ID, MODE, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, TAX_PAYABLE_AGGREGATE) VALUES (1, 1, 'U', 5000, 0, 200, 0)"));
            // Row 2 already holds 5200 but has a NULL surcharge; it must still read 5200
            // afterwards.
            Assert.True(dmlService.J_ExecSql("INSERT INTO COR_TRN_SALARY_DETAILS (TRN_SALARY_DETAILS_ID, BATCH_HEADER_ID, MODE, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, TAX_PAYABLE_AGGREGATE) VALUES (2, 1, 'U', 5000, NULL, 200, 5200)"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO COR_TRN_SALARY_DETAILS (TRN_SALARY_DETAILS_ID, BATCH_HEADER_ID, MODE, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, TAX_PAYABLE_AGGREGATE) VALUES (3, 9, 'U', 1, 2, 3, 777)"));
            string strShown = Run("mnuRCorrectionLog", d => { Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("1 | 1 | ACME TRADERS | MUMA12345B | 26Q | Q1", strShown);
            // Rows 1, 2 and 3 are read in id order: 5200 for both rows of batch 1 and an untouched
            // 777 for batch 9.
            Assert.Equal(new[] { 5200.0, 5200.0, 777.0 }, new[] { 1, 2, 3 }.Select(i => Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT TAX_PAYABLE_AGGREGATE FROM COR_TRN_SALARY_DETAILS WHERE TRN_SALARY_DETAILS_ID = " + i))));
        }

        [Fact]
        public void ReturnReportOfACorrection()
        {
            string strShown = Run("mnuReturnReportsCorrection", d => { Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ACME TRADERS | MUMA12345B | AAACA1234A", strShown);
        }

        [Fact]
        public void QuarterlyCorrectionStatement()
        {
            // This dialog takes its batch from a cell click rather than from the tick value that
            // Tick sets.
            string strShown = Run("mnuQuarterlyCorrectionStatement", d => Click(d, "grdvDescription"), out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("Form No. 26Q - Company Details", strShown);
            // The period line shows the dialog working out the first quarter's start and end from
            // Q1 and the year.
            Assert.Contains("From : 01/04/2021 To : 30/06/2021", strShown);
            Assert.Contains("R SHAH | DIRECTOR | K SHAH", strShown);
        }

        [Fact]
        public void CertificateForm16A26QAsPdf()
        {
            string strOutput = Path.Combine(folder, "Form16A");
            // The chosen folder exists and holds another file: the file stays.
            Directory.CreateDirectory(strOutput);
            // A file already in the output folder, used below to show it is kept while exactly one
            // PDF is added.
            File.WriteAllText(Path.Combine(strOutput, "earlier.txt"), "");
            Run("mnuForm16A26Q", d =>
            {
                Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", "Q1"); Pick(d, "cmbCombo3", Acme); Tick(d, "grdvNewDescription");
                // The printer option together with an output folder makes the dialog write PDF
                // files instead of opening a preview.
                Check(d, "rbnPrinter");
                d.Controls.Find("txtOutputFolderPath", true)[0].Text = strOutput;
            }, out string[] arrMessages);
            // The dialog opens the output folder at the end (Process.Start), which has no file browser here.

            string[] arrFiles = Directory.GetFiles(strOutput, "*.pdf");
            Assert.Single(arrFiles);
            Assert.True(File.Exists(Path.Combine(strOutput, "earlier.txt")));
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(arrFiles[0]);
            // Each page's content stream is read as ASCII; the printed strings appear there as
            // literals in the text-drawing operators.
            Assert.Contains("| BHARAT STEEL | AABCB1234C", string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(n => System.Text.Encoding.ASCII.GetString(reader.GetPageContent(n)))));
            reader.Close();
        }

        [Fact]
        public void Form16Of24QOnScreen()
        {
            string strShown = Run("mnuRCForm1624Q", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", Acme); Tick(d, "grdvNewDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ASHA RAO", strShown);
        }

        [Fact]
        public void Form16PartBOnScreen()
        {
            string strShown = Run("mnuRCForm1624QPartB", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", Acme); Tick(d, "grdvNewDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("ASHA RAO", strShown);
            Assert.DoesNotContain("NIL", strShown);
            Assert.DoesNotContain("REBATE_US_87A_AMOUNT", strShown);

            // The options: 'NIL' for the blank sub-totals, and the Tax Relief u/s 87A.
            strShown = Run("mnuRCForm1624QPartB", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", Acme); Tick(d, "grdvNewDescription"); Check(d, "chkBox1"); Check(d, "chkBox2"); }, out arrMessages);
            Assert.Contains("| NIL |", strShown);
            Assert.Contains("REBATE_US_87A_AMOUNT", strShown);
        }

        [Fact]
        public void TrialVersionGivesCertificatesForTheFirstQuarterOnly()
        {
            // The version type is a process-wide static, so it is saved here and restored in the
            // finally block, even when an assertion fails.
            int intSavedVersionType = Classes.PRINONEX.T_pVersionType;
            Classes.PRINONEX.T_pVersionType = 1;
            try
            {
                // Asks for Q2 certificates, which the trial setting refuses.
                string strShown = Run("mnuForm16A26Q", d => { Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", "Q2"); Pick(d, "cmbCombo3", Acme); }, out string[] arrMessages);

                // An empty string means no preview was opened.
                Assert.Equal("", strShown);
                // The refusal appears in the program's own trial message box rather than a
                // standard message box, and it stays open until closed here.
                FormTrn.TrnTrialMessageBox frmTrial = Application.OpenForms.OfType<FormTrn.TrnTrialMessageBox>().Single();
                Assert.Equal("Certificates can only be generated for the first quarter using the Trial Version.", frmTrial.lblMessage2.Text);
                frmTrial.Close();
            }
            finally
            {
                Classes.PRINONEX.T_pVersionType = intSavedVersionType;
            }
        }

        [Fact]
        public void Form16PartBAsPdfGoesAfterTheEmployeesPartA()
        {
            string strPartA = Path.Combine(folder, "PartA");
            string strOutput = Path.Combine(folder, "Form16-PartB");
            Directory.CreateDirectory(strPartA);
            // An existing certificate report serves only as a source of a Part A PDF, its title
            // replaced with a marker that can be found in the merged output.
            CrystalDecisions.CrystalReports.Engine.ReportClass rptPartA = new PRINONEX.Reports.Certificates.crCertForm1624Q();
            ((CrystalDecisions.CrystalReports.Engine.TextObject)rptPartA.ReportDefinition.Sections[2].ReportObjects["txtTitle"]).Text = "FORM 16 PART A FROM TRACES";
            // The file is named from the seeded employee's PAN and the year, which is how the
            // dialog finds that employee's Part A in the certificate folder.
            rptPartA.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Path.Combine(strPartA, "ABCPR1234K_2021-22.pdf"));

            Run("mnuRCForm1624QPartB", d =>
            {
                Pick(d, "cmbCombo1", "2021-22"); Pick(d, "cmbCombo2", Acme); Tick(d, "grdvNewDescription");
                Check(d, "rbnPrinter");
                d.Controls.Find("txtOutputFolderPath", true)[0].Text = strOutput;
                // The certificate path points the dialog at the folder holding the Part A files.
                d.Controls.Find("txtCertificatePath", true)[0].Text = strPartA;
            }, out string[] arrMessages);

            // Single requires exactly one PDF in the output folder.
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(Directory.GetFiles(strOutput, "*.pdf").Single());
            string[] arrPages = Enumerable.Range(1, reader.NumberOfPages).Select(n => System.Text.Encoding.ASCII.GetString(reader.GetPageContent(n))).ToArray();
            reader.Close();
            // The merged file starts with the Part A page, and the employee's Part B follows on
            // the later pages.
            Assert.Contains("FORM 16 PART A FROM TRACES", arrPages[0]);
            Assert.Contains("ASHA RAO", string.Concat(arrPages.Skip(1)));
        }
    }
}
