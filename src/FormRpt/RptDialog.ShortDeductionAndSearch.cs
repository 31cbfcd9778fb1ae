/*
 * Builds and previews Crystal Reports for an advance deductee search, a PAN verification sheet and
 * three short-deduction listings, and suppresses warning CS0108 for this partial class. Each print
 * method creates a report object in the shared rptcls field, writes header values into named text
 * objects, builds or receives a SQL string and passes both to rptService.J_PreviewReport. The
 * regular short-deduction report builds its query per database type and compares deposited tax
 * with a computed expected tax. The two SD variants only read rows already present in a temporary
 * prediction table. Any exception ends the method with a user message and no rethrow.
 */
#pragma warning disable 0108
using System;
using System.Resources;
using System.Windows.Forms;

using CrystalDecisions.Shared;

using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Brien
        /// becomes O''Brien. Null is returned as null, and concatenating it into a query string
        /// adds nothing, which yields an empty literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Shows the advance deductee search report for a query the caller has already built; SQL
        /// is passed through unchanged and only header and filter text are set here.
        /// </summary>
        public void PrintAdvDeducteeSearch(string SearchFilters, string SQL, string CompanyName, string TAN, string FinYr, string Qtr, string FormNo)
        {
            try
            {
                // The new report instance is stored in the shared rptcls field, which
                // J_PreviewReport receives by reference, so the preview always uses the object
                // created here.
                rptcls = new PRINONEX.Reports.Transaction.crAdvDeducteeSearch();

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;
                // Text objects are looked up by index in ReportDefinition.Sections and then by
                // name; a missing name or a non-text object makes the cast or lookup throw, which
                // the catch turns into a message.
                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompanyName"];
                txtObject.Text = CompanyName;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFinancialYear"];
                txtObject.Text = FinYr;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                txtObject.Text = TAN;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtr"];
                txtObject.Text = Qtr;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                txtObject.Text = FormNo;

                // The filter description goes into the section at index 4, not the index 2 section
                // used for the company, year, TAN, quarter and form values.
                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[4].ReportObjects["txtSearchFilters"];
                txtObject.Text = SearchFilters;

                // Each row of this array is a pair of text object name and value, which
                // J_PreviewReport receives alongside the query; here one row sets the report
                // title.
                string[,] strTextObjects = new string[1, 2];

                strTextObjects[0, 0] = "txtReportTitle";
                strTextObjects[0, 1] = "Advance Deductee Search";

                rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, SQL, strTextObjects);
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and swallowed, so a caller cannot tell from
                // this method whether the preview opened.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills a PAN verification report with the ten values passed in. The query only gives the
        /// report a data source, and every displayed field comes from the parameters.
        /// </summary>
        public void PANVerification(string strPAN, string strSurname, string strMiddleName, string strFirstName, string strAreaCode, string strAOType, string strRangeCode, string strAONumber, string strJurisdiction, string strBuildingName)
        {
            try
            {
                // The report class comes from the Listing namespace, unlike the Transaction
                // reports used by the other methods.
                rptcls = new PRINONEX.Reports.Listing.crPANVerification();

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                txtObject.Text = strPAN;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSurname"];
                txtObject.Text = strSurname;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtMiddleName"];
                txtObject.Text = strMiddleName;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFirstName"];
                txtObject.Text = strFirstName;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAreaCode"];
                txtObject.Text = strAreaCode;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAOType"];
                txtObject.Text = strAOType;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtRangeCode"];
                txtObject.Text = strRangeCode;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAONumber"];
                txtObject.Text = strAONumber;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtJurisdiction"];
                txtObject.Text = strJurisdiction;

                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtBuildingName"];
                txtObject.Text = strBuildingName;

                // MST_SETUP is read in full only so the report has rows to bind; none of its
                // columns are filtered here.
                string strSQL;
                strSQL = "SELECT * FROM MST_SETUP";
                // Passes this form as the owner, while the other methods pass
                // PRINONEX.T_pCurrentForm and a text object array.
                rptService.J_PreviewReport(ref rptcls, this, strSQL);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lists deductee rows for one basic info record where the deposited tax is below the tax
        /// expected from the section rate slab. It picks the employee or deductee master by form
        /// number, builds dialect-specific SQL, appends optional section, name and PAN filters,
        /// sets the period text and previews.
        /// </summary>
        public void PrintShortDeductionRegular(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, int intSectionNo, string strDeducteeName, string strDeducteePAN, string strCompanyTAN)
        {
            try
            {
                // Created before the query is built so that the txtFromToDate lookup further down
                // works on this instance.
                rptcls = new PRINONEX.Reports.Transaction.crShortDeduction();

                string strTableName = "";
                string strNameCol = "";
                string strPANCol = "";
                string strPartyIDCol = "";
                string strActualTaxAmount = "";

                // Only form 24Q reads the employee master; every other value, including null, uses
                // the deductee master. Table and column names chosen here are spliced into every
                // later part of the query.
                if (strFormNo == "24Q")
                {
                    strTableName = "MST_EMPLOYEE";
                    strNameCol = "EMPLOYEE_NAME";
                    strPANCol = "EMPLOYEE_PAN";
                    strPartyIDCol = "EMPLOYEE_ID";
                }
                else
                {
                    strTableName = "MST_DEDUCTEE";
                    strNameCol = "DEDUCTEE_NAME";
                    strPANCol = "DEDUCTEE_PAN";
                    strPartyIDCol = "DEDUCTEE_ID";
                }


                // SQL Server and MS Access need different conditional and substring syntax, so
                // each builds its own version of the same query. Only these two database types
                // assign strSQL here.
                if (PRINONEX.Classes.J_Var.J_pDatabaseType == PRINONEX.Classes.J_DatabaseType.SqlServer)
                {
                    // The expected tax is PAYMENT_AMOUNT times a rate, divided by 100 and rounded
                    // to whole units. PANNOTAVBL, PANAPPLIED or PANINVALID use INVALID_PAN_RATE;
                    // otherwise a fourth PAN character of P or H selects NON_COMPANY_RATE and any
                    // other selects COMPANY_RATE. For example, 10000 at rate 10 gives 1000, and at
                    // rate 20 gives 2000.
                    strActualTaxAmount = "CASE WHEN  " + strTableName + "." + strPANCol + " = 'PANNOTAVBL'  OR " + strTableName + "." + strPANCol + " = 'PANAPPLIED'  OR " + strTableName + "." + strPANCol + " = 'PANINVALID'      THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0) \r\n                                          ELSE CASE WHEN SUBSTRING(" + strTableName + "." + strPANCol + ", 4, 1) = 'P' OR SUBSTRING(" + strTableName + "." + strPANCol + ", 4, 1) = 'H'                THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0) \r\n                                                    ELSE ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0)\r\n                                               END \r\n                                     END ";

                    // The RATE column repeats the same three-way choice so the report shows the
                    // rate behind ACTUAL_TAX_AMOUNT. The whole expected-tax expression is repeated
                    // in the WHERE clause because a select alias cannot be referenced there. The
                    // slab is joined by section and by payment date falling between FROM_DATE and
                    // TO_DATE, so overlapping slabs for one section would list a payment once per
                    // matching slab. Rows with deposited tax equal to or above the expected amount
                    // are excluded, so 800 deposited against 1000 expected appears and 1000 does
                    // not.
                    strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strTableName + "." + strPANCol + "                     AS DEDUCTEE_PAN, " + strTableName + "." + strNameCol + "                    AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n" + "                                      TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, \r\n" + "                                      CASE WHEN  " + strTableName + "." + strPANCol + " = 'PANNOTAVBL' OR " + strTableName + "." + strPANCol + " = 'PANAPPLIED' OR " + strTableName + "." + strPANCol + " = 'PANINVALID' THEN MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE\r\n                                           ELSE CASE WHEN SUBSTRING(" + strTableName + "." + strPANCol + ", 4, 1) = 'P' OR SUBSTRING(" + strTableName + "." + strPANCol + ", 4, 1) = 'H'  THEN MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE \r\n                                                     ELSE MST_NONSALARY_TAX_SLAB.COMPANY_RATE\r\n                                                END\r\n" + "                                      END                                                      AS RATE," + strActualTaxAmount + "                                         AS ACTUAL_TAX_AMOUNT,'" + EscapeSqlLiteral(strFAYear) + "'                                    AS FA_YEAR,'" + EscapeSqlLiteral(strQuarter) + "'                                   AS QTR,'" + EscapeSqlLiteral(strFormNo) + "'                                    AS FORM_NO,\r\n" + "                                       '' AS IMPORT_DETAILS \r\n" + "                             FROM   TRN_DEDUCTEE_DETAILS," + strTableName + ",MST_NONSALARY_TAX_SLAB,\r\n" + "                                  TRN_CHALLAN,\r\n" + "                                  MST_SECTION\r\n" + "                           WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID       = " + strTableName + "." + strPartyIDCol + "  AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID        \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_NONSALARY_TAX_SLAB.SECTION_ID \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID  \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strActualTaxAmount + " ";
                }
                else if (PRINONEX.Classes.J_Var.J_pDatabaseType == PRINONEX.Classes.J_DatabaseType.MsAccess)
                {
                    // IIF and MID replace CASE and SUBSTRING. The product is formatted with the
                    // pattern '0' to a whole-number string, turned back into a number with VAL and
                    // passed to ROUND, so 12345 at rate 2 gives 246.9, formatted as 247.
                    strActualTaxAmount = "IIF(" + strTableName + "." + strPANCol + " = 'PANNOTAVBL' OR " + strTableName + "." + strPANCol + " = 'PANAPPLIED' OR " + strTableName + "." + strPANCol + " = 'PANINVALID', ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100, '0')),0), \r\n                                    IIF(MID(" + strTableName + "." + strPANCol + ", 4, 1) = 'P' OR MID(" + strTableName + "." + strPANCol + ", 4, 1) = 'H', ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100, '0')),0), \r\n                                    ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100, '0')),0)))";

                    // The columns, joins and filters match the SQL Server query, including the
                    // repeated expected-tax comparison, so both databases return the same report
                    // columns.
                    strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strTableName + "." + strPANCol + " AS DEDUCTEE_PAN, " + strTableName + "." + strNameCol + " AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n" + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, \r\n" + "                                  IIF(" + strTableName + "." + strPANCol + " = 'PANNOTAVBL' OR " + strTableName + "." + strPANCol + " = 'PANAPPLIED' OR " + strTableName + "." + strPANCol + " = 'PANINVALID', MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  \r\n" + "                                           IIF(MID(" + strTableName + "." + strPANCol + ", 4, 1) = 'P' OR MID(" + strTableName + "." + strPANCol + ", 4, 1) = 'H', MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, \r\n" + "                                               MST_NONSALARY_TAX_SLAB.COMPANY_RATE)\r\n" + "                                      )          AS RATE," + strActualTaxAmount + "                                  AS ACTUAL_TAX_AMOUNT,'" + EscapeSqlLiteral(strFAYear) + "' AS FA_YEAR,'" + EscapeSqlLiteral(strQuarter) + "' AS QTR,'" + EscapeSqlLiteral(strFormNo) + "'                                    AS FORM_NO,\r\n" + "                                       '' AS IMPORT_DETAILS\r\n" + "                            FROM   TRN_DEDUCTEE_DETAILS," + strTableName + ",MST_NONSALARY_TAX_SLAB,\r\n" + "                                  TRN_CHALLAN,\r\n" + "                                  MST_SECTION\r\n" + "                           WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID       = " + strTableName + "." + strPartyIDCol + "  AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID        \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_NONSALARY_TAX_SLAB.SECTION_ID \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID  \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) \r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strActualTaxAmount + " ";
                }


                // Zero or a negative value means no section filter. A positive value is compared
                // with MST_SECTION.SECTION_ID.
                if (intSectionNo > 0)
                    strSQL = strSQL + " AND MST_SECTION.SECTION_ID =" + intSectionNo + " ";

                // Name and PAN filters are prefix matches: a value of AB matches anything starting
                // with AB. Only an empty string skips a filter; null passes the check and, after
                // escaping, becomes LIKE '%', which matches all non-null values.
                if (strDeducteeName != "")
                    strSQL = strSQL + " AND " + strTableName + "." + strNameCol + " LIKE '" + EscapeSqlLiteral(strDeducteeName) + "%'";

                if (strDeducteePAN != "")
                    strSQL = strSQL + " AND " + strTableName + "." + strPANCol + "  LIKE '" + EscapeSqlLiteral(strDeducteePAN) + "%'";

                // ORDER BY is appended last because the optional filters above must all stay in
                // the WHERE part.
                strSQL += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;
                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                // The period line is built from the quarter and financial year with the shared
                // quarter start and end helpers, in the form From : start To : end.
                txtObject.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

                // Two name and value rows: the report title and the company TAN passed by the
                // caller.
                string[,] strTextObjects = new string[2, 2];

                strTextObjects[0, 0] = "txtReportTitle";
                strTextObjects[0, 1] = "Short Deduction";

                strTextObjects[1, 0] = "txtCompanyTANNo";
                strTextObjects[1, 1] = strCompanyTAN;

                // Resets this form's cursor before the preview opens.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, strTextObjects);

            }
            catch (Exception ex)
            {
                // Any failure, including a SQL error from the composed query, is only reported as
                // a message.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        /// <summary>
        /// Previews short-deduction rows from the temporary SD prediction table for a regular
        /// return. Nothing here fills that table, so it must already hold the rows to print.
        /// </summary>
        public void PrintShortDeductionRegularSD(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strCompanyTAN)
        {
            try
            {
                rptcls = new PRINONEX.Reports.Transaction.crShortDeductionSD();


                // Only rows with a positive SHORT_DEDUCTION_AMOUNT are listed, in SL_NO order.
                // Year, quarter and form number are added as constant columns so the report can
                // show them on each row.
                strSQL = "SELECT SL_NO,\r\n" + "                                  EMPLOYEE_PAN,\r\n" + "                                  EMPLOYEE_NAME,\r\n" + "                                  CATEGORY,\r\n" + "                                  CURRENT_SALARY,\r\n" + "                                  TAXABLE_INCOME,\r\n" + "                                  TAX_TO_PAY,\r\n" + "                                  RELIEF_AMOUNT,\r\n" + "                                  TDS_ENTERED,\r\n" + "                                  SHORT_DEDUCTION_AMOUNT,\r\n" + "                                  '" + EscapeSqlLiteral(strFAYear) + "' AS FA_YEAR,\r\n" + "                                  '" + EscapeSqlLiteral(strQuarter) + "' AS QTR,\r\n" + "                                  '" + EscapeSqlLiteral(strFormNo) + "' AS FORM_NO \r\n" + "                           FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_PREDICT_SHORT_DED_SD + " AS TEMP_PREDICT_SHORT_DED_SD\r\n" + "                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 \r\n" + "                           ORDER BY SL_NO";

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;
                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                // Uses the same period text and the same title and TAN array layout as the regular
                // short-deduction report.
                txtObject.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

                string[,] strTextObjects = new string[2, 2];

                strTextObjects[0, 0] = "txtReportTitle";
                strTextObjects[0, 1] = "Short Deduction";

                strTextObjects[1, 0] = "txtCompanyTANNo";
                strTextObjects[1, 1] = strCompanyTAN;

                this.Cursor = System.Windows.Forms.Cursors.Default;
                rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, strTextObjects);

            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        /// <summary>
        /// Correction version of the SD short-deduction listing. It reads form number, quarter,
        /// financial year and company name for the batch from the correction tables, then prints
        /// from the correction prediction table.
        /// </summary>
        public void PrintShortDeductionCorrSD(long BatchHeaderID)
        {
            try
            {

                string strFormNo;
                string strQtr;
                string strFAYear;
                string strCompanyName;

                // Each value is read with its own scalar query on BATCH_HEADER_ID, and the result
                // is converted to a string before use.
                strFormNo = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BatchHeaderID));
                strQtr = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BatchHeaderID));
                // The financial year is not stored on the batch header; it comes from
                // MST_ASSESSMENT through the header's ASST_ID.
                strFAYear = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID = " + BatchHeaderID));
                strCompanyName = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + BatchHeaderID));


                // Uses the same report class as the regular SD listing, so both share layout and
                // text object names.
                rptcls = new PRINONEX.Reports.Transaction.crShortDeductionSD();


                // Same columns and filter as the regular SD query, but reads
                // T_tblTEMP_PREDICT_SHORT_DED_CORR_SD under the same alias, so the report sees
                // identical column names.
                strSQL = "SELECT SL_NO,\r\n" + "                                  EMPLOYEE_PAN,\r\n" + "                                  EMPLOYEE_NAME,\r\n" + "                                  CATEGORY,\r\n" + "                                  CURRENT_SALARY,\r\n" + "                                  TAXABLE_INCOME,\r\n" + "                                  TAX_TO_PAY,\r\n" + "                                  RELIEF_AMOUNT,\r\n" + "                                  TDS_ENTERED,\r\n" + "                                  SHORT_DEDUCTION_AMOUNT,\r\n" + "                                  '" + EscapeSqlLiteral(strFAYear) + "' AS FA_YEAR,\r\n" + "                                  '" + EscapeSqlLiteral(strQtr) + "' AS QTR,\r\n" + "                                  '" + EscapeSqlLiteral(strFormNo) + "' AS FORM_NO \r\n" + "                           FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_PREDICT_SHORT_DED_CORR_SD + " AS TEMP_PREDICT_SHORT_DED_SD\r\n" + "                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 \r\n" + "                           ORDER BY SL_NO";

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;
                txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                txtObject.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQtr, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQtr, strFAYear);

                string[,] strTextObjects = new string[2, 2];

                strTextObjects[0, 0] = "txtReportTitle";
                strTextObjects[0, 1] = "Short Deduction";

                strTextObjects[1, 0] = "txtCompanyTANNo";
                // In this method the second text object row receives the company name read from
                // COR_TRN_COMPANY.
                strTextObjects[1, 1] = strCompanyName;

                this.Cursor = System.Windows.Forms.Cursors.Default;
                rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, strTextObjects);

            }
            catch (Exception ex)
            {
                // As in the other methods, a failed lookup or preview ends here with a message and
                // no rethrow.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
