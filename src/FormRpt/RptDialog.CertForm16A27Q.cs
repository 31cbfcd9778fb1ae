/*
 * Builds certificate reports for the payees picked in this dialog, either by exporting one PDF per
 * payee into an output folder or by previewing all of them in one report on screen. The selection
 * comes from the ticked rows of the grid, unless a temp table holds more rows than the grid gave
 * ids, in which case ids and shortened names are read from that table instead. On the export path,
 * each payee gets its own main query and five subreport queries. Its report is exported under the
 * payee id into a temp folder, then copied to the output folder under a name built from the payee
 * name, with a numeric suffix when that name is taken. The preview path runs the same query shapes
 * once over the whole id list and then empties the temp table. The form fields strSQL,
 * strQueryString, strSelectedGridItemsWithSearch, rptcls and lngBasicInfoID carry values between
 * these steps, and any exception ends as a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

using PRINONEX.Classes;
using PRINONEX.Reports.Certificates;


namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region #### FOR REPORT PRINTING
        /// <summary>
        /// Takes no arguments and reads everything from the form: the grid grdvNewDescription, the
        /// radio buttons rbnPrinter and rbnScreen, the combos cmbCombo1 to cmbCombo3, the two text
        /// boxes, txtOutputFolderPath and the field lngBasicInfoID. When neither radio button is
        /// checked, the method only works out the selection and the id list, then returns without
        /// building a report. The export path leaves files on disk. Only the preview path empties
        /// the temp selection table, so after an export the table keeps its rows for the next call.
        /// </summary>
        private void PrintCertForm16A27Q()
        {
            // Every failure below ends in the catch at the bottom, which only shows the message.
            // Examples are a database error, a combo text without a bracket, a failed copy or a
            // report object lookup. Certificates already copied to the output folder stay there,
            // and the temp folder stays as it was at the moment of the failure.
            try
            {
                // Folder where each report is exported before it is copied out. It is set only on
                // the export path, from the output folder and the temp layout chosen there.
                string strTempFolderPath = "";
                // Final file name without extension for the current payee. It is reset at the
                // start of each iteration and may gain a numeric suffix in the clash loop.
                string strOutputFileName = "";
                // Used only to choose between the nested and the flat temp folder layout. The
                // choice compares this value with the output folder text.
                string strMyDocumentsFolderPath = "";
                // Total number of certificates to export, shown as the right-hand number in the
                // "n/total" progress label.
                long lngCertCount = 0;
                // Running count of PDFs copied to the output folder. It is the left-hand number in
                // the progress label.
                long lngOutPutCertCount = 0;
                // Index into arrItemName. It first counts ticked grid rows while names are
                // collected, then is reset so it can walk in step with arrItemID during the
                // export.
                int intCert = 0;
                // Stays true unless the temp table replaces the grid selection. While true, the
                // export path fills the names from the ticked grid rows. When false, the names
                // already read from the table are kept.
                bool boolCertFromGrid = true;
                // This empty DataSet is replaced before it is read. It only receives rows when the
                // temp table branch is taken.
                DataSet dstSelectedItems = new DataSet();

                // Splits the comma-separated id string from the grid helper into one id per entry.
                // If the helper returns "12,15,20", this gives three ids and arrItemName gets
                // three slots. String.Split always returns at least one entry, so the length
                // compared with the table count below is never zero.
                string[] arrItemID = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // The names array is sized to match the ids so that arrItemName[i] can name the
                // file for arrItemID[i]. Its slots are filled later, either from the table or from
                // the ticked grid rows. The preview path does not read it.
                string[] arrItemName = new string[arrItemID.Length];
                // The field is cleared because the table branch below appends to it. Without this,
                // ids from an earlier call would be carried into the IN lists of the preview
                // queries.
                strSelectedGridItemsWithSearch = "";

                // FIRST CHECK THAT NO. OF ROWS SELECTED IN GRID AND RECORD IN SEARCH TABLE
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED ,J_QueryType.DirectQuery) > Convert.ToInt64(arrItemID.Length))
                {

                    // Reached only when the temp table has strictly more rows than the grid gave
                    // ids. With 5 rows in the table and 3 ids, 5 > 3 and the table wins. With 5
                    // and 5, the grid selection is kept. Because the grid side is at least 1, this
                    // branch needs at least two rows at count time.
                    dstSelectedItems = new DataSet();
                    // Reads id and name pairs from the temp table. There is no ORDER BY, so rows
                    // come in whatever order the database returns them. Ids and names still stay
                    // paired because both are taken from the same row.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    // Only Tables[0] of the result is read below. Its row count, not the grid
                    // count, now decides how many certificates are made.
                    dstSelectedItems = dmlService.J_ExecSqlReturnDataSet(strSQL);


                    // Records that the names came from the table, so the export path does not
                    // overwrite them with grid cell values.
                    boolCertFromGrid = false;
                    // The grid-sized array is dropped and rebuilt at the table's size.
                    // lngCertCount and the export loop then follow the table.
                    arrItemID = new string[dstSelectedItems.Tables[0].Rows.Count];
                    // Resized together with the id array so that each index still pairs one id
                    // with one name.
                    arrItemName = new string[dstSelectedItems.Tables[0].Rows.Count];

                    // Visits each table row once, in the order returned. Every row adds one id to
                    // the list and fills one slot of each array.
                    for (int index = 0; index <= dstSelectedItems.Tables[0].Rows.Count - 1; index++)
                    {
                        // Builds the comma list used in the IN clauses of the preview queries. For
                        // ids 7 and 9 it grows from "7," to "7,9,". Values go into the SQL text as
                        // they stand.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(dstSelectedItems.Tables[0].Rows[index]["ITEM_ID"]) + ",";
                        // The id is stored as text because it is later put into SQL strings and
                        // used as the exported file name.
                        arrItemID[index] = Convert.ToString(dstSelectedItems.Tables[0].Rows[index]["ITEM_ID"]);
                        // Names are cut to ten characters here. The suffix logic further down
                        // takes at most the first ten characters of this value when it builds a
                        // numbered file name.
                        arrItemName[index] = cmnService.J_Left(Convert.ToString(dstSelectedItems.Tables[0].Rows[index]["ITEM_NAME"]), 10);
                    }
                    // Drops the trailing comma, so "7,9," becomes "7,9". At least one row must
                    // have been read, otherwise the length passed would be negative and the call
                    // would throw.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);

                // Export path. Each selected id becomes its own report, exported to PDF in a temp
                // folder and copied into the chosen output folder. At the end, the output folder
                // is opened.
                if (rbnPrinter.Checked == true)
                {
                    // Only grid-sourced names are filled from the ticked rows, using column 3. The
                    // order of ticked rows must match the order of ids from
                    // J_GenerateDataGridViewSelectedId, because arrItemName[i] names the file for
                    // arrItemID[i].
                    if (boolCertFromGrid)
                    {
                        // Walks every grid row in display order. Each ticked row takes the next
                        // free slot of arrItemName.
                        foreach (System.Windows.Forms.DataGridViewRow objRow in grdvNewDescription.Rows)
                        {
                            // Cells[0] is read as the tick. A null value counts as unticked. Any
                            // other value must be a bool for the cast to succeed.
                            if (objRow.Cells[0].Value != null && (bool)objRow.Cells[0].Value == true)
                            {
                                // The full text of column 3 is used as the name. It is not cut to
                                // ten characters, unlike the names read from the temp table.
                                arrItemName[intCert] = objRow.Cells[3].Value.ToString();
                                // Moves to the next name slot. After the loop, the counter equals
                                // the number of ticked rows.
                                intCert = intCert + 1;
                            }
                        }
                    }

                    // The counter is reset so it can index arrItemName in step with the foreach over
                    // arrItemID below. It is advanced once per certificate at the end of each
                    // iteration.
                    intCert = 0;

                    // The TAN is taken as the text between the first '[' and ']' of the combo
                    // text. For "Name [ABC]" the split gives "Name ", "ABC" and "", so arrTanNo[1] is
                    // "ABC". The combo text must contain a '[' for index 1 to exist.
                    string[] arrTanNo = cmbCombo3.Text.Split('[', ']');

                    // The user's Personal special folder, which on Windows is the documents
                    // folder. It is used only in the exact string comparison below.
                    strMyDocumentsFolderPath = (Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                    // Middle folder name in the nested temp layout. The brackets are plain
                    // characters in a Windows path.
                    string strFormFolderName = "Form16A[27Q]";


                    // Combines the TAN found between the brackets of cmbCombo3 with the text of
                    // cmbCombo1. With "Name [ABC]" and "FY1" this gives "ABC_FY1".
                    string strReturnFolderName = arrTanNo[1] + "_" + cmbCombo1.Text;
                    // Path.Combine nests the parts, so the example gives
                    // "ABC_FY1\Form16A[27Q]\Temp" relative to the output folder.
                    string strTempFolderSubPath = System.IO.Path.Combine(strReturnFolderName, System.IO.Path.Combine(strFormFolderName, "Temp"));

                    // The check is an exact string comparison. Only when the output folder text
                    // equals the documents path does the nested layout apply. A trailing backslash
                    // or different letter case picks the flat "Temp" folder directly under the
                    // output folder.
                    if (strMyDocumentsFolderPath == txtOutputFolderPath.Text)
                        strTempFolderPath = System.IO.Path.Combine(txtOutputFolderPath.Text, strTempFolderSubPath);

                    else
                        strTempFolderPath = System.IO.Path.Combine(txtOutputFolderPath.Text, "Temp");
                    // This checks the temp subfolder inside the chosen output folder, not the
                    // output folder itself. When it exists and the user answers Yes, the temp
                    // folder and everything in it is removed recursively before the export starts.
                    // Answering No leaves the method without writing anything.
                    if (System.IO.Directory.Exists(strTempFolderPath))
                    {
                        // J_UserMessage is given Yes and No buttons, and its DialogResult is
                        // tested. No returns before any folder is touched.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo)
                            == System.Windows.Forms.DialogResult.No) return;

                        // The recursive delete removes the old temp folder and any files left in
                        // it. Output files outside the temp folder are not touched.
                        System.IO.Directory.Delete(strTempFolderPath, true);
                    }
                    // Number of certificates to export. It equals the number of split grid ids or
                    // the number of table rows, whichever source was kept.
                    lngCertCount = arrItemID.Length;
                    // The label is cleared before the first progress update.
                    lblExportPDFStatus.Text = "";
                    // Suffix shown after the counts in the progress label, as in "2/5  PDF(S)
                    // Processed...".
                    string strCertProcessedMsg = "PDF(S) Processed...";


                    // The temp folder is created after the possible delete of an old temp folder.
                    // CreateDirectory also creates the output folder and any missing parents, so
                    // the later copies into txtOutputFolderPath have a target.
                    System.IO.Directory.CreateDirectory(strTempFolderPath);

                    // Each pass handles exactly one payee id. The IN lists in the queries below
                    // therefore hold a single value, and each report covers one payee.
                    foreach (string strItemID in arrItemID)
                    {
                        // The cleaned name is written back into the array. The clash loop takes
                        // its first ten characters from the array, so it also sees the cleaned
                        // form.
                        arrItemName[intCert] = cmnService.J_ReplaceInvalidFileNameChars(arrItemName[intCert]);
                        // Starting file name for this payee. It is kept only if no file of that
                        // name with ".pdf" exists yet in the output folder.
                        strOutputFileName = arrItemName[intCert];

                        // Main report query for one payee. Each table in the chain is an inner
                        // join except the deductee's state, which is a left join. A payee missing
                        // company, party, assessment, challan or deductee rows therefore yields no
                        // rows, while a missing deductee state still yields rows. Every
                        // non-aggregated column is grouped, so DEDUCTEE_TOTAL sums
                        // TAX_DEPOSITED_AMOUNT per challan and section: detail rows of 100 and 50
                        // under the same challan and section give one row of 150. The text is kept
                        // in the strQueryString field and passed to the export call.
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
                            + "        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," + "        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                            + "        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + ""
                            + " AS D_STATE_ID,"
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
                            + "        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY"
                            + " FROM   ((((((((TRN_COMPANY_INFO"
                            + " INNER JOIN MST_TRANSACTING_PARTY"
                            + "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID)"
                            + "        INNER JOIN MST_STATE"
                            + "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)"
                            + "        INNER JOIN TRN_BASIC_INFO"
                            + "             ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)"
                            + "        INNER JOIN MST_ASSESSMENT"
                            + "              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)"
                            + "        INNER JOIN TRN_CHALLAN"
                            + "             ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)"
                            + "        INNER JOIN TRN_DEDUCTEE_DETAILS"
                            + "             ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                            + "        INNER JOIN MST_DEDUCTEE"
                            + "             ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)"
                            + "        LEFT JOIN  MST_STATE AS MST_STATE_D"
                            + "            ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID)"

                            + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + ""
                            + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN    "
                            + "    (" + strItemID + ")"


                            + " GROUP BY TRN_COMPANY_INFO.COMPANY_ID,"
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
                            + "      TRN_CHALLAN.BOOK_ENTRY"

                            + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,"
                            + "       TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                            + "       ";
                        #region SQL QUERY FOR SUBREPORTS

                        // Summary of payment subreport. It has one row per deductee detail row,
                        // with the section's number, name and description, ordered by payment
                        // date. There is no grouping here, so two payments under one challan stay
                        // as two rows.
                        string crSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                        + "              MST_SECTION.SECTION_ID              AS SECTION_ID,"
                        + "              MST_SECTION.SECTION_NO              AS SECTION_NO,"
                        + "              MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                        + "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE"
                        + "        FROM   TRN_BASIC_INFO,"
                        + "              TRN_CHALLAN,"
                        + "              TRN_DEDUCTEE_DETAILS,"
                        + "              MST_SECTION"
                        + "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                        + "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID"
                        + "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                        + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
                        + "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Challan details subreport. It sums TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT
                        // per payee, section, quarter and receipt number. Detail rows of 1000/100
                        // and 500/50 in the same section give one row of 1500/150.
                        string crSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
                        + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID,"
                        + "                 TRN_BASIC_INFO.QTR                             AS QTR,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                        + "                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                        + "                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT"
                        + "           FROM   TRN_BASIC_INFO,"
                        + "                 TRN_CHALLAN,"
                        + "                 TRN_DEDUCTEE_DETAILS"
                        + "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                        + "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                        + "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
                        + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                        + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO,"
                        + "                 TRN_BASIC_INFO.QTR,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO";

                        // Book entry subreport. It is built like the challan entry query further
                        // down but keeps only rows whose BOOK_ENTRY is 1. It starts from
                        // MST_TRANSACTING_PARTY and joins through TRN_BASIC_INFO.COMPANY_ID, not
                        // through TRN_COMPANY_INFO as the main query does.
                        string crSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
                       + "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"

                       + "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                       + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                       + "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                       + "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                       + "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                       + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                       + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                       + "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                       + "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
                       + "                          FROM   ((((MST_TRANSACTING_PARTY"
                       + "                                     INNER JOIN TRN_BASIC_INFO"
                       + "                                        ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
                       + "                                 INNER JOIN TRN_CHALLAN"
                       + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
                       + "                                 INNER JOIN TRN_DEDUCTEE_DETAILS"
                       + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                       + "                                 INNER JOIN MST_DEDUCTEE"
                       + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
                       + "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1"
                       + "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
                       + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
                       + "                           GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"

                       + "                                 MST_DEDUCTEE.DEDUCTEE_ID,"

                       + "                                 TRN_CHALLAN.CHALLAN_ID,"
                       + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                       + "                                 TRN_CHALLAN.DEPOSIT_DATE,"
                       + "                                 TRN_CHALLAN.BSR_CODE,"
                       + "                                 TRN_CHALLAN.CHALLAN_NO,"
                       + "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                       + "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                       + "                                 TRN_CHALLAN.BOOK_ENTRY"
                       + "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"

                       + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                       + "                                 ";


                        // Annexure subreport. It takes the summary of payment rows and adds
                        // deductee name, PAN and assessment year. Its extra conditions on
                        // MST_DEDUCTEE and MST_ASSESSMENT drop any detail row without a matching
                        // deductee or assessment, even though such a row still appears in the
                        // plain summary.
                        string crSubRptAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                        + "              MST_SECTION.SECTION_ID              AS SECTION_ID,"
                        + "              MST_SECTION.SECTION_NO              AS SECTION_NO,"
                        + "              MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                        + "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
                        + "              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                        + "              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                        + "              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR"

                        + "        FROM   TRN_BASIC_INFO,"
                        + "              TRN_CHALLAN,"
                        + "              TRN_DEDUCTEE_DETAILS,"
                        + "              MST_SECTION,"
                        + "              MST_DEDUCTEE,"
                        + "              MST_ASSESSMENT"
                        + "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                        + "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID"
                        + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID"
                        + "        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID"
                        + "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                        + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
                        + "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                        // Challan entry subreport. It matches the book entry query except that it
                        // keeps rows whose BOOK_ENTRY is 0. A challan with any other BOOK_ENTRY
                        // value, including null, appears in neither of the two subreports.
                        string crSubRptChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
                       + "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"

                       + "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                       + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                       + "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                       + "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                       + "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                       + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                       + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                       + "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                       + "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
                       + "                          FROM   ((((MST_TRANSACTING_PARTY"
                       + "                                     INNER JOIN TRN_BASIC_INFO"
                       + "                                        ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
                       + "                                 INNER JOIN TRN_CHALLAN"
                       + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
                       + "                                 INNER JOIN TRN_DEDUCTEE_DETAILS"
                       + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                       + "                                 INNER JOIN MST_DEDUCTEE"
                       + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
                       + "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0"
                       + "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
                       + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
                       + "                           GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"

                       + "                                 MST_DEDUCTEE.DEDUCTEE_ID,"

                       + "                                 TRN_CHALLAN.CHALLAN_ID,"
                       + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                       + "                                 TRN_CHALLAN.DEPOSIT_DATE,"
                       + "                                 TRN_CHALLAN.BSR_CODE,"
                       + "                                 TRN_CHALLAN.CHALLAN_NO,"
                       + "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                       + "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                       + "                                 TRN_CHALLAN.BOOK_ENTRY"

                       + "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                       + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                       ;




                        #endregion
                        // A fresh report object is made for each payee and closed and disposed at
                        // the end of the pass. It is held in the rptcls field because
                        // J_ExportReport takes that field by ref.
                        crCertForm16A27Q objRpt = new crCertForm16A27Q();
                        rptcls = objRpt;
                        TextObject txtobj;
                        // Text objects are looked up by name in Sections[2] of the report
                        // definition. Renaming one of them in the report layout breaks this
                        // lookup.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];

                        // Quarter start date from the quarter text in cmbCombo2 and the text of
                        // cmbCombo1, both passed to the PrinoNex helper.
                        txtobj.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                        // The same variable is reused for each text object in turn, so each
                        // assignment must directly follow its own lookup.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];

                        // Quarter end date, built from the same two combo texts as the start date.
                        txtobj.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                        // Place text copied straight from the first text box.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        txtobj.Text = txtTextBox1.Text;
                        // Date text copied straight from the second text box. It is not parsed or
                        // checked here.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtobj.Text = txtTextBox2.Text;

                        // The designation text object is filled from the company row rather than
                        // from the main query.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // The designation comes from the company row of this basic info id, so
                        // every payee gets the same value. Convert.ToString turns a null or DBNull
                        // result into an empty string.
                        txtobj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));

                        // The full name text object is filled the same way as the designation.
                        txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        // The person name is read like the designation. It is queried again on
                        // every pass even though it depends only on lngBasicInfoID.
                        txtobj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));

                        // Each subreport gets Tables[0] of its own query as its data source. The
                        // string passed to OpenSubreport must match the subreport's name inside
                        // the report file.
                        rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptSummaryOfPayment).Tables[0]);
						
                        // Binds the challan details subreport to its grouped sums for this payee.
                        rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChlnDetails).Tables[0]);
						
                        // Binds the book entry subreport to rows whose BOOK_ENTRY is 1.
                        rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptBookEntry).Tables[0]);
						
                        // Binds the annexure subreport to the payment rows with deductee name, PAN
                        // and assessment year.
                        rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptAnnextureSummaryOfPayment).Tables[0]);
						
                        // Binds the challan entry subreport to rows whose BOOK_ENTRY is 0. The
                        // queries run and are bound even when they return no rows.
                        rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChallanEntry).Tables[0]);
						
						
                        // Exports this payee's report as "pdf" with strItemID as the file name
                        // into the temp folder, using strQueryString as the main data. A false
                        // result stops the whole run at this payee.
                        if (!rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", strItemID, strTempFolderPath))
                        {
                            // The non-recursive Delete works only on an empty folder. Earlier
                            // passes delete their own temp PDF after copying it, so only files
                            // from the failing export could be left.
                            System.IO.Directory.Delete(strTempFolderPath);
                            // Puts focus on the output folder box before returning, so the user
                            // lands on the path field.
                            txtOutputFolderPath.Select();
                            return;
                        }
                        // The exported PDF is opened here under the payee id, because
                        // J_ExportReport was given strItemID as the file name and the
                        // temp folder as the target. This path has to stay in step with those two
                        // arguments. The reader is not closed in the shown code.
                        iTextSharp.text.pdf.PdfReader objPDFReader = new iTextSharp.text.pdf.PdfReader(System.IO.Path.Combine(strTempFolderPath, strItemID + ".pdf"));
                        int intPDFpages = objPDFReader.NumberOfPages;
                        // The suffix restarts at 0 for each payee, so numbering is counted per
                        // base name.
                        int intFileSuffix = 0;
                        // Repeats until the candidate name is free in the output folder. If
                        // "ABCDEFGHIJ.pdf" and "ABCDEFGHIJ_1.pdf" exist, the first pass moves to
                        // "_1", the second to "_2", and the loop stops at "ABCDEFGHIJ_2".
                        do
                        {
                            // The name is checked with ".pdf" appended in the output folder, which
                            // is the same path the copy below writes to.
                            if (cmnService.J_IsFileExist(System.IO.Path.Combine(txtOutputFolderPath.Text, strOutputFileName) + ".pdf"))
                            {
                                // The counter only grows, so a name freed earlier in the sequence
                                // is not reused.
                                intFileSuffix = intFileSuffix + 1;

                                // The suffix is built from at most the first ten characters of the
                                // base name in arrItemName, so a name that already carries "_1" is
                                // replaced by its base before "_2" is added. The name therefore
                                // grows as base_1, base_2 and so on instead of base_1_2. Names
                                // shorter than ten characters are used whole.
                                strOutputFileName = cmnService.J_Left(arrItemName[intCert], 10) + "_" + intFileSuffix;
                            }
                        } while (cmnService.J_IsFileExist(System.IO.Path.Combine(txtOutputFolderPath.Text, strOutputFileName) + ".pdf"));
                        // File.Copy without overwrite throws if the target exists, so the loop
                        // above must have found a free name. Copying before deleting keeps the PDF
                        // in the temp folder if the copy fails.
                        System.IO.File.Copy(System.IO.Path.Combine(strTempFolderPath, strItemID) + ".pdf", System.IO.Path.Combine(txtOutputFolderPath.Text, strOutputFileName) + ".pdf");
                        // Removes the temp copy so the temp folder is empty again. Both the
                        // failure path and the end of the run rely on that for their non-recursive
                        // Delete.
                        System.IO.File.Delete(System.IO.Path.Combine(strTempFolderPath, strItemID) + ".pdf");
                        // Counts only PDFs that reached the output folder.
                        lngOutPutCertCount = lngOutPutCertCount + 1;
                        // With 5 certificates, after the second this reads "2/5  PDF(S)
                        // Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(lngOutPutCertCount) + "/" + Convert.ToString(lngCertCount) + "  " + strCertProcessedMsg;
                        // The label is made visible on each pass because it is hidden again after
                        // the run.
                        lblExportPDFStatus.Visible = true;
                        // Close and Dispose release this payee's report before the next pass
                        // builds a new one into the same field.
                        rptcls.Close();
                        rptcls.Dispose();
                        // Keeps the name index in step with the id being processed, so the next id
                        // uses the next name.
                        intCert = intCert + 1;
                    }
                    // Final status text. The label is hidden a few lines later.
                    lblExportPDFStatus.Text = "All PDF Exported";

                    lngOutPutCertCount = 0;
                    // Non-recursive delete of the now empty temp folder. In the nested layout, the
                    // parent folders "ABC_FY1\Form16A[27Q]" stay in the output folder.
                    System.IO.Directory.Delete(strTempFolderPath);
                    // Hides the progress label once the run is finished.
                    lblExportPDFStatus.Visible = false;


                    // Starting a process with a folder path opens that folder in the shell's file
                    // browser, showing the exported certificates.
                    System.Diagnostics.Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked == true)
                {
                    // Preview path. One report holds all selected payees, so the names and the
                    // output folder play no part here.
                    crCertForm16A27Q objRpt = new crCertForm16A27Q();
                    // Stored in the field because J_PreviewReport takes it by ref.
                    rptcls = objRpt;
                    // Same main query as on the export path, but its IN list is the whole comma
                    // list in strSelectedGridItemsWithSearch, so rows of all payees arrive
                    // together ordered by deductee name, then id, section and deposit date.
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
                            + "        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," + "        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                            + "        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5,"
                            + "        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + ""
                            + " AS D_STATE_ID,"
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
                            + "        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY"
                            + " FROM   ((((((((TRN_COMPANY_INFO"
                            + " INNER JOIN MST_TRANSACTING_PARTY"
                            + "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID)"
                            + "        INNER JOIN MST_STATE"
                            + "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)"
                            + "        INNER JOIN TRN_BASIC_INFO"
                            + "             ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)"
                            + "        INNER JOIN MST_ASSESSMENT"
                            + "              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)"
                            + "        INNER JOIN TRN_CHALLAN"
                            + "             ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)"
                            + "        INNER JOIN TRN_DEDUCTEE_DETAILS"
                            + "             ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                            + "        INNER JOIN MST_DEDUCTEE"
                            + "             ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)"
                            + "        LEFT JOIN  MST_STATE AS MST_STATE_D"
                            + "            ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID)"

                            + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + ""
                            + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN    "
                            + "    (" + strSelectedGridItemsWithSearch + ")"


                            + " GROUP BY TRN_COMPANY_INFO.COMPANY_ID,"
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
                            + "      TRN_CHALLAN.BOOK_ENTRY"

                            + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,"
                            + "       TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                            + "       ";
                    #region SQL QUERY FOR SUBREPORTS

                    // Summary of payment rows for all selected payees at once, ordered by payment
                    // date across payees.
                    string crSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                        + "              MST_SECTION.SECTION_ID              AS SECTION_ID,"
                        + "              MST_SECTION.SECTION_NO              AS SECTION_NO,"
                        + "              MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                        + "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                        + "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE"
                        + "        FROM   TRN_BASIC_INFO,"
                        + "              TRN_CHALLAN,"
                        + "              TRN_DEDUCTEE_DETAILS,"
                        + "              MST_SECTION"
                        + "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                        + "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID"
                        + "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                        + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
                        + "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Challan detail sums over the whole id list. Grouping still includes
                    // PARTY_ID, so each payee keeps separate totals.
                    string crSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
                        + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID,"
                        + "                 TRN_BASIC_INFO.QTR                             AS QTR,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                        + "                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                        + "                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT"
                        + "           FROM   TRN_BASIC_INFO,"
                        + "                 TRN_CHALLAN,"
                        + "                 TRN_DEDUCTEE_DETAILS"
                        + "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                        + "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                        + "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
                        + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                        + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO,"
                        + "                 TRN_BASIC_INFO.QTR,"
                        + "                 TRN_BASIC_INFO.RECEIPT_NO";

                    // Book entry rows (BOOK_ENTRY 1) for all selected payees.
                    string crSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
                   + "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"

                   + "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                   + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                   + "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                   + "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                   + "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                   + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                   + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                   + "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                   + "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
                   + "                          FROM   ((((MST_TRANSACTING_PARTY"
                   + "                                     INNER JOIN TRN_BASIC_INFO"
                   + "                                        ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
                   + "                                 INNER JOIN TRN_CHALLAN"
                   + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
                   + "                                 INNER JOIN TRN_DEDUCTEE_DETAILS"
                   + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                   + "                                 INNER JOIN MST_DEDUCTEE"
                   + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
                   + "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1"
                   + "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
                   + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
                   + "                           GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"

                   + "                                 MST_DEDUCTEE.DEDUCTEE_ID,"

                   + "                                 TRN_CHALLAN.CHALLAN_ID,"
                   + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                   + "                                 TRN_CHALLAN.DEPOSIT_DATE,"
                   + "                                 TRN_CHALLAN.BSR_CODE,"
                   + "                                 TRN_CHALLAN.CHALLAN_NO,"
                   + "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                   + "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                   + "                                 TRN_CHALLAN.BOOK_ENTRY"
                   + "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"

                   + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                   + "                                 ";


                    // Annexure rows for all selected payees, with the same extra deductee and
                    // assessment conditions as on the export path.
                    string crSubRptAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
                    + "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
                    + "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
                    + "              MST_SECTION.SECTION_ID              AS SECTION_ID,"
                    + "              MST_SECTION.SECTION_NO              AS SECTION_NO,"
                    + "              MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
                    + "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
                    + "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
                    + "              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                    + "              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                    + "              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR"

                    + "        FROM   TRN_BASIC_INFO,"
                    + "              TRN_CHALLAN,"
                    + "              TRN_DEDUCTEE_DETAILS,"
                    + "              MST_SECTION,"
                    + "              MST_DEDUCTEE,"
                    + "              MST_ASSESSMENT"
                    + "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID"
                    + "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                    + "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID"
                    + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID"
                    + "        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID"
                    + "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
                    + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
                    + "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                    // Challan entry rows (BOOK_ENTRY 0) for all selected payees.
                    string crSubRptChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
                   + "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"

                   + "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                   + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID,"
                   + "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                   + "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                   + "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
                   + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
                   + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
                   + "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
                   + "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
                   + "                          FROM   ((((MST_TRANSACTING_PARTY"
                   + "                                     INNER JOIN TRN_BASIC_INFO"
                   + "                                        ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
                   + "                                 INNER JOIN TRN_CHALLAN"
                   + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
                   + "                                 INNER JOIN TRN_DEDUCTEE_DETAILS"
                   + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
                   + "                                 INNER JOIN MST_DEDUCTEE"
                   + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
                   + "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0"
                   + "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
                   + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
                   + "                           GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"

                   + "                                 MST_DEDUCTEE.DEDUCTEE_ID,"

                   + "                                 TRN_CHALLAN.CHALLAN_ID,"
                   + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                   + "                                 TRN_CHALLAN.DEPOSIT_DATE,"
                   + "                                 TRN_CHALLAN.BSR_CODE,"
                   + "                                 TRN_CHALLAN.CHALLAN_NO,"
                   + "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                   + "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                   + "                                 TRN_CHALLAN.BOOK_ENTRY"

                   + "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
                   + "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
                   ;




                    #endregion
                    // The same text objects as on the export path are filled once for the combined
                    // report.
                    TextObject txtobj;
                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];

                    // Quarter start date from cmbCombo2 and cmbCombo1, as on the export path.
                    txtobj.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];

                    // Quarter end date from the same two combo texts.
                    txtobj.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                    // Place text copied from the first text box.
                    txtobj.Text = txtTextBox1.Text;
                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    // Date text copied from the second text box.
                    txtobj.Text = txtTextBox2.Text;

                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                    // Designation of the company row for this basic info id. A missing row gives
                    // an empty string.
                    txtobj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));

                    txtobj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                    // Person name of the company row for this basic info id. A missing row gives
                    // an empty string.
                    txtobj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));

                    // Subreport data sources are set before the preview call, which takes the
                    // report with strQueryString as the main data.
                    rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptSummaryOfPayment).Tables[0]);
                    rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChlnDetails).Tables[0]);
                    rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptBookEntry).Tables[0]);
                    rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptAnnextureSummaryOfPayment).Tables[0]);
                    rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChallanEntry).Tables[0]);


                    // Shows the combined report for all selected payees on screen.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString);

                    // The temp selection table is emptied only after the preview, inside a
                    // transaction. The next call's count check then falls back to the grid unless
                    // new rows are written to the table.
                    dmlService.J_BeginTransaction();
                    // Deletes every row of the temp table, not just the ids shown in this preview.
                    dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    // Commits the delete. An exception before this point leaves the table as it
                    // was.
                    dmlService.J_Commit();
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Nothing is rethrown, and the caller gets no
                // sign that the run stopped early.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion
    }
}
