/*
 * Prints two late-payment reports. For one correction batch, PrintLateDeductionCorr reads the
 * year, quarter, form and company label with scalar queries. It then builds a SQL Server or MS
 * Access query for deductee lines deducted after their payment date, with a fee of one percent per
 * month and optional name and PAN prefix filters. PrintLateFineRegularReturn runs no query: it
 * puts precomputed strings into text objects and a one-row DataTable. Both set txtFromToDate and
 * assign the shared rptcls before previewing.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DGControl;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using PRINONEX.Classes;
using CrystalDecisions.Windows.Forms;
using JAYA.VB;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form 
    {
        /// <summary>
        /// BatchHeaderID selects the correction batch. An empty name or PAN filter adds no
        /// condition, and ReportFooter is repeated on every row as REPORT_FOOTER.
        /// </summary>
        public void PrintLateDeductionCorr(long BatchHeaderID, string strDeducteeName, string strDeducteePAN, string ReportFooter)
        {
            // Assigned to the shared rptcls field, which J_PreviewReport takes by ref.
            rptcls = new Reports.Transaction.crLateDeduction();
           
            // Each lookup is a separate scalar query keyed by BatchHeaderID. Convert.ToString
            // turns a null or DBNull result into an empty string.
            string FAYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BatchHeaderID));
            string QTR    = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BatchHeaderID));
            string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BatchHeaderID));
            // The + joins name and TAN into one label of the form NAME[TAN], shown in
            // txtCompanyTANNo.
            string CompanyTANNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BatchHeaderID));

            // The branches differ only in date syntax: SQL Server uses CONVERT style 103
            // (dd/mm/yyyy) with DATEDIFF(MONTH,...), while Access uses DATEDIFF('m',...) over
            // J_SQLDBFormat columns. TOTAL_DELAY is 1 plus the month boundaries crossed, and
            // LATE_FEE is 1% of TAX_DEPOSITED_AMOUNT per delay month. For example, paid 15/04 and
            // deducted 02/06 crosses two boundaries, so TOTAL_DELAY is 3 and a tax of 10000 gives
            // a fee of 300. Only rows deducted strictly after payment are returned, and
            // DED_DUE_DATE repeats PAYMENT_DATE.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)

                strSQL = " SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE,'" + FAYear + "' AS FA_YEAR,'" + QTR + "' AS QTR,'" + FormNo + "' AS FORM_NO,\r\n" +
                                "                                  '' AS IMPORT_DETAILS,'" + cmnService.J_ReplaceQuote(ReportFooter) + "' AS REPORT_FOOTER \r\n" +
                                "                           FROM    COR_TRN_DEDUCTEE_DETAILS, \r\n" +
                                "                                   COR_TRN_CHALLAN\r\n" +
                                "                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID\r\n" +
                                "                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                                "                           AND     CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)  > CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103)\r\n" +
                                "                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BatchHeaderID + " ";
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)

              strSQL = " SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,\r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,\r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, \r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  \r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, \r\n" +
                            "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")) AS LATE_FEE ,'" + FAYear + "' AS FA_YEAR,'" + QTR + "' AS QTR,'" + FormNo + "' AS FORM_NO,\r\n" +
                            "                                  '' AS IMPORT_DETAILS,'" + cmnService.J_ReplaceQuote(ReportFooter) + "' AS REPORT_FOOTER \r\n" +
                            "                           FROM    COR_TRN_DEDUCTEE_DETAILS, \r\n" +
                            "                                   COR_TRN_CHALLAN\r\n" +
                            "                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID\r\n" +
                            "                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                            "                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE\r\n" +
                            "                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BatchHeaderID + " ";
            
            // These conditions follow the BATCH_HEADER_ID test. The trailing space at the end of
            // both base queries keeps the appended AND separate.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + cmnService.J_ReplaceQuote(strDeducteeName) + "%'";

            // Prefix match on the PAN, so 'ABC' matches every PAN starting with ABC.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN LIKE '" + cmnService.J_ReplaceQuote(strDeducteePAN) + "%'";

            // Rows are ordered by challan serial, then by deductee serial within each challan.
            strSQL += " ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";

            // The range uses the quarter and year read from the batch, and it requires a
            // TextObject named txtFromToDate in section index 2.
            TextObject DateRange =(TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            DateRange.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(QTR, FAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(QTR, FAYear);
            
            // The title and the NAME[TAN] label reach the report's text objects by name.
            string[,] ReportOptions = new[,] {                 
                                             {"txtReportTitle","Late Deduction (Correction Return)"},
                                             {"txtCompanyTANNo",CompanyTANNo}
                                             };
            this.Cursor = Cursors.Default;
            rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, ReportOptions);
        }

        /// <summary>
        /// Every figure arrives as a preformatted string and is printed as given. Nothing is
        /// computed or checked here.
        /// </summary>
        public void PrintLateFineRegularReturn(string strFormNo, string strQuarter, string strFAYear, string strCompanyTAN, string strScheduleLastDate, string strNoOfDelayDays, string strLateFee, string strFeeAlreadyPaid, string strPayableFee, string strDateofFiling)
        {
            Reports.Transaction.crLateFine rpt = new Reports.Transaction.crLateFine();
            rptcls = rpt;

            // Same txtFromToDate range as the other reports, taken from the quarter and financial
            // year arguments.
            TextObject txtDateRange = (TextObject)rpt.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            txtDateRange.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

            // Each figure is set both as a text object value here and as a column of the data row
            // built below.
            string[,] ReportOptions = new[,] { {"txtReportTitle","Late Fine"}, 
                                               {"txtCompanyTANNo",strCompanyTAN}, {"txtFormNo",strFormNo},
                                               {"txtQuarter",strQuarter}, {"txtFAYear",strFAYear},{"txtScheduleLastDate",strScheduleLastDate},
                                               {"txtNoOfDelayDays",strNoOfDelayDays}, {"txtLateFee",strLateFee}, {"txtFeeAlreadyPaid",strFeeAlreadyPaid},
                                               {"txtPayableFee",strPayableFee},{"txtDateofFiling",strDateofFiling}
                                             };
            this.Cursor = Cursors.Default;
            // This report is fed a DataSet instead of SQL, so the DataSet overload of
            // J_PreviewReport is used.
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("FormNo", typeof(string));
            dataTable.Columns.Add("Quarter", typeof(string));
            dataTable.Columns.Add("FAYear", typeof(string));
            dataTable.Columns.Add("ScheduleLastDate", typeof(string));
            dataTable.Columns.Add("NoOfDelayDays", typeof(string));
            dataTable.Columns.Add("LateFee", typeof(string));
            dataTable.Columns.Add("FeeAlreadyPaid", typeof(string));
            dataTable.Columns.Add("PayableFee", typeof(string));
            dataTable.Columns.Add("DateofFiling", typeof(string));
            // Rows.Add fills the columns by position, so the argument order must match the nine
            // Columns.Add calls above, from FormNo first to DateofFiling last.
            dataTable.Rows.Add(strFormNo, strQuarter, strFAYear, strScheduleLastDate, strNoOfDelayDays, strLateFee, strFeeAlreadyPaid, strPayableFee, strDateofFiling);
            dataSet.Tables.Add(dataTable);
            // The report receives exactly the one row built from the arguments.
            rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, dataSet ,ReportOptions);
        }
    }
}
