/*
 * Builds and previews a tax summary report that sums payments per company, payee, section and
 * period for one company and assessment year. rbnSort1_1 selects the deductee report
 * (crPartyEmployeeWiseSummary) and rbnSort1_2 the employee report (crEmployeeWiseSummary). Within
 * each, rbnSort1, rbnSort2 or rbnSort3 makes the period a month, a quarter or the whole assessment
 * year. The period choice fills four SQL fragments (select columns, extra filter, GROUP BY terms,
 * ORDER BY) that are spliced into a fixed join query. That query goes with a title formula to
 * rptService.J_PreviewReport. Month expressions are written separately for SQL Server and MS
 * Access, chosen by J_Var.J_pDatabaseType.
 */
using System;
using System.Windows.Forms;

using PRINONEX.Classes;

using PRINONEX.Reports.Transaction;

using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using CrystalDecisions.CrystalReports.Engine;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Reads the company, assessment year, period range and checked payees from the dialog's
        /// controls, writes the query into the field strQueryString and the report object into
        /// rptcls, then shows the preview. If neither rbnSort1_1 nor rbnSort1_2 is checked, nothing
        /// happens after the grid call. Any exception, such as a year text that will not parse or a
        /// missing report object, is caught and shown as a message, so no preview appears.
        /// </summary>
        private void PrintPartyEmployeeWiseSummary()
        {
            // strPeriod becomes the last two select columns, PERIOD and MONTH_ID. It is appended
            // right after a select list that ends in a comma, so every period branch must set it.
            string strPeriod = "";
            // strPeriodGroup is appended after a GROUP BY list that ends in "SECTION_NO, ". It
            // must repeat the period expression of strPeriod without aliases, or PERIOD would be
            // neither grouped nor aggregated.
            string strPeriodGroup = "";
            // strPeriodWhere starts with " AND" because it follows the fixed WHERE conditions; it
            // stays empty for the assessment-year choice.
            string strPeriodWhere = "";
            // strPeriodOrder holds the whole ORDER BY clause, keywords included.
            string strPeriodOrder = "";
            // strQtrSec collects quoted quarter codes such as 'Q1','Q2' for an IN list.
            string strQtrSec = "";
            // strPeriodTitle takes the caption of the checked period radio button and goes into
            // the report title formula.
            string strPeriodTitle = "";
            // intFromYear and intToYear hold the calendar year of the From and To months, not a
            // month.
            Int32 intFromYear=0;
            // Both years come from Convert.ToInt16, so a year text that is not a number or does
            // not fit in 16 bits throws and ends in the catch.
            Int32 intToYear=0;

            try
            {

                // The checked payee ids from grdvDescription are generated here and again inside
                // each query's PARTY_ID IN list; SelectedGridItemsWithSearchData receives them
                // before any report object is created.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                #region "Details"

                // Deductee report: TRN_DEDUCTEE_DETAILS.PARTY_ID is joined to MST_DEDUCTEE, and
                // rows sort first by deductee name.
                if (rbnSort1_1.Checked == true)
                {

                    //CrpRptObj
                    crPartyEmployeeWiseSummary rptobj = new crPartyEmployeeWiseSummary();

                    //InitReport
                    rptcls = rptobj;

                    //InitRptTextObj
                    TextObject rpttxtobj;
                    // The period caption goes into the text object txtFromToPeriod in section
                    // index 2. If the report has no such object there, the lookup or the cast
                    // throws and the catch shows the message.
                    rpttxtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToPeriod"];

                    // Month period: PERIOD is the month name and MONTH_ID the month number. The
                    // date filter runs from the first day of the From month to the last day of the
                    // To month.
                    if (rbnSort1.Checked == true)
                    {
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // CONVERT with style 101 turns the payment date into mm/dd/yyyy text,
                            // and the CAST turns it back into a datetime at midnight, so the time
                            // of day is dropped before the month is taken. DATENAME returns the
                            // full month name.
                            strPeriod = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";

                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            // In Access, FORMAT with 'mmm' yields the short month name, so the
                            // PERIOD text differs from the full name SQL Server returns.
                            strPeriod = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
                        }

                        // The item data of cmbCombo3 is the From month number. Months 1 to 3 take
                        // the later year of the assessment-year text in cmbCombo2, and later
                        // months take the earlier year. For a text such as "2012-13", the first
                        // case joins "20" and "13" into 2013, and the second takes "2012".
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) <= 3)
                            intFromYear = Convert.ToInt16(cmnService.J_Left( cmbCombo2.Text, 2) + cmnService.J_Right( cmbCombo2.Text, 2));
                        else
                            intFromYear = Convert.ToInt16(cmnService.J_Left( cmbCombo2.Text, 4));

                        // Same rule for the To month in cmbCombo4, so a range from April to March
                        // spans two calendar years, 2012 to 2013 in that example.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) <= 3)
                            intToYear = Convert.ToInt16(cmnService.J_Left( cmbCombo2.Text, 2) + cmnService.J_Right( cmbCombo2.Text, 2));
                        else
                            intToYear = Convert.ToInt16(cmnService.J_Left( cmbCombo2.Text, 4));

                        // Both bounds come from PrinoNex.GetFirstDayOfMonth and GetLastDayOfMonth,
                        // called with the month number and year. They are converted by
                        // dtService.J_ConvertMMddyyyy and wrapped on both sides by the delimiter
                        // from cmnService.J_DateOperator. With From April and To March in the
                        // 2012-13 example, the filter covers 1 April 2012 through the last day of
                        // March 2013.
                        strPeriodWhere = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetFirstDayOfMonth(Convert.ToInt32(VB6.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFromYear))) + cmnService.J_DateOperator() +
                                         "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetLastDayOfMonth(Convert.ToInt32(VB6.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intToYear))) + cmnService.J_DateOperator() + " ";

                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // Repeats the two strPeriod expressions without their aliases, so the
                            // grouped terms match the selected ones exactly.
                            strPeriodGroup = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strPeriodGroup = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)         ";
                        }

                        // strPeriodOrderOne is the month-number expression for the active
                        // database. It is reused in both sort conditions and as the month sort
                        // key.
                        string strPeriodOrderOne = "";
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            strPeriodOrderOne = "DATEPART(M,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME))";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strPeriodOrderOne = "MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
                        }
                        // Each row pairs a month condition with a sort value. Months after March
                        // get 0 and January to March get 1, so within one name April–December come
                        // before January–March. The "F" and "T" entries are passed on as they are
                        // to cmnService.J_SQLDBFormat, which renders the array in its Case_End
                        // form.
                        string[,] strPeriodOrderSec = { { strPeriodOrderOne + " > 3", "F", "0", "T" }, { strPeriodOrderOne + " <= 3", "F", "1", "T" } };
                        // Rows sort by deductee name, then year order, then month, then section number.
                        strPeriodOrder = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + cmnService.J_SQLDBFormat(strPeriodOrderSec, J_SQLColFormat.Case_End) + ", " + strPeriodOrderOne + ", MST_SECTION.SECTION_NO";
                        // The caption shows the month texts exactly as chosen in the two combo
                        // boxes.
                        rpttxtobj.Text = "From : " + cmbCombo3.Text + " To : " + cmbCombo4.Text; //For CrystalReport

                        strPeriodTitle = rbnSort1.Text; //For CrystalReport
                    }

                    #region "Quarter"

                    else if (rbnSort2.Checked == true)
                    {
                        // PERIOD is the quarter code stored in TRN_BASIC_INFO.QTR. MONTH_ID is a
                        // constant 0 here, so it needs no GROUP BY term.
                        strPeriod = "TRN_BASIC_INFO.QTR AS PERIOD,    0                  AS MONTH_ID ";

                        // First, strQtrSec is set to the From quarter alone, with a trailing
                        // comma.
                        if (cmbCombo3.Text == "Q1")
                            strQtrSec = "'Q1',";
                        if (cmbCombo3.Text == "Q2")
                            strQtrSec = "'Q2',";
                        if (cmbCombo3.Text == "Q3")
                            strQtrSec = "'Q3',";
                        if (cmbCombo3.Text == "Q4")
                            strQtrSec = "'Q4',";

                        // The To quarter then widens the list to every quarter from the From
                        // quarter up to itself; for From Q2 and To Q4 the result is
                        // 'Q2','Q3','Q4',. To Q1 always gives 'Q1',. When the From quarter is
                        // later than a To quarter of Q2 to Q4, no inner branch matches and the
                        // From quarter alone stays.
                        if (cmbCombo4.Text == "Q1")
                            strQtrSec = "'Q1',";
                        else if (cmbCombo4.Text == "Q2")
                        {
                            // Only the From Q1 case appends to the earlier value, giving
                            // 'Q1','Q2',. The other cases assign the whole list directly.
                            if (cmbCombo3.Text == "Q1")
                                            strQtrSec = strQtrSec + "'Q2',";
                            else if (cmbCombo3.Text == "Q2")
                                            strQtrSec = "'Q2',";
                        }
                        else if (cmbCombo4.Text == "Q3")
                        {
                            if (cmbCombo3.Text == "Q1")
                                            strQtrSec = "'Q1','Q2','Q3',";
                            else if (cmbCombo3.Text == "Q2")
                                            strQtrSec = "'Q2','Q3',";
                            else if (cmbCombo3.Text == "Q3")
                                            strQtrSec = "'Q3',";
                        }
                        else if (cmbCombo4.Text == "Q4")
                        {
                            if (cmbCombo3.Text == "Q1")
                                            strQtrSec = "'Q1','Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q2")
                                            strQtrSec = "'Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q3")
                                            strQtrSec = "'Q3','Q4',";
                            else if (cmbCombo3.Text == "Q4")
                                            strQtrSec = "'Q4',";
                        }

                        // J_Mid keeps the text from index 0 for its length minus one, so
                        // "'Q2','Q3'," becomes "'Q2','Q3'" and the IN list has no dangling comma.
                        if (cmnService.J_Right( strQtrSec, 1) == ",")
                                                strQtrSec = cmnService.J_Mid( strQtrSec, 0, (strQtrSec.Length - 1));

                        strPeriodWhere = " AND TRN_BASIC_INFO.QTR IN (" +  strQtrSec + ")";
                        strPeriodGroup = "TRN_BASIC_INFO.QTR";
                        // Quarter codes sort as text, so Q1 to Q4 come out in calendar order
                        // within each deductee.
                        strPeriodOrder = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, TRN_BASIC_INFO.QTR, MST_SECTION.SECTION_NO";
                        // J_Right takes the last character of each quarter code, so "Q3" gives
                        // "Quarter 3".
                        rpttxtobj.Text = "From : Quarter " + cmnService.J_Right( cmbCombo3.Text, 1) + " To : " + "Quarter " + cmnService.J_Right( cmbCombo4.Text, 1); //For CrystalReport

                        strPeriodTitle = rbnSort2.Text; //For CrystalReport
                    }
                    #endregion

                    #region "Assessment Year"

                    else if (rbnSort3.Checked == true)
                    {
                        // The query is already fixed to one ASST_ID, so no extra filter is added.
                        // Each payee and section gets a single row with FA_YEAR as PERIOD.
                        strPeriod = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";

                        strPeriodWhere = "";
                        strPeriodGroup = "MST_ASSESSMENT.FA_YEAR";
                        // With only one FA_YEAR in the result, the sort is in effect by deductee
                        // name, then section.
                        strPeriodOrder = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_SECTION.SECTION_NO, MST_ASSESSMENT.FA_YEAR";
                        // No range caption is shown when the whole year is reported.
                        rpttxtobj.Text = "";

                        strPeriodTitle = rbnSort3.Text; //For CrystalReport
                    }
                    #endregion

                    //Get the query string
                    strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID," +
                                     "             MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME," +
                                     "             MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO," +
                                     "             MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR," +
                                     "             MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID," +
                                     "             MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME," +
                                     "             MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN," +
                                     "             MST_SECTION.SECTION_NO                    AS SECTION_NO," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)  AS PAYMENT_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT,";
                    // The fixed part joins header, challan and detail rows to the master tables.
                    // It limits them to the form numbers in strFormNoSelected, the payees checked
                    // in grdvDescription, and the company and assessment year whose ids are the
                    // item data of cmbCombo1 and cmbCombo2.
                    strQueryString = strQueryString + strPeriod +
                                     "      FROM   TRN_BASIC_INFO," +
                                     "             TRN_CHALLAN," +
                                     "             TRN_DEDUCTEE_DETAILS," +
                                     "             MST_TRANSACTING_PARTY," +
                                     "             MST_DEDUCTEE," +
                                     "             MST_SECTION," +
                                     "             MST_ASSESSMENT" +
                                     "       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID" +
                                     "       AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID" +
                                     "       AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID" +
                                     "       AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID" +
                                     "       AND    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ")" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                                     "       AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                                     "       AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                    // strPeriodWhere goes right after the ASST_ID condition, which ends in a
                    // space, and before the GROUP BY keywords.
                    strQueryString = strQueryString + strPeriodWhere +
                                     "      GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID," +
                                     "             MST_TRANSACTING_PARTY.COMPANY_NAME," +
                                     "             MST_TRANSACTING_PARTY.TAN_NO," +
                                     "             MST_ASSESSMENT.FA_YEAR," +
                                     "             MST_DEDUCTEE.DEDUCTEE_ID," +
                                     "             MST_DEDUCTEE.DEDUCTEE_NAME," +
                                     "             MST_DEDUCTEE.DEDUCTEE_PAN," +
                                     "             MST_SECTION.SECTION_NO, ";
                    // The period terms close the GROUP BY list, and the ORDER BY clause follows
                    // them directly, so the order of these two appends matters.
                    strQueryString += strPeriodGroup;
                    strQueryString += strPeriodOrder;

                    // txtReportTitle receives the title formula; with months chosen it reads
                    // "Deductee Transactions - " plus the rbnSort1 caption plus " Summary".
                    string[,] strFormula = { { "txtReportTitle", "Deductee Transactions - " + strPeriodTitle + " Summary" } }; //For CrystalReport

                    // rptcls is passed by reference together with this form, the finished query
                    // and the formula pairs.
                    rptService.J_PreviewReport( ref rptcls, this, strQueryString, strFormula);
                }
                #endregion
                #region "Details By Months"

                else if (rbnSort1_2.Checked == true)
                {

                    //CrpRptObj
                    crEmployeeWiseSummary rptobj = new crEmployeeWiseSummary();

                    //InitReport
                    rptcls = rptobj;

                    //InitRptTextObj
                    TextObject rpttxtobj;
                    // Same lookup for the employee report, which must also have txtFromToPeriod in
                    // section index 2.
                    rpttxtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToPeriod"];

                    // Month period for employees uses the same columns and date filter as the
                    // deductee branch. The sort is written per database as a CASE or IIF that
                    // gives April–December 0 and January–March 1, then the month number, with no
                    // section key. For a 2012-13 year, April 2012 sorts first and March 2013 last.
                    if (rbnSort1.Checked == true)
                    {
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            strPeriod = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";

                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strPeriod = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
                        }

                        // Same year rule as the deductee branch: months 1 to 3 take the later year
                        // of the cmbCombo2 text.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) <= 3)
                            intFromYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        else
                            intFromYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) <= 3)
                            intToYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        else
                            intToYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                        // Same first-day and last-day bounds as the deductee branch, built from
                        // the same combo boxes.
                        strPeriodWhere = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetFirstDayOfMonth(Convert.ToInt32(VB6.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFromYear))) + cmnService.J_DateOperator() +
                                         "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetLastDayOfMonth(Convert.ToInt32(VB6.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intToYear))) + cmnService.J_DateOperator() + " ";

                        // Group terms repeat the strPeriod expressions without aliases, as in the
                        // deductee branch.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            strPeriodGroup = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strPeriodGroup = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE) ";
                        }

                        //Modified on 26.07.2013 .Problem:- The TDS summary report have wrong order: month wise
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strPeriodOrder = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, CASE WHEN DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) > 3 THEN 0 ELSE 1 END, DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))";
                        else
                            strPeriodOrder = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,IIF(Month(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)>3, 0, 1), MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
                        //end of Modified on 26.07.2013
                        rpttxtobj.Text = "From : " + cmbCombo3.Text + " To : " + cmbCombo4.Text; //For CrystalReport

                        strPeriodTitle = rbnSort1.Text; //For CrystalReport
                    }

                    #region "Quarter"

                    else if (rbnSort2.Checked == true)
                    {
                        // Quarter period for employees builds the IN list the same way as the
                        // deductee branch.
                        strPeriod = "TRN_BASIC_INFO.QTR AS PERIOD,    0                  AS MONTH_ID ";

                        if (cmbCombo3.Text == "Q1")
                            strQtrSec = "'Q1',";
                        if (cmbCombo3.Text == "Q2")
                            strQtrSec = "'Q2',";
                        if (cmbCombo3.Text == "Q3")
                            strQtrSec = "'Q3',";
                        if (cmbCombo3.Text == "Q4")
                            strQtrSec = "'Q4',";

                        // The To quarter widens the list as before; for From Q1 and To Q3 it
                        // becomes 'Q1','Q2','Q3',.
                        if (cmbCombo4.Text == "Q1")
                            strQtrSec = "'Q1',";
                        else if (cmbCombo4.Text == "Q2")
                        {
                            if (cmbCombo3.Text == "Q1")
                                strQtrSec = strQtrSec + "'Q2',";
                            else if (cmbCombo3.Text == "Q2")
                                strQtrSec = "'Q2',";
                        }
                        else if (cmbCombo4.Text == "Q3")
                        {
                            if (cmbCombo3.Text == "Q1")
                                strQtrSec = "'Q1','Q2','Q3',";
                            else if (cmbCombo3.Text == "Q2")
                                strQtrSec = "'Q2','Q3',";
                            else if (cmbCombo3.Text == "Q3")
                                strQtrSec = "'Q3',";
                        }
                        else if (cmbCombo4.Text == "Q4")
                        {
                            if (cmbCombo3.Text == "Q1")
                                strQtrSec = "'Q1','Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q2")
                                strQtrSec = "'Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q3")
                                strQtrSec = "'Q3','Q4',";
                            else if (cmbCombo3.Text == "Q4")
                                strQtrSec = "'Q4',";
                        }

                        // Drops the trailing comma, as in the deductee branch.
                        if (cmnService.J_Right(strQtrSec, 1) == ",")
                            strQtrSec = cmnService.J_Mid(strQtrSec, 0, (strQtrSec.Length - 1));

                        strPeriodWhere = " AND TRN_BASIC_INFO.QTR IN (" + strQtrSec + ")";
                        strPeriodGroup = "TRN_BASIC_INFO.QTR";
                        // This quarter sort has no section key, unlike the deductee quarter sort.
                        strPeriodOrder = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_BASIC_INFO.QTR";
                        rpttxtobj.Text = "From : Quarter " + cmnService.J_Right(cmbCombo3.Text, 1) + " To : " + "Quarter " + cmnService.J_Right(cmbCombo4.Text, 1); //For CrystalReport

                        strPeriodTitle = rbnSort2.Text; //For CrystalReport
                    }
                    #endregion

                    #region "Assessment Year"

                    else if (rbnSort3.Checked == true)
                    {
                        // Whole assessment year: no extra filter, since ASST_ID is already fixed
                        // in the join query.
                        strPeriod = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";

                        strPeriodWhere = "";
                        strPeriodGroup = "MST_ASSESSMENT.FA_YEAR";
                        // The sort is by employee name and year only; no section key.
                        strPeriodOrder = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, MST_ASSESSMENT.FA_YEAR";
                        rpttxtobj.Text = "";

                        strPeriodTitle = rbnSort3.Text; //For CrystalReport
                    }
                    #endregion

                    //Get the query string
                    strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                         AS COMPANY_ID," +
                                     "             MST_TRANSACTING_PARTY.COMPANY_NAME                       AS COMPANY_NAME," +
                                     "             MST_TRANSACTING_PARTY.TAN_NO                             AS TAN_NO," +
                                     "             MST_ASSESSMENT.FA_YEAR                         AS FA_YEAR," +
                                     "             MST_EMPLOYEE.EMPLOYEE_ID                       AS DEDUCTEE_ID," +
                                     "             MST_EMPLOYEE.EMPLOYEE_NAME                     AS DEDUCTEE_NAME," +
                                     "             MST_EMPLOYEE.EMPLOYEE_PAN                      AS DEDUCTEE_PAN," +
                                     "             MST_SECTION.SECTION_NO                         AS SECTION_NO," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.CESS_AMOUNT)          AS CESS_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                                     "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT,";
                    // Detail rows join MST_EMPLOYEE instead of MST_DEDUCTEE. The employee id, name
                    // and PAN are aliased as DEDUCTEE_ID, DEDUCTEE_NAME and DEDUCTEE_PAN, so the
                    // result keeps the deductee query's column names. This select also sums
                    // TAX_AMOUNT and CESS_AMOUNT.
                    strQueryString = strQueryString + strPeriod +
                                     "      FROM   TRN_BASIC_INFO," +
                                     "             TRN_CHALLAN," +
                                     "             TRN_DEDUCTEE_DETAILS," +
                                     "             MST_TRANSACTING_PARTY," +
                                     "             MST_EMPLOYEE," +
                                     "             MST_SECTION," +
                                     "             MST_ASSESSMENT" +
                                     "       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID" +
                                     "       AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID" +
                                     "       AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID" +
                                     "       AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID" +
                                     "       AND    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ")" +
                                     "       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" +
                                     "       AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                                     "       AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                    // The period filter and the GROUP BY list follow the same order as in the
                    // deductee query.
                    strQueryString = strQueryString + strPeriodWhere +
                                     "      GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID," +
                                     "             MST_TRANSACTING_PARTY.COMPANY_NAME," +
                                     "             MST_TRANSACTING_PARTY.TAN_NO," +
                                     "             MST_ASSESSMENT.FA_YEAR," +
                                     "             MST_EMPLOYEE.EMPLOYEE_ID," +
                                     "             MST_EMPLOYEE.EMPLOYEE_NAME," +
                                     "             MST_EMPLOYEE.EMPLOYEE_PAN," +
                                     "             MST_SECTION.SECTION_NO, ";
                    // The period terms close the GROUP BY list, and the ORDER BY clause must come
                    // after them.
                    strQueryString += strPeriodGroup;
                    strQueryString += strPeriodOrder;

                    // With quarters chosen, the title reads "Employee Transactions - " plus the
                    // rbnSort2 caption plus " Summary".
                    string[,] strFormula = { { "txtReportTitle", "Employee Transactions - " + strPeriodTitle + " Summary" } }; //For CrystalReport

                    // Same preview call as the deductee branch, with the employee report in
                    // rptcls.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strFormula);
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Only the exception text is shown. rptcls keeps whatever report object was
                // assigned before the failure.
                cmnService.J_UserMessage(exc.Message);
            }
        }
    }
}
