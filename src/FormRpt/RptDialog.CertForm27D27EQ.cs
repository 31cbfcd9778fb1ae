/*
 * Builds a certificate report (crCertForm27D27EQ, with five subreports) for the selected payees of
 * the current return, identified by lngBasicInfoID. It produces either one PDF per payee in an
 * output folder or one combined on-screen preview. PrintCertForm27D27EQ first settles the list of
 * party IDs. It takes them from the grid selection or, when the temporary selection table holds
 * more rows, from that table. For PDF output it loops over the IDs; each pass builds six query
 * strings, fills a fresh report, exports it to a temporary folder and copies the file to a free
 * name in the output folder. For screen output it runs the same queries once over the whole ID
 * list, previews the result and then empties the temporary selection table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using PRINONEX.Classes;
using PRINONEX.Reports.Certificates;
using EXCELF = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using iTextSharp.text.pdf;
using System.ComponentModel;
namespace PRINONEX.FormRpt
{
    /// <summary>
    /// Description of RptDialog.
    /// </summary>
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Reads the form's grid, combo boxes, text boxes and radio buttons, plus the form fields
        /// lngBasicInfoID, rptcls and strQueryString. It writes the fields
        /// strSelectedGridItemsWithSearch, strSQL, strQueryString and rptcls, which other code on
        /// the form may also read.
        /// </summary>
        private void PrintCertForm27D27EQ()
        {
            // The whole body sits in one try block. A failure at any step, such as a combo text
            // without a bracketed TAN, a database error or a file error, ends the method through
            // the catch at the end. PDFs already copied to the output folder stay in place.
            try
            {
                // Output file name, without ".pdf", for the payee being exported; the clash loop
                // may replace it with a counted variant.
                string exportingFileName="";
                // Full temporary folder path and, for the Documents case, the relative part of it
                // under the output folder.
                string strTempFolderPath = "";
                string strTempFolderSubPath = "";
                // Total payees to export and the number finished so far; together they make the
                // "k/N" status text.
                long lngTotNoSelectedItemPDFProcess = 0;
                long lngNoofPDFProcessed = 0;
                // Position in arrItemName. It is filled while reading names from the grid, then
                // reset and reused to pair each exported ID with its name.
                Int32 intIndexValue = 0;
                // True while file names come from the grid's checked rows; set false when IDs and
                // names are taken from the temporary selection table instead.
                Boolean bolNamesFromGrid = true;
                // The selected-ID string is comma separated, so "12,15,20" gives three IDs.
                // String.Split never returns an empty array, so arrItemID.Length is at least 1
                // even when the string is empty.
                string [] arrItemID = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // Sized to match arrItemID, so each name slot lines up with an ID slot.
                string [] arrItemName = new string [arrItemID.Length];
                
                // strSelectedGridItemsWithSearch is a form field. It is cleared here and rebuilt
                // below as the comma list used by the screen-branch queries.
                strSelectedGridItemsWithSearch = "";
                // Chooses the ID source. If the temporary selection table holds more rows than the
                // grid currently reports, for example 5 rows against 3 checked, the table wins and
                // its rows replace both arrays. With equal or fewer rows the grid selection is
                // used as is. Because arrItemID.Length is at least 1, the table branch only runs
                // when the table has two or more rows.
                if(dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED , J_QueryType.DirectQuery) > Convert.ToInt64(arrItemID.Length))
                {
                    DataSet rstRows = new DataSet();
                    // Reads every row of the temporary table with no filter or ORDER BY, so the
                    // export order is whatever order the query returns.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " +  PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                     rstRows =  dmlService.J_ExecSqlReturnDataSet(strSQL);
                     
                     // From here on names come from ITEM_NAME, so the grid-reading loop in the PDF
                     // branch is skipped.
                     bolNamesFromGrid = false;
                      
                      // strSQL is a shared form field; it is blanked once its query has run.
                      strSQL="";
                      
                      // Both arrays are resized to the table's row count, so arrItemID[i] and
                      // arrItemName[i] always refer to the same payee.
                      arrItemID =new string[rstRows.Tables[0].Rows.Count];
                      arrItemName =new string[rstRows.Tables[0].Rows.Count];
                      
                      // One pass builds the comma list, the ID array and the name array, all in
                      // the same row order.
                      for (Int32 intRecNo = 0; intRecNo <= (rstRows.Tables[0].Rows.Count-1); intRecNo++) 
                      {
                          // Each ID is followed by a comma, so rows 12, 15 and 20 give
                          // "12,15,20,". The trailing comma is removed after the loop.
                          strSelectedGridItemsWithSearch +=  Convert.ToString(rstRows.Tables[0].Rows[intRecNo]["ITEM_ID"]) + ",";
                          arrItemID[intRecNo] =  Convert.ToString(rstRows.Tables[0].Rows[intRecNo]["ITEM_ID"]);
                          
                        // The file name is the first 10 characters of the item name. The clash
                        // handling further down takes at most the first 10 characters of this
                        // name.
                        arrItemName[intRecNo] =  cmnService.J_Left(Convert.ToString(rstRows.Tables[0].Rows[intRecNo]["ITEM_NAME"]),10);
                       
                      }
                      
                      // Drops the final comma, so "12,15,20," becomes "12,15,20". The list cannot
                      // be empty here, because this branch needs at least two table rows.
                      strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length-1);

                }
                else 
                {
                     // Uses the grid's own comma list, the same string that was split into
                     // arrItemID above.
                     strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
                }
                      
                    // rbnPrinter selects the per-payee PDF export and rbnScreen the combined
                    // preview. If neither is checked, nothing is produced, although the ID list
                    // has still been rebuilt.
                    if (rbnPrinter.Checked == true)
                    {
                        // Only the grid path still needs names; the table path has already filled
                        // arrItemName.
                        if(bolNamesFromGrid)
                        {
                            // Walks every grid row in order; the checkbox in column 0 decides
                            // which rows count.
                            foreach (DataGridViewRow dr in grdvNewDescription.Rows)
                            {
                                // A checkbox cell that was never touched holds null, so the null
                                // test must come before the cast to bool.
                                if (dr.Cells[0].Value != null && ((bool)dr.Cells[0].Value) == true)
                                {
                                    // Column 3 supplies the name. Names are stored in grid row
                                    // order, so arrItemName[i] matches arrItemID[i] only when the
                                    // selected-ID string lists the checked rows in that same
                                    // order.
                                    arrItemName[intIndexValue]=dr.Cells[3].Value.ToString();
                                    intIndexValue=intIndexValue+1;
                                }
                            }
                        }
                        // Reset to zero so the same counter can index arrItemName inside the export
                        // loop.
                        intIndexValue=0;
                        string [] arrTanNo;
                
            		    // Takes the text between the first pair of square brackets in the combo.
            		    // For example, "ACME TRADERS [MUMA12345B]" splits into "ACME TRADERS ",
            		    // "MUMA12345B" and "", and element [1] is the TAN "MUMA12345B". If the text has no '[', arrTanNo[1] is out of range.
            		    arrTanNo = cmbCombo3.Text.Split('[',']');
                        // Builds a relative path such as "MUMA12345B_<cmbCombo1
                        // text>\Form16A[27Q]\Temp". It is used only when the output folder is the
                        // Documents folder.
                        strTempFolderSubPath = Path.Combine(arrTanNo[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[27Q]", "Temp"));
                        
                        // Environment.SpecialFolder.Personal resolves to the user's Documents
                        // folder.
                        string strPDFOutputMyDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					
    					// This is an exact string comparison, so "...\Documents\" with a trailing
    					// backslash does not match and falls to the plain "Temp" subfolder. When
    					// it matches, the temporary folder sits under a TAN- and
    					// cmbCombo1-specific subfolder of Documents.
    					if(strPDFOutputMyDocFolder == txtOutputFolderPath.Text)
    						strTempFolderPath = Path.Combine(txtOutputFolderPath.Text,strTempFolderSubPath);
    					else
    						strTempFolderPath = Path.Combine(txtOutputFolderPath.Text,"Temp");
                        // Confirming here deletes an existing temporary folder recursively; the
                        // rest of the output folder is left alone. Declining aborts the export.
                        if (Directory.Exists(strTempFolderPath) == true)
        				{
        					// Only a No answer stops here; Yes continues to the recursive delete
        					// below.
        					if (cmnService.J_UserMessage("A folder with same name already exists" + "\n" + "Do you want to replace it ?" , MessageBoxButtons.YesNo) == DialogResult.No)
        						return;
        					// The recursive delete removes every file left in the temporary
        					// folder, including PDFs from an earlier run that stopped midway.
        					Directory.Delete(strTempFolderPath, true);
        				} 
                        // The N in the "k/N" status text. It equals the number of IDs, not the
                        // number of PDFs actually written.
                        lngTotNoSelectedItemPDFProcess = arrItemID.Length;
                        // Clears any status text left from a previous run before counting starts.
                        lblExportPDFStatus.Text = "";
                        string pdfprocesses="PDF(S) Processed...";
                        // Created after the delete above, which removes any earlier temporary
                        // folder.
                        // CreateDirectory also creates the output folder itself.
                        Directory.CreateDirectory(strTempFolderPath);
                        // Each ID gets its own report instance, its own six queries and its own
                        // PDF. IDs are spliced into the SQL as text, so each must be a plain
                        // numeric party ID for the IN clause to parse.
                        foreach(string strItemID in arrItemID)
                        {
                            // exportingFileName is changed by the clash loop below, so it is
                            // reloaded from arrItemName for every payee.
                            exportingFileName = cmnService.J_ReplaceInvalidFileNameChars(arrItemName[intIndexValue]);
                            
                            // Main report data for one payee. The eight joins pull in company,
                            // transacting-party, assessment, challan and deductee data;
                            // MST_STATE_D is the only LEFT JOIN, so a payee without a matching
                            // state still appears. Every selected column except the SUM is in
                            // GROUP BY, so deductee-detail lines under one challan collapse into
                            // one row, with DEDUCTEE_TOTAL summing their TAX_DEPOSITED_AMOUNT.
                            // Each join is wrapped in its own parentheses, so adding a join means
                            // adding one more opening parenthesis after FROM.
                            strQueryString = "SELECT " 
						+ " TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID," 
						+ " TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME," 
						+ " TRN_COMPANY_INFO.TAN_NO              AS TAN_NO," 
						+ " TRN_COMPANY_INFO.PAN_NO              AS PAN_NO," 
						+ " TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS2," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS3," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS4," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS5," 
						+ " TRN_COMPANY_INFO.STATE_ID            AS STATE_ID," 
						+ " MST_STATE.STATE_NAME                 AS STATE_NAME," 
						+ " TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE," 
						+ " TRN_COMPANY_INFO.PHONE               AS PHONE," 
						+ " TRN_COMPANY_INFO.STD                 AS STD," 
						+ " TRN_COMPANY_INFO.EMAIL               AS EMAIL," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS",J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_CITY",J_ColumnType.String,J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_PINCODE",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS CIT_TDS_PINCODE," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS PERSON_NAME," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS DESIGNATION," 
						+ " MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR," 
						+ " MST_ASSESSMENT.START_DATE           AS START_DATE," 
						+ " MST_ASSESSMENT.END_DATE             AS END_DATE," 
						+ " MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID," 
						+ " MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE," 
						+ " MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," 
						+ " MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," 
						+ " MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID",J_ColumnType.Integer,J_SQLColFormat.NullCheck)+" AS D_STATE_ID," 
						+ " " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS D_STATE_NAME," 
						+ " MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE," 
						+ " MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO," 
						+ " MST_DEDUCTEE.EMAIL                  AS D_EMAIL," 
						+ " TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," 
						+ " TRN_CHALLAN.SECTION_ID              AS SECTION_ID," 
						+ " TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE," 
						+ " TRN_CHALLAN.BSR_CODE                AS BSR_CODE," 
						+ " TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO," 
						+ " TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO," 
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," 
						+ " SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," 
						+ " TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY" 
						+ " FROM ((((((((TRN_COMPANY_INFO" 
						+ " INNER JOIN MST_TRANSACTING_PARTY" 
						+ " ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID)" 
						+ " INNER JOIN MST_STATE" 
						+ " ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)" 
						+ " INNER JOIN TRN_BASIC_INFO" 
						+ " ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" 
						+ " INNER JOIN MST_ASSESSMENT" 
						+ " ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)" 
						+ " INNER JOIN TRN_CHALLAN" 
						+ " ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)" 
						+ " INNER JOIN TRN_DEDUCTEE_DETAILS" 
						+ " ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" 
						+ " INNER JOIN MST_DEDUCTEE" 
						+ " ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)" 
						+ " LEFT JOIN  MST_STATE AS MST_STATE_D" 
						+ " ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID)" 
						+ " WHERE " 
						+ " TRN_BASIC_INFO.BASIC_INFO_ID          = "+lngBasicInfoID+ " AND" 
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID IN " 
						+ " (" + strItemID + ")" 
						+ " GROUP BY TRN_COMPANY_INFO.COMPANY_ID," 
						+ "       TRN_COMPANY_INFO.COMPANY_NAME," 
						+ "       TRN_COMPANY_INFO.TAN_NO," 
						+ "       TRN_COMPANY_INFO.PAN_NO," 
						+ "       TRN_COMPANY_INFO.ADDRESS1," 
						+ "       TRN_COMPANY_INFO.ADDRESS2," 
						+ "       TRN_COMPANY_INFO.ADDRESS3," 
						+ "       TRN_COMPANY_INFO.ADDRESS4," 
						+ "       TRN_COMPANY_INFO.ADDRESS5," 
						+ "       TRN_COMPANY_INFO.STATE_ID," 
						+ "       MST_STATE.STATE_NAME," 
						+ "       TRN_COMPANY_INFO.PIN_CODE," 
						+ "       TRN_COMPANY_INFO.PHONE," 
						+ "       TRN_COMPANY_INFO.STD," 
						+ "       TRN_COMPANY_INFO.EMAIL,"
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS," 
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_CITY," 
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_PINCODE," 
						+ "       TRN_COMPANY_INFO.PERSON_NAME," 
						+ "       MST_TRANSACTING_PARTY.FATHER_NAME," 
						+ "       TRN_COMPANY_INFO.DESIGNATION," 
						+ "       MST_ASSESSMENT.ASST_YEAR," 
						+ "       MST_ASSESSMENT.START_DATE," 
						+ "       MST_ASSESSMENT.END_DATE," 
						+ "       MST_DEDUCTEE.DEDUCTEE_ID," 
						+ "       MST_DEDUCTEE.DEDUCTEE_CODE," 
						+ "       MST_DEDUCTEE.DEDUCTEE_NAME," 
						+ "       MST_DEDUCTEE.DEDUCTEE_PAN," 
						+ "       MST_DEDUCTEE.ADDRESS1," 
						+ "       MST_DEDUCTEE.ADDRESS2," 
						+ "       MST_DEDUCTEE.ADDRESS3," 
						+ "       MST_DEDUCTEE.ADDRESS4," 
						+ "       MST_DEDUCTEE.ADDRESS5," 
						+ "       MST_DEDUCTEE.STATE_ID," 
						+ "       MST_STATE_D.STATE_NAME," 
						+ "       MST_DEDUCTEE.PIN_CODE," 
						+ "       MST_DEDUCTEE.MOBILE_NO," 
						+ "       MST_DEDUCTEE.EMAIL," 
						+ "       TRN_CHALLAN.CHALLAN_ID," 
						+ "       TRN_CHALLAN.SECTION_ID," 
						+ "       TRN_CHALLAN.DEPOSIT_DATE," 
						+ "       TRN_CHALLAN.BSR_CODE," 
						+ "       TRN_CHALLAN.CHALLAN_NO," 
						+ "       TRN_CHALLAN.TRANSFER_VOUCHER_NO," 
						+ "       TRN_DEDUCTEE_DETAILS.PARTY_ID," 
						+ "       TRN_CHALLAN.BOOK_ENTRY"
						+ " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID," 
						+ "       TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" 
						+ "       ";
						// Payment lines for the payee, one row per TRN_DEDUCTEE_DETAILS row with
						// no grouping, ordered by payment date. The LEFT JOIN on MST_SECTION keeps
						// payments whose section ID has no match, with null section fields.
						string strSQLSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
						+ " TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
						+ " TRN_CHALLAN.SECTION_ID              AS SECTION_ID,"
						+ " MST_SECTION.SECTION_NO              AS SECTION_NO,"
						+ " MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
						+ " MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
						+ " TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE"
						+ " FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN"
						+ "       ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "      INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "       ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "      LEFT JOIN MST_SECTION"
						+ "       ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)"
						+ " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
						+ "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                        
						// Per payee, section, quarter and receipt number, this query sums
						// TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT. For example, two lines in the
						// same section and quarter of 1000/100 and 500/50 give one row with 1500
						// and 150.
						string strSQLSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
						+ "       TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,"
						+ "       TRN_BASIC_INFO.QTR                             AS QTR,"
						+ "       TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
						+ "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
						+ "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT"
						+ "  FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN"
						+ "        ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "       INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "        ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "  AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
						+ "  GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "        TRN_CHALLAN.SECTION_ID,"
						+ "        TRN_BASIC_INFO.RECEIPT_NO,"
						+ "        TRN_BASIC_INFO.QTR,"
						+ "        TRN_BASIC_INFO.RECEIPT_NO";

						// Data for the book-entry subreport, restricted to challans where
						// BOOK_ENTRY = 1. strSQLChallanEntry returns the same shape for BOOK_ENTRY = 0.
						string strSQLSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
						+ "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
						+ "              TRN_CHALLAN.SECTION_ID          AS SECTION_ID,"
						+ "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
						+ "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
						+ "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
						+ "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
						+ "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
						+ "          FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO"
						+ "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
						+ "                INNER JOIN TRN_CHALLAN"
						+ "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "                INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "                INNER JOIN MST_DEDUCTEE"
						+ "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1"
						+ "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
						+ "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
						+ "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
						+ "                MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.CHALLAN_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,"
						+ "                TRN_CHALLAN.DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO,"
						+ "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
						+ "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "                TRN_CHALLAN.BOOK_ENTRY"
						+ "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
						+ "                ";
						// Data for the annexure subreport. Unlike strSQLSubRptSummaryOfPayment, this query uses an
						// INNER JOIN on MST_SECTION, so payment rows without a section are
						// dropped.
						string strSQLAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
						+ "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
						+ "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
						+ "TRN_CHALLAN.SECTION_ID              AS SECTION_ID,"
						+ "MST_SECTION.SECTION_NO              AS SECTION_NO,"
						+ "MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
						+ "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
						+ "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
						+ "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
						+ "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
						+ "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR"
						+ " FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT"
						+ "      ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)"
						+ "      INNER JOIN TRN_CHALLAN"
						+ "      ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "     INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "      ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "     INNER JOIN MST_SECTION"
						+ "      ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)"
						+ "     INNER JOIN MST_DEDUCTEE"
						+ "      ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
						+ "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

						// Like the book-entry query, this one reaches MST_TRANSACTING_PARTY
						// through TRN_BASIC_INFO.COMPANY_ID rather than through TRN_COMPANY_INFO
						// as the main query does. It sums tax per challan and payee, ordered by
						// deductee, section and deposit date.
						string strSQLChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
						+ "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
						+ "               TRN_CHALLAN.SECTION_ID          AS SECTION_ID,"
						+ "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
						+ "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
						+ "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
						+ "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
						+ "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
						+ "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
						+ "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
						+ "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO"
						+ "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
						+ "                INNER JOIN TRN_CHALLAN"
						+ "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "                INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "                INNER JOIN MST_DEDUCTEE"
						+ "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0"
						+ "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
						+ "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strItemID + ")"
						+ "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
						+ "                MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.CHALLAN_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,"
						+ "                TRN_CHALLAN.DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO,"
						+ "               TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
						+ "              TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "               TRN_CHALLAN.BOOK_ENTRY"
						+ "         ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";
						//Crystal Report Designer Variable Declaration
						crCertForm27D27EQ objrptCertForm27D27EQ = new crCertForm27D27EQ();
						// rptcls is a form field shared with rptService. A new report object is
						// needed on every pass because the previous one is closed and disposed at
						// the end of the loop.
						rptcls = objrptCertForm27D27EQ;
						//Setting Report Parameter Values for header and footer
						TextObject objTxtObj;
						// Text objects are looked up by name in the section at index 2; the names
						// and the section position come from the report design. A missing name or
						// a different object type there raises an exception, which ends the export
						// through the catch.
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						// Quarter start and end dates are computed by PrinoNex from the texts of
						// cmbCombo2 and cmbCombo1.
						objTxtObj.Text =  PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text,cmbCombo1.Text);
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						objTxtObj.Text =  PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text,cmbCombo1.Text);

						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
						// Place and date are printed exactly as typed; no format check is made
						// here.
						objTxtObj.Text = txtTextBox1.Text;

						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
						objTxtObj.Text = txtTextBox2.Text;
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
						// Convert.ToString turns a null or DBNull result into an empty string, so
						// a company row without a designation prints blank instead of failing.
						objTxtObj.Text =  Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
						// The same kind of scalar lookup for the signatory name; both lookups run
						// again for every payee.
						objTxtObj.Text =  Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

						// Each query runs at this point and its first table is bound. Subreport
						// names must match the designer names exactly, and an unknown name raises
						// an exception.
						rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptSummaryOfPayment).Tables[0]);
						rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptChlnDetails).Tables[0]);
						// A challan with BOOK_ENTRY 1 lands in crSubRptBookEntry and one with 0 in
						// crSubRptChallanEntry. Any other value appears in neither subreport.
						rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptBookEntry).Tables[0]);
						rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLAnnextureSummaryOfPayment).Tables[0]);
						rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanEntry).Tables[0]);
                        
                        // J_ExportReport receives the main query, the format, the payee ID and the
                        // temporary folder; the file it writes there is read back below as
                        // "<ID>.pdf". A false result ends the whole export, leaving earlier
                        // payees' PDFs in the output folder.
                        if(rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf",strItemID,strTempFolderPath) == false)
                        {
                            // Without the recursive flag, Directory.Delete removes the folder only
                            // when it is empty and throws IOException otherwise, which the catch
                            // then reports.
                            System.IO.Directory.Delete(strTempFolderPath);
                            // Moves focus to the output path box so the user can change the folder
                            // before trying again.
                            txtOutputFolderPath.Select();
						    return;
                        }
                        
                        // Opens the exported "<ID>.pdf" in the temporary folder. If the export
                        // left no such file, the constructor throws and the loop stops in the
                        // catch.
                        PdfReader reader = new PdfReader(System.IO.Path.Combine(strTempFolderPath, strItemID + ".pdf"));
                        
                        Int32 n = reader.NumberOfPages; 
                        // Counter appended to the name on a clash. It starts at 0, so the first
                        // name tried has no suffix.
                        long fileCount = 0;
                        
                        // First candidate target, for example "<output folder>\SHARMA.pdf".
                        string strOutputPDFFileName=Path.Combine(txtOutputFolderPath.Text,exportingFileName)+".pdf";
                        // The unsuffixed name is kept so each retry builds from it, not from the
                        // previous "_n" attempt.
                        string baseFileName = exportingFileName;
                        // Tries names until J_IsFileExist reports no file. With SHARMA.pdf already
                        // present, the next name is J_Left(baseFileName, 10) plus "_1", then "_2",
                        // and so on while those exist too.
                        while (true)
                        {
                            // The existence check and the copy below are separate steps, so a file
                            // created between them is not seen here.
                            if (cmnService.J_IsFileExist((strOutputPDFFileName)))
                            {
                                fileCount=fileCount+1;

                                // The counter is appended to J_Left of the saved base name, not to
                                // the previous attempt, so suffixes never pile up as "_1_2".
                                exportingFileName=cmnService.J_Left(baseFileName, 10) + "_" + fileCount;
                                strOutputPDFFileName =Path.Combine(txtOutputFolderPath.Text,exportingFileName)+".pdf";
                            }
                            else
                            {
                                // The first free name is kept in exportingFileName for the copy
                                // below.
                                break;
                            }
                        }
                        
                        // File.Copy is called without overwrite, so it throws if the target
                        // exists; the name chosen above was free when it was checked.
                        System.IO.File.Copy(Path.Combine(strTempFolderPath,strItemID) + ".pdf", Path.Combine(txtOutputFolderPath.Text,exportingFileName) + ".pdf");
                        
                        // Deleting the temporary copy keeps the folder empty, so the non-recursive
                        // delete after the loop can succeed.
                        System.IO.File.Delete(Path.Combine(strTempFolderPath,strItemID) + ".pdf");
                        lngNoofPDFProcessed +=1;
                        // For example, the third of eight payees shows "3/8  PDF(S) Processed...".
                        lblExportPDFStatus.Text =  Convert.ToString(lngNoofPDFProcessed)  + "/" +  Convert.ToString(lngTotNoSelectedItemPDFProcess) + "  " + pdfprocesses;
                        lblExportPDFStatus.Visible = true;
                        
                        // Closing and disposing releases this payee's report before the next pass
                        // creates a new one.
                        rptcls.Close();
                        rptcls.Dispose();
                        // Keeps arrItemName in step with arrItemID, so each file is named after the payee
                        // being processed.
                        intIndexValue=intIndexValue+1;
                        }
                        
                        //output Completed Status
        		        lblExportPDFStatus.Text = "All PDF Exported";
                        // Resets the counter once the loop has finished.
                        lngNoofPDFProcessed = 0;
                        // This delete is non-recursive. It succeeds because each payee's temporary
                        // PDF was deleted inside the loop, provided the export left no other files
                        // behind.
                        Directory.Delete(strTempFolderPath);
                        // The label is hidden again right after its final text is set.
                        lblExportPDFStatus.Visible = false;
                        // Opens the output folder with the shell's default handler, normally a
                        // file-explorer window.
                        System.Diagnostics.Process.Start(txtOutputFolderPath.Text);
                    }
                    else if (rbnScreen.Checked == true)
                    {
						// Same main query as the PDF branch, but the IN list is the whole comma
						// list, so every selected payee lands in one report.
						strQueryString = "SELECT " 
						+ " TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID," 
						+ " TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME," 
						+ " TRN_COMPANY_INFO.TAN_NO              AS TAN_NO," 
						+ " TRN_COMPANY_INFO.PAN_NO              AS PAN_NO," 
						+ " TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS2," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS3," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS4," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5"  ,J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS ADDRESS5," 
						+ " TRN_COMPANY_INFO.STATE_ID            AS STATE_ID," 
						+ " MST_STATE.STATE_NAME                 AS STATE_NAME," 
						+ " TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE," 
						+ " TRN_COMPANY_INFO.PHONE               AS PHONE," 
						+ " TRN_COMPANY_INFO.STD                 AS STD," 
						+ " TRN_COMPANY_INFO.EMAIL               AS EMAIL," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS",J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_CITY",J_ColumnType.String,J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.CIT_TDS_PINCODE",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS CIT_TDS_PINCODE," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS PERSON_NAME," 
						+ " " + cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," 
						+ " " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION",J_ColumnType.String,J_SQLColFormat.NullCheck) + "     AS DESIGNATION," 
						+ " MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR," 
						+ " MST_ASSESSMENT.START_DATE           AS START_DATE," 
						+ " MST_ASSESSMENT.END_DATE             AS END_DATE," 
						+ " MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID," 
						+ " MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE," 
						+ " MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," 
						+ " MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," 
						+ " MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5",J_ColumnType.String,J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5," 
						+ " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID",J_ColumnType.Integer,J_SQLColFormat.NullCheck)+" AS D_STATE_ID," 
						+ " " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME",J_ColumnType.String,J_SQLColFormat.NullCheck) + " AS D_STATE_NAME," 
						+ " MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE," 
						+ " MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO," 
						+ " MST_DEDUCTEE.EMAIL                  AS D_EMAIL," 
						+ " TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," 
						+ " TRN_CHALLAN.SECTION_ID              AS SECTION_ID," 
						+ " TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE," 
						+ " TRN_CHALLAN.BSR_CODE                AS BSR_CODE," 
						+ " TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO," 
						+ " TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO," 
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," 
						+ " SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," 
						+ " TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY" 
						+ " FROM ((((((((TRN_COMPANY_INFO" 
						+ " INNER JOIN MST_TRANSACTING_PARTY" 
						+ " ON TRN_COMPANY_INFO.COMPANY_ID   = MST_TRANSACTING_PARTY.COMPANY_ID)" 
						+ " INNER JOIN MST_STATE" 
						+ " ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)" 
						+ " INNER JOIN TRN_BASIC_INFO" 
						+ " ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" 
						+ " INNER JOIN MST_ASSESSMENT" 
						+ " ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)" 
						+ " INNER JOIN TRN_CHALLAN" 
						+ " ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)" 
						+ " INNER JOIN TRN_DEDUCTEE_DETAILS" 
						+ " ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" 
						+ " INNER JOIN MST_DEDUCTEE" 
						+ " ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)" 
						+ " LEFT JOIN  MST_STATE AS MST_STATE_D" 
						+ " ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID)" 
						+ " WHERE " 
						+ " TRN_BASIC_INFO.BASIC_INFO_ID          = "+lngBasicInfoID+ " AND" 
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID IN " 
						+ " (" + strSelectedGridItemsWithSearch + ")" 
						+ " GROUP BY TRN_COMPANY_INFO.COMPANY_ID," 
						+ "       TRN_COMPANY_INFO.COMPANY_NAME," 
						+ "       TRN_COMPANY_INFO.TAN_NO," 
						+ "       TRN_COMPANY_INFO.PAN_NO," 
						+ "       TRN_COMPANY_INFO.ADDRESS1," 
						+ "       TRN_COMPANY_INFO.ADDRESS2," 
						+ "       TRN_COMPANY_INFO.ADDRESS3," 
						+ "       TRN_COMPANY_INFO.ADDRESS4," 
						+ "       TRN_COMPANY_INFO.ADDRESS5," 
						+ "       TRN_COMPANY_INFO.STATE_ID," 
						+ "       MST_STATE.STATE_NAME," 
						+ "       TRN_COMPANY_INFO.PIN_CODE," 
						+ "       TRN_COMPANY_INFO.PHONE," 
						+ "       TRN_COMPANY_INFO.STD," 
						+ "       TRN_COMPANY_INFO.EMAIL,"
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS," 
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_CITY," 
						+ "       MST_TRANSACTING_PARTY.CIT_TDS_PINCODE," 
						+ "       TRN_COMPANY_INFO.PERSON_NAME," 
						+ "       MST_TRANSACTING_PARTY.FATHER_NAME," 
						+ "       TRN_COMPANY_INFO.DESIGNATION," 
						+ "       MST_ASSESSMENT.ASST_YEAR," 
						+ "       MST_ASSESSMENT.START_DATE," 
						+ "       MST_ASSESSMENT.END_DATE," 
						+ "       MST_DEDUCTEE.DEDUCTEE_ID," 
						+ "       MST_DEDUCTEE.DEDUCTEE_CODE," 
						+ "       MST_DEDUCTEE.DEDUCTEE_NAME," 
						+ "       MST_DEDUCTEE.DEDUCTEE_PAN," 
						+ "       MST_DEDUCTEE.ADDRESS1," 
						+ "       MST_DEDUCTEE.ADDRESS2," 
						+ "       MST_DEDUCTEE.ADDRESS3," 
						+ "       MST_DEDUCTEE.ADDRESS4," 
						+ "       MST_DEDUCTEE.ADDRESS5," 
						+ "       MST_DEDUCTEE.STATE_ID," 
						+ "       MST_STATE_D.STATE_NAME," 
						+ "       MST_DEDUCTEE.PIN_CODE," 
						+ "       MST_DEDUCTEE.MOBILE_NO," 
						+ "       MST_DEDUCTEE.EMAIL," 
						+ "       TRN_CHALLAN.CHALLAN_ID," 
						+ "       TRN_CHALLAN.SECTION_ID," 
						+ "       TRN_CHALLAN.DEPOSIT_DATE," 
						+ "       TRN_CHALLAN.BSR_CODE," 
						+ "       TRN_CHALLAN.CHALLAN_NO," 
						+ "       TRN_CHALLAN.TRANSFER_VOUCHER_NO," 
						+ "       TRN_DEDUCTEE_DETAILS.PARTY_ID," 
						+ "       TRN_CHALLAN.BOOK_ENTRY"
						+ " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID," 
						+ "       TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" 
						+ "       ";
						// Same payment-line query as in the PDF branch, run over all selected
						// payees at once.
						string strSQLSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
						+ " TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
						+ " TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
						+ " TRN_CHALLAN.SECTION_ID              AS SECTION_ID,"
						+ " MST_SECTION.SECTION_NO              AS SECTION_NO,"
						+ " MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
						+ " MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
						+ " TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE"
						+ " FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN"
						+ "       ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "      INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "       ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "      LEFT JOIN MST_SECTION"
						+ "       ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)"
						+ " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
						+ "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                        
						// Same per-section and per-quarter totals as in the PDF branch, for all
						// selected payees.
						string strSQLSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,"
						+ "       TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,"
						+ "       TRN_BASIC_INFO.QTR                             AS QTR,"
						+ "       TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
						+ "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
						+ "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT"
						+ "  FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN"
						+ "        ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "       INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "        ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "  AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
						+ "  GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "        TRN_CHALLAN.SECTION_ID,"
						+ "        TRN_BASIC_INFO.RECEIPT_NO,"
						+ "        TRN_BASIC_INFO.QTR,"
						+ "        TRN_BASIC_INFO.RECEIPT_NO";

						// Book-entry challans (BOOK_ENTRY = 1) for all selected payees.
						string strSQLSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,"
						+ "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
						+ "              TRN_CHALLAN.SECTION_ID          AS SECTION_ID,"
						+ "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
						+ "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
						+ "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
						+ "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
						+ "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
						+ "          FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO"
						+ "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
						+ "                INNER JOIN TRN_CHALLAN"
						+ "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "                INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "                INNER JOIN MST_DEDUCTEE"
						+ "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1"
						+ "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
						+ "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
						+ "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
						+ "                MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.CHALLAN_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,"
						+ "                TRN_CHALLAN.DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO,"
						+ "                TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
						+ "                TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "                TRN_CHALLAN.BOOK_ENTRY"
						+ "          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"
						+ "                ";
						// Annexure rows for all selected payees; the INNER JOIN on MST_SECTION
						// drops payments without a matching section.
						string strSQLAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,"
						+ "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,"
						+ "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,"
						+ "TRN_CHALLAN.SECTION_ID              AS SECTION_ID,"
						+ "MST_SECTION.SECTION_NO              AS SECTION_NO,"
						+ "MST_SECTION.SECTION_NAME            AS SECTION_NAME,"
						+ "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,"
						+ "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,"
						+ "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
						+ "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
						+ "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR"
						+ " FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT"
						+ "      ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)"
						+ "      INNER JOIN TRN_CHALLAN"
						+ "      ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "     INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "      ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "     INNER JOIN MST_SECTION"
						+ "      ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)"
						+ "     INNER JOIN MST_DEDUCTEE"
						+ "      ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + ""
						+ "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
						+ "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

						// Non-book-entry challans (BOOK_ENTRY = 0) for all selected payees.
						string strSQLChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,"
						+ "               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
						+ "               TRN_CHALLAN.SECTION_ID          AS SECTION_ID,"
						+ "               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
						+ "               TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
						+ "               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,"
						+ "               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,"
						+ "               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,"
						+ "               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,"
						+ "               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY"
						+ "         FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO"
						+ "                    ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)"
						+ "                INNER JOIN TRN_CHALLAN"
						+ "                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)"
						+ "                INNER JOIN TRN_DEDUCTEE_DETAILS"
						+ "                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)"
						+ "                INNER JOIN MST_DEDUCTEE"
						+ "                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)"
						+ "          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0"
						+ "          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + ""
						+ "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")"
						+ "          GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,"
						+ "                MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "                TRN_CHALLAN.CHALLAN_ID,"
						+ "                TRN_CHALLAN.SECTION_ID,"
						+ "                TRN_CHALLAN.DEPOSIT_DATE,"
						+ "                TRN_CHALLAN.BSR_CODE,"
						+ "                TRN_CHALLAN.CHALLAN_NO,"
						+ "               TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
						+ "              TRN_DEDUCTEE_DETAILS.PARTY_ID,"
						+ "               TRN_CHALLAN.BOOK_ENTRY"
						+ "         ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,"
						+ "               TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";
					
						//Crystal Report Designer Variable Declaration
						crCertForm27D27EQ objrptCertForm27D27EQ = new crCertForm27D27EQ();
						// One report object serves the whole preview; it is not closed or disposed
						// in this method.
						rptcls = objrptCertForm27D27EQ;
						//Setting Report Parameter Values for header and footer
						TextObject objTxtObj;
						// The same header and footer text objects as in the PDF branch, set once
						// for the combined report.
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						objTxtObj.Text =  PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text,cmbCombo1.Text);
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						objTxtObj.Text =  PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text,cmbCombo1.Text);

						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
						objTxtObj.Text = txtTextBox1.Text;

						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
						objTxtObj.Text = txtTextBox2.Text;
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
						// Designation and signatory name are looked up once here, since the whole
						// preview is one report.
						objTxtObj.Text =  Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
						
						objTxtObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
						objTxtObj.Text =  Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

						// The same five subreport bindings as in the PDF branch, each fed by its
						// all-payee query.
						rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptSummaryOfPayment).Tables[0]);
						rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptChlnDetails).Tables[0]);
						rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLSubRptBookEntry).Tables[0]);
						rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLAnnextureSummaryOfPayment).Tables[0]);
						rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLChallanEntry).Tables[0]);
                       
                        // J_PreviewReport receives the filled report and the main query string.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString);
                        
                        // Runs after the preview call returns and empties the temporary selection
                        // table inside a transaction. The next run then finds an empty table and
                        // uses the grid selection. Only this branch clears the table.
                        dmlService.J_BeginTransaction();
                        dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                        dmlService.J_Commit();
                    }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown and the method returns. The temporary
                // folder, any copied PDFs and the status label are left as they were.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
