/*
 * Builds and previews a Crystal Reports certificate for Form 27A, or Form 27B when the form number
 * is "27EQ", either from a regular return's basic-info record or from a correction batch. Each
 * method first composes a SQL select of deductor, responsible-person and filing details into the
 * class-level strQueryString. It then creates the report class in rptcls and writes the quarter's
 * start and end dates into text objects in report section 3. Finally it hands the report, query
 * and title to rptService.J_PreviewReport. The regular print also writes deductee and challan
 * totals into the report first. Any exception ends the method with a message to the user and no
 * preview.
 */
using System;
using System.Windows.Forms;
using System.Web.Services;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /* '===============================
        '=             Form27A          =
        '=============================== */
        public void PrintForm27A(long BasicInfoID, string Qtr, string FYear, string FormNo, string PrintDate)
        {
            // Everything runs inside one try block, so a failure at any step, including a null
            // PrintDate at Trim, a bad cast of a report object or a query error, ends in the
            // message shown by the catch and no preview.
            try
            {
                // A date string that trims to only its separators, "/  /", is treated as no date,
                // so PRINT_DATE comes out as an empty string rather than the bare slashes.
                if (PrintDate.Trim() == "/  /") PrintDate = "";
                // PRINT_DATE is spliced into the select as a quoted literal, so any single quote
                // is doubled to keep it from ending that literal early; for example O'Brien
                // becomes O''Brien.
                PrintDate = PrintDate.Replace("'", "''");
                // Each row pairs a condition with the value used when it holds. Here the values
                // are the texts Yes and No, marked "T", so ADDRESS_CHANGE prints as a word instead
                // of 1 or 0; a value matching neither row is left to J_SQLDBFormat.
                string[,] strCase0 = { { "TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T" } };
                string[,] strCase1 = { { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
                // Unlike the two address cases, both results here are column references, marked
                // "F". A MINISTRY_ID above 0 takes the joined ministry name, and an ID of 0 takes
                // the free-text MINISTRY_OTHER column.
                string[,] strCase2 = { { "TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F" } };

                // The query yields the single record that the report binds to, filtered by
                // BasicInfoID. The joins are nested in parentheses, one pair per join, the form
                // Access SQL needs for several joins. INNER joins drop the record unless category,
                // state, responsible-person state, basic info and assessment rows all match.
                // D_STATE and MST_MINISTRY are LEFT joins, so a missing match only leaves
                // D_STATE_NAME or the ministry name empty. MST_STATE is joined three times under
                // the aliases RP_STATE and D_STATE for the three state columns.
                strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, " +
                                    "TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, " +
                                    "TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, " +
                                    "TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, " +
                                    "TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, " +
                                    "TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                                    "MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, " +
                                    "MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " +
                                    cmnService.J_SQLDBFormat(strCase0, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                                    "TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, " +
                                    "TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, " +
                                    "TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, " +
                                    "TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, " +
                                    "TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, " +
                                    "TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, " +
                                    "MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                                    "TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, " +
                                    "TRN_COMPANY_INFO.STD                   AS STD, " +
                                    "TRN_COMPANY_INFO.PHONE                 AS PHONE, " +
                                    "TRN_COMPANY_INFO.EMAIL                 AS EMAIL, " +
                                    "TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, " +
                                    "TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, " +
                                    "TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " +
                                    cmnService.J_SQLDBFormat(strCase1, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                                    "TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, " +
                                    "TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, " +
                                    "TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, " +
                                    "TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, " +
                                    "TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, " +
                                    "TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, " +
                                    "RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " +
                                    "TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, " +
                                    "TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, " +
                                    "TRN_COMPANY_INFO.P_STD                 AS P_STD, " +
                                    "TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, " +
                                    "TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, " +
                                    "TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, " +
                                    "TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, " +
                                    "TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, " +
                                    "TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, " +
                                    "TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, " +
                                    "D_STATE.STATE_NAME                     AS D_STATE_NAME, " +
                                    cmnService.J_SQLDBFormat(strCase2, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                                    "TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " +
                                    cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
                                    "MST_ASSESSMENT.ASST_YEAR               AS ASST_YEAR, " +
                                    "MST_ASSESSMENT.FA_YEAR                 AS FA_YEAR, " +
                                    "TRN_BASIC_INFO.FORM_NO                 AS FORM_NO, " +
                                    "'" + PrintDate + "'                    AS PRINT_DATE " +
                           "FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
                                    "ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                                    "INNER JOIN MST_STATE " +
                                    "ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " +
                                    "INNER JOIN MST_STATE AS RP_STATE " +
                                    "ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " +
                                    "LEFT JOIN  MST_STATE AS D_STATE " +
                                    "ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " +
                                    "LEFT JOIN  MST_MINISTRY " +
                                    "ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                                    "INNER JOIN TRN_BASIC_INFO " +
                                    "ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                    "INNER JOIN MST_ASSESSMENT " +
                                    "ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID) " +
                            "WHERE   TRN_BASIC_INFO.BASIC_INFO_ID      = " + BasicInfoID + " ";

                // Only the exact value "27EQ" selects the 27B layout; any other form number,
                // including null or different casing, falls through to the 27A layout.
                if (FormNo == "27EQ")
                {
                    rptcls = new PRINONEX.Reports.Certificates.crForm27B();
                }
                else
                {
                    rptcls = new PRINONEX.Reports.Certificates.crForm27A();
                }

                // Refresh the date section in the report title----------------------------
                TextObject rptObjFrom = null;
                // The report class must exist before this point because the text objects are
                // looked up on its definition. Section index 3 is where all the header and total
                // fields are expected; a missing name or a non-text object there throws and ends
                // in the catch.
                rptObjFrom = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFrom"];
                // The period start is computed from the quarter and financial year by
                // PrinoNex.T_ReturnQuarterStartDate and placed verbatim into the title.
                rptObjFrom.Text = PrinoNex.T_ReturnQuarterStartDate(Qtr, FYear);

                TextObject rptObjTo = null;
                rptObjTo = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTo"];
                // A closing parenthesis is appended after the end date, so the title text closes
                // right after this value.
                rptObjTo.Text = PrinoNex.T_ReturnQuarterEndDate(Qtr, FYear) + ")";

                //-------------------------------------------------------------------------
                // Calculate aggregates and associate to the relevant TextBoxes------------

                // The Total of Tax Amount
                strSQL = "SELECT IIF(ISNULL(SUM(PAYMENT_AMOUNT)),'0',SUM(PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT " +
                            "FROM   TRN_DEDUCTEE_DETAILS, " +
                            "TRN_BASIC_INFO " +
                            "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";
                // Total tax amount: the sum of PAYMENT_AMOUNT over every deductee row of this
                // return. When there are no rows, SUM gives NULL and IIF substitutes the text '0'.
                TextObject rptObj4a = null;
                rptObj4a = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
                rptObj4a.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                // The Number of Count Deductee Records
                strSQL = "SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                            "FROM   TRN_DEDUCTEE_DETAILS, " +
                            "TRN_BASIC_INFO " +
                            "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";
                // The count of deductee rows needs no NULL guard, since COUNT returns 0 when the
                // return has no deductee rows.
                TextObject rptObj4b = null;
                rptObj4b = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
                // The count is shown as returned, with no decimal formatting.
                rptObj4b.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // The Total TDS
                strSQL = "SELECT IIF(ISNULL(SUM(TOTAL_AMOUNT)),'0',SUM(TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT " +
                            "FROM   TRN_DEDUCTEE_DETAILS, " +
                            "TRN_BASIC_INFO " +
                            "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";
                // Total TDS: the sum of TOTAL_AMOUNT over the same deductee rows, with the same
                // '0' fallback and two-decimal formatting as the tax amount.
                TextObject rptObj4c = null;
                rptObj4c = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS"];
                rptObj4c.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                // Tax Deposited
                strSQL = "SELECT IIF(ISNULL(SUM(TOT_TAX)),'0',SUM(TOT_TAX)) AS SUM_TAX_DEPOSITED_AMOUNT " +
                            "FROM   TRN_CHALLAN, " +
                            "TRN_BASIC_INFO " +
                            "WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";
                // Tax deposited comes from challan rows rather than deductee rows, summing TOT_TAX
                // for this return. An empty challan list shows as 0.00.
                TextObject rptObj7 = null;
                rptObj7 = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
                rptObj7.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                //-------------------------------------------------------------------------

                if (FormNo == "27EQ")
                {
                    // The title pair names the report object to set and its text. The 27EQ branch
                    // labels the report Form 27B to match the crForm27B layout chosen above.
                    string[,] strTitle = { { "txtReportTitle", "Form 27B" } };
                    // Preview runs last, after every text object has been set. rptcls is passed by
                    // reference together with the current form and the query built above.
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, strTitle);
                }
                else
                {
                    string[,] strTitle = { { "txtReportTitle", "Form 27A" } };
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, strTitle);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user; the method then returns normally,
                // without a preview.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /* '=========================================
        '=             Correction Form27A          =
        '========================================= */
        public void PrintCorrForm27A(long BatchID, string Qtr, string FYear, string FormNo, string PrintDate)
        {
            // Prints the same certificate for a correction batch. Its data comes from the
            // correction company, company header and batch header tables, selected by BatchID.
            // Only the period dates and the title are written into the report; no totals are
            // computed here.
            try
            {
                // Same blank-date rule as the regular print: a date string that trims to "/  /"
                // becomes empty.
                if (PrintDate.Trim() == "/  /") PrintDate = "";
                // Single quotes are doubled for the same reason as the regular print, because
                // PrintDate is embedded as a quoted SQL literal.
                PrintDate = PrintDate.Replace("'", "''");
                // These are the same Yes/No mappings as the regular print, but read from
                // COR_TRN_COMPANY.
                string[,] strCase0 = { { "COR_TRN_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "COR_TRN_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T" } };
                string[,] strCase1 = { { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
                // The ministry choice matches the regular print, reading the ID and the free-text
                // name from the correction company row.
                string[,] strCase2 = { { "COR_TRN_COMPANY.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "COR_TRN_COMPANY.MINISTRY_ID = 0", "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F" } };

                // The output columns keep the regular print's aliases so the correction report
                // binds by the same field names. TAN_NO comes from COR_HDR_COMPANY, RECEIPT_NO
                // comes from the batch's PREVIOUS_RRR_NO, and DATE_OF_FILING is always an empty
                // string. The added INNER join to COR_HDR_COMPANY makes eight nested joins, and
                // the filter is on the batch header ID rather than a basic-info ID.
                strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID        AS COMPANY_ID, " +
                                    "COR_TRN_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " +
                                    "COR_HDR_COMPANY.TAN_NO                AS TAN_NO, " +
                                    "COR_TRN_COMPANY.PAN_NO                AS PAN_NO, " +
                                    "COR_TRN_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " +
                                    "COR_TRN_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                                    "MST_CATEGORY.CATEGORY_DESCRIPTION     AS CATEGORY_DESCRIPTION, " +
                                    "MST_CATEGORY.CATEGORY_CODE            AS CATEGORY_CODE, " +
                                    cmnService.J_SQLDBFormat(strCase0, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                                    "COR_TRN_COMPANY.ADDRESS1              AS ADDRESS1, " +
                                    "COR_TRN_COMPANY.ADDRESS2              AS ADDRESS2, " +
                                    "COR_TRN_COMPANY.ADDRESS3              AS ADDRESS3, " +
                                    "COR_TRN_COMPANY.ADDRESS4              AS ADDRESS4, " +
                                    "COR_TRN_COMPANY.ADDRESS5              AS ADDRESS5, " +
                                    "COR_TRN_COMPANY.STATE_ID              AS STATE_ID, " +
                                    "MST_STATE.STATE_NAME                  AS STATE_NAME, " +
                                    "COR_TRN_COMPANY.PIN_CODE              AS PIN_CODE, " +
                                    "COR_TRN_COMPANY.STD                   AS STD, " +
                                    "COR_TRN_COMPANY.PHONE                 AS PHONE, " +
                                    "COR_TRN_COMPANY.EMAIL                 AS EMAIL, " +
                                    "COR_TRN_COMPANY.PERSON_NAME           AS PERSON_NAME, " +
                                    "COR_TRN_COMPANY.DESIGNATION           AS DESIGNATION, " +
                                    "COR_TRN_COMPANY.FATHER_NAME           AS FATHER_NAME, " +
                                    cmnService.J_SQLDBFormat(strCase1, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                                    "COR_TRN_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " +
                                    "COR_TRN_COMPANY.P_ADDRESS2            AS P_ADDRESS2, " +
                                    "COR_TRN_COMPANY.P_ADDRESS3            AS P_ADDRESS3, " +
                                    "COR_TRN_COMPANY.P_ADDRESS4            AS P_ADDRESS4, " +
                                    "COR_TRN_COMPANY.P_ADDRESS5            AS P_ADDRESS5, " +
                                    "COR_TRN_COMPANY.P_STATE_ID            AS P_STATE_ID, " +
                                    "RP_STATE.STATE_NAME                   AS RP_STATE_NAME, " +
                                    "COR_TRN_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " +
                                    "COR_TRN_COMPANY.P_PHONE               AS P_PHONE, " +
                                    "COR_TRN_COMPANY.P_STD                 AS P_STD, " +
                                    "COR_TRN_COMPANY.P_EMAIL               AS P_EMAIL, " +
                                    "COR_TRN_COMPANY.P_MOBILE              AS P_MOBILE, " +
                                    "COR_TRN_COMPANY.PAO_CODE              AS PAO_CODE, " +
                                    "COR_TRN_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " +
                                    "COR_TRN_COMPANY.DDO_CODE              AS DDO_CODE, " +
                                    "COR_TRN_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " +
                                    "COR_TRN_COMPANY.D_STATE_ID            AS D_STATE_ID, " +
                                    "D_STATE.STATE_NAME                    AS D_STATE_NAME, " +
                                    cmnService.J_SQLDBFormat(strCase2, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                                    "COR_HDR_BATCH.PREVIOUS_RRR_NO         AS RECEIPT_NO, " +
                                    "''                                    AS DATE_OF_FILING, " +
                                    "MST_ASSESSMENT.ASST_YEAR              AS ASST_YEAR, " +
                                    "MST_ASSESSMENT.FA_YEAR                AS FA_YEAR, " +
                                    "COR_HDR_BATCH.FORM_NO                 AS FORM_NO, " +
                                    "'" + PrintDate + "'                    AS PRINT_DATE " +
                           "FROM    ((((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY " +
                                   "ON COR_TRN_COMPANY.D_CATEGORY_ID  = MST_CATEGORY.CATEGORY_ID) " +
                                   "INNER JOIN MST_STATE " +
                                   "ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID) " +
                                   "INNER JOIN COR_HDR_COMPANY " +
                                   "ON COR_TRN_COMPANY.HDR_COMPANY_ID = COR_HDR_COMPANY.HDR_COMPANY_ID) " +
                                   "INNER JOIN MST_STATE AS RP_STATE " +
                                   "ON COR_TRN_COMPANY.P_STATE_ID     = RP_STATE.STATE_ID) " +
                                   "LEFT JOIN  MST_STATE AS D_STATE " +
                                   "ON COR_TRN_COMPANY.D_STATE_ID     = D_STATE.STATE_ID) " +
                                   "LEFT JOIN  MST_MINISTRY " +
                                   "ON COR_TRN_COMPANY.MINISTRY_ID    = MST_MINISTRY.MINISTRY_ID) " +
                                   "INNER JOIN COR_HDR_BATCH " +
                                   "ON COR_TRN_COMPANY.BATCH_HEADER_ID  = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                                   "INNER JOIN MST_ASSESSMENT " +
                                   "ON MST_ASSESSMENT.ASST_ID         = COR_HDR_BATCH.ASST_ID ) " +
                           "WHERE   COR_HDR_BATCH.BATCH_HEADER_ID     = " + BatchID + " ";

                // The choice between layouts follows the same rule as the regular print, here
                // choosing the correction report classes.
                if (FormNo == "27EQ")
                {
                    rptcls = new PRINONEX.Reports.Certificates.crCorrForm27B();
                }
                else
                {
                    rptcls = new PRINONEX.Reports.Certificates.crCorrForm27A();
                }

                // Refresh the date section in the report title----------------------------
                TextObject rptObjFrom = null;
                // The quarter dates go into the same section 3 text objects, so the correction
                // layouts must define txtFrom and txtTo there too.
                rptObjFrom = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFrom"];
                rptObjFrom.Text = PrinoNex.T_ReturnQuarterStartDate(Qtr, FYear);

                TextObject rptObjTo = null;
                rptObjTo = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTo"];
                // The closing parenthesis is appended here as well, matching the regular print's
                // title format.
                rptObjTo.Text = PrinoNex.T_ReturnQuarterEndDate(Qtr, FYear) + ")";

                //-------------------------------------------------------------------------
  
                if (FormNo == "27EQ")
                {                    
                    // The title texts are the same as in the regular print; the correction layout
                    // itself is set only by the report class chosen above.
                    string[,] strTitle = { { "txtReportTitle", "Form 27B" } };
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, strTitle);
                }
                else
                {
                    string[,] strTitle = { { "txtReportTitle", "Form 27A" } };
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, strTitle);
                }
            }
            catch (Exception ex)
            {
                // The error handling matches the regular print: the message is shown and no
                // preview opens.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
