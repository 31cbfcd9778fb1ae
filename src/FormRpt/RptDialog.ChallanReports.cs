/*
 * Builds and previews three challan reports for the RptDialog form: a multi-form, multi-quarter
 * challan list, and single-form, single-quarter challan and deductee lists. Each method builds a
 * SQL SELECT from the dialog's combo boxes, checked lists and sort radio buttons. It then puts a
 * Crystal Reports object into the shared rptcls field, sets text objects in section index 2, and
 * hands the query and title pairs to rptService.J_PreviewReport. The challan report first stages
 * rows in a temporary table through dmlService, so it can collapse repeated challans and mark them
 * before preview. Every database statement there is wrapped in its own J_BeginTransaction/J_Commit
 * pair, and any exception ends the method with its message shown through cmnService.J_UserMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;
using PRINONEX.Reports.Transaction;
namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        # region "Challan Report"
        /// <summary>
        /// Fills the temporary challan table from the selected company, assessment, checked forms
        /// and quarters, then keeps one row per CHALLAN_NO/BSR_CODE/DEPOSIT_DATE/TOT_TAX group. It
        /// puts *** in NOTE_SYMBOL for rows whose group occurs more than once in TRN_CHALLAN,
        /// previews the staged rows, and empties the table again.
        /// </summary>
        private void PrintChallanReport()
        {
            try
            {
                #region " Table Creation "
                // The table is created on first use and otherwise emptied, so rows from an earlier
                // run that stopped before the final delete cannot reach this report.
                if (!dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT))
                {
                    dmlService.J_BeginTransaction();
                    // CHALLAN_DETAILS_REPORT_ID is the identity column; the later de-duplication
                    // keeps the row with the smallest value per group. NOTE_SYMBOL is not in the
                    // INSERT column list and is only set by the later UPDATE.
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + "(" +
                             "                 " + cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + "," +
                             "                 " + cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                             "                 " + cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + ")";
                    // The CREATE statement runs in its own transaction, committed before any rows
                    // are written.
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else
                {
                    dmlService.J_BeginTransaction();
                    // Clears rows left behind when a previous run ended early, for example through
                    // the catch block.
                    strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT;
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                #endregion

                #region " Variable and Array Declaration "
                // Both strings become the contents of SQL IN lists, e.g. checked items 24Q and 26Q
                // give '24Q','26Q' after the trailing comma is dropped.
                string strFormNos = "";
                string strQuarters = "";
                foreach (int i in clbListBox1.CheckedIndices)
                {
                    // Each item is wrapped in single quotes with any embedded quote doubled, so
                    // the text stays one SQL string literal.
                    strFormNos = strFormNos + "'" + Convert.ToString(clbListBox1.Items[i]).Replace("'", "''") + "',";
                }
                // Each loop leaves a comma after the last item; this drops it so the list is valid
                // inside IN (...).
                if (cmnService.J_Right(strFormNos, 1) == ",")
                    strFormNos = cmnService.J_Mid(strFormNos, 0, strFormNos.Length - 1);

                // Quarters come from the second checked list and filter TRN_BASIC_INFO.QTR the
                // same way the form numbers filter FORM_NO.
                foreach (int i in clbListBox2.CheckedIndices)
                {
                    strQuarters = strQuarters + "'" + Convert.ToString(clbListBox2.Items[i]).Replace("'", "''") + "',";
                }
                if (cmnService.J_Right(strQuarters, 1) == ",")
                    strQuarters = cmnService.J_Mid(strQuarters, 0, strQuarters.Length - 1);

                // Rows pair a condition on BOOK_ENTRY with the column shown as CHALLAN_NO:
                // BOOK_ENTRY = 1 takes TRANSFER_VOUCHER_NO, BOOK_ENTRY = 0 takes CHALLAN_NO.
                string[,] strChallanFormatTable = new string[,] { { "TRN_CHALLAN.BOOK_ENTRY = 1", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" } ,
                                { "TRN_CHALLAN.BOOK_ENTRY = 0", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };

                // Remarks text by condition: BOOK_ENTRY = 1 gives BE, TOT_TAX = 0 gives NIL,
                // BOOK_ENTRY > 1 gives an empty text. These rows carry T in the last column where
                // the challan rows carry F, and this array alone is passed with J_ElsePart.YES.
                string[,] strRemarksFormat = new string[,] { {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F" , "BE", "T" }, 
                                            {"TRN_CHALLAN.TOT_TAX    = 0 " , "F" , "NIL", "T" },
                                            {"TRN_CHALLAN.BOOK_ENTRY > 1 " , "F" , "", "T" }} ;

                #endregion

                // The 21 selected columns must stay in the same order as the INSERT column list
                // below, because INSERT ... SELECT matches columns by position, not by alias.
                strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID, " +
                                "       MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, " +
                                "       MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO, " +
                                "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                                "       TRN_BASIC_INFO.QTR              AS QTR, " +
                                "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                "       MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                "       MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                                "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                "     " + cmnService.J_SQLDBFormat(strChallanFormatTable, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                "       TRN_CHALLAN.TDS                 AS TDS, " +
                                "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                                "       TRN_CHALLAN.LATE_FEE            AS LATE_FEE, " +
                                "     " + cmnService.J_SQLDBFormat(strRemarksFormat, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS " +
                                " FROM   ((((TRN_CHALLAN INNER JOIN TRN_BASIC_INFO " +
                                "                    ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                "                    LEFT JOIN MST_SECTION " +
                                "                    ON MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID) " +
                                "                    INNER JOIN MST_TRANSACTING_PARTY " +
                                "                    ON TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                "                    INNER JOIN MST_ASSESSMENT " +
                                "                    ON TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                                "  WHERE  TRN_BASIC_INFO.COMPANY_ID       = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + "" +
                                "   AND    TRN_BASIC_INFO.ASST_ID          = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + "" +
                                "   AND    TRN_BASIC_INFO.QTR             IN (" + strQuarters + ")" +
                                "   AND    TRN_BASIC_INFO.FORM_NO         IN (" + strFormNos + ") ";

                // Only assessment ids below T_FinancialYearID.F2013_14ID are restricted to the ids
                // that J_GenerateDataGridViewSelectedId builds from grdvDescription. When the
                // filter applies, challans with no section row drop out, since a NULL SECTION_ID
                // does not match IN.
                if (Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) < T_FinancialYearID.F2013_14ID)
                    strQueryString = strQueryString + "AND    MST_SECTION.SECTION_ID       IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";

                // The challan type text picks the filter: Bank Challan needs BOOK_ENTRY = 0 and a
                // positive TOT_TAX, Book Entry needs BOOK_ENTRY = 1, NIL Challan needs TOT_TAX =
                // 0. Any other text adds no filter.
                if (cmbCombo3.Text == "Bank Challan")
                    strQueryString = strQueryString +  "AND TRN_CHALLAN.BOOK_ENTRY = 0 AND TRN_CHALLAN.TOT_TAX    > 0 ";
                else if (cmbCombo3.Text == "Book Entry")
                    strQueryString = strQueryString +  "AND TRN_CHALLAN.BOOK_ENTRY = 1 ";
                else if (cmbCombo3.Text == "NIL Challan")
                    strQueryString = strQueryString +  "AND TRN_CHALLAN.TOT_TAX = 0 ";

                // Each sort option ends with CHALLAN_ID as a tie-break; with no option checked no
                // ORDER BY is appended.
                if (rbnSort1.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort2.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.FORM_NO, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort3.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.QTR, TRN_CHALLAN.CHALLAN_ID"; 
                else if (rbnSort4.Checked == true)
                    strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";

                // The SELECT built above is appended to this INSERT column list, so the rows are
                // copied into the temporary table by the database in one statement.
                dmlService.J_BeginTransaction();
                strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + "( COMPANY_ID, " +
                                                    " COMPANY_NAME, " +
                                                    " TAN_NO, " +
                                                    " FA_YEAR, " +
                                                    " CHALLAN_ID, " +
                                                    " FORM_NO, " +
                                                    " QTR, " +
                                                    " DEPOSIT_DATE, " +
                                                    " SECTION_ID, " +
                                                    " SECTION_NO, " +
                                                    " SECTION_DESCRIPTION, " +
                                                    " BSR_CODE, " +
                                                    " CHALLAN_NO, " +
                                                    " TDS, " +
                                                    " SURCHARGE, " +
                                                    " EDUCATION_CESS, " +
                                                    " OTHERS, " +
                                                    " INTEREST, " +
                                                    " TOT_TAX," +
                                                    " LATE_FEE, " +
                                                    " REMARKS ) ";
                strSQL = strSQL + strQueryString;
                // If the insert fails the method stops here, and neither the clean-up nor the
                // preview runs.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }

                dmlService.J_Commit();


                dmlService.J_BeginTransaction();
                // Keeps only the lowest identity row in each CHALLAN_NO, BSR_CODE, DEPOSIT_DATE,
                // TOT_TAX group. For example, rows 5, 9 and 12 with equal values in all four
                // columns leave only row 5.
                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                          WHERE CHALLAN_DETAILS_REPORT_ID NOT IN
                                                               (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) 
                                                                FROM  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"  
                                                                GROUP BY CHALLAN_NO, 
                                                                         BSR_CODE,
                                                                         DEPOSIT_DATE,  
                                                                         TOT_TAX)";
                // A failed delete also ends the method before the marking and preview steps.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                // Finds staged CHALLAN_IDs whose four-column group appears more than once anywhere
                // in TRN_CHALLAN. The subquery is not limited to the selected company, year, forms
                // or quarters, and compares the raw TRN_CHALLAN.CHALLAN_NO with the staged
                // CHALLAN_NO.
                strSQL = " SELECT " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + ".CHALLAN_ID" +
                            "  FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                            INNER JOIN 
                            (SELECT CHALLAN_NO,
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            FROM TRN_CHALLAN
                            GROUP BY CHALLAN_NO,
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            HAVING COUNT(*) > 1)AS CHALLAN
                            ON CHALLAN.CHALLAN_NO = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".CHALLAN_NO
                            AND CHALLAN.BSR_CODE = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".BSR_CODE
                            AND CHALLAN.DEPOSIT_DATE = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".DEPOSIT_DATE
                            AND CHALLAN.TOT_TAX =  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".TOT_TAX";

                DataSet DWChallan = new DataSet();
                DWChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                // Each found id is updated in its own transaction. An id listed twice just repeats
                // the same UPDATE, and a non-numeric value makes Convert.ToInt32 throw into the
                // catch block.
                for (int I = 0; I <= DWChallan.Tables[0].Rows.Count - 1; I++)
                {
                    dmlService.J_BeginTransaction();
                    // The *** marker is stored in NOTE_SYMBOL, which the report query below
                    // selects.
                    strSQL = " UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                                  SET    NOTE_SYMBOL = '***'
                                  WHERE  CHALLAN_ID = " + System.Convert.ToInt32(DWChallan.Tables[0].Rows[I]["CHALLAN_ID"].ToString());
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                DWChallan.Dispose();


                // The preview reads the de-duplicated staged rows, including NOTE_SYMBOL; the
                // ORDER BY used for the insert is not repeated here.
                strQueryString = @"SELECT COMPANY_ID,          
                                          COMPANY_NAME,      
                                          TAN_NO,              
                                          FA_YEAR,          
                                          CHALLAN_ID,        
                                          FORM_NO,         
                                          QTR,              
                                          DEPOSIT_DATE,        
                                          SECTION_ID,          
                                          SECTION_NO,         
                                          SECTION_DESCRIPTION, 
                                          BSR_CODE,           
                                          CHALLAN_NO,
                                          TDS,
                                          SURCHARGE,
                                          EDUCATION_CESS,
                                          OTHERS,
                                          INTEREST,
                                          TOT_TAX,
                                          LATE_FEE,
                                          REMARKS,
                                          NOTE_SYMBOL
                                   FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + "";

                // The new report object is stored in the shared rptcls field, which the
                // text-object lookups and J_PreviewReport use.
                crChallanReport rpt = new crChallanReport();
                rptcls = rpt;
                
                // Quotes are stripped only for display, e.g. '24Q','26Q' becomes 24Q,26Q. This
                // happens after the IN lists have already been used in SQL.
                strFormNos = strFormNos.Replace("'", "");
                // Section index 2 of the report definition must hold a text object named
                // txtFormSelected; if it does not, the exception is reported by the catch block.
                CrystalDecisions.CrystalReports.Engine.TextObject rptTxtFormSelected = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
                rptTxtFormSelected.Text = "FORMS : " + strFormNos;

                strQuarters = strQuarters.Replace("'", "");
                // The same variable is reused for the quarter text object in the same section.
                rptTxtFormSelected = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtrSelected"];
                rptTxtFormSelected.Text = "QUARTERS : " + strQuarters;



                // Each row pairs a report object name with the text to put in it; here the title
                // is fixed.
                string[,] strControlDetails = new string[,] { { "txtReportTitle", "Challan Report" } };
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strControlDetails);

                // Runs after J_PreviewReport returns and empties the staged rows; the start of
                // this method also clears them.
                dmlService.J_BeginTransaction();
                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT + "";
                dmlService.J_ExecSql(strSQL);
                dmlService.J_Commit();
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user; rows already staged stay until the next run
                // clears them.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region " Quarter Wise Challan "
        /// <summary>
        /// Lists the challans of one form number and one quarter, read directly from the live
        /// tables without a temporary table.
        /// </summary>
        private void PrintQuarterWiseChallanReport()
        {
            try
            {
                #region " Array Declaration "
                // The choice here goes by empty strings rather than BOOK_ENTRY: an empty
                // CHALLAN_NO shows TRANSFER_VOUCHER_NO, and an empty TRANSFER_VOUCHER_NO shows
                // CHALLAN_NO.
                string[,] strChallanFormatTable = new string[,] { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" } ,
                                { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };

                // Same remarks conditions as the challan report, but passed without
                // J_ElsePart.YES.
                string[,] strRemarksFormat = new string[,] { {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F" , "BE", "T" }, 
                                            {"TRN_CHALLAN.TOT_TAX    = 0 " , "F" , "NIL", "T" },
                                            {"TRN_CHALLAN.BOOK_ENTRY > 1 " , "F" , "", "T" }} ;
                #endregion

                // Unlike the challan report, this selects CHEQUE_NO and SL_NO and no LATE_FEE. It
                // joins MST_SECTION in the WHERE clause, so challans without a matching section
                // row are left out.
                strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID, " +
                                 "       MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, " +
                                 "       MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO, " +
                                 "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                 "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                 "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                                 "       TRN_BASIC_INFO.QTR              AS QTR, " +
                                 "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                 "       MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                 "       MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                                 "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                 "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                 "     " + cmnService.J_SQLDBFormat(strChallanFormatTable, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                 "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                                 "       TRN_CHALLAN.TDS                 AS TDS, " +
                                 "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                 "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                 "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                 "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                 "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                                 "     " + cmnService.J_SQLDBFormat(strRemarksFormat, J_SQLColFormat.Case_End) + " AS REMARKS, " +
                                 "       TRN_CHALLAN.SL_NO               AS SL_NO " +
                                 "FROM   MST_SECTION, " +
                                 "       TRN_CHALLAN, " +
                                 "       TRN_BASIC_INFO, " +
                                 "       MST_TRANSACTING_PARTY, " +
                                 "       MST_ASSESSMENT " +
                                 "WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID " +
                                 "AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID " +
                                 "AND    TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID " +
                                 "AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID " +
                                 "AND    TRN_BASIC_INFO.COMPANY_ID    = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " " +
                                 "AND    TRN_BASIC_INFO.ASST_ID       = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " " +
                                 "AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "' " +
                                 "AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' ";

                // Sort options here are deposit date, section number, or challan id alone, each
                // ending on CHALLAN_ID; with no option checked the query is unordered.
                if (rbnSort1.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort2.Checked == true)
                    strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort3.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID"; 

                crQuarterWiseChallanReport rpt = new crQuarterWiseChallanReport();
                rptcls = rpt;

                // Sets the period line from the quarter text and the assessment combo's text, e.g.
                // From : <start> To : <end> as returned by the two PrinoNex calls.
                CrystalDecisions.CrystalReports.Engine.TextObject rptFromToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                rptFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

                // With 26Q in cmbCombo3 the title becomes Form No. 26Q - Challan Details.
                string[,] strControlDetails = new string[,] { { "txtReportTitle", "Form No. " + cmbCombo3.Text + " - Challan Details" } };
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strControlDetails);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region " Quarter Wise Deductee "
        /// <summary>
        /// Lists the deductee detail lines under each challan of one form number and one quarter,
        /// so a challan with three detail lines gives three rows that repeat its challan columns.
        /// </summary>
        private void PrintQuarterWiseDeducteeReport()
        {
            try
            {
                #region " Array Declaration "
                // Same empty-string choice between TRANSFER_VOUCHER_NO and CHALLAN_NO as the
                // quarter-wise challan report.
                string[,] strChallanFormatTable = new string[,] { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" } ,
                                { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };

                // This second array selects by BOOK_ENTRY, and its values carry flag T, the flag
                // the remarks arrays give to text values such as BE and NIL; the result is aliased
                // CHALLAN_NO_TEXT.
                string[,] strChallanFormatTable1 = new string[,] { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" } ,
                                { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };
                #endregion

                // PAYMENT_DATE is returned under the alias DEDUCTED_DATE. MST_CATEGORY adds no
                // columns, but its join on D_CATEGORY_ID limits rows to companies whose category
                // id has a row in MST_CATEGORY.
                strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, " +
                                 "       MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                 "       MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " +
                                 "       TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                                 "      " + cmnService.J_SQLDBFormat(strChallanFormatTable, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                 "      " + cmnService.J_SQLDBFormat(strChallanFormatTable1, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                                 "       TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                                 "       TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                                 "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                                 "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                                 "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE, " +
                                 "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                 "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                 "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                 "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR " +
                                 "FROM   TRN_BASIC_INFO, " +
                                 "       TRN_CHALLAN, " +
                                 "       TRN_DEDUCTEE_DETAILS, " +
                                 "       MST_TRANSACTING_PARTY, " +
                                 "       MST_DEDUCTEE, " +
                                 "       MST_SECTION, " +
                                 "       MST_CATEGORY, " +
                                 "       MST_ASSESSMENT " +
                                 "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                 "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                 "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                 "AND    TRN_CHALLAN.SECTION_ID             = MST_SECTION.SECTION_ID " +
                                 "AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                 "AND    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID " +
                                 "AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                 "AND    TRN_BASIC_INFO.COMPANY_ID          = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " " +
                                 "AND    TRN_BASIC_INFO.ASST_ID             = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " " +
                                 "AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "' " +
                                 "AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";


                // Every sort option starts with CHALLAN_ID, so detail lines stay grouped by
                // challan; DEDUCTEE_DETAIL_ID is the final tie-break.
                if (rbnSort1.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                else if (rbnSort2.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                else if (rbnSort3.Checked == true)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID"; 

                // The report layout follows the form text: 24Q, 27Q and 27EQ each have their own
                // class, and any other text, 26Q included, uses the 26Q layout.
                if (cmbCombo3.Text == "24Q") rptcls = new crQuarterWiseDeducteeReport24Q();
                else if (cmbCombo3.Text == "27Q") rptcls = new crQuarterWiseDeducteeReport27Q();
                else if (cmbCombo3.Text == "27EQ") rptcls = new crQuarterWiseDeducteeReport27EQ();
                else rptcls = new crQuarterWiseDeducteeReport26Q();
                // Every one of the four layouts must have txtFromToDate in section index 2; the
                // period text is built as in the quarter-wise challan report.
                CrystalDecisions.CrystalReports.Engine.TextObject rptFromToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                rptFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

                // With 24Q selected the title reads Form No. 24Q - Deductee Details.
                string[,] strControlDetails = new string[,] { { "txtReportTitle", "Form No. " + cmbCombo3.Text + " - Deductee Details" } };
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strControlDetails);
            }
            catch (Exception ex)
            {
                // Any failure while building the query, loading the report or previewing ends here
                // with only the message shown.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion
    }
}
