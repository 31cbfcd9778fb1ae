/*
 * Builds and previews three Crystal Reports from the dialog's current selections: a deduction
 * summary by month, quarter or financial year, a per-return summary for all deductors, and a file
 * generation log. Each method follows the same path. It reads combo boxes, checked list boxes and
 * radio buttons, assembles one SQL string in the shared strQueryString field, creates the report
 * object in rptcls, and passes both to rptService.J_PreviewReport with a title pair. Only the file
 * generation log clears the temporary selection table after preview.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using PRINONEX.Classes;
using PRINONEX.Reports.Transaction;
using static Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Summarises payment amount, tax amount, deduction count and distinct deductee count per
        /// company, TAN, year, form and section. The radio buttons pick the period: rbnSort1 gives
        /// months within a date range, rbnSort2 gives a quarter list, and rbnSort3 gives the whole
        /// financial year. Each mode only fills SQL fragments, which are spliced into one fixed
        /// query skeleton.
        /// </summary>
        private void PrintDeductionSummaryReport()
        {
            // Every failure inside is caught and shown as a message, including conversion and
            // substring errors from the year text or the combo item data.
            try
            {
                // These fragments stay empty unless a period mode fills them, so year mode inserts
                // nothing into the skeleton and groups by year alone.
                string strSelectList = "", strSelectGroupFields = "", strSelectGroupFieldValues = "";
                string strSelectFields = "", whrFinancialClause = "", strSelectGroupFields1 = "", join1 = "", orderbyfield = "";
                string strFields = "", strSelectList1 = "";
                int intFrom = 0, intTo = 0;
                string strQuarters = "";
                string radiovalue = "", strSelectValues1 = "";
                string strFromYear = "", strToYear = "";
                string strSelectList3 = "";
                rptcls = new PRINONEX.Reports.Transaction.crDeductionSummary();
                // Header text object in section 2 of the report, overwritten below with a label
                // that describes the period.
                TextObject obj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToPeriod"];

                string forms = "";
                // Builds a quoted, comma-separated list for the FORM_NO IN filter; checked items A
                // and B give 'A','B', once the trailing comma is removed below.
                foreach (int i in clbListBox1.CheckedIndices)
                {
                    forms = forms + "'" + clbListBox1.Items[i] + "'" + ",";
                }
                // The trailing comma added by the loop must go, or the IN list would end with an
                // empty element.
                if (cmnService.J_Right(forms, 1) == ",") forms = cmnService.J_Mid(forms, 0, forms.Length - 1);

                // Month mode turns the selected year text plus the from and to months into payment
                // date bounds.
                if (rbnSort1.Checked)
                {
                    // Item data of 3 or less marks January to March, which fall in the later
                    // calendar year. For year text 2023-24, the first two characters plus the last
                    // two give 2024, while other months take the first four characters, 2023.
                    if (System.Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) <= 3) intFrom = System.Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
                    else intFrom = System.Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));

                    // Same rule for the end month, again read from cmbCombo2's year text, so a
                    // range from May to February becomes 2023 to 2024.
                    if (System.Convert.ToInt32(GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) <= 3) intTo = System.Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
                    else intTo = System.Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));

                    // The outer query exposes the month name as PERIOD and keeps MONTH_NUMBER,
                    // which the report and the join below use.
                    strSelectList = "   MASTER.MONTH_NAME AS PERIOD,          MASTER.MONTH_NUMBER,";
                    // radiovalue is added to the DEDUCTEE_RECORDS select and group lists; its
                    // trailing comma is needed because more column names follow it there.
                    radiovalue = "MONTH_NUMBER,";
                    // On SQL Server, converting the payment date to text with style 101 and back
                    // drops the time part before DATENAME and DATEPART take the month name and
                    // number. The Access branch gets the same two columns from FORMAT and MONTH.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) strFields = "  DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS MONTH_NAME,                   DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) AS MONTH_NUMBER,";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) strFields = "  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 'MMM') AS MONTH_NAME,                   MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE) AS MONTH_NUMBER,";

                    // The GROUP BY repeats the full expressions rather than the aliases, because
                    // the aliases cannot be used in GROUP BY at that level; the leading comma
                    // joins them onto SECTION_NO.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) strSelectGroupFields = " ,DATEPART(M,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),               DATENAME(MONTH,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME))";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) strSelectGroupFields = " ,MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE),                   FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 'MMM')";

                    // Inclusive payment date bounds from the first day of the from month to the
                    // last day of the to month. Each date is converted to MM/dd/yyyy text and
                    // enclosed by J_DateOperator's text on both sides.
                    whrFinancialClause = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(System.Convert.ToString(PrinoNex.GetFirstDayOfMonth(System.Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFrom))) + cmnService.J_DateOperator() + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(System.Convert.ToString(PrinoNex.GetLastDayOfMonth(System.Convert.ToInt32(GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intTo))) + cmnService.J_DateOperator() + " ";

                    strSelectList1 = "  MONTH_NAME,                      MONTH_NUMBER,";
                    // Matches the month as well as the five shared keys, so the deductee count
                    // lines up with the month row.
                    join1 = "  AND MASTER.MONTH_NUMBER = DEDUCTEE_RECORDS.MONTH_NUMBER ";
                    // Each row pairs a condition with a value: 0 for months after March and 1 for
                    // January to March. J_SQLDBFormat turns the rows into a Case_End expression,
                    // so April to December rows sort ahead of January to March rows.
                    string[,] strArryVal = {
                    { "MASTER.MONTH_NUMBER > 3", "F", "0", "T" },
                    { "MASTER.MONTH_NUMBER <= 3", "F", "1", "T" }};
                    orderbyfield = cmnService.J_SQLDBFormat(strArryVal, J_SQLColFormat.Case_End) + ", MASTER.SECTION_NO";

                    // Header years come from fixed positions in text such as 2023-24: characters 0
                    // to 3 give 2023, and characters 5 and 6 give 24, which is prefixed with 20 to
                    // make 2024.
                    strFromYear = this.cmbCombo2.Text.Substring(0, 4);
                    strToYear = this.cmbCombo2.Text.Substring(5, 2);
                    strToYear = "20" + strToYear;
                    strSelectValues1 = rbnSort1.Text;
                    obj.Text = "From : " + this.cmbCombo3.Text + " - " + strFromYear + " To : " + this.cmbCombo4.Text + " - " + strToYear;
                }
                else if (rbnSort2.Checked)
                {
                    // Quarter mode first records the start quarter, and then the end quarter
                    // decides the final list. For example, Q1 to Q2 first sets 'Q1', and the Q2
                    // branch appends 'Q2', giving 'Q1','Q2'.
                    if (cmbCombo3.Text == "Q1")
                        strQuarters = "'Q1',";
                    if (cmbCombo3.Text == "Q2")
                        strQuarters = "'Q2',";
                    if (cmbCombo3.Text == "Q3")
                        strQuarters = "'Q3',";
                    if (cmbCombo3.Text == "Q4")
                        strQuarters = "'Q4',";
                    // An end quarter of Q1 replaces whatever the start check set, leaving only
                    // 'Q1'.
                    if (cmbCombo4.Text == "Q1")
                        strQuarters = "'Q1',"; // 'Q1'
                    else if (cmbCombo4.Text == "Q2")
                    { 
                        if (cmbCombo3.Text == "Q1")
                            strQuarters += "'Q2',";// 'Q1','Q2'
                        else if (cmbCombo3.Text == "Q2")
                            strQuarters = "'Q2',";// 'Q2'
                    }
                    else if(cmbCombo4.Text == "Q3")
                    {
                        if (cmbCombo3.Text == "Q1")
                            strQuarters = "'Q1','Q2','Q3',";// 'Q1','Q2','Q3'
                        else if (cmbCombo3.Text == "Q2")
                            strQuarters = "'Q2','Q3',";// 'Q2','Q3'
                        else if (cmbCombo3.Text == "Q3")
                            strQuarters = "'Q3',";// 'Q3'
                    }
                    else if(cmbCombo4.Text == "Q4")
                    {
                        if (cmbCombo3.Text == "Q1")
                            strQuarters = "'Q1','Q2','Q3','Q4',";// 'Q1','Q2','Q3','Q4'
                        else if (cmbCombo3.Text == "Q2")
                            strQuarters = "'Q2','Q3','Q4',";// 'Q2','Q3','Q4'
                        else if (cmbCombo3.Text == "Q3")
                            strQuarters = "'Q3','Q4',";// 'Q3','Q4'
                        else if (cmbCombo3.Text == "Q4")
                            strQuarters = "'Q4',";// 'Q4'
                    }

                    // Drops the trailing comma so the IN list is well formed.
                    if (cmnService.J_Right(strQuarters, 1) == ",")
                        strQuarters = cmnService.J_Mid(strQuarters, 0, strQuarters.Length - 1);

                    // Quarter mode filters on the return's QTR column rather than on payment
                    // dates.
                    whrFinancialClause = " AND TRN_BASIC_INFO.QTR IN (" + strQuarters + ")";

                    // Quarter mode leaves radiovalue empty and uses strSelectList3 instead, so
                    // DEDUCTEE.QTR goes into the DEDUCTEE_RECORDS select and group lists in the
                    // slot that month mode fills with MONTH_NUMBER.
                    strSelectList = "    MASTER.QTR AS PERIOD,";
                    strSelectGroupFields = " ,TRN_BASIC_INFO.QTR ";
                    strSelectGroupFields1 = " ,DEDUCTEE.QTR ";
                    strFields = " TRN_BASIC_INFO.QTR, ";
                    join1 = "  AND MASTER.QTR = DEDUCTEE_RECORDS.QTR ";
                    strSelectList1 = " TRN_BASIC_INFO.QTR,";
                    strSelectList3 = " DEDUCTEE.QTR,";
                    orderbyfield = "MASTER.QTR,MASTER.FORM_NO,MASTER.SECTION_NO";
                    strSelectValues1 = rbnSort2.Text;
                    // The header shows only the last character of each quarter name; Q1 to Q3
                    // appears as Quarter 1 To Quarter 3.
                    obj.Text = "From : Quarter " + cmnService.J_Right(cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(cmbCombo4.Text, 1);
                }
                else if (rbnSort3.Checked)
                {
                    // Year mode adds no period filter, field, group column or extra join
                    // condition. Rows are therefore grouped by FA_YEAR with the other keys, and
                    // the header period label is cleared.
                    strSelectList = "  MASTER.FA_YEAR AS PERIOD,";
                    orderbyfield = "MASTER.FA_YEAR,MASTER.FORM_NO,MASTER.SECTION_NO";
                    obj.Text = ""; // 'FY YEAR
                    strSelectValues1 = rbnSort3.Text;
                }

                // The outer select reads from MASTER, which holds the amount totals, joined to
                // DEDUCTEE_RECORDS, which holds the deductee counts. The PERIOD column and the
                // deductee count are added next.
                strQueryString = "SELECT MASTER.COMPANY_ID,                     MASTER.COMPANY_NAME,                     MASTER.FA_YEAR,                    MASTER.TAN_NO,                     MASTER.FORM_NO,                     MASTER.SECTION_NO,                     MASTER.PAYMENT_AMOUNT,                    MASTER.TAX_AMOUNT,                    MASTER.NO_OF_DEDUCTION,";

                // MASTER sums PAYMENT_AMOUNT and TAX_AMOUNT and counts detail rows. It reaches the
                // detail rows through company, return (TRN_BASIC_INFO), challan and section, with
                // strFields and strSelectGroupFields adding the period columns for the active
                // mode.
                strQueryString = strQueryString + strSelectList + " DEDUCTEE_RECORDS.No_Of_Deductee_Record" +
                 "            FROM( SELECT MST_TRANSACTING_PARTY.COMPANY_ID,                        MST_TRANSACTING_PARTY.COMPANY_Name,                        MST_TRANSACTING_PARTY.TAN_NO,                        MST_ASSESSMENT.FA_YEAR,                        TRN_BASIC_INFO.FORM_NO,                        MST_SECTION.SECTION_NO," + strFields + "                        SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," +
                 "                        SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT,                        COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS NO_OF_DEDUCTION" +
                 "                  FROM MST_ASSESSMENT,                      MST_TRANSACTING_PARTY,                      MST_SECTION,                      TRN_BASIC_INFO,                      TRN_CHALLAN,                      TRN_DEDUCTEE_DETAILS" +
                 "                   WHERE MST_TRANSACTING_PARTY.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID" +
                 "                   AND   TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID" +
                 "                   AND   TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID" +
                 "                   AND   TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                 "                   AND   MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID" +
                 "                   AND   MST_TRANSACTING_PARTY.COMPANY_ID       = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                 "                   AND   MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " "
                 + whrFinancialClause + "                  AND   TRN_BASIC_INFO.FORM_NO IN (" + forms + ")" +
                 "                   GROUP BY  MST_TRANSACTING_PARTY.COMPANY_ID,                        MST_TRANSACTING_PARTY.COMPANY_Name,                        MST_TRANSACTING_PARTY.TAN_NO,                        MST_ASSESSMENT.FA_YEAR,                        TRN_BASIC_INFO.FORM_NO,                        MST_SECTION.SECTION_NO " + strSelectGroupFields + "                 ) AS MASTER                  INNER JOIN                  (SELECT COMPANY_ID,                           TAN_NO,                          FA_YEAR,                          FORM_NO,                          SECTION_NO, " + radiovalue;

                // The inner DEDUCTEE query groups by PARTY_ID, so each party appears once per key
                // and period. COUNT(PARTY) in the outer level therefore counts distinct deductees,
                // not detail rows. Its filters repeat MASTER's so that both sides cover the same
                // rows.
                strQueryString = strQueryString + strSelectList3 + "                          COUNT(PARTY) AS No_Of_Deductee_Record" +
                 "                   FROM   (SELECT MST_TRANSACTING_PARTY.COMPANY_ID,                                 MST_TRANSACTING_PARTY.TAN_NO,                                 MST_ASSESSMENT.FA_YEAR,                                 TRN_BASIC_INFO.FORM_NO,                                 MST_SECTION.SECTION_NO,"
                 + strFields + "                                 PARTY_ID,                                 COUNT(PARTY_ID) AS PARTY                           FROM MST_ASSESSMENT,                               MST_TRANSACTING_PARTY,                               MST_SECTION,                               TRN_BASIC_INFO,                               TRN_CHALLAN,                               TRN_DEDUCTEE_DETAILS" +
                 "                           WHERE MST_TRANSACTING_PARTY.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID" +
                 "                           AND   TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID" +
                 "                           AND   TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID" +
                 "                           AND   TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                 "                           AND   MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID" +
                 "                           AND   MST_TRANSACTING_PARTY.COMPANY_ID       = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                 "                           AND   MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " "
                 + whrFinancialClause + "                          AND   TRN_BASIC_INFO.FORM_NO    IN (" + forms + ")" +
                 "                           GROUP BY  MST_TRANSACTING_PARTY.COMPANY_ID,                                    MST_TRANSACTING_PARTY.TAN_NO,                                    MST_ASSESSMENT.FA_YEAR,                                    TRN_BASIC_INFO.FORM_NO,                                    MST_SECTION.SECTION_NO " + strSelectGroupFields + "                                    ,PARTY_ID)  AS DEDUCTEE" +
                 "            GROUP BY TAN_NO,                    FA_YEAR,                     FORM_NO,                    SECTION_NO, " + radiovalue;

                // The group list ends with COMPANY_ID after the optional period column, which is
                // why radiovalue and strSelectList3 carry trailing commas. The two sides then join
                // on company, TAN, year, form and section, plus the period match held in join1.
                strQueryString = strQueryString + strSelectList3 + "                    COMPANY_ID)DEDUCTEE_RECORDS" +
                 "            ON  MASTER.COMPANY_ID = DEDUCTEE_RECORDS.COMPANY_ID" +
                 "            AND MASTER.TAN_NO     = DEDUCTEE_RECORDS.TAN_NO" +
                 "            AND MASTER.FA_YEAR    = DEDUCTEE_RECORDS.FA_YEAR" +
                 "            AND MASTER.FORM_NO    = DEDUCTEE_RECORDS.FORM_NO" +
                 "            AND MASTER.SECTION_NO = DEDUCTEE_RECORDS.SECTION_NO "
                 + join1 + " ORDER BY " + orderbyfield;

                // The report title uses the checked radio button's caption, for example Deductions
                // - <caption> Summary.
                string[,] strArryValues = {
                { "txtReportTitle", "Deductions - " + strSelectValues1 + " Summary" }
                };
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strArryValues);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lists one row per return for the assessment chosen in cmbCombo1, with its company, TAN,
        /// form and quarter. Each row gives the number of deductee detail rows, the number of
        /// distinct challans and the number of distinct deductees. Unlike the summary above, it has
        /// no try/catch.
        /// </summary>
        private void PrintAllDeductionSummaryReport()
        {
            string listOrder = "";
            // DEDUCTEE counts detail rows per return, joining details directly on BASIC_INFO_ID.
            // TOTAL_DEDUCTEE joins two counting subqueries. Each groups first by CHALLAN_ID or
            // PARTY_ID, then counts the grouped rows, so duplicates collapse: three detail rows on
            // two challans give TOTAL_DEDUCTION 3 and TOTAL_CHALLAN 2. All three subqueries filter
            // on the same ASST_ID.
            strQueryString = "SELECT DEDUCTEE.COMPANY_ID,                   DEDUCTEE.TAN_NO,                   DEDUCTEE.FA_YEAR,                   DEDUCTEE.COMPANY_NAME,                   DEDUCTEE.BASIC_INFO_ID,                   DEDUCTEE.FORM_NO,                   DEDUCTEE.QTR,                   DEDUCTEE.TOTAL_DEDUCTION,                   TOTAL_DEDUCTEE.TOTAL_CHALLAN,                   TOTAL_DEDUCTEE.TOTAL_DEDUCTEE_RECORDS" +
                        "             FROM(SELECT MST_TRANSACTING_PARTY.COMPANY_ID,                        MST_TRANSACTING_PARTY.TAN_NO,                        MST_ASSESSMENT.FA_YEAR,                        MST_TRANSACTING_PARTY.COMPANY_NAME,                        TRN_BASIC_INFO.BASIC_INFO_ID,                        TRN_BASIC_INFO.FORM_NO,                        TRN_BASIC_INFO.QTR,                        COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS TOTAL_DEDUCTION" +
                        "                 FROM  MST_TRANSACTING_PARTY,                       MST_ASSESSMENT,                       TRN_BASIC_INFO,                       TRN_DEDUCTEE_DETAILS" +
                        "                 WHERE MST_TRANSACTING_PARTY.COMPANY_ID =  TRN_BASIC_INFO.COMPANY_ID" +
                        "                 AND   TRN_BASIC_INFO.ASST_ID =  MST_ASSESSMENT.ASST_ID" +
                        "                 AND   TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                        "                  AND   TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID" +
                        "                 GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,                          MST_TRANSACTING_PARTY.TAN_NO,                          MST_ASSESSMENT.FA_YEAR,                          MST_TRANSACTING_PARTY.COMPANY_NAME,                          TRN_BASIC_INFO.BASIC_INFO_ID,                          TRN_BASIC_INFO.FORM_NO,                          TRN_BASIC_INFO.QTR) AS DEDUCTEE" +
                        "            INNER JOIN" +
                        "                 (SELECT CHALLAN.COMPANY_ID,                         CHALLAN.BASIC_INFO_ID,                         CHALLAN.FORM_NO,                         CHALLAN.QTR,                         CHALLAN.TOTAL_CHALLAN,                         DEDUCTEE.TOTAL_DEDUCTEE_RECORDS" +
                        "                  FROM(SELECT COMPANY_ID,                              BASIC_INFO_ID,                              FORM_NO,                              QTR,                              COUNT(DISTINCT_CHALLAN) AS TOTAL_CHALLAN" +
                        "                       FROM(SELECT MST_TRANSACTING_PARTY.COMPANY_ID,                                   TRN_BASIC_INFO.BASIC_INFO_ID,                                   TRN_BASIC_INFO.FORM_NO,                                   TRN_BASIC_INFO.QTR,                                   TRN_DEDUCTEE_DETAILS.CHALLAN_ID,                                   COUNT(TRN_DEDUCTEE_DETAILS.CHALLAN_ID) AS DISTINCT_CHALLAN" +
                        "                            FROM  MST_TRANSACTING_PARTY,                                  TRN_BASIC_INFO,                                  TRN_DEDUCTEE_DETAILS" +
                        "                            WHERE MST_TRANSACTING_PARTY.COMPANY_ID       =  TRN_BASIC_INFO.COMPANY_ID" +
                        "                            AND   TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID" +
                        "                            AND   TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                        "                             GROUP BY  MST_TRANSACTING_PARTY.COMPANY_ID,                                      TRN_BASIC_INFO.BASIC_INFO_ID,                                      TRN_BASIC_INFO.FORM_NO,                                      TRN_BASIC_INFO.QTR,                                      TRN_DEDUCTEE_DETAILS.CHALLAN_ID ) AS DC                            GROUP BY  DC.COMPANY_ID,                                      DC.BASIC_INFO_ID,                                      DC.FORM_NO,                                      DC.QTR  ) AS CHALLAN" +
                        "                       INNER JOIN" +
                        "                            (SELECT COMPANY_ID,                                    BASIC_INFO_ID,                                    FORM_NO,                                    QTR,                                    COUNT(DISTINCT_DEDUCTEE) AS TOTAL_DEDUCTEE_RECORDS" +
                        "                             FROM (SELECT MST_TRANSACTING_PARTY.COMPANY_ID,                                          TRN_BASIC_INFO.BASIC_INFO_ID,                                          TRN_BASIC_INFO.FORM_NO,                                          TRN_BASIC_INFO.QTR,                                          TRN_DEDUCTEE_DETAILS.PARTY_ID,                                          COUNT(TRN_DEDUCTEE_DETAILS.PARTY_ID) AS DISTINCT_DEDUCTEE" +
                        "                                   FROM  MST_TRANSACTING_PARTY,                                         TRN_BASIC_INFO,                                         TRN_DEDUCTEE_DETAILS" +
                        "                                   WHERE MST_TRANSACTING_PARTY.COMPANY_ID       =  TRN_BASIC_INFO.COMPANY_ID" +
                        "                                   AND   TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID" +
                        "                                   AND   TRN_BASIC_INFO.ASST_ID      = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                        "                                    GROUP BY  MST_TRANSACTING_PARTY.COMPANY_ID,                                             TRN_BASIC_INFO.BASIC_INFO_ID,                                             TRN_BASIC_INFO.FORM_NO,                                             TRN_BASIC_INFO.QTR,                                             TRN_DEDUCTEE_DETAILS.PARTY_ID) AS DD                             GROUP BY  DD.COMPANY_ID,                                       DD.BASIC_INFO_ID,                                       DD.FORM_NO,                                       DD.QTR) AS DEDUCTEE" +
                        "                       ON  CHALLAN.COMPANY_ID    = DEDUCTEE.COMPANY_ID" +
                        "                       AND CHALLAN.BASIC_INFO_ID = DEDUCTEE.BASIC_INFO_ID" +
                        "                       AND CHALLAN.FORM_NO       = DEDUCTEE.FORM_NO" +
                        "                       AND CHALLAN.QTR = DEDUCTEE.QTR) AS TOTAL_DEDUCTEE" +
                        "            ON  DEDUCTEE.COMPANY_ID    = TOTAL_DEDUCTEE.COMPANY_ID" +
                        "            AND DEDUCTEE.BASIC_INFO_ID = TOTAL_DEDUCTEE.BASIC_INFO_ID" +
                        "            AND DEDUCTEE.FORM_NO       = TOTAL_DEDUCTEE.FORM_NO" +
                        "            AND DEDUCTEE.QTR           = TOTAL_DEDUCTEE.QTR";

            // The radio buttons set the sort priority of company name, form and quarter. The base
            // query has no ORDER BY, so this is its only ordering.
            if (rbnSort1.Checked)
            {
                listOrder = "DEDUCTEE.COMPANY_NAME,DEDUCTEE.FORM_NO,DEDUCTEE.QTR";
            }
            else if (rbnSort2.Checked)
            {
                listOrder = "DEDUCTEE.FORM_NO,DEDUCTEE.COMPANY_NAME,DEDUCTEE.QTR";
            }
            else if (rbnSort3.Checked)
            {
                listOrder = "DEDUCTEE.QTR,DEDUCTEE.COMPANY_NAME,DEDUCTEE.FORM_NO";
            }

            strQueryString = strQueryString + " ORDER BY " + listOrder;
            // The report object is created after the query text is built; the SQL does not depend
            // on it.
            rptcls = new PRINONEX.Reports.Transaction.crAllDeductionSummary();
            string[,] strArryValues = {
                { "txtReportTitle", "All Deductors Summary" }
            };
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strArryValues);

        }


        /// <summary>
        /// Previews the file generation log rows for the selected companies, forms and quarters in
        /// the assessment chosen in cmbCombo1. A machine name filter applies when one is chosen.
        /// Afterwards, the temporary table of selected grid items is emptied.
        /// </summary>
        private void PrintFileGenerationLog()
        {
            // Selected row ids from grdvDescription are handed over before the query is built.
            // strSelectedGridItemsWithSearch, used in the company IN filter below, is read only
            // after this call.
            SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
            string listOrder = "", forms = "", Quarters = "";

            foreach (int i in this.clbListBox1.CheckedIndices)
            {
                forms = forms + "'" + clbListBox1.Items[i] + "'" + ",";
            }

            if (cmnService.J_Right(forms, 1) == ",")
                forms = cmnService.J_Mid(forms, 0, forms.Length - 1);

            // Quarters are quoted and joined like the forms list, giving the QTR IN filter.
            foreach (int i in this.clbListBox2.CheckedIndices)
            {
                Quarters = Quarters + "'" + clbListBox2.Items[i] + "'" + ",";
            }

            if (cmnService.J_Right(Quarters, 1) == ",")
                Quarters = cmnService.J_Mid(Quarters, 0, Quarters.Length - 1);

            // Each row pairs an AUTO_CSI_FILE_DOWNLOAD and VALIDATION_STATUS combination with a
            // status label. J_SQLDBFormat builds a Case_End expression from the rows, with an else
            // branch because J_ElsePart.YES is passed, and the result becomes the STATUS column.
            string[,] switchStatus = {
        {"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=0 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=1) ","F","OK-CNV","T"},
        {"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=1 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=1)","F","OK","T"},
        {"(TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD=1 AND TRN_FILE_GENERATION_LOG.VALIDATION_STATUS=2)","F","OK-CM","T"}
    };
            // FORM_QTR joins form and quarter with a hyphen using +, which concatenates text in
            // both SQL Server and Access.
            strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID," +
                   "TRN_FILE_GENERATION_LOG.FG_LOG_ID," +
                   "                    MST_TRANSACTING_PARTY.COMPANY_NAME," +
                   "                   (TRN_BASIC_INFO.FORM_NO +'-' + TRN_BASIC_INFO.QTR) AS FORM_QTR," +
                   "                    TRN_FILE_GENERATION_LOG.NO_OF_CHALLAN," +
                   "                    TRN_FILE_GENERATION_LOG.NO_OF_DEDUCTEES," +
                   "                     TRN_FILE_GENERATION_LOG.INPUT_FILE_NAME," +
                   "                    TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION," +
                   "                    TRN_FILE_GENERATION_LOG.VALIDATION_STATUS," +
                   "                    TRN_FILE_GENERATION_LOG.AUTO_CSI_FILE_DOWNLOAD," +
                   "                  " + cmnService.J_SQLDBFormat(switchStatus, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS STATUS,";
            // The non-server branch still returns a MACHINE_NAME column, as an empty string, so
            // the report receives the same column set whichever package is running.
            if (PRINONEX.Classes.PRINONEX.T_PackageType == 2) // 2 for the server package
                strQueryString += "TRN_FILE_GENERATION_LOG.MACHINE_NAME AS MACHINE_NAME ";
            else
                strQueryString += "'' AS MACHINE_NAME ";

            strQueryString = strQueryString + "FROM   TRN_FILE_GENERATION_LOG," +
                    "                    TRN_BASIC_INFO," +
                    "                   MST_TRANSACTING_PARTY " +
                    "             WHERE TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                    "             AND   TRN_BASIC_INFO.COMPANY_ID             = MST_TRANSACTING_PARTY.COMPANY_ID " +
                    "             AND   MST_TRANSACTING_PARTY.COMPANY_ID  IN (" + strSelectedGridItemsWithSearch + ") " +
                    "             AND  (TRN_FILE_GENERATION_LOG.VALIDATION_STATUS <> 3 " +
                    "             AND   TRN_FILE_GENERATION_LOG.VALIDATION_STATUS <> 0 ) " +
                    "             AND   TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(GetItemData(cmbCombo1, this.cmbCombo1.SelectedIndex)) +
                    "             AND   TRN_BASIC_INFO.FORM_NO IN (" + forms + ") " +
                    "             AND   TRN_BASIC_INFO.QTR     IN (" + Quarters + ") ";
            // Index 0 of cmbCombo2 adds no machine filter. Any later entry filters on that exact
            // name, with single quotes doubled so the name stays inside the SQL literal.
            if (this.cmbCombo2.SelectedIndex > 0)
                strQueryString = strQueryString + " AND TRN_FILE_GENERATION_LOG.MACHINE_NAME ='" + this.cmbCombo2.Text.Replace("'", "''") + "'";
            // Sorts newest first by creation time or by company name, with FG_LOG_ID descending as
            // the final tie-breaker.
            if (rbnSort1.Checked)
            {
                listOrder = "TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION DESC,MST_TRANSACTING_PARTY.COMPANY_NAME,TRN_FILE_GENERATION_LOG.FG_LOG_ID DESC ";
            }
            else if (rbnSort2.Checked)
            {
                listOrder = " MST_TRANSACTING_PARTY.COMPANY_NAME, TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION DESC,TRN_FILE_GENERATION_LOG.FG_LOG_ID DESC ";
            }
            strQueryString = strQueryString + " ORDER BY " + listOrder;
            rptcls = new PRINONEX.Reports.Transaction.crFileGenerationLog();
            // The header text object in section 2 shows the assessment text from cmbCombo1.
            TextObject obj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"];

            obj.Text = cmbCombo1.Text;
            string[,] strArryValues = {
                { "txtReportTitle", "File Generation Log" }
            };

            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strArryValues);
            // The delete runs only after the preview call returns, inside a transaction that is
            // committed straight away, so the selection table is emptied for the next run.
            dmlService.J_BeginTransaction();
            dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
            dmlService.J_Commit();
        }
    }
}
