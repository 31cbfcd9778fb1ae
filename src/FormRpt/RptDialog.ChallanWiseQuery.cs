/*
 * Builds the challan query report by staging rows in a scratch table and then previewing a Crystal
 * report over it. PrintChallanWiseQueryReport first creates or empties the scratch table. It then
 * turns the dialog's combo boxes, checked lists, grid selection, comparison fields and sort
 * buttons into one SELECT, whose rows are inserted into that table. Next it removes repeated
 * challans from the table and marks with '***' the ones that repeat in TRN_CHALLAN, fills header
 * text objects on the report and previews it. The form fields strSQL, strQueryString and rptcls
 * carry SQL text and the report object between these steps, and after the preview both the grid
 * selection table and the scratch table are emptied.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic.Compatibility.VB6;
using PRINONEX.Classes;
using DMLService = PRINONEX.Classes.DMLService;
using CommonService = PRINONEX.Classes.CommonService;
using TasDMLService = PRINONEX.Classes.DMLService;
using ReportService = PRINONEX.Classes.ReportService;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Print Challan Wise Query Report

        private void PrintChallanWiseQueryReport()
        {
            try
            {
                #region Create Temp Table

                // The scratch table is created once and then reused. When it is missing it is
                // built; otherwise its leftover rows are removed, so the insert below always
                // starts from an empty table.
                if (!dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY))
                {
                    dmlService.J_BeginTransaction();

                    // The identity column CHALLAN_DETAILS_REPORT_ID gives each inserted row its
                    // own key, which the duplicate-removal DELETE later uses to keep one row per
                    // challan group. LATE_FEE and NOTE_SYMBOL are defined here but left out of the
                    // insert; NOTE_SYMBOL is set afterwards only for repeated challans.
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "(                 " 
                            + cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + ",                 "
                            + cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 "
                            + cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 "
                            + cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " 
                            + cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + ")";

                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else
                {
                    dmlService.J_BeginTransaction();

                    // An existing table is emptied rather than dropped, so the layout created
                    // above stays in place for the insert.
                    strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;

                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }

                #endregion

                // Called before the query is built, with the IDs of the rows selected in
                // grdvDescription. For assessment IDs below T_FinancialYearID.F2013_14ID, the
                // query then gets a section IN filter taken from strSelectedGridItemsWithSearch;
                // later years take every section.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                #region Store into Temp Table

                #region Declaration..

                // strQuarter and strFormNo collect the checked quarters and form numbers as
                // quoted, comma-separated lists for the SQL IN clauses.
                string strQuarter              = "",
                       strFormNo               = "",
                       strChallanStatus        = "",
                       strChallanSQLDBFormat   = "",
                       strRemarksSQLDBFormat   = "";

                // J_SQLDBFormat turns these rows into a Case_End expression that is selected as
                // CHALLAN_NO. That column is therefore built from both TRN_CHALLAN.CHALLAN_NO and
                // TRANSFER_VOUCHER_NO rather than read from one column.
                string[,] strarrChallanSQLCondition = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                        { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };

                // These rows become the REMARKS expression, this time with J_ElsePart.YES. Their
                // tests read BOOK_ENTRY and TOT_TAX, the same columns the challan-type filter
                // below uses.
                string[,] strarrRemarksSQLCondition = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" },
                                                        { "TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" },
                                                        { "TRN_CHALLAN.BOOK_ENTRY > 1 ", "F", "", "T" } };

                #endregion

                #region Quarter String..

                // Each checked quarter is wrapped in single quotes and followed by a comma. With
                // items A and B checked, the string becomes 'A','B', with a trailing comma.
                foreach (var i in clbListBox2.CheckedIndices)
                {
                    strQuarter = strQuarter + "'" + clbListBox2.Items[(int)i] + "',";
                }

                // The trailing comma is cut off so the list fits inside IN (...), turning 'A','B',
                // into 'A','B'. With no quarter checked the string stays empty and goes into the
                // IN clause as is.
                if (cmnService.J_Right(strQuarter, 1) == ",")
                    strQuarter = cmnService.J_Mid(strQuarter, 0, strQuarter.Length - 1);

                // Form numbers are collected from clbListBox1 the same way, and their trailing
                // comma is trimmed in the same way.
                foreach (var i in clbListBox1.CheckedIndices)
                {
                    strFormNo = strFormNo + "'" + clbListBox1.Items[(int)i] + "',";
                }

                if (cmnService.J_Right(strFormNo, 1) == ",")
                    strFormNo = cmnService.J_Mid(strFormNo, 0, strFormNo.Length -1);

                #endregion

                // Selects the twenty columns named in the INSERT list built later, in the same
                // order, because INSERT ... SELECT matches columns by position. Company and
                // assessment IDs come from the item data of cmbCombo1 and cmbCombo2. The inner
                // joins require a basic-info row, a company and an assessment for each challan.
                // The LEFT JOIN on MST_SECTION keeps challans that have no section row and leaves
                // their section columns null.
                strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,  "
                               + "       MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, "
                               + "       MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO,      "
                               + "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR,                    "
                               + "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                    " 
                               + "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO,       "
                               + "       TRN_BASIC_INFO.QTR              AS QTR,           "
                               + "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,        " 
                               + "       MST_SECTION.SECTION_ID          AS SECTION_ID,           " 
                               + "       MST_SECTION.SECTION_NO          AS SECTION_NO,  "
                               + "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " 
                               + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE,  "
                               + "     " + cmnService.J_SQLDBFormat(strarrChallanSQLCondition, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, "
                               + "       TRN_CHALLAN.TDS                 AS TDS,           " 
                               + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE,  "
                               + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, "
                               + "       TRN_CHALLAN.OTHERS              AS OTHERS,  "
                               + "       TRN_CHALLAN.INTEREST            AS INTEREST,      "
                               + "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX,  "
                               + "     " + cmnService.J_SQLDBFormat(strarrRemarksSQLCondition, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS              "
                               + "FROM   ((((TRN_CHALLAN INNER JOIN TRN_BASIC_INFO                     "
                               + "         ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                     "
                               + "        LEFT JOIN MST_SECTION                     "
                               + "         ON MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID)                     "
                               + "        INNER JOIN MST_TRANSACTING_PARTY                     "
                               + "         ON TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID)                     "
                               + "        INNER JOIN MST_ASSESSMENT                     "
                               + "         ON TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)              "
                               + "WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              "
                               + "AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              "
                               + "AND    TRN_BASIC_INFO.QTR           IN (" + strQuarter + ")              "
                               + "AND    TRN_BASIC_INFO.FORM_NO       IN (" + strFormNo + ") ";
                               

                // Selected section filtering...

                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < T_FinancialYearID.F2013_14ID )
                    strQueryString = strQueryString + "AND MST_SECTION.SECTION_ID IN (" + strSelectedGridItemsWithSearch + ") ";

                // Sets the challan-type filter from cmbCombo3. "Bank Challan" keeps rows with
                // BOOK_ENTRY = 0 and a positive TOT_TAX, "Book Entry" keeps BOOK_ENTRY = 1, and
                // "NIL Challan" keeps TOT_TAX = 0. Any other text adds no condition.
                if (cmbCombo3.Text == "Bank Challan")
                    strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 0 "
                                                    + "AND TRN_CHALLAN.TOT_TAX    > 0 ";
                else if (cmbCombo3.Text == "Book Entry")
                    strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 1 ";
                else if (cmbCombo3.Text == "NIL Challan")
                    strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX = 0 ";

                // Index 0 of the BSR list adds no filter. Any later entry adds an exact match on
                // BSR_CODE, with single quotes doubled so a quote in the text stays inside the SQL
                // literal.
                if (cmbComparisonCombo1.SelectedIndex > 0)
                    strQueryString = strQueryString + " AND TRN_CHALLAN.BSR_CODE ='" + cmbComparisonCombo1.Text.Replace("'", "''") + "'";

                // The amount comparison applies to TOT_TAX. A blank amount is replaced by 0.00 and
                // written back into the text box, so the header caption later shows the same
                // value; "Greater Than" with a blank box, for example, appends TOT_TAX > 0. Any
                // other comparison text adds no amount condition.
                if (cmbComparisonCombo2.Text == "Equal to")
                {
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
                        txtComparisonTextBox2.Text = "0.00";

                    strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                }
                else if (cmbComparisonCombo2.Text == "Greater Than")
                {
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
                        txtComparisonTextBox2.Text = "0.00";

                    strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                }
                else if (cmbComparisonCombo2.Text == "Less than")
                {
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
                        txtComparisonTextBox2.Text = "0.00";

                    strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX <  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                }

                // Only the first checked sort button, in the order tested here, sets the order;
                // with none checked, no ORDER BY is added. Each order ends with CHALLAN_ID, so
                // rows that share a date, form, quarter or section still come out in a fixed
                // order.
                if (rbnSort1.Checked)
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort2.Checked)
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.FORM_NO, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort3.Checked)
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.QTR, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort4.Checked)
                    strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";


                dmlService.J_BeginTransaction();

                // The column list leaves out CHALLAN_DETAILS_REPORT_ID, which the identity fills.
                // It also leaves out LATE_FEE and NOTE_SYMBOL, which keep the defaults set when
                // the table was created.
                strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + 
                    "( COMPANY_ID,  COMPANY_NAME,  TAN_NO,  FA_YEAR,  CHALLAN_ID,  FORM_NO,  QTR,  DEPOSIT_DATE,  SECTION_ID,  " +
                    "SECTION_NO,  SECTION_DESCRIPTION,  BSR_CODE,  CHALLAN_NO,  TDS,  SURCHARGE,  EDUCATION_CESS,  OTHERS,  " +
                    "INTEREST,  TOT_TAX,  REMARKS ) ";

                strSQL = strSQL + strQueryString;

                // If J_ExecSql reports failure, the method returns before the commit, so no
                // duplicate handling or preview takes place.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                #endregion

                #region Multiple Copies with # mark...


                dmlService.J_BeginTransaction();

                // Keeps one row per group of equal CHALLAN_NO, BSR_CODE, DEPOSIT_DATE and TOT_TAX,
                // namely the row with the lowest identity value. For three rows in one group with
                // IDs 4, 7 and 9, rows 7 and 9 are deleted.
                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "\r\n" +
                          "WHERE CHALLAN_DETAILS_REPORT_ID NOT IN\r\n" +
                          "      (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) \r\n" +
                          "      FROM  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "  \r\n" +
                          "      GROUP BY CHALLAN_NO, \r\n" +
                          "               BSR_CODE,\r\n" +
                          "               DEPOSIT_DATE,  \r\n" +
                          "               TOT_TAX)";

                // A failure here also ends the method before the commit and the preview.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                #region Multiple Copies with # mark...

                // Finds scratch rows whose challan number, BSR code, deposit date and total match
                // a group occurring more than once in the whole TRN_CHALLAN table, not only in the
                // rows chosen for this report. The scratch CHALLAN_NO holds the expression result
                // and is compared here with the raw TRN_CHALLAN.CHALLAN_NO.
                strSQL = " SELECT " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".CHALLAN_ID " +
                            "FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "\r\n" +
                            "INNER JOIN \r\n" +
                            "(SELECT  CHALLAN_NO,\r\n" +
                            "         BSR_CODE,\r\n" +
                            "         DEPOSIT_DATE,\r\n" +
                            "         TOT_TAX\r\n" +
                            "FROM     TRN_CHALLAN\r\n" +
                            "GROUP BY CHALLAN_NO,\r\n" +
                            "         BSR_CODE,\r\n" +
                            "         DEPOSIT_DATE,\r\n" +
                            "         TOT_TAX\r\n" +
                            "HAVING   COUNT(*) > 1) AS CHALLAN\r\n" +
                            "ON      CHALLAN.CHALLAN_NO   = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".CHALLAN_NO\r\n" +
                            "AND     CHALLAN.BSR_CODE     = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".BSR_CODE\r\n" +
                            "AND     CHALLAN.DEPOSIT_DATE = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".DEPOSIT_DATE\r\n" +
                            "AND     CHALLAN.TOT_TAX      = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".TOT_TAX";

                DataSet dataSetChallan = new DataSet();
                dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                // Each returned challan ID gets NOTE_SYMBOL '***' in its own transaction. If no
                // challan repeats, the loop does nothing and NOTE_SYMBOL keeps its default.
                for (int i = 0; i <= dataSetChallan.Tables[0].Rows.Count - 1; i++)
                {
                    dmlService.J_BeginTransaction();
                    strSQL = " UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY +"\r\n" +
                               "SET    NOTE_SYMBOL = '***'\r\n" +
                               "WHERE  CHALLAN_ID  = " + Convert.ToInt32(dataSetChallan.Tables[0].Rows[i]["CHALLAN_ID"].ToString());

                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                dataSetChallan.Dispose();

                #endregion

                #endregion

                #region Report Generation...

                // Reads the scratch table after duplicate removal and marking, including LATE_FEE
                // and NOTE_SYMBOL, which the insert did not set.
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
                                   FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;

                var rptChallanWiseQueryReport = new Reports.Transaction.crChallanWiseQueryReport();
                // rptcls is the shared report field that J_PreviewReport takes by reference, so
                // the text objects are set on that same instance.
                rptcls = rptChallanWiseQueryReport;

                // Quotes are stripped for display only, so the list 'A','B' is shown in the header
                // as A,B.
                strFormNo = strFormNo.Replace("'", "");

                // The header text objects are looked up by name in the section at index 2 of the
                // report definition, so the report layout must keep them in that section.
                TextObject txtFormSelected = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
                txtFormSelected.Text="Form No. : " + strFormNo;

                strQuarter = strQuarter.Replace("'", "");

                TextObject txtQtrSelected = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtrSelected"];
                txtQtrSelected.Text = "Quarter : " + strQuarter;

                TextObject txtBSRCodeSelected = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtBSRCodeSelected"];
                txtBSRCodeSelected.Text = "BSR Code Selected : " + cmbComparisonCombo1.Text;

                // The amount caption is set only while the amount box is enabled; otherwise the
                // text object keeps the text it has in the report design.
                if (txtComparisonTextBox2.Enabled)
                {
                    TextObject txtTotalAmountComparison = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTotalAmountComparison"];
                    txtTotalAmountComparison.Text = "Total Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                }

                TextObject txtSectionSelected = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSectionSelected"];                
                // The section caption is built from column 2 of the rows selected in
                // grdvDescription.
                txtSectionSelected.Text = "Section Selected : " + PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 2);

                // Each row pairs a report parameter name with its value; only the title is passed
                // here.
                string[,] strarrParameter = { { "txtReportTitle", "Challan Query Report" } };

                // Uses strQueryString, which reads only the scratch table, as the report's data.
                // This call comes before the clean-up below, which empties the tables involved.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strarrParameter);

                dmlService.J_BeginTransaction();

                // Deleting Selected Items from Temp Table... 

                dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                dmlService.J_Commit();

                // Deleting Temp Table...

                dmlService.J_BeginTransaction();

                // The scratch table is emptied but kept, matching the create-or-empty step at the
                // start, so the next run can reuse it.
                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
                dmlService.J_ExecSql(strSQL);
                
                dmlService.J_Commit();

                #endregion
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; steps committed before the exception stay
                // in place.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
    }
}
