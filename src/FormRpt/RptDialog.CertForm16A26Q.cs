/*
 * Builds the certificate report for the payees ticked in grdvNewDescription, or for those held in
 * the temp selection table, limited to the return whose id is in lngBasicInfoID. With rbnPrinter
 * checked, it runs one report per payee id, exports each to a PDF in a staging folder, copies it
 * to the output folder under a name based on the payee's name, and then opens that folder. With
 * rbnScreen checked, it runs a single report over all the ids, shows a preview and empties the
 * temp table. Both paths use the same main query and five subreport queries, which differ only in
 * their IN list. Any exception ends the run and shows its message.
 */
#region Namespaces

using iTextSharp.text.pdf;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PRINONEX.Classes;
using CrystalDecisions.CrystalReports.Engine;
using System.Diagnostics;

#endregion // Namespaces

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Takes no arguments and reads its inputs from the dialog. The grid selection, the combo
        /// boxes (cmbCombo1, cmbCombo2, cmbCombo3), the two text boxes and the output folder path
        /// all feed the queries, the report text objects and the file paths. If neither radio
        /// button is checked, the method only rebuilds the id list and produces no report.
        /// </summary>
        private void PrintCertForm16A26Q()
        {
            // Every step below runs inside this try, including file system calls, database reads
            // and report export. A failure partway through the per-payee loop stops at that payee.
            // PDFs already copied to the output folder stay there.
            try
            {
                // Staging folder where the report export writes each payee's PDF before it is
                // copied out. Built under the output folder in the printer branch.
                string strTempFolderPath = "";
                // Destination base name, without the extension, for the current payee's PDF. The
                // collision loop may replace it with a suffixed form.
                string strFileName = "";
                // Relative path from the TAN text, the cmbCombo1 text and a fixed
                // "Form16A[26Q]\Temp" tail. It is used for staging only when the output folder is
                // the user's documents folder.
                string strTempFolderSubPath = "";
                // Denominator of the progress label, set to the number of payee ids that will be
                // exported.
                long lngTotalRecords = 0;
                // Numerator of the progress label. It goes up by one after each PDF is copied to
                // the output folder.
                long lngProcessedRecords = 0;
                // Index into strSelectedGridItemNamesArr. It first counts ticked grid rows while
                // names are collected, then is reset so that it steps through names in step with
                // the ids in the export loop.
                int j = 0;
                // Stays true when ids come from the grid, so names are read from grid column 3.
                // The temp-table branch sets it false because the names there come from ITEM_NAME.
                bool blnNamesFromGrid = true;

                // Only assigned in the temp-table branch, where it holds the id, detail and name
                // rows of the earlier selection.
                DataSet dstTemp;

                // The helper returns the checked rows' ids as one comma-separated string, and
                // splitting on ',' gives one id per element. String.Split always returns at least
                // one element, so this array is never empty even when the string is.
                string[] strSelectedGridItemsArr = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // Parallel to the id array: element k will hold the file name base for id k. It
                // starts with every entry null until one of the branches below fills it.
                string[] strSelectedGridItemNamesArr = new string[strSelectedGridItemsArr.Length];
                // Form-level field that becomes the full IN list for the screen branch. It is
                // cleared here so a list from an earlier run is never reused.
                strSelectedGridItemsWithSearch = "";

                // The temp table holds the selection made before a grid search narrowed the rows.
                // When it has more rows than the grid's current selection, the table becomes the
                // source of payee ids and names. blnNamesFromGrid is then set false so names are not
                // read back from the filtered grid.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, Classes.J_QueryType.DirectQuery) > Convert.ToInt64(strSelectedGridItemsArr.Length))
                {
                    // This empty DataSet is replaced by the one the query returns two lines below.
                    dstTemp = new DataSet();
                    // Reads every row of the temp selection table. The table name comes from the
                    // constant T_tblTEMP_REPORT_GRID_ITEMS_SELECTED.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM "
                             + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;

                    // The rows come back in whatever order the database returns them, because the
                    // query has no ORDER BY. The ids, names and IN list are all built in that same
                    // order.
                    dstTemp = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // Stops the printer branch from overwriting these names with values from the
                    // filtered grid. The filtered grid would have fewer ticked rows than there are
                    // ids here.
                    blnNamesFromGrid = false;
                    // The grid's id array is thrown away. From here on the export loop walks the
                    // temp-table ids, one element per row.
                    strSelectedGridItemsArr = new string[dstTemp.Tables[0].Rows.Count];
                    // Resized to match the new id array, so index j lines up with the same row's
                    // ITEM_ID and ITEM_NAME.
                    strSelectedGridItemNamesArr = new string[dstTemp.Tables[0].Rows.Count];
                    // Walks every row of the first table. The row count here is at least two: the
                    // condition above requires it to exceed the grid array's length, which is
                    // never below one.
                    for (int i = 0; i <= (dstTemp.Tables[0].Rows.Count - 1); i++)
                    {
                        // Appends each id followed by a comma, so for ids 12 and 15 the string
                        // becomes "12,15,".
                        strSelectedGridItemsWithSearch += Convert.ToString(dstTemp.Tables[0].Rows[i]["ITEM_ID"]) + ",";
                        // Same id stored as its own element, for the per-payee export loop in the
                        // printer branch.
                        strSelectedGridItemsArr[i] = Convert.ToString(dstTemp.Tables[0].Rows[i]["ITEM_ID"]);
                        // Names from the temp table are passed through J_Left with 10. Names taken
                        // from the grid later are stored as they are and only get J_Left when a
                        // suffix is added.
                        strSelectedGridItemNamesArr[i] = cmnService.J_Left(Convert.ToString(dstTemp.Tables[0].Rows[i]["ITEM_NAME"]), 10);
                    }
                    // Drops the trailing comma so the string can go straight into an SQL IN
                    // clause: "12,15," becomes "12,15". The loop above always runs at least twice,
                    // so the string is never empty here.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);

                }
                else
                {
                    // When the temp table does not hold more rows than the grid selection, the
                    // grid's own comma-separated ids form the IN list used by the screen branch.
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
                }

                // Printer branch. Each payee gets a separate report instance and a separate PDF,
                // so each file covers one party.
                if (rbnPrinter.Checked)
                {
                    // Grid names are collected only when the ids also came from the grid.
                    // Otherwise the array already holds ITEM_NAME values from the temp table.
                    if (blnNamesFromGrid)
                    {
                        // Visits every grid row in display order. Only ticked rows add a name, so
                        // the k-th ticked row supplies the name for position k.
                        foreach (DataGridViewRow dr in grdvNewDescription.Rows)
                        {
                            // Column 0 is the tick box. The null check skips rows whose box was
                            // never set, because Convert.ToBoolean(null) returns false but the
                            // explicit test avoids reading the cell further.
                            if (dr.Cells[0].Value != null && Convert.ToBoolean(dr.Cells[0].Value) == true)
                            {
                                // Column 3 supplies the payee name. Calling ToString on a null
                                // value in that column would throw, and the outer catch would
                                // report it.
                                strSelectedGridItemNamesArr[j] = dr.Cells[3].Value.ToString();
                                // Moves to the next slot. The number of ticked rows must not
                                // exceed the length of the id array, or the write above runs past
                                // the array.
                                j++;
                            }
                        }
                    }
                    // Reset so j now indexes names in step with the ids in the export loop.
                    j = 0;
                    // Splitting on both brackets puts the text between the first '[' and ']' at
                    // index 1. For "X [Y]", the parts are "X ", "Y" and "". The combo text must
                    // contain a bracket, or index 1 does not exist.
                    string[] arrTanNo = cmbCombo3.Text.Split(new char[] { '[', ']' });
                    // SpecialFolder.Personal is the current user's documents folder. It is
                    // compared with the output path on the next lines.
                    string strMyDocumentsFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    // With Path.Combine on Windows, a TAN of Y and a cmbCombo1 value of Z give
                    // "Y_Z\Form16A[26Q]\Temp".
                    strTempFolderSubPath = Path.Combine(arrTanNo[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[26Q]", "Temp"));
                    // The comparison is an exact string match. A trailing backslash or different
                    // letter case in the text box makes the paths unequal and picks the plain
                    // "Temp" subfolder.
                    if (strMyDocumentsFolderPath == txtOutputFolderPath.Text)
                        strTempFolderPath = Path.Combine(txtOutputFolderPath.Text, strTempFolderSubPath);
                    else
                        strTempFolderPath = Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // When the staging folder already exists, the user must confirm before it is
                    // removed with everything in it (recursive delete). Answering No returns
                    // before any file or folder is written.
                    if (Directory.Exists(strTempFolderPath))
                    {

                        // Shown only when the staging folder is already present, for example after
                        // an earlier run stopped before its final cleanup.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // Leaves before any folder is created or any PDF is written. The
                            // labels and the temp table are left as they were.
                            return;
                        }
                        // Passing true removes the folder together with any files and subfolders
                        // still in it. That is required because the folder may hold leftovers from
                        // an earlier run.
                        Directory.Delete(strTempFolderPath, true);
                    }

                    // One PDF is expected per id, so the total equals the id count from whichever
                    // source was chosen above.
                    lngTotalRecords = (strSelectedGridItemsArr.Length);

                    // Cleared before the loop so the label shows only this run's progress.
                    lblExportPDFStatus.Text = "";
                    // Fixed suffix shown after the "processed/total" counts in the status label.
                    string strRecordProcessed = "PDF(S) Processed...";
                    // Directory.CreateDirectory creates every missing level of the staging path,
                    // including the output folder if it does not exist yet.
                    Directory.CreateDirectory(strTempFolderPath);

                    // Each strItemID is one payee id. Every query below therefore uses an IN list
                    // with a single value, and each report covers that payee alone.
                    foreach (string strItemID in strSelectedGridItemsArr)
                    {
                        // Invalid file-name characters are replaced and the result is written back
                        // into the array. The suffixed names in the collision loop below are then
                        // built from the cleaned name as well.
                        strSelectedGridItemNamesArr[j] = cmnService.J_ReplaceInvalidFileNameChars(strSelectedGridItemNamesArr[j]);
                        // The cleaned name is the first candidate for the output file name. The
                        // loop further down changes it only if a file with that name already
                        // exists.
                        strFileName = strSelectedGridItemNamesArr[j];
                        // Main report query. It joins company, transacting party, state, return,
                        // assessment, challan, deduction detail and deductee rows, and sums
                        // TAX_DEPOSITED_AMOUNT into DEDUCTEE_TOTAL per challan, section and party.
                        // The inner joins drop rows without a match. The deductee state uses a
                        // left join, so a missing state keeps the row with an empty name. It is
                        // not run here: it is passed to J_ExportReport as the report's query.
                        strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID,"
                                                + "        TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME,"
                                                + "        TRN_COMPANY_INFO.TAN_NO              AS TAN_NO,"
                                                + "        TRN_COMPANY_INFO.PAN_NO              AS PAN_NO,"
                                                + "        TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5,"
                                                + "        TRN_COMPANY_INFO.STATE_ID            AS STATE_ID,"
                                                + "        MST_STATE.STATE_NAME                 AS STATE_NAME,"
                                                + "        TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE,"
                                                + "        TRN_COMPANY_INFO.PHONE               AS PHONE,"
                                                + "        TRN_COMPANY_INFO.STD                 AS STD,"
                                                + "        TRN_COMPANY_INFO.EMAIL               AS EMAIL,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME,"
                                                + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION,"
                                                + "        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,"
                                                + "        MST_ASSESSMENT.START_DATE           AS START_DATE,"
                                                + "        MST_ASSESSMENT.END_DATE             AS END_DATE,"
                                                + "        MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID,"
                                                + "        MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE,"
                                                + "        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                                                + "        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                                                + "        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID,"
                                                + "        " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME,"
                                                + "        MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE,"
                                                + "        MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO,"
                                                + "        MST_DEDUCTEE.EMAIL                  AS D_EMAIL,"
                                                + "        TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                                + "        TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID,"
                                                + "        TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,"
                                                + "        TRN_CHALLAN.BSR_CODE                AS BSR_CODE,"
                                                + "        TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,"
                                                + "        TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,"
                                                + "        TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                                + "        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                                + "        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY "
                                                + "FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_TRANSACTING_PARTY "
                                                + "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID) "
                                                + "        INNER JOIN MST_STATE "
                                                + "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) "
                                                + "        INNER JOIN TRN_BASIC_INFO "
                                                + "              ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) "
                                                + "        INNER JOIN MST_ASSESSMENT "
                                                + "              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) "
                                                + "        INNER JOIN TRN_CHALLAN "
                                                + "              ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) "
                                                + "        INNER JOIN TRN_DEDUCTEE_DETAILS "
                                                + "              ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                                + "        INNER JOIN MST_DEDUCTEE "
                                                + "              ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) "
                                                + "        LEFT JOIN  MST_STATE AS MST_STATE_D "
                                                + "             ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) "
                                                + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " "
                                                + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     (" + strItemID + ") "
                                                + "GROUP BY TRN_COMPANY_INFO.COMPANY_ID,"
                                                + "      TRN_COMPANY_INFO.COMPANY_NAME,"
                                                + "      TRN_COMPANY_INFO.TAN_NO,"
                                                + "      TRN_COMPANY_INFO.PAN_NO,"
                                                + "      TRN_COMPANY_INFO.ADDRESS1,"
                                                + "      TRN_COMPANY_INFO.ADDRESS2,"
                                                + "      TRN_COMPANY_INFO.ADDRESS3,"
                                                + "      TRN_COMPANY_INFO.ADDRESS4,"
                                                + "      TRN_COMPANY_INFO.ADDRESS5,"
                                                + "      TRN_COMPANY_INFO.STATE_ID,"
                                                + "      MST_STATE.STATE_NAME,"
                                                + "      TRN_COMPANY_INFO.PIN_CODE,"
                                                + "      TRN_COMPANY_INFO.PHONE,"
                                                + "      TRN_COMPANY_INFO.STD,"
                                                + "      TRN_COMPANY_INFO.EMAIL,"
                                                + "      MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS,"
                                                + "      MST_TRANSACTING_PARTY.CIT_TDS_CITY,"
                                                + "      MST_TRANSACTING_PARTY.CIT_TDS_PINCODE,"
                                                + "      TRN_COMPANY_INFO.PERSON_NAME,"
                                                + "      MST_TRANSACTING_PARTY.FATHER_NAME,"
                                                + "      TRN_COMPANY_INFO.DESIGNATION,"
                                                + "      MST_ASSESSMENT.ASST_YEAR,"
                                                + "      MST_ASSESSMENT.START_DATE,"
                                                + "      MST_ASSESSMENT.END_DATE,"
                                                + "      MST_DEDUCTEE.DEDUCTEE_ID,"
                                                + "      MST_DEDUCTEE.DEDUCTEE_CODE,"
                                                + "      MST_DEDUCTEE.DEDUCTEE_NAME,"
                                                + "      MST_DEDUCTEE.DEDUCTEE_PAN,"
                                                + "      MST_DEDUCTEE.ADDRESS1,"
                                                + "      MST_DEDUCTEE.ADDRESS2,"
                                                + "      MST_DEDUCTEE.ADDRESS3,"
                                                + "      MST_DEDUCTEE.ADDRESS4,"
                                                + "      MST_DEDUCTEE.ADDRESS5,"
                                                + "      MST_DEDUCTEE.STATE_ID,"
                                                + "      MST_STATE_D.STATE_NAME,"
                                                + "      MST_DEDUCTEE.PIN_CODE,"
                                                + "      MST_DEDUCTEE.MOBILE_NO,"
                                                + "      MST_DEDUCTEE.EMAIL,"
                                                + "      TRN_CHALLAN.CHALLAN_ID,"
                                                + "      TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                                + "      TRN_CHALLAN.DEPOSIT_DATE,"
                                                + "      TRN_CHALLAN.BSR_CODE,"
                                                + "      TRN_CHALLAN.CHALLAN_NO,"
                                                + "      TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                                + "      TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                                + "      TRN_CHALLAN.BOOK_ENTRY "
                                                + "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,"
                                                + "      TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE       ";

                        // Data for the payment-summary subreport: one row per deduction detail
                        // with its section number, name and description. Rows are ordered by
                        // payment date. The comma-separated FROM list with WHERE equalities acts
                        // as inner joins.
                        string strSQLSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                        + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                        + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                                        + "       MST_SECTION.SECTION_ID              AS SECTION_ID,"
                                        + "       MST_SECTION.SECTION_NO              AS SECTION_NO,"
                                        + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                                        + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                                        + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE "
                                        + "FROM   TRN_BASIC_INFO,"
                                        + "       TRN_CHALLAN,"
                                        + "       TRN_DEDUCTEE_DETAILS,"
                                        + "       MST_SECTION "
                                        + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                        + "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                        + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID "
                                        + "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                        + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ") "
                                        + "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Data for the challan-details subreport. TOTAL_AMOUNT and
                        // TAX_DEPOSITED_AMOUNT are summed per party, section, quarter and receipt
                        // number within the selected return.
                        string strSQLSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
                                         + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID,"
                                         + "                 TRN_BASIC_INFO.QTR                             AS QTR,"
                                         + "                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                                         + "                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                                         + "                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                                         + "           FROM   TRN_BASIC_INFO,"
                                         + "                 TRN_CHALLAN,"
                                         + "                 TRN_DEDUCTEE_DETAILS "
                                         + "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                         + "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                         + "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                         + "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ") "
                                         + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                         + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                         + "                 TRN_BASIC_INFO.RECEIPT_NO,"
                                         + "                 TRN_BASIC_INFO.QTR,"
                                         + "                 TRN_BASIC_INFO.RECEIPT_NO";

                        // Data for the book-entry subreport: only challans with BOOK_ENTRY equal
                        // to 1, summed per challan, section and party. The return is reached
                        // through the transacting party's COMPANY_ID rather than through
                        // TRN_COMPANY_INFO.
                        string strSQLSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
                                         + "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
                                         + "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                         + "               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                                         + "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                         + "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                                         + "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                                         + "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                                         + "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                                         + "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                         + "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY "
                                         + "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO "
                                         + "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) "
                                         + "                INNER JOIN TRN_CHALLAN "
                                         + "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) "
                                         + "                INNER JOIN TRN_DEDUCTEE_DETAILS "
                                         + "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                         + "                INNER JOIN MST_DEDUCTEE "
                                         + "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) "
                                         + "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 "
                                         + "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " "
                                         + "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ") "
                                         + "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
                                         + "                MST_DEDUCTEE.DEDUCTEE_ID,"
                                         + "                TRN_CHALLAN.CHALLAN_ID,"
                                         + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                         + "                TRN_CHALLAN.DEPOSIT_DATE,"
                                         + "                TRN_CHALLAN.BSR_CODE,"
                                         + "                TRN_CHALLAN.CHALLAN_NO,"
                                         + "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                         + "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                         + "                TRN_CHALLAN.BOOK_ENTRY "
                                         + "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                                         + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE ";

                        // Annexure subreport data. Same rows as the payment summary, plus the
                        // deductee's name and PAN and the assessment year from the return.
                        string strSQLAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                           + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                           + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                                           + "       MST_SECTION.SECTION_ID              AS SECTION_ID,"
                                           + "       MST_SECTION.SECTION_NO              AS SECTION_NO,"
                                           + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                                           + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                                           + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
                                           + "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                                           + "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                                           + "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR "
                                           + "FROM   TRN_BASIC_INFO,"
                                           + "       TRN_CHALLAN,"
                                           + "       TRN_DEDUCTEE_DETAILS,"
                                           + "       MST_SECTION,"
                                           + "       MST_DEDUCTEE,"
                                           + "       MST_ASSESSMENT "
                                           + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                           + "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                           + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID "
                                           + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID "
                                           + "AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID "
                                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                           + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID  IN (" + strItemID + ") "
                                           + "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Mirror of the book-entry query with BOOK_ENTRY equal to 0. Between the
                        // two subreports, challans with flag 0 or 1 each appear in exactly one.
                        // Any other value appears in neither.
                        string strSQLChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
                                        + "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
                                        + "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                        + "               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                                        + "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                        + "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                                        + "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                                        + "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                                        + "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                                        + "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                        + "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY "
                                        + "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO "
                                        + "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) "
                                        + "                INNER JOIN TRN_CHALLAN "
                                        + "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) "
                                        + "                INNER JOIN TRN_DEDUCTEE_DETAILS "
                                        + "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                        + "                INNER JOIN MST_DEDUCTEE "
                                        + "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) "
                                        + "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 "
                                        + "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " "
                                        + "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ") "
                                        + "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
                                        + "                MST_DEDUCTEE.DEDUCTEE_ID,"
                                        + "                TRN_CHALLAN.CHALLAN_ID,"
                                        + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                        + "                TRN_CHALLAN.DEPOSIT_DATE,"
                                        + "                TRN_CHALLAN.BSR_CODE,"
                                        + "                TRN_CHALLAN.CHALLAN_NO,"
                                        + "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                        + "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                        + "                TRN_CHALLAN.BOOK_ENTRY "
                                        + "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                                        + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE                                 ";
                        // A fresh report instance for each payee, so values and data sources from
                        // the previous payee cannot carry over. It is closed and disposed at the
                        // end of the iteration.
                        rptcls = new PRINONEX.Reports.Certificates.crCertForm16A26Q();
                        // ---------------BEGIN-----REPORT FORMULA-----------------------------------------------------------
                        TextObject tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // Text objects are looked up by name in section index 2 of the report
                        // definition. The quarter start date is derived from the cmbCombo2 and
                        // cmbCombo1 texts by PrinoNex.T_ReturnQuarterStartDate.
                        tboTemp.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                        // Same section, next named object. Each lookup reuses the tboTemp
                        // variable.
                        tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        // The end date comes from the same two combo texts as the start date, so
                        // both ends of the range describe the same quarter.
                        tboTemp.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                        // The field names here have to match the object names in the report
                        // design.
                        tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        // The place text is copied from txtTextBox1 as typed, without any checks.
                        tboTemp.Text = txtTextBox1.Text;
                        // The date field on the certificate.
                        tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        // The date shown is the raw text of txtTextBox2. It is not parsed or
                        // reformatted.
                        tboTemp.Text = txtTextBox2.Text;
                        // Designation of the signing person.
                        tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // Read once for each payee even though the value depends only on
                        // lngBasicInfoID. If the scalar is null or DBNull, Convert.ToString turns
                        // it into an empty string.
                        tboTemp.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                        // Full name of the signing person.
                        tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        // Same lookup pattern as the designation, on the same TRN_COMPANY_INFO row
                        // for this return.
                        tboTemp.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                        // Each subreport is opened by its design name and bound to the first table
                        // its query returns. All five must be bound before the export starts
                        // rendering.
                        rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptSummaryOfPayment).Tables[0]);
                        // Bound to the grouped challan totals built above.
                        rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptChlnDetails).Tables[0]);
                        // Receives only the BOOK_ENTRY = 1 rows.
                        rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptBookEntry).Tables[0]);
                        // Bound to the annexure rows that carry the deductee name, PAN and
                        // assessment year.
                        rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLAnnextureSummaryOfPayment).Tables[0]);
                        // Receives only the BOOK_ENTRY = 0 rows, the counterpart of the book-entry
                        // subreport.
                        rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanEntry).Tables[0]);


                        // Renders the report with strQueryString as the main data and writes it as
                        // a PDF into the staging folder. The lines below look for that file as
                        // "<id>.pdf". A false return means the export did not produce it.
                        if (!rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", strItemID, strTempFolderPath))
                        {

                            // Non-recursive delete, so it succeeds only when the staging folder is
                            // empty. Earlier payees' staged PDFs have already been removed after
                            // their copy.
                            Directory.Delete(strTempFolderPath);
                            // Moves focus to the output path box, where the user can correct the
                            // folder before trying again.
                            txtOutputFolderPath.Select();
                            // Stops the whole batch. PDFs copied for earlier payees stay in the
                            // output folder, and the progress label keeps its last count.
                            return;
                        }

                        PdfReader reader = new PdfReader(Path.Combine(strTempFolderPath, strItemID + ".pdf"));
                        int n = reader.NumberOfPages;
                        int i = 0;
                        // This loop picks a destination name that does not collide with a file
                        // already in the output folder. If "ABCDEFGHIJ.pdf" exists, the name
                        // becomes "ABCDEFGHIJ_1", then "ABCDEFGHIJ_2", and so on. J_Left of the
                        // payee's name rebuilds the base each time, so the suffix is replaced rather than
                        // appended, giving "_2" and never "_1_2". The counter i restarts at zero
                        // for every payee.
                        do
                        {
                            // A name that does not exist yet leaves the body untouched, and the
                            // while test ends the loop after one pass. Existence is checked twice
                            // per pass: here and in the loop condition.
                            if (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, strFileName) + ".pdf") == true)
                            {
                                // Each collision raises the suffix by one. Because i restarts at
                                // zero for each payee, numbering begins again at 1 for every
                                // payee.
                                i = i + 1;
                                // The base comes from the cleaned name in the array, not from
                                // strFileName, so each pass replaces the old suffix instead of
                                // stacking a new one.
                                strFileName = (cmnService.J_Left(strSelectedGridItemNamesArr[j], 10) + "_" + i);
                            }
                        } while (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, strFileName) + ".pdf") == true);

                        // File.Copy without the overwrite flag throws if the target exists. The
                        // loop above has just chosen a name that was free when it was checked.
                        File.Copy(Path.Combine(strTempFolderPath, strItemID) + ".pdf", Path.Combine(txtOutputFolderPath.Text, strFileName) + ".pdf");
                        // Removing the staged copy keeps the staging folder empty between payees.
                        // The final delete below and the one on export failure are both
                        // non-recursive and depend on that.
                        File.Delete(Path.Combine(strTempFolderPath, strItemID) + ".pdf");

                        // For Process Bar
                        lngProcessedRecords++;
                        // For the third of ten payees this shows "3/10  PDF(S) Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(lngProcessedRecords) + "/" + Convert.ToString(lngTotalRecords) + "  " + strRecordProcessed;
                        // The label is hidden again after the loop.
                        lblExportPDFStatus.Visible = true;

                        // Closing and disposing here releases this payee's report before the next
                        // iteration creates a new one.
                        rptcls.Close();
                        // Releases the report object itself after the close above. The next payee
                        // gets a new instance.
                        rptcls.Dispose();
                        // Keeps the name index aligned with the next id in the foreach.
                        j++;
                    }
                    // This text is set and then hidden a few lines later, so the label ends up not
                    // visible.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Resets the counter so any later use starts from zero.
                    lngProcessedRecords = 0;
                    // Non-recursive, so it works only because every staged PDF was deleted after
                    // its copy. Only the staging leaf folder is removed; the parent folders from
                    // the documents-folder case remain.
                    Directory.Delete(strTempFolderPath);
                    // Hides the progress label once the batch is done.
                    lblExportPDFStatus.Visible = false;
                    // Starting a process with a folder path lets the shell open that folder, so
                    // the user sees the exported PDFs.
                    Process.Start(txtOutputFolderPath.Text);

                }// if (rbnPrinter.Checked)
                else if (rbnScreen.Checked)
                {
                    // Screen branch: a single report instance covers every selected payee, using
                    // the IN list built from the grid or the temp table.
                    rptcls = new PRINONEX.Reports.Certificates.crCertForm16A26Q();
                    // Same main query as the printer branch, except that the IN list holds every
                    // selected id, so the preview contains all payees in one report.
                    strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID,"
                                            + "        TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME,"
                                            + "        TRN_COMPANY_INFO.TAN_NO              AS TAN_NO,"
                                            + "        TRN_COMPANY_INFO.PAN_NO              AS PAN_NO,"
                                            + "        TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5,"
                                            + "        TRN_COMPANY_INFO.STATE_ID            AS STATE_ID,"
                                            + "        MST_STATE.STATE_NAME                 AS STATE_NAME,"
                                            + "        TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE,"
                                            + "        TRN_COMPANY_INFO.PHONE               AS PHONE,"
                                            + "        TRN_COMPANY_INFO.STD                 AS STD,"
                                            + "        TRN_COMPANY_INFO.EMAIL               AS EMAIL,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME,"
                                            + "        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION,"
                                            + "        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,"
                                            + "        MST_ASSESSMENT.START_DATE           AS START_DATE,"
                                            + "        MST_ASSESSMENT.END_DATE             AS END_DATE,"
                                            + "        MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID,"
                                            + "        MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE,"
                                            + "        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                                            + "        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                                            + "        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID,"
                                            + "        " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME,"
                                            + "        MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE,"
                                            + "        MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO,"
                                            + "        MST_DEDUCTEE.EMAIL                  AS D_EMAIL,"
                                            + "        TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                            + "        TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID,"
                                            + "        TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,"
                                            + "        TRN_CHALLAN.BSR_CODE                AS BSR_CODE,"
                                            + "        TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,"
                                            + "        TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,"
                                            + "        TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                            + "        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                            + "        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY "
                                            + "FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_TRANSACTING_PARTY "
                                            + "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID) "
                                            + "        INNER JOIN MST_STATE "
                                            + "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) "
                                            + "        INNER JOIN TRN_BASIC_INFO "
                                            + "              ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) "
                                            + "        INNER JOIN MST_ASSESSMENT "
                                            + "              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) "
                                            + "        INNER JOIN TRN_CHALLAN "
                                            + "              ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) "
                                            + "        INNER JOIN TRN_DEDUCTEE_DETAILS "
                                            + "              ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                            + "        INNER JOIN MST_DEDUCTEE "
                                            + "              ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) "
                                            + "        LEFT JOIN  MST_STATE AS MST_STATE_D "
                                            + "             ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) "
                                            + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " "
                                            + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     (" + strSelectedGridItemsWithSearch + ") "
                                            + "GROUP BY TRN_COMPANY_INFO.COMPANY_ID,"
                                            + "      TRN_COMPANY_INFO.COMPANY_NAME,"
                                            + "      TRN_COMPANY_INFO.TAN_NO,"
                                            + "      TRN_COMPANY_INFO.PAN_NO,"
                                            + "      TRN_COMPANY_INFO.ADDRESS1,"
                                            + "      TRN_COMPANY_INFO.ADDRESS2,"
                                            + "      TRN_COMPANY_INFO.ADDRESS3,"
                                            + "      TRN_COMPANY_INFO.ADDRESS4,"
                                            + "      TRN_COMPANY_INFO.ADDRESS5,"
                                            + "      TRN_COMPANY_INFO.STATE_ID,"
                                            + "      MST_STATE.STATE_NAME,"
                                            + "      TRN_COMPANY_INFO.PIN_CODE,"
                                            + "      TRN_COMPANY_INFO.PHONE,"
                                            + "      TRN_COMPANY_INFO.STD,"
                                            + "      TRN_COMPANY_INFO.EMAIL,"
                                            + "      MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS,"
                                            + "      MST_TRANSACTING_PARTY.CIT_TDS_CITY,"
                                            + "      MST_TRANSACTING_PARTY.CIT_TDS_PINCODE,"
                                            + "      TRN_COMPANY_INFO.PERSON_NAME,"
                                            + "      MST_TRANSACTING_PARTY.FATHER_NAME,"
                                            + "      TRN_COMPANY_INFO.DESIGNATION,"
                                            + "      MST_ASSESSMENT.ASST_YEAR,"
                                            + "      MST_ASSESSMENT.START_DATE,"
                                            + "      MST_ASSESSMENT.END_DATE,"
                                            + "      MST_DEDUCTEE.DEDUCTEE_ID,"
                                            + "      MST_DEDUCTEE.DEDUCTEE_CODE,"
                                            + "      MST_DEDUCTEE.DEDUCTEE_NAME,"
                                            + "      MST_DEDUCTEE.DEDUCTEE_PAN,"
                                            + "      MST_DEDUCTEE.ADDRESS1,"
                                            + "      MST_DEDUCTEE.ADDRESS2,"
                                            + "      MST_DEDUCTEE.ADDRESS3,"
                                            + "      MST_DEDUCTEE.ADDRESS4,"
                                            + "      MST_DEDUCTEE.ADDRESS5,"
                                            + "      MST_DEDUCTEE.STATE_ID,"
                                            + "      MST_STATE_D.STATE_NAME,"
                                            + "      MST_DEDUCTEE.PIN_CODE,"
                                            + "      MST_DEDUCTEE.MOBILE_NO,"
                                            + "      MST_DEDUCTEE.EMAIL,"
                                            + "      TRN_CHALLAN.CHALLAN_ID,"
                                            + "      TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                            + "      TRN_CHALLAN.DEPOSIT_DATE,"
                                            + "      TRN_CHALLAN.BSR_CODE,"
                                            + "      TRN_CHALLAN.CHALLAN_NO,"
                                            + "      TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                            + "      TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                            + "      TRN_CHALLAN.BOOK_ENTRY "
                                            + "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,"
                                            + "      TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE       ";

                    // Payment-summary data for all selected ids, with the same columns and order
                    // as the per-payee version.
                    string strSQLSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                    + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                    + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                                    + "       MST_SECTION.SECTION_ID              AS SECTION_ID,"
                                    + "       MST_SECTION.SECTION_NO              AS SECTION_NO,"
                                    + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                                    + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                                    + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE "
                                    + "FROM   TRN_BASIC_INFO,"
                                    + "       TRN_CHALLAN,"
                                    + "       TRN_DEDUCTEE_DETAILS,"
                                    + "       MST_SECTION "
                                    + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                    + "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                    + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID "
                                    + "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                    + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                                    + "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Challan totals for all selected ids. The grouping still keeps the rows apart
                    // per party.
                    string strSQLSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
                                     + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID,"
                                     + "                 TRN_BASIC_INFO.QTR                             AS QTR,"
                                     + "                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                                     + "                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                                     + "                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                                     + "           FROM   TRN_BASIC_INFO,"
                                     + "                 TRN_CHALLAN,"
                                     + "                 TRN_DEDUCTEE_DETAILS "
                                     + "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                     + "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                     + "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                     + "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                                     + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                     + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                     + "                 TRN_BASIC_INFO.RECEIPT_NO,"
                                     + "                 TRN_BASIC_INFO.QTR,"
                                     + "                 TRN_BASIC_INFO.RECEIPT_NO";

                    // Book-entry rows (BOOK_ENTRY = 1) for all selected ids.
                    string strSQLSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
                                     + "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
                                     + "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                     + "               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                                     + "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                     + "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                                     + "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                                     + "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                                     + "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                                     + "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                     + "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY "
                                     + "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO "
                                     + "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) "
                                     + "                INNER JOIN TRN_CHALLAN "
                                     + "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) "
                                     + "                INNER JOIN TRN_DEDUCTEE_DETAILS "
                                     + "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                     + "                INNER JOIN MST_DEDUCTEE "
                                     + "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) "
                                     + "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 "
                                     + "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " "
                                     + "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                                     + "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
                                     + "                MST_DEDUCTEE.DEDUCTEE_ID,"
                                     + "                TRN_CHALLAN.CHALLAN_ID,"
                                     + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                     + "                TRN_CHALLAN.DEPOSIT_DATE,"
                                     + "                TRN_CHALLAN.BSR_CODE,"
                                     + "                TRN_CHALLAN.CHALLAN_NO,"
                                     + "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                     + "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                     + "                TRN_CHALLAN.BOOK_ENTRY "
                                     + "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                                     + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE                                 ";

                    // Annexure rows for all selected ids, ordered by payment date across every
                    // payee.
                    string strSQLAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                                       + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                                       + "       MST_SECTION.SECTION_ID              AS SECTION_ID,"
                                       + "       MST_SECTION.SECTION_NO              AS SECTION_NO,"
                                       + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                                       + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
                                       + "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                                       + "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                                       + "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR "
                                       + "FROM   TRN_BASIC_INFO,"
                                       + "       TRN_CHALLAN,"
                                       + "       TRN_DEDUCTEE_DETAILS,"
                                       + "       MST_SECTION,"
                                       + "       MST_DEDUCTEE,"
                                       + "       MST_ASSESSMENT "
                                       + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID "
                                       + "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                       + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID "
                                       + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID "
                                       + "AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID "
                                       + "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " "
                                       + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID  IN (" + strSelectedGridItemsWithSearch + ") "
                                       + "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Challan-entry rows (BOOK_ENTRY = 0) for all selected ids.
                    string strSQLChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
                                    + "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
                                    + "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                    + "               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                                    + "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                    + "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                                    + "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                                    + "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                                    + "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                                    + "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                                    + "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY "
                                    + "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO "
                                    + "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) "
                                    + "                INNER JOIN TRN_CHALLAN "
                                    + "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) "
                                    + "                INNER JOIN TRN_DEDUCTEE_DETAILS "
                                    + "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) "
                                    + "                INNER JOIN MST_DEDUCTEE "
                                    + "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) "
                                    + "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 "
                                    + "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " "
                                    + "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                                    + "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
                                    + "                MST_DEDUCTEE.DEDUCTEE_ID,"
                                    + "                TRN_CHALLAN.CHALLAN_ID,"
                                    + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                                    + "                TRN_CHALLAN.DEPOSIT_DATE,"
                                    + "                TRN_CHALLAN.BSR_CODE,"
                                    + "                TRN_CHALLAN.CHALLAN_NO,"
                                    + "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                                    + "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                    + "                TRN_CHALLAN.BOOK_ENTRY "
                                    + "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                                    + "                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";
                    // ---------------BEGIN-----REPORT FORMULA-----------------------------------------------------------
                    TextObject tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    // Same text objects as in the printer branch, filled once for the whole
                    // preview.
                    tboTemp.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                    // Next named object in the same section, again reusing tboTemp.
                    tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    // Quarter end date, from the same two combo texts as the start date.
                    tboTemp.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                    // Place field for the preview.
                    tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                    // Copied from txtTextBox1 as typed.
                    tboTemp.Text = txtTextBox1.Text;
                    // Date field for the preview.
                    tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    // Copied from txtTextBox2 as typed.
                    tboTemp.Text = txtTextBox2.Text;
                    // Designation field for the preview.
                    tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                    // If the scalar is null or DBNull, Convert.ToString turns it into an empty
                    // string.
                    tboTemp.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                    // Full-name field for the preview.
                    tboTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                    // Read from the same TRN_COMPANY_INFO row as the designation.
                    tboTemp.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                    // Each subreport is bound to the first table of its query before the preview,
                    // in the same order as in the printer branch.
                    rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptSummaryOfPayment).Tables[0]);
                    // Bound to the grouped challan totals for all selected ids.
                    rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptChlnDetails).Tables[0]);
                    // Receives only the BOOK_ENTRY = 1 rows.
                    rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptBookEntry).Tables[0]);
                    // Bound to the annexure rows for all selected ids.
                    rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLAnnextureSummaryOfPayment).Tables[0]);
                    // Receives only the BOOK_ENTRY = 0 rows.
                    rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanEntry).Tables[0]);

                    // Shows the report with strQueryString as its main data. The lines below run
                    // once this call returns.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString);
                    // The temp selection is cleared only in this branch. The printer branch leaves
                    // the table as it was for the next run.
                    dmlService.J_BeginTransaction();
                    // Removes every row, so the next run takes its ids from the grid unless the
                    // table is filled again.
                    dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    // Commits the delete so the cleared selection is visible to the row count at
                    // the start of the next run.
                    dmlService.J_Commit();
                }
            }
            catch (Exception e)
            {
                // Only the exception's message is shown. The method then returns, and in the
                // printer branch the staging folder and any staged PDF may still be on disk.
                cmnService.J_UserMessage((e.Message));
            }
        }
    }
}
