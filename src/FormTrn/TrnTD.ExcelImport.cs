/*
 * Moves the rows of a transaction-entry worksheet into the database by way of a delimited text
 * file. CREATE_TEMP_TABLES_SQL rebuilds the staging tables. GET_DATA_FROM_EXCEL_ACCESS reads the
 * TRANSACTION ENTRY sheet over the form's OleDb connection con and writes each row, with the
 * worksheet address of every value, to a temporary '^'-delimited file. ImportTextToTables then
 * loads that file into the staging table, using BULK INSERT on SQL Server or a text-driver SELECT
 * INTO on Access. The methods share the form fields strSQL and strTemporaryfileTD, and the field
 * order written to the file, the schema.ini column list and the staging table's columns must stay
 * in step, since both loaders map fields by position.
 */
#pragma warning disable
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using PRINONEX.Classes;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : Form
    {
        /// <summary>
        /// Drops and recreates three staging tables so each import starts from empty tables with a
        /// known layout: transaction entry, validation error and transacting party. Returns true
        /// once every statement has run and been committed; any exception is shown to the user and
        /// yields false, and steps already committed before the failure stay in effect.
        /// </summary>
        private bool CREATE_TEMP_TABLES_SQL()
        {
            try
            {
                // code for Temporary Transaction Entry table
                dmlService.J_BeginTransaction();

                // Drop if present, then check again so CREATE runs only when the name is free;
                // when the drop succeeds the second check is false, so the table is rebuilt on
                // every call.
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY ?? "") == true)
                {
                    strSQL = "DROP TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "";
                    dmlService.J_ExecSql(strSQL);
                }
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY ?? "") == false)
                {
                    // Every worksheet value gets a paired _CELL column holding its sheet address,
                    // such as C4. The 39 columns, TEMP_TD_ID first, are in the same order as the
                    // fields written in GET_DATA_FROM_EXCEL_ACCESS and the Col1..Col39 list in
                    // schema.ini, so a new column has to be added in all three places at the same
                    // position.
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + @" (
                                            " + cmnService.J_GetDataType("TEMP_TD_ID", J_Identity.YES) + @",
                                            " + cmnService.J_GetDataType("SERIAL_NO", J_ColumnType.Integer) + @",
                                            " + cmnService.J_GetDataType("SERIAL_NO_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("PARTY_NAME", J_ColumnType.String, 255) + @",
                                            " + cmnService.J_GetDataType("PARTY_NAME_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("PAN", J_ColumnType.String, 255) + @",
                                            " + cmnService.J_GetDataType("PAN_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("GOVT", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("GOVT_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("FORM_60_61", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("FORM_60_61_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("FLAT_NO", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("FLAT_NO_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("FLOOR_NO", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("FLOOR_NO_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("BUILDING_NAME", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("BUILDING_NAME_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("BLOCK", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("BLOCK_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("ROAD", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("ROAD_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("CITY", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("CITY_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("STATE", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("STATE_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("DISTRICT", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("DISTRICT_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("PIN", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("PIN_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("JOINT_PARTY_SL_NO", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("JOINT_PARTY_SL_NO_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("TRAN_DATE", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("TRAN_DATE_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("TRAN_MODE", J_ColumnType.String) + @",
                                            " + cmnService.J_GetDataType("TRAN_MODE_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("TRAN_AMOUNT", J_ColumnType.String, 255) + @",
                                            " + cmnService.J_GetDataType("TRAN_AMOUNT_CELL", J_ColumnType.Char) + @",
                                            " + cmnService.J_GetDataType("TRAN_CODE", J_ColumnType.String, 255) + @",
                                            " + cmnService.J_GetDataType("TRAN_CODE_CELL", J_ColumnType.Char) + @")";
                    dmlService.J_ExecSql(strSQL);
                }
                // The transaction-entry table is committed on its own before the error table is
                // touched, and the error table's drop and create then run in separate
                // transactions.
                dmlService.J_Commit();

                dmlService.J_BeginTransaction();
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR ?? "") == true)
                {
                    strSQL = "DROP TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "";
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();
                dmlService.J_BeginTransaction();
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR ?? "") == false)
                {
                    // This layout has a 25-character MODE column; CREATE_TEMP_ERR_TABLES builds
                    // the same table with ERR_TYPE instead and 255-character columns, so the
                    // layout in use depends on which of the two methods ran last.
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + @" (
                                  " + cmnService.J_GetDataType("ERR_VALIDATION_ID", J_Identity.YES) + @",
                                  " + cmnService.J_GetDataType("MODE", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("ERR_CELL", J_ColumnType.String, 10) + @",
                                  " + cmnService.J_GetDataType("ERR_COLUMN", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("ERR_SHEET", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("ERR_COLOR", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("ERR_DESC", J_ColumnType.String, 255) + ")";
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();

                // code for Temporary MST_TRANSACTING_PARTY table for Transaction entry
                dmlService.J_BeginTransaction();

                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? "") == true)
                {
                    strSQL = "DROP TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + "";
                    dmlService.J_ExecSql(strSQL);
                }
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? "") == false)
                {
                    // Unlike the wide text columns of the transaction-entry table, this one has
                    // fixed widths (PAN 10, PIN 6, one character for the status and form
                    // indicator) and numeric STATE_ID and DISTRICT_ID.
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + @" (
                                  " + cmnService.J_GetDataType("DDO_MASTER_ID", J_Identity.YES) + @",
                                  " + cmnService.J_GetDataType("PARTY_NAME", J_ColumnType.String, 75) + @",
                                  " + cmnService.J_GetDataType("PAN", J_ColumnType.String, 10) + @",
                                  " + cmnService.J_GetDataType("GOVT_NON_GOVT_STATUS", J_ColumnType.String, 1) + @",
                                  " + cmnService.J_GetDataType("FORM_60_61_INDICATOR", J_ColumnType.String, 1) + @",
                                  " + cmnService.J_GetDataType("FLAT_NO", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("FLOOR_NO", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("BUILDING_NAME", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("BLOCK", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("CITY", J_ColumnType.String, 25) + @",
                                  " + cmnService.J_GetDataType("STATE_ID", J_ColumnType.Long) + @",
                                  " + cmnService.J_GetDataType("DISTRICT_ID", J_ColumnType.Long) + @",
                                  " + cmnService.J_GetDataType("PIN", J_ColumnType.String, 6) + ")";
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();
                // Reached only after all three tables have been rebuilt and committed.
                return true;
            }
            catch (System.Exception ex)
            {
                // The exception text is the only report the user gets; the caller sees false.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the validation error table with ERR_TYPE and 255-character columns, outside any
        /// explicit transaction, and leaves it empty. Any exception is swallowed and shows up only
        /// as false, with no message, so callers must check the result to learn of a failure.
        /// </summary>
        private bool CREATE_TEMP_ERR_TABLES()
        {
            try
            {
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR ?? "") == true)
                {
                    strSQL = "DROP TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "";
                    dmlService.J_ExecSql(strSQL);
                }
                if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR ?? "") == false)
                {
                    strSQL = "CREATE TABLE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + @" (
                                  " + cmnService.J_GetDataType("ERR_VALIDATION_ID", J_Identity.YES) + @",
                                  " + cmnService.J_GetDataType("ERR_TYPE", J_ColumnType.String, 255) + @",
                                  " + cmnService.J_GetDataType("ERR_CELL", J_ColumnType.String, 255) + @",
                                  " + cmnService.J_GetDataType("ERR_COLUMN", J_ColumnType.String, 255) + @",
                                  " + cmnService.J_GetDataType("ERR_SHEET", J_ColumnType.String, 255) + @",
                                  " + cmnService.J_GetDataType("ERR_COLOR", J_ColumnType.String, 255) + @",
                                  " + cmnService.J_GetDataType("ERR_DESC", J_ColumnType.String, 255) + ")";
                    dmlService.J_ExecSql(strSQL);
                }

                // On a freshly created table this removes nothing; it clears rows only when the
                // table was still there after the drop-and-create steps above.
                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "";
                dmlService.J_ExecSql(strSQL);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the worksheet into a temporary text file, loads it into the transaction-entry
        /// staging table and deletes the file. Returns true after the load and false with a message
        /// on any exception; in both cases con is closed and disposed, so a new connection has to
        /// be assigned to con before the next call.
        /// </summary>
        private bool GET_DATA_FROM_EXCEL_ACCESS(string strExcelFilePath)
        {
            // Code for EXCEL with OLEDB
            try
            {
                Int64 lngLineCount; lngLineCount = 0;
                string strSerialNo; strSerialNo = string.Empty;
                string strPartyName; strPartyName = string.Empty;
                string strPAN; strPAN = string.Empty;
                string strGOVT; strGOVT = string.Empty;
                string strForm6061; strForm6061 = string.Empty;
                string strFlatNo; strFlatNo = string.Empty;
                string strFloorNo; strFloorNo = string.Empty;
                string strBuildingName; strBuildingName = string.Empty;
                string strBlockNo; strBlockNo = string.Empty;
                string strRoad; strRoad = string.Empty;
                string strCity; strCity = string.Empty;
                string strState; strState = string.Empty;
                string strDistrict; strDistrict = string.Empty;
                string strPin; strPin = string.Empty;
                string strJointSlNo; strJointSlNo = string.Empty;
                string strTranDate; strTranDate = string.Empty;
                string strTranMode; strTranMode = string.Empty;
                string strTranAmount; strTranAmount = string.Empty;
                string strTranCode; strTranCode = string.Empty;

                // Temporary file for reading from Excel Template
                #region Temp file
                string strTmpAppPath = "";
                // Enterprise edition keeps the temporary folder under the enterprise server path
                // and other editions under the application's startup folder; both use a subfolder
                // named TMP FOLDER, created on first use.
                if (PRINONEX.Classes.PRINONEX.T_pEditionType == Classes.J_EditionType.Enterprise)
                    strTmpAppPath = System.IO.Path.Combine(J_Var.J_pEnterpriseServerPath, "TMP FOLDER");
                else
                    strTmpAppPath = System.IO.Path.Combine(Application.StartupPath, "TMP FOLDER");

                if (!System.IO.Directory.Exists(strTmpAppPath))
                    System.IO.Directory.CreateDirectory(strTmpAppPath);
                // The Enterprise file name is prefixed with the product serial and any leftover
                // file of that name is deleted first; other editions use the fixed name
                // TransactionEntry.txt. Both names end in .txt, which ImportTextToTables depends
                // on.
                if (PRINONEX.Classes.PRINONEX.T_pEditionType == Classes.J_EditionType.Enterprise)
                {
                    strTemporaryfileTD = System.IO.Path.Combine(strTmpAppPath, PRINONEX.Classes.PRINONEX.T_pProductSerial + "_TransactionEntry.txt");
                    if (System.IO.File.Exists(strTemporaryfileTD)) System.IO.File.Delete(strTemporaryfileTD);
                }
                else
                {
                    strTemporaryfileTD = System.IO.Path.Combine(strTmpAppPath, "TransactionEntry.txt");
                }
                #endregion

                string strTmpTblName = "";
                string strTextFile = "";
                System.Data.DataSet myDataSet = new System.Data.DataSet();
                // The $ suffix makes OleDb read the whole sheet named TRANSACTION ENTRY. Fill
                // opens con itself if it is closed.
                OleDbDataAdapter myADODataSetCommand = new OleDbDataAdapter("SELECT * FROM [TRANSACTION ENTRY$]", con);
                myADODataSetCommand.Fill(myDataSet);

                System.IO.StreamWriter file = cmnService.J_ReturnStreamWriter(strTemporaryfileTD);

                foreach (System.Data.DataRow row in myDataSet.Tables[0].Rows)
                {
                    lblProgressDisplayMessage.Visible = true;
                    object[] item = row.ItemArray;
                    lngLineCount = lngLineCount + 1;

                    // 64 is the character code just before 'A', so adding the 1-based column
                    // number gives the column letter: 64 + 1 is 'A' and 64 + 19 is 'S'. This gives
                    // single letters only, which covers the 19 columns used here.
                    int intColumnLetterBase = 64;

                    // The first 19 columns are read by position, so the worksheet's column order
                    // must match this list. An empty cell arrives as DBNull and Convert.ToString
                    // turns it into an empty string. A sheet with fewer than 19 columns throws,
                    // which the catch below reports.
                    strSerialNo = Convert.ToString(item[0]).ToUpper();
                    strPartyName = Convert.ToString(item[1]).ToUpper();
                    strPAN = Convert.ToString(item[2]).ToUpper();
                    strGOVT = Convert.ToString(item[3]).ToUpper();
                    strForm6061 = Convert.ToString(item[4]).ToUpper();
                    strFlatNo = Convert.ToString(item[5]).ToUpper();
                    strFloorNo = Convert.ToString(item[6]).ToUpper();
                    strBuildingName = Convert.ToString(item[7]).ToUpper();
                    strBlockNo = Convert.ToString(item[8]).ToUpper();
                    strRoad = Convert.ToString(item[9]).ToUpper();
                    strCity = Convert.ToString(item[10]).ToUpper();
                    strState = Convert.ToString(item[11]).ToUpper();
                    strDistrict = Convert.ToString(item[12]).ToUpper();
                    strPin = Convert.ToString(item[13]).ToUpper();
                    strJointSlNo = Convert.ToString(item[14]).ToUpper();
                    strTranDate = Convert.ToString(item[15]).ToUpper();
                    strTranMode = Convert.ToString(item[16]).ToUpper();
                    strTranAmount = Convert.ToString(item[17]).ToUpper();
                    strTranCode = Convert.ToString(item[18]).ToUpper();

                    // The first row whose 19 values are all empty ends the loop, so rows below a
                    // blank row are not imported even if they hold data.
                    if (strSerialNo == "" && strPartyName == "" && strPAN == "" && strGOVT == "" && strForm6061 == "" && strFlatNo == "" &&
                        strFloorNo == "" && strBuildingName == "" && strBlockNo == "" && strRoad == "" && strCity == "" && strState == "" &&
                        strDistrict == "" && strPin == "" && strJointSlNo == "" && strTranDate == "" && strTranMode == "" && strTranAmount == "" &&
                        strTranCode == "")
                    {
                        break;
                    }
                    else
                    {
                        // Each line starts with the running row number, which lands in TEMP_TD_ID,
                        // followed by 19 value/address pairs. The address row is lngLineCount + 1,
                        // so the first data row is tagged row 2, as for a sheet whose row 1 holds
                        // headers. For the third data row, PAN in column 3 gets (char)(64 + 3) +
                        // "4", which is "C4".
                        cmnService.J_WriteLine(ref file, PrinoNex.T_WriteField(lngLineCount.ToString())
                            + PrinoNex.T_WriteField(strSerialNo) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 1)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strPartyName) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 2)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strPAN) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 3)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strGOVT) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 4)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strForm6061) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 5)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strFlatNo) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 6)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strFloorNo) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 7)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strBuildingName) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 8)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strBlockNo) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 9)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strRoad) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 10)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strCity) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 11)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strState) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 12)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strDistrict) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 13)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strPin) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 14)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strJointSlNo) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 15)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strTranDate) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 16)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strTranMode) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 17)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strTranAmount) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 18)) + Convert.ToString(lngLineCount + 1))
                            + PrinoNex.T_WriteField(strTranCode) + PrinoNex.T_WriteField(Convert.ToString((char)(intColumnLetterBase + 19)) + Convert.ToString(lngLineCount + 1)));
                    }
                }

                // The writer is flushed and closed before the load so the loader sees the complete
                // file and the file is no longer held open by this writer.
                myDataSet.Dispose();
                myADODataSetCommand.Dispose();
                file.Flush();
                file.Close();

                strTmpTblName = PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY;
                // The file name without extension becomes the schema.ini section and the
                // text-driver table name, and ImportTextToTables appends ".txt" back to it.
                strTextFile = System.IO.Path.GetFileNameWithoutExtension(strTemporaryfileTD);
                PrinoNex.T_ReplaceDoubleQuotesinFile(strTemporaryfileTD, true);
                // hdr is false because the file's first line is already data, not column names.
                ImportTextToTables(strTmpTblName, strTextFile, strTemporaryfileTD, false);
                // Only the text file is removed; schema.ini stays in the folder until the next
                // import replaces it.
                if (System.IO.File.Exists(strTemporaryfileTD)) System.IO.File.Delete(strTemporaryfileTD);

                myDataSet.Dispose();
                myADODataSetCommand.Dispose();
                con.Close();
                con.Dispose();

                return true;
            }
            catch (System.Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                // The connection is closed on the failure path too. A temporary file left behind
                // here is deleted at the start of the next Enterprise run, while other editions
                // write to the same fixed name again.
                con.Close();
                con.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Loads the '^'-delimited file at FilePath into table tbl. A schema.ini is first written
        /// next to the file to describe its layout. On SQL Server the table is emptied and filled
        /// by BULK INSERT; on Access it is dropped and recreated from the file by SELECT INTO. The
        /// folder is taken from strTemporaryfileTD rather than FilePath, so the two must name the
        /// same folder, as they do when called from GET_DATA_FROM_EXCEL_ACCESS.
        /// </summary>
        private void ImportTextToTables(string tbl, string txtfile, string FilePath, bool hdr)
        {
            string strTextFileFolder = cmnService.J_GetDirectoryName(strTemporaryfileTD);

            // Any schema.ini already in the folder is replaced as a whole, so sections it held for
            // other files do not survive.
            if (System.IO.File.Exists(System.IO.Path.Combine(strTextFileFolder, "schema.ini")))
            {
                System.IO.File.Delete(System.IO.Path.Combine(strTextFileFolder, "schema.ini"));
            }

            System.IO.StreamWriter objStreamWriter = new System.IO.StreamWriter(System.IO.Path.Combine(strTextFileFolder, "schema.ini"));
            // The section header must equal the text file's name, extension included, for the
            // driver to apply these settings to it.
            objStreamWriter.WriteLine("[" + txtfile + ".txt]");
            objStreamWriter.WriteLine("ColNameHeader=" + (hdr == true ? "True" : "False") ?? "");
            // '^' matches the fieldterminator of the BULK INSERT below. MaxScanRows=0 makes the
            // text driver scan the whole file when guessing types, although every column is typed
            // explicitly here.
            objStreamWriter.WriteLine("Format=Delimited(^)");
            objStreamWriter.WriteLine("MaxScanRows=0");
            objStreamWriter.WriteLine("CharacterSet=ANSI");
            // Col1..Col39 name and type the fields by position: Col1 receives the row number
            // written first on each line, then value and _CELL columns alternate in worksheet
            // order. Every field after Col1 is Char, so the Access table built by SELECT INTO gets
            // text columns for those fields regardless of the CREATE TABLE layout.
            objStreamWriter.WriteLine(@"Col1=TEMP_TD_ID Integer
                                    Col2=SERIAL_NO Char
                                    Col3=SERIAL_NO_CELL Char
                                    Col4=PARTY_NAME Char
                                    Col5=PARTY_NAME_CELL Char
                                    Col6=PAN Char
                                    Col7=PAN_CELL Char
                                    Col8=GOVT Char
                                    Col9=GOVT_CELL Char
                                    Col10=FORM_60_61 Char
                                    Col11=FORM_60_61_CELL Char
                                    Col12=FLAT_NO Char
                                    Col13=FLAT_NO_CELL Char
                                    Col14=FLOOR_NO Char
                                    Col15=FLOOR_NO_CELL Char
                                    Col16=BUILDING_NAME Char
                                    Col17=BUILDING_NAME_CELL Char
                                    Col18=BLOCK Char
                                    Col19=BLOCK_CELL Char
                                    Col20=ROAD Char
                                    Col21=ROAD_CELL Char
                                    Col22=CITY Char
                                    Col23=CITY_CELL Char
                                    Col24=STATE Char
                                    Col25=STATE_CELL Char
                                    Col26=DISTRICT Char
                                    Col27=DISTRICT_CELL Char
                                    Col28=PIN Char
                                    Col29=PIN_CELL Char
                                    Col30=JOINT_PARTY_SL_NO Char
                                    Col31=JOINT_PARTY_SL_NO_CELL Char
                                    Col32=TRAN_DATE Char
                                    Col33=TRAN_DATE_CELL Char
                                    Col34=TRAN_MODE Char
                                    Col35=TRAN_MODE_CELL Char
                                    Col36=TRAN_AMOUNT Char
                                    Col37=TRAN_AMOUNT_CELL Char
                                    Col38=TRAN_CODE Char
                                    Col39=TRAN_CODE_CELL Char");
            objStreamWriter.Close();

            if (PRINONEX.Classes.J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                // Only the rows are removed, so the table keeps the layout given by
                // CREATE_TEMP_TABLES_SQL and receives only this import's rows.
                if (dmlService.J_IsDatabaseObjectExist(tbl) == true)
                {
                    strSQL = "DELETE FROM [" + tbl + "]";
                    dmlService.J_ExecSql(strSQL);
                }

                if (Convert.ToString(System.IO.File.ReadAllLines(FilePath)) != "")
                {
                    // BULK INSERT is run by the SQL Server service, so FilePath is opened from the
                    // server's side and must be reachable there. Single quotes in the path are
                    // doubled so the string literal stays intact, and file fields fill table
                    // columns in order.
                    strSQL = "BULK INSERT [" + tbl + "] FROM '" + FilePath.Replace("'", "''") + "' WITH (fieldterminator = '^', rowterminator = '\n')";
                    dmlService.J_ExecSql(strSQL);
                }
                // The shrink runs after every SQL Server load, whether or not rows were inserted.
                PrinoNex.SHRINK_DATABASE();
            }
            else if (PRINONEX.Classes.J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // The table is dropped so that SELECT INTO can create it again, which means on
                // Access its columns come from schema.ini rather than from CREATE_TEMP_TABLES_SQL.
                if (dmlService.J_IsDatabaseObjectExist(tbl) == true)
                {
                    strSQL = "DROP TABLE " + "[" + tbl + "]";
                    dmlService.J_ExecSql(strSQL);
                }
                // The text driver treats strTextFileFolder as the database and txtfile.txt as the table,
                // so the file must sit in that folder under that name.
                strSQL = "SELECT * INTO [" + tbl + "] FROM [Text; DATABASE=" + strTextFileFolder + "].[" + txtfile + ".txt]";
                dmlService.J_ExecSql(strSQL);
            }
        }
    }
}
#pragma warning restore
