/*
 * Builds and previews two Crystal Reports about late tax handling: late payment for a correction
 * batch and late deduction for a regular return. Each method picks a report class, builds a SELECT
 * string for either SQL Server or MS Access, adds optional name and PAN prefix filters, and
 * appends a fixed ORDER BY. It then sets the quarter's From/To text on the report and hands the
 * query, plus title and company text, to rptService.J_PreviewReport. Both methods overwrite the
 * shared rptcls and strSQL fields, so each call fully replaces what an earlier call left there.
 */
namespace PRINONEX.FormRpt
{
    #region References

        using System;
        using System.Windows.Forms;

        using PRINONEX.Classes;
        using J = PRINONEX.Classes.CommonService;

        using CrystalDecisions.CrystalReports.Engine;
        using CrystalDecisions.Shared;

        using PRINONEX.Reports;
        using PRINONEX.Reports.Transaction;

    #endregion

    public partial class RptDialog : Form
    {

        /// <summary>
        /// Lists deductee rows in the correction batch whose challan was deposited after a computed
        /// due date, with months of delay and an interest amount for each row. Batch-level facts
        /// are read first with separate scalar queries, and the due-date expression is built before
        /// the main query because both the LAST_DATE column and the WHERE filter embed it.
        /// strDeducteeName and strDeducteePAN are prefix filters, and an empty string skips that
        /// filter.
        /// </summary>
        public void PrintLatePaymentCorr(long BatchHeaderID, string strDeducteeName, string strDeducteePAN, string ReportFooter)
        {
            // Replaces any report object left by an earlier call, because the text objects below
            // and the preview use this same field.
            rptcls = new crLatePayment();

            // Reads the category code through the company row joined to MST_CATEGORY; together
            // with the quarter it chooses which due-date rule applies further down.
            string strCategoryCode = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_CATEGORY.CATEGORY_CODE FROM COR_TRN_COMPANY, " +
                    "MST_CATEGORY WHERE COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID AND " +
                    "COR_TRN_COMPANY.BATCH_HEADER_ID = " + BatchHeaderID + ""));

            // The financial year and quarter feed the From/To header text and are also written as
            // literal columns FA_YEAR and QTR into every result row.
            string _FAYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, " +
              "MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND " +
              "COR_HDR_BATCH.BATCH_HEADER_ID =" + BatchHeaderID + ""));
            string _Quarter = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR " +
                      "FROM   COR_HDR_BATCH WHERE  " +
                      "BATCH_HEADER_ID =" + BatchHeaderID + ""));
            // The form number chooses the interest rate and is echoed into the FORM_NO column.
            string _Form = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO " +
                   "FROM   COR_HDR_BATCH WHERE  " +
                   "BATCH_HEADER_ID =" + BatchHeaderID + ""));
            // Produces a single string of the form company name followed by the TAN in square
            // brackets, shown in the report's txtCompanyTANNo object.
            string _CompanyTAN = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + '[' + TAN_NO + ']' " +
                    "FROM   COR_HDR_BATCH, COR_HDR_COMPANY WHERE " +
                    "COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND " +
                    "COR_HDR_BATCH.BATCH_HEADER_ID =" + BatchHeaderID + ""));

            // Holds a SQL expression rather than a value; it is spliced twice into the query, once
            // as LAST_DATE and once in the lateness filter, so both always use the same rule.
            string _DepositDueDate = "";

            // The rate is applied per month of delay: LATE_FEE = TAX_DEPOSITED_AMOUNT × rate ×
            // TOTAL_DELAY, computed inside the query.
            double _InterestRate = 0.0;
            // Form 27EQ gets 0.01 and every other form number gets 0.015; for example, 1000
            // deposited with a two-month delay gives 1000 × 0.015 × 2 = 30 for a non-27EQ form.
            if (_Form == "27EQ")
                _InterestRate = 0.01;
            else
                _InterestRate = 0.015;

            // Each database type needs its own dialect. If the type is neither SQL Server nor MS
            // Access, neither branch runs and strSQL is not reassigned here.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                // Builds the due date as text in dd/mm/yyyy form (style 103). It adds one month to
                // the deducted date, keeps the last 8 characters ("/mm/yyyy"), and prefixes a day.
                // Example: deducted 15/05/yyyy becomes 15/06/yyyy, then "/06/yyyy", then
                // 07/06/yyyy. One hard-coded month of one year gets day 10 instead. In this Q4
                // category A or S branch, March and all other months both get day 07. In the else
                // branch, March gets day 30, so 15/03/yyyy gives 30/04/yyyy.
                if (_Quarter == "Q4" && (strCategoryCode == "A" || strCategoryCode == "S")) _DepositDueDate = "CONVERT(DATETIME, " +
                                                                             "CASE WHEN COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL " +
                                                                             "     THEN CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)" +
                                                                             "     ELSE CASE WHEN (MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 " +
                                                                             "                     AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014)" +
                                                                             "               THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10), " +
                                                                             "                                                          DATEADD(MONTH, 1, " +
                                                                             "                                                                  CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)), 103),8),103)" +
                                                                             "               ELSE CASE WHEN MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 " +
                                                                             "                         THEN CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1," +
                                                                             "                                            CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)" +
                                                                             "                         ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1, " +
                                                                             "                                             CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) " +
                                                                             "                    END " +
                                                                             "          END " +
                                                                             "END,103)";
                else _DepositDueDate = "CONVERT(DATETIME, " +
                                      "CASE WHEN COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL " +
                                      "     THEN CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)" +
                                      "     ELSE CASE WHEN (MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 " +
                                      "                     AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014)" +
                                      "               THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10), " +
                                      "                                                          DATEADD(MONTH, 1, " +
                                      "                                                                  CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)), 103),8),103)" +
                                      "               ELSE CASE WHEN MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 " +
                                      "                         THEN CONVERT(CHAR(10),'30' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1," +
                                      "                                            CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)" +
                                      "                         ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1, " +
                                      "                                             CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) " +
                                      "                    END " +
                                      "          END " +
                                      "END,103)"; 

                // TOTAL_DELAY counts months from deducted date to challan deposit. The expression
                // DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,d)+1,0)) is the last day of the deducted
                // date's month. If the deduction fell on that day, the plain month difference is
                // used; otherwise one is added. Example: deducted 15/05, deposited 10/06 gives 1 +
                // 1 = 2; deducted 31/05, deposited 10/06 gives 1. The lateness filter compares
                // style 112 (yyyymmdd) strings, so the string comparison follows calendar order.
                // Rows with a null deducted date are excluded.
                strSQL = "SELECT COR_TRN_CHALLAN.SL_NO                      AS CHALLAN_SL_NO,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.SL_NO             AS DEDUCTEE_SL_NO,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN      AS DEDUCTEE_PAN, \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME     AS DEDUCTEE_NAME, \r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +
                                "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, \r\n" +
                                "       CONVERT(CHAR(10),"+ _DepositDueDate+ ",103)  AS LAST_DATE, " +
                                "       COR_TRN_CHALLAN.DEPOSIT_DATE              AS CHALLAN_DEPOSIT_DATE, " +
                                " case when COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = " +
                                "DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) " +
                                "THEN  DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)," +
                                " CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103))   else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, " +
                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103))  end " +
                                "AS TOTAL_DELAY, " +
                                " COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + _InterestRate + " * " +
                                "( case when COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, " +
                                "DATEDIFF(m,0,COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) " +
                                "THEN  (DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), " +
                                        "CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103))) " +
                                " else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), " +
                                        " CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103)) end) AS LATE_FEE," +
                                "'" + _FAYear + "' AS FA_YEAR,'" + _Quarter + "' AS QTR,'" + _Form + "' AS FORM_NO, '" + EscapeSqlLiteral(ReportFooter) + "' AS REPORT_FOOTER,\r\n" +
                                "       '' AS IMPORT_DETAILS\r\n" +
                                "       FROM   COR_TRN_DEDUCTEE_DETAILS,                         \r\n" +
                                "              COR_TRN_CHALLAN\r\n " +
                                "       WHERE  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID \r\n" +
                                "       AND    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n " +
                                        "       AND    CONVERT(CHAR(8),COR_TRN_CHALLAN.DEPOSIT_DATE,112)" + 
                                                                                                                " > CONVERT(CHAR(8)," + _DepositDueDate + ",112)" +
                                "       AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BatchHeaderID + " ";

            }
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // MS Access version of the same due-date rule, written with IIF, CDATE and
                // DATEADD("M", …) on the deducted date after it is formatted as DD/MM/YYYY by
                // cmnService.J_SQLDBFormat. Unlike the SQL Server text, the March case also
                // requires COR_HDR_BATCH.FORM_NO to differ from '27EQ'. This is why the Access
                // query below joins COR_HDR_BATCH.
                if (_Quarter == "Q4" && (strCategoryCode == "A" || strCategoryCode == "S")) _DepositDueDate = "IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, " +
                                                                             "COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                                                             "IIF((MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 " +
                                                                             "AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , " +
                                                                             "CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), " +
                                                                             "IIF(MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND COR_HDR_BATCH.FORM_NO <>'27EQ', " +
                                                                             "CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), " +
                                                                             "CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) " +
                                                                         ")))";
                else _DepositDueDate = "IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, " +
                                      "COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                      "IIF((MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 " +
                                      "AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , " +
                                      "CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), " +
                                      "IIF(MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND COR_HDR_BATCH.FORM_NO <>'27EQ', " +
                                      "CDATE(\"30\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), " +
                                      "CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) " +
                                  ")))";

                
                // Access version of the main query. DateSerial(year, month + 1, 1) - 1 gives the
                // last day of the deducted month, so TOTAL_DELAY follows the same month-end rule
                // as the SQL Server branch. The filter compares DEPOSIT_DATE with the due-date
                // expression directly as dates instead of as formatted strings.
                strSQL = "SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,\r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,\r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, \r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, \r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +
                              "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " + _DepositDueDate + " AS LAST_DATE, " +
                              "COR_TRN_CHALLAN.DEPOSIT_DATE          AS CHALLAN_DEPOSIT_DATE, " +
                              "iif(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), " +
                              "Month(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, " +
                              "DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
                              cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")," +
                              " 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
                              cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")) AS TOTAL_DELAY, " +
                              "COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + _InterestRate + " * " +
                              "( iif(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = " +
                              "       DateSerial(Year(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, " +
                              "DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
                              cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")," +
                              "1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
                              cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "))) AS LATE_FEE," +
                              "'" + _FAYear + "' AS FA_YEAR,'" + _Quarter + "' AS QTR,'" + _Form + "' AS FORM_NO, '" + EscapeSqlLiteral(ReportFooter) + "' AS REPORT_FOOTER,\r\n" +
                              "       '' AS IMPORT_DETAILS\r\n" +
                              "       FROM   COR_TRN_DEDUCTEE_DETAILS,                         \r\n" +
                              "              COR_TRN_CHALLAN,\r\n" +
                              "              COR_HDR_BATCH\r\n" +
                              "       WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID \r\n" +
                              "       AND    COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID \r\n" +
                              "       AND    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n " +
                              "       AND    COR_TRN_CHALLAN.DEPOSIT_DATE        > " + _DepositDueDate + " " +
                              "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BatchHeaderID + " ";
            }

            // Appends prefix matches with LIKE 'value%'. They must come before the ORDER BY below,
            // because they extend the WHERE clause that ends the query text at this point.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + EscapeSqlLiteral(strDeducteeName) + "%'";

            // PAN filtering works the same way as the name filter. When both are given, a row must
            // match both prefixes.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN LIKE '" + EscapeSqlLiteral(strDeducteePAN) + "%'";

            // Sorts by challan serial and then deductee serial, so deductees are listed within
            // each challan.
            strSQL += " ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";

            // Assumes the report has a third section (index 2) that holds a text object named
            // txtFromToDate; the cast to TextObject fails if that object has another type.
            TextObject txtFromToDate = ((TextObject)(rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]));
            // The period text comes from the quarter and financial year read from the batch, not
            // from the deducted or deposit dates of the rows.
            txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(_Quarter, _FAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(_Quarter, _FAYear);
            
            // Each row pairs a report text object name with the text to show in it, for
            // J_PreviewReport to apply.
            string[,] values = { 
								{ "txtReportTitle", "Late Payment (Correction Return)" },
                                { "txtCompanyTANNo",_CompanyTAN }
                           };
            // Resets the cursor before the preview opens.
            this.Cursor = Cursors.Default;
            // Passes the report by ref along with the current form, the finished query and the
            // text values; running and displaying the query happens inside rptService.
            rptService.J_PreviewReport(ref rptcls, global::PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, values);
        }

        /// <summary>
        /// Lists regular-return deductee rows whose deducted date falls after the payment date,
        /// with months of delay and a one-percent-per-month amount. Unlike the correction report,
        /// form, quarter, year and company text come in as parameters instead of being read from
        /// the database. The party master table is chosen from the form number.
        /// </summary>
        public void PrintLateDeductionRegular(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strDeducteeName, string strDeducteePAN, string strCompanyTAN, string ReportFooter)
        {
            // Replaces the shared report object with the late-deduction report before its text
            // objects are accessed.
            rptcls = new crLateDeduction();

            // These four names are spliced into the SELECT list, the join condition and the name
            // and PAN filters, so all four must point to the same master table.
            string tableName = "";
            string nameCol = "";
            string panCol = "";
            string partyIdCol = "";

            // Form 24Q takes names and PANs from the employee master; every other form number uses
            // the deductee master. In both cases the row's PARTY_ID joins to that table's ID
            // column.
            if (strFormNo == "24Q")
            {
                tableName = "MST_EMPLOYEE";
                nameCol = "EMPLOYEE_NAME";
                panCol = "EMPLOYEE_PAN";
                partyIdCol = "EMPLOYEE_ID";
            }
            else
            {
                tableName = "MST_DEDUCTEE";
                nameCol = "DEDUCTEE_NAME";
                panCol = "DEDUCTEE_PAN";
                partyIdCol = "DEDUCTEE_ID";
            }

            // The payment date is shown both as PAYMENT_DATE and as DED_DUE_DATE. TOTAL_DELAY is
            // always 1 + the month difference from payment to deduction, with no month-end
            // adjustment. Example: paid 20/04, deducted 05/06 gives 1 + 2 = 3, and 500 deposited
            // gives 500 × 0.01 × 3 = 15. Only rows deducted strictly after the payment date are
            // returned. The text parameters pass through EscapeSqlLiteral before being placed
            // inside quotes.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = "SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + tableName + "." + panCol + "  AS DEDUCTEE_PAN, " + tableName + "." + nameCol + " AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS PAYMENT_DATE, \r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, \r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE ," +
                                 "'"+EscapeSqlLiteral(strFAYear)+"'  AS FA_YEAR,'"+EscapeSqlLiteral(strQuarter)+"' AS QTR,'"+EscapeSqlLiteral(strFormNo)+"'  AS FORM_NO, \r\n"+
                                 "'' AS IMPORT_DETAILS,'" + EscapeSqlLiteral(ReportFooter) + "' AS REPORT_FOOTER \r\n"+
                           "FROM    TRN_DEDUCTEE_DETAILS,                       \r\n" +
                                   "TRN_CHALLAN, \r\n" +
                                   "TRN_BASIC_INFO,"+tableName+" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + tableName + "."+partyIdCol+"  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID \r\n" +
                              "AND     TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID \r\n" +
                              "AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                              "AND      CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)  > CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103)\r\n" +
                              "AND     TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = "SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + tableName + "." + panCol + "  AS DEDUCTEE_PAN, " + tableName + "." + nameCol + " AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,\r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, \r\n" +
                                 "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")) AS LATE_FEE," +
                                 "'" + EscapeSqlLiteral(strFAYear) + "'  AS FA_YEAR,'" + EscapeSqlLiteral(strQuarter) + "' AS QTR,'" + EscapeSqlLiteral(strFormNo) + "'  AS FORM_NO, \r\n" +
                                 "'' AS IMPORT_DETAILS,'" + EscapeSqlLiteral(ReportFooter) + "' AS REPORT_FOOTER \r\n" +
                          "FROM    TRN_DEDUCTEE_DETAILS,                       \r\n" +
                                  "TRN_CHALLAN, \r\n" +
                                  "TRN_BASIC_INFO,"+tableName+" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + tableName + "." + partyIdCol + "  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID \r\n" +
                          "AND      TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID \r\n" +
                          "AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                          "AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE\r\n" +
                          "AND      TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";

            // The filter targets the chosen master table's name column rather than a column on the
            // detail row, so it matches the name that the report displays.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + tableName + "." + nameCol + " LIKE '" + EscapeSqlLiteral(strDeducteeName) + "%'";

            // PAN prefix filtering also uses the master table column selected above.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND " + tableName + "." + panCol + " LIKE '" + EscapeSqlLiteral(strDeducteePAN) + "%'";

            // Placed after all filters so ORDER BY stays the last clause of the query.
            strSQL += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";

            // Uses the same Section index 2 and txtFromToDate object as the correction report, so
            // this report must have the same layout.
            TextObject txtFromToDate = ((TextObject)(rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]));
            txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

            // The company text is shown exactly as the caller passes it, with no lookup here.
            string[,] values = {    
								{ "txtReportTitle", "Late Deduction" },
                                { "txtCompanyTANNo",strCompanyTAN }
                           };
            // Resets the cursor before handing control to the preview.
            this.Cursor = Cursors.Default;
            // Previews with the same service call as the correction report, so both methods rely
            // on strSQL holding the complete query at this point.
            rptService.J_PreviewReport(ref rptcls, global::PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, values);
        }

    }
}
