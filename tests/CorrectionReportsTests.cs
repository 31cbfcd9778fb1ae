/*
 * Runs the correction reports through a ReportMenuTests instance. For each report, a test passes a
 * menu item name and a callback that works the dialog's combos and grids, then checks the text
 * that is returned and the out array of message texts. The expected rows are matched as fields
 * joined by " | ". The constructor's rows come on top of the database that ReportMenuTests
 * prepares. Because xUnit builds a new instance for each test, every test repeats that setup, and
 * some tests add more rows before they run their report.
 */
using System;
using System.Linq;
using PRINONEX.Classes;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// The correction certificates, the correction log's deductor changes, deductee entries without challan and the
    /// file generation log, each run through the dialog as its Reports menu item opens it, on the database
    /// of the reports menu tests with the tax offices and correction batches of 27Q and 27EQ added through SQL.
    /// </summary>
    [Collection("Database")]
    public class CorrectionReportsTests : IDisposable
    {
        /// <summary>
        /// The deductor as the combo lists it: its name, then its TAN in brackets, the same name
        /// and TAN that the correction rows give company 1.
        /// </summary>
        private const string Acme = "ACME TRADERS [MUMA12345B]";
        /// <summary>
        /// Field initializers run before the constructor body, so the database of the report menu
        /// tests is already in place when the inserts below run.
        /// </summary>
        private readonly ReportMenuTests reports = new ReportMenuTests();

        public CorrectionReportsTests()
        {
            // Each statement is asserted with its own SQL as the message, so a failing insert
            // names itself. The #…# dates are Access literals read month first, so #04/21/2021# is
            // 21 April 2021, within Q1.
            using (DMLService dmlService = new DMLService())
                foreach (string strSQL in new[] {
                    // The tax office master that the certificates read (a shipped master: no AIR form writes it).
                    "INSERT INTO MST_CIT_DETAILS (CIT_ID, CIT_STATES, CIT_DESIGNATION, CIT_ADDRESS) VALUES (1, 'MAHARASHTRA, GOA', 'CIT (TDS)', 'MUMBAI')",
                    "INSERT INTO COR_HDR_BATCH (BATCH_HEADER_ID, ASST_ID, FORM_NO, QTR, IMPORTED_DATE, TOTAL_CORRECTION, RECEIPT_NO, ORIGINAL_RRR_NO) VALUES (2, 17, '27Q', 'Q1', #08/02/2021#, 1, '223456789012345', '223456789012345')",
                    "INSERT INTO COR_HDR_BATCH (BATCH_HEADER_ID, ASST_ID, FORM_NO, QTR, IMPORTED_DATE, TOTAL_CORRECTION, RECEIPT_NO, ORIGINAL_RRR_NO) VALUES (3, 17, '27EQ', 'Q1', #08/03/2021#, 1, '323456789012345', '323456789012345')",
                    "INSERT INTO COR_TRN_COMPANY (TRN_COMPANY_ID, BATCH_HEADER_ID, HDR_COMPANY_ID, COMPANY_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, STATE_ID, P_STATE_ID, D_CATEGORY_ID, MINISTRY_ID, PIN_CODE, FATHER_NAME, MODE) VALUES (2, 2, 2, 1, 'ACME TRADERS', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 19, 19, 1, 0, '400001', 'K SHAH', 'N')",
                    "INSERT INTO COR_TRN_COMPANY (TRN_COMPANY_ID, BATCH_HEADER_ID, HDR_COMPANY_ID, COMPANY_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, STATE_ID, P_STATE_ID, D_CATEGORY_ID, MINISTRY_ID, PIN_CODE, FATHER_NAME, MODE) VALUES (3, 3, 3, 1, 'ACME TRADERS', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 19, 19, 1, 0, '400001', 'K SHAH', 'N')",
                    "INSERT INTO COR_TRN_CHALLAN (TRN_CHALLAN_ID, BATCH_HEADER_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MODE) VALUES (2, 2, 1, 1, '0510001', '00044', '', #05/07/2021#, 0, 2000, 0, 0, 0, 0, 2000, 'U')",
                    "INSERT INTO COR_TRN_CHALLAN (TRN_CHALLAN_ID, BATCH_HEADER_ID, SL_NO, SECTION_ID, BSR_CODE, CHALLAN_NO, TRANSFER_VOUCHER_NO, DEPOSIT_DATE, BOOK_ENTRY, TDS, SURCHARGE, EDUCATION_CESS, INTEREST, OTHERS, TOT_TAX, MODE) VALUES (3, 3, 1, 1, '0510001', '00045', '', #05/07/2021#, 0, 300, 0, 0, 0, 0, 300, 'U')",
                    "INSERT INTO COR_TRN_DEDUCTEE_DETAILS (TRN_DEDUCTEE_DETAIL_ID, BATCH_HEADER_ID, TRN_CHALLAN_ID, SECTION_ID, SL_NO, DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, MODE) VALUES (2, 2, 2, 1, 1, '02', 'GLOBAL SHIPPING', 'AAGCG1234D', #04/21/2021#, #04/21/2021#, 20000, 10, 2000, 0, 0, 2000, 2000, 0, 'U')",
                    "INSERT INTO COR_TRN_DEDUCTEE_DETAILS (TRN_DEDUCTEE_DETAIL_ID, BATCH_HEADER_ID, TRN_CHALLAN_ID, SECTION_ID, SL_NO, DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, MODE) VALUES (3, 3, 3, 1, 1, '01', 'SCRAP DEALERS', 'AAFCS1234E', #04/22/2021#, #04/22/2021#, 30000, 1, 300, 0, 0, 300, 300, 0, 'U')",
                    // An entry without challan in the 27Q return of the same month: not one of the 26Q return's.
                    "INSERT INTO TRN_DEDUCTEE_DETAILS (DEDUCTEE_DETAIL_ID, BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, SL_NO, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID, NON_DEDUCTION_FLAG) VALUES (6, 3, 0, 1, 1, 2, #05/25/2021#, #05/25/2021#, 70000, 10, 7000, 0, 0, 7000, 7000, 0, 0)",
                    // The validation status that the file validation utility records (no AIR form writes it).
                    "UPDATE TRN_FILE_GENERATION_LOG SET VALIDATION_STATUS = 1, AUTO_CSI_FILE_DOWNLOAD = 1" })
                    Assert.True(dmlService.J_ExecSql(strSQL), strSQL);
        }

        /// <summary>
        /// Hands cleanup to the ReportMenuTests instance that set up the database.
        /// </summary>
        public void Dispose()
        {
            reports.Dispose();
        }

        [Fact]
        public void CorrectedForm16A26Q()
        {
            string strShown = reports.Run("mnuCorForm16A26Q", d => { ReportMenuTests.Click(d, "grdvDescription1"); ReportMenuTests.Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("CIT (TDS)", strShown);
            // The first field is the name and the PAN run together with no separator; after it
            // come the deductee code, the name and the PAN.
            Assert.Contains("BHARAT STEELAABCB1234C | 01 | BHARAT STEEL | AABCB1234C", strShown);
            // The challan serial, quarter and receipt number come from the base database's 26Q
            // batch, followed by the amounts 1000 and 1000.
            Assert.Contains("BHARAT STEELAABCB1234C | 1 | Q1 | 123456789012345 | 1000 | 1000", strShown);
        }

        [Fact]
        public void CorrectedForm16A27Q()
        {
            string strShown = reports.Run("mnuCorForm16A27Q", d => { ReportMenuTests.Click(d, "grdvDescription1"); ReportMenuTests.Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // Batch 2's deductee, with code '02', and its challan's receipt 223456789012345 and
            // amounts of 2000.
            Assert.Contains("GLOBAL SHIPPINGAAGCG1234D | 02 | GLOBAL SHIPPING | AAGCG1234D", strShown);
            Assert.Contains("GLOBAL SHIPPINGAAGCG1234D | 1 | Q1 | 223456789012345 | 2000 | 2000", strShown);
        }

        [Fact]
        public void CorrectedForm27D27EQ()
        {
            string strShown = reports.Run("mnuCorForm16A27EQ", d => { ReportMenuTests.Click(d, "grdvDescription1"); ReportMenuTests.Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // Batch 3 (27EQ) gives the SCRAP DEALERS deductee, code '01', with receipt
            // 323456789012345 and 300 deducted and deposited.
            Assert.Contains("SCRAP DEALERSAAFCS1234E | 01 | SCRAP DEALERS | AAFCS1234E", strShown);
            Assert.Contains("SCRAP DEALERSAAFCS1234E | 1 | Q1 | 323456789012345 | 300 | 300", strShown);
        }

        [Fact]
        public void CorrectionLogListsTheChangedDeductorDetails()
        {
            // Batch 3 gets an as-filed company row whose name (ACME TRADING) and category (2,
            // Firm, added here) differ from its corrected row, and its deductee is linked to an
            // as-filed row.
            using (DMLService dmlService = new DMLService())
                foreach (string strSQL in new[] {
                    "INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (2, 'F', 'Firm')",
                    "UPDATE COR_TRN_COMPANY SET BATCH_UPDATION_INDICATOR = 1 WHERE BATCH_HEADER_ID = 3",
                    "INSERT INTO COR_HDR_COMPANY (HDR_COMPANY_ID, BATCH_HEADER_ID, COMPANY_NAME, TAN_NO, PAN_NO, PERSON_NAME, DESIGNATION, ADDRESS1, STATE_ID, P_STATE_ID, D_CATEGORY_ID, PIN_CODE) VALUES (3, 3, 'ACME TRADING', 'MUMA12345B', 'AAACA1234A', 'R SHAH', 'DIRECTOR', 'NARIMAN POINT', 19, 19, 2, '400001')",
                    // The deductee as first filed: a changed tax and a changed surcharge.
                    "INSERT INTO COR_HDR_DEDUCTEE_DETAILS (HDR_DEDUCTEE_DETAIL_ID, DEDUCTEE_CODE, DEDUCTEE_NAME, DEDUCTEE_PAN, PAYMENT_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, SURCHARGE_AMOUNT, CESS_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT, REASON_ID) VALUES (1, '01', 'SCRAP DEALERS', 'AAFCS1234E', #04/22/2021#, 30000, 1, 250, 50, 0, 300, 300, 0)",
                    "UPDATE COR_TRN_DEDUCTEE_DETAILS SET HDR_DEDUCTEE_DETAIL_ID = 1 WHERE TRN_DEDUCTEE_DETAIL_ID = 3" })
                    Assert.True(dmlService.J_ExecSql(strSQL), strSQL);

            // The newest batch (27EQ) is the grid's first row.
            string strShown = reports.Run("mnuRCorrectionLog", d => ReportMenuTests.Click(d, "grdvDescription"), out string[] arrMessages);
            Assert.Empty(arrMessages);
            // Each line gives the batch, the field, the corrected value and then the value as
            // first filed; category 1 of the base database reads Company.
            Assert.Contains("| 3 | Company Name | ACME TRADERS | ACME TRADING", strShown);
            Assert.Contains("| 3 | Deductor Type | Company | Firm", strShown);
            // Of the deductee's fields, only tax (300 against 250) and surcharge (0 against 50)
            // differ; the total (300) and the amount deposited (300) match, so each change must
            // appear on exactly one line.
            Assert.Single(strShown.Split('\n'), l => l.Contains("Tax Amount"));
            Assert.Single(strShown.Split('\n'), l => l.Contains("Surcharge"));
        }

        [Fact]
        public void CorrectionGridFillsWithACancelledBatchBelowOthers()
        {
            // MODE 'Y' on batch 1's company row is what the grid is expected to show as a
            // cancelled batch.
            using (DMLService dmlService = new DMLService())
                Assert.True(dmlService.J_ExecSql("UPDATE COR_TRN_COMPANY SET MODE = 'Y' WHERE BATCH_HEADER_ID = 1"));

            string[] arrTotals = null;
            // The totals are read inside the callback, while the dialog and its grid are still
            // open; Convert.ToString lets the counts and the word Cancelled be compared as text.
            reports.Run("mnuRCorrectionStatement", d => arrTotals = ((System.Windows.Forms.DataGridView)d.Controls.Find("grdvDescription", true)[0]).Rows
                .Cast<System.Windows.Forms.DataGridViewRow>().Select(r => System.Convert.ToString(r.Cells["TOTAL_CORRECTION"].Value)).ToArray(), out string[] arrMessages);
            // Batches 2 and 3 each have one correction, and the cancelled batch 1 comes last,
            // showing Cancelled in place of its count.
            Assert.Equal(new[] { "1", "1", "Cancelled" }, arrTotals);
        }

        [Fact]
        public void DeducteeEntriesWithoutChallan()
        {
            // The 26Q return is picked for Q1 of 2021-22.
            string strShown = reports.Run("mnuDeducteeEntriesWithoutChallan", d => { ReportMenuTests.Pick(d, "cmbCombo1", Acme); ReportMenuTests.Pick(d, "cmbCombo2", "2021-22"); ReportMenuTests.Pick(d, "cmbCombo3", "26Q"); ReportMenuTests.Pick(d, "cmbCombo4", "Q1"); ReportMenuTests.Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            Assert.Contains("Deductee Entries Without Challan [Section Wise]", strShown);
            // The report's row for the 50000 payment of 20 May 2021; the month is given both as
            // 052021 and as a name, with two spaces before the year.
            Assert.Contains("| 5 | 0 | 1 | 1 | 1 | BHARAT STEEL | AABCB1234C | 052021 | May  2021 | 20/05/2021 | 20/05/2021 | 50000 |", strShown);
            // A single row means the 27Q entry of 25 May 2021 (70000), which the constructor
            // added, stays out of the 26Q report.
            Assert.Contains("(1 rows)", strShown);
        }

        [Fact]
        public void FileGenerationLog()
        {
            // The year is picked first, then both check lists are ticked, then the grid.
            string strShown = reports.Run("mnuFileGenerationLog", d => { ReportMenuTests.Pick(d, "cmbCombo1", "2021-22"); ReportMenuTests.Tick(d, "clbListBox1"); ReportMenuTests.Tick(d, "clbListBox2"); ReportMenuTests.Tick(d, "grdvDescription"); }, out string[] arrMessages);
            Assert.Empty(arrMessages);
            // The constructor's update without a WHERE clause set VALIDATION_STATUS and
            // AUTO_CSI_FILE_DOWNLOAD to 1 on every log row, including this 26Q Q1 file of
            // MUMA12345B.
            Assert.Contains("1 | 1 | ACME TRADERS | 26Q-Q1 | 1 | 1 | MUMA12345B_26Q_Q1.txt | 15/07/2021 | 1 | 1 | OK", strShown);
        }
    }
}
