/*
 * Maintains an Excel workbook through COM interop and prepares staging data for a transaction
 * import. Each Excel method starts its own Excel instance, opens the workbook at the given path,
 * makes one change, saves, closes and quits. The write methods fill the workbook's active sheet,
 * which is the sheet Sheets.Add made active when one of the create methods last saved the file; so
 * each create call comes before its matching write call. NEW_TRANSACTION_PARTY_MASTER_CREATED
 * fills the temporary party table that WRITE_NEW_DEDUCTEE_MASTER_SHEET reads, so it must run
 * first. The methods share the strSQL field and the sheet-name fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : Form
    {
        #region UserDefinedFunctions
        /// <summary>
        /// Deletes the first sheet whose trimmed name equals ExcelSheet, then saves the workbook.
        /// It returns true even when no sheet matched. On any exception it shows the exception text
        /// through cmnService.J_UserMessage and returns false.
        /// </summary>
        private Boolean DELETE_WORKSHEET(string ExcelFilePath, string ExcelSheet)
        {
            try
            {
                // Missing.Value fills every optional COM parameter, so Excel uses its own default
                // for each one.
                object misValue = System.Reflection.Missing.Value;

                string _filepath = ExcelFilePath ?? "";

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();

                if (xlApp == null)
                {
                    return false;
                }

                // Without this, Excel would show a confirmation prompt when the sheet is deleted
                // or the file is saved, and the automated call would wait on it.
                xlApp.DisplayAlerts = false;

                Microsoft.Office.Interop.Excel.Workbooks xlWorkbooks = xlApp.Workbooks;
                // Only the platform argument is set explicitly. Every other Open option keeps
                // Excel's default.
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlWorkbooks.Open(_filepath, misValue, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               misValue, misValue);
                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkbook.Worksheets;

                foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in xlWorkbook.Sheets)
                {
                    // Only the sheet name is trimmed, not the argument. A sheet named "Errors "
                    // matches "Errors", but an argument of " Errors" matches no sheet. The
                    // comparison is case-sensitive.
                    if (sheet.Name.ToString().Trim() == ExcelSheet)
                    {
                        sheet.Delete();
                        // Stops after the first match, so at most one sheet is deleted per call.
                        break;
                    }
                }

                // Saves back to the same path, because the workbook was opened from it.
                xlWorkbook.Save();
                xlWorkbook.Close(misValue, misValue, misValue);
                xlWorkbook = null;
                xlWorkbooks = null;
                // Quit ends the Excel instance created above. Clearing the references lets the
                // runtime release the COM wrappers.
                xlApp.Quit();
                xlApp = null;

                return true;
            }
            catch (Exception Ex)
            {
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds one sheet named by the strErrorWorksheetName field and saves the workbook, leaving
        /// that sheet active for WRITE_ERROR_WORKSHEET. Any exception, including one raised because
        /// a sheet of that name already exists, is swallowed and yields false.
        /// </summary>
        private Boolean CREATE_NEW_WORKSHEET(string ExcelFilePath)
        {
            try
            {
                object misValue = System.Reflection.Missing.Value;

                string _filepath = ExcelFilePath ?? "";

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.DisplayAlerts = false;

                if (xlApp == null)
                {
                    return false;
                }

                Microsoft.Office.Interop.Excel.Workbooks xlWorkbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlWorkbooks.Open(_filepath, misValue, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               misValue, misValue);
                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkbook.Worksheets;
                // With all arguments left as defaults, Sheets.Add inserts the new sheet before the
                // current active sheet and makes the new sheet active.
                Microsoft.Office.Interop.Excel.Worksheet shExp = xlSheets.Add(misValue, misValue, misValue, misValue) as Microsoft.Office.Interop.Excel.Worksheet;
                shExp.Name = strErrorWorksheetName;

                xlWorkbook.Save();
                xlWorkbook.Close(misValue, misValue, misValue);
                shExp = null;
                xlSheets = null;
                xlWorkbook = null;
                xlWorkbooks = null;
                xlApp.Quit();
                xlApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the import's validation errors into the active sheet. It sets column B to width
        /// 150 and puts a silver title in B2. It then lists the rows of the temporary
        /// error-validation table, ordered by sheet and then by validation ID. With no error rows,
        /// only the title is written and the method still saves and returns true.
        /// </summary>
        private Boolean WRITE_ERROR_WORKSHEET(string ExcelFilePath)
        {
            IDataReader dr = null;
            // Rows start at 5, and the first section header gets two more rows of gap. The header
            // therefore lands in B7, the first error in B8, the second in B9, and so on.
            Int64 intRowNum = 5;
            string strSheetName = "TRANSACTION ENTRY";
            // Stays 0 until the first record has been read. Once it is set it is never reset, so
            // the "TRANSACTION ENTRY" header is written once, whatever ERR_SHEET values follow.
            int intFlag = 0;

            try
            {
                object misValue = System.Reflection.Missing.Value;

                string _filepath = ExcelFilePath ?? "";

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();

                if (xlApp == null)
                {
                    return false;
                }

                xlApp.DisplayAlerts = false;

                Microsoft.Office.Interop.Excel.Workbooks xlWorkbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlWorkbooks.Open(_filepath, misValue, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               misValue, misValue);
                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkbook.Worksheets;
                // Relies on the sheet that was active when the workbook was last saved, normally
                // the one CREATE_NEW_WORKSHEET just added.
                Microsoft.Office.Interop.Excel.Worksheet shExp = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.ActiveSheet;
                shExp.get_Range("B:B", misValue).ColumnWidth =150;
                shExp.get_Range("B2", misValue).Value2 = "Error Validations";
                shExp.get_Range("B2", misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                shExp.get_Range("B2", misValue).Font.Size = 15;

                strSQL = "SELECT ERR_TYPE,            ERR_CELL,            ERR_COLUMN,            ERR_SHEET,            ERR_DESC      FROM   " + Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "      ORDER BY ERR_SHEET,            ERR_VALIDATION_ID";
                dr = dmlService.J_ExecSqlReturnReader(strSQL);

                // A null reader ends the method before anything is saved, so the formatting above
                // is not written to the file.
                if (dr == null)
                {
                    return false;
                }

                while (dr.Read())
                {
                    if (intFlag == 0)
                    {
                        strSheetName = dr["ERR_SHEET"].ToString();
                        intRowNum+=2;

                        shExp.get_Range("B" + intRowNum, misValue).Value2 = "TRANSACTION ENTRY";
                        shExp.get_Range("B" +intRowNum, misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
                        intRowNum++; 
                        intFlag = 1;
                    }

                    // Worked example: ERR_CELL "C12", ERR_COLUMN "PARTY_NAME_CELL" and ERR_TYPE
                    // "is blank". The underscores become spaces, giving "PARTY NAME CELL", and
                    // then "CELL" is removed. The cell reads "Cell : C12 - [PARTY NAME ] is
                    // blank", keeping the leftover trailing space inside the brackets.
                    shExp.get_Range("B" + intRowNum, misValue).Value2 = "Cell : " + dr["ERR_CELL"].ToString() + " - [" + dr["ERR_COLUMN"].ToString().Replace("_", " ").Replace("CELL", "")  + "] "  +  dr["ERR_TYPE"].ToString();
                    intRowNum++;
                }

                // The reader is closed before the save, so the database cursor is released even if
                // saving takes time.
                dr.Close();
                dr.Dispose();

                xlWorkbook.Save();
                xlWorkbook.Close(misValue, misValue, misValue);
                xlWorkbook = null;
                xlWorkbooks = null;
                xlApp.Quit();
                xlApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes files ending in ".TMP" (any letter case, because of ToUpper) from the folder
        /// containing FilePath. Files that PrinoNex.J_IsProcessOpen reports as open are skipped.
        /// Any exception is swallowed, which ends the loop at that file without telling the caller.
        /// </summary>
        private void Delete_TMP_Files(string FilePath)
        {
            try
            {
                // GetFiles returns paths that already include the directory. When that directory
                // is absolute, Path.Combine returns the file path unchanged, because a rooted
                // second argument replaces the first.
                foreach (string _filepath in Directory.GetFiles(Path.GetDirectoryName(FilePath)))
                {
                    if (!PrinoNex.J_IsProcessOpen(Path.Combine(Path.GetDirectoryName(FilePath), _filepath)))
                        if (_filepath.ToUpper().EndsWith(".TMP"))
                            File.Delete(_filepath);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Resolves the text columns STATE, DISTRICT, TRAN_CODE and TRAN_MODE in the temporary
        /// transaction-entry table into numeric IDs. It then rebuilds the temporary party table
        /// with the distinct parties whose PAN is not yet in MST_TRANSACTING_PARTY. The count of
        /// those parties is stored in lngNewDeducteesCreated. It returns false if any of the four
        /// joining updates fails or an exception is thrown.
        /// </summary>
        private Boolean NEW_TRANSACTION_PARTY_MASTER_CREATED()
        {
            try
            {
                #region State Update
                // The two-argument call checks whether the column exists. The ID column is added
                // and zeroed only on the first run against this table. Later runs keep the
                // existing values and rely on the joining update below to overwrite them.
                if (!dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "STATE_ID"))
                {
                    // Adds the column as NUMBER, NOT NULL, with default 0. Neither this
                    // statement's result nor the following UPDATE's result is checked.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "STATE_ID", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET STATE_ID = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                // Uses the UPDATE … INNER JOIN … SET form, matching the entry's state text to
                // MST_STATE.STATE_NAME. Rows with a blank STATE, or with no matching name, keep
                // their current STATE_ID. That is 0 when the column was just added. For example,
                // "Kerala" with MST_STATE ID 17 gets STATE_ID 17.
                strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "       " +
                                                     "INNER JOIN MST_STATE            ON  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE      = MST_STATE.STATE_NAME      " +
                                                     "SET       " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE_ID   = MST_STATE.STATE_ID      " +
                                                     "WHERE     " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE      <> ''";

                if (!dmlService.J_ExecSql(strSQL)) return false;
                #endregion

                #region District Update
                if (!dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "DISTRICT_ID"))
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "DISTRICT_ID", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET DISTRICT_ID = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                // Same pattern as the state step: DISTRICT text is matched to
                // MST_DISTRICT.DISTRICT_NAME, and unmatched rows keep their current DISTRICT_ID.
                strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "       " +
                                                     "INNER JOIN MST_DISTRICT            ON  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT    = MST_DISTRICT.DISTRICT_NAME      " +
                                                     "SET       " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT_ID = MST_DISTRICT.DISTRICT_ID      " +
                                                     "WHERE     " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT    <> ''";

                if (!dmlService.J_ExecSql(strSQL)) return false;
                #endregion

                #region Transaction Code Update
                if (!dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "TRANSACTION_CODE_ID"))
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "TRANSACTION_CODE_ID", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET TRANSACTION_CODE_ID = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                // TRAN_CODE is matched against PAR_TRANSACTION_CODE.TRANSACTION_CODE to fill
                // TRANSACTION_CODE_ID.
                strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "       " +
                                                     "INNER JOIN PAR_TRANSACTION_CODE            ON  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE      = PAR_TRANSACTION_CODE.TRANSACTION_CODE      " +
                                                     "SET  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRANSACTION_CODE_ID = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID      " +
                                                     "WHERE     " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE      <> ''";

                if (!dmlService.J_ExecSql(strSQL)) return false;
                #endregion

                #region Transaction Mode Update
                if (!dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "TRANSACTION_MODE_ID"))
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY, "TRANSACTION_MODE_ID", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET TRANSACTION_MODE_ID = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                // TRAN_MODE is matched against the mode description column, not a code, so the
                // entry text must equal PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC exactly.
                strSQL = "UPDATE " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "       " +
                                                     "INNER JOIN PAR_TRANSACTION_MODE            ON  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE      = PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC      " +
                                                     "SET  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRANSACTION_MODE_ID = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID      " +
                                                     "WHERE     " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE      <> ''";

                if (!dmlService.J_ExecSql(strSQL)) return false;
                #endregion

                // The transaction covers only the drop and create below. It is committed before
                // the INSERT, so the insert runs outside it.
                dmlService.J_BeginTransaction();

                if (dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? ""))
                {
                    // Dropping the table first makes it start empty on every run. The count taken
                    // at the end therefore reflects only this import.
                    strSQL = "DROP TABLE " + Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }

                // Checked again after the drop, so the table is created only when it is actually
                // absent.
                if (!dmlService.J_IsDatabaseObjectExist(Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? ""))
                {
                    // DDO_MASTER_ID is an identity column and is left out of the INSERT below.
                    // Column widths are set here, for example PARTY_NAME 75, PAN 10 and PIN 6.
                    strSQL = "CREATE TABLE " + Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + " (                  " +
                                 cmnService.J_GetDataType("DDO_MASTER_ID", Classes.J_Identity.YES) + ",                  " +
                                 cmnService.J_GetDataType("PARTY_NAME", Classes.J_ColumnType.String, 75) + ",                  " +
                                 cmnService.J_GetDataType("PAN", Classes.J_ColumnType.String, 10) + ",                  " +
                                 cmnService.J_GetDataType("GOVT_NON_GOVT_STATUS", Classes.J_ColumnType.String, 1) + ",                  " +
                                 cmnService.J_GetDataType("FORM_60_61_INDICATOR", Classes.J_ColumnType.String, 1) + ",                  " +
                                 cmnService.J_GetDataType("FLAT_NO", Classes.J_ColumnType.String, 25) + ",                  " +
                                 cmnService.J_GetDataType("FLOOR_NO", Classes.J_ColumnType.String, 25) + ",                  " +
                                 cmnService.J_GetDataType("BUILDING_NAME", Classes.J_ColumnType.String, 25) + ",                  " +
                                 cmnService.J_GetDataType("BLOCK", Classes.J_ColumnType.String, 25) + ",                  " +
                                 cmnService.J_GetDataType("CITY", Classes.J_ColumnType.String, 25) + ",                  " +
                                 cmnService.J_GetDataType("STATE_ID", Classes.J_ColumnType.Long) + ",                  " +
                                 cmnService.J_GetDataType("DISTRICT_ID", Classes.J_ColumnType.Long) + ",                  " +
                                 cmnService.J_GetDataType("PIN", Classes.J_ColumnType.String, 6) + ")";

                    dmlService.J_ExecSql(strSQL);
                }

                dmlService.J_Commit();
                // The LEFT JOIN with "master PAN IS NULL" keeps only entries whose PAN has no row
                // in MST_TRANSACTING_PARTY, and 'PANNOTAVBL' entries are left out. DISTINCT covers
                // all twelve columns, so one PAN listed with two different addresses produces two
                // rows. GOVT maps to GOVT_NON_GOVT_STATUS and FORM_60_61 maps to
                // FORM_60_61_INDICATOR.
                strSQL = "INSERT INTO " + Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + "(\r\n" +
                            "                            PARTY_NAME, \r\n" +
                            "                            PAN, \r\n" +
                            "                            GOVT_NON_GOVT_STATUS, \r\n" +
                            "                            FORM_60_61_INDICATOR, \r\n" +
                            "                            FLAT_NO, \r\n" +
                            "                            FLOOR_NO, \r\n" +
                            "                            BUILDING_NAME, \r\n" +
                            "                            BLOCK,  \r\n" +
                            "                            CITY, \r\n" +
                            "                            STATE_ID, \r\n" +
                            "                            DISTRICT_ID, \r\n" +
                            "                            PIN)\r\n" +
                            "                            SELECT DISTINCT " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE_ID,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT_ID,       " +
                                    Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN FROM   " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " " +
                            "LEFT JOIN MST_TRANSACTING_PARTY        ON " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN = MST_TRANSACTING_PARTY.TRANSACTING_PARTY_PAN WHERE  " + Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN    <> 'PANNOTAVBL' AND    " +
                            "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_PAN IS NULL ";

                // The insert's result is not checked. If it fails, the table stays empty and the
                // count below becomes 0.
                dmlService.J_ExecSql(strSQL);

                #region  NEW DEDUCTEE EXISTS

                // The scalar is converted to a string and then to a 32-bit value through
                // cmnService.J_ReturnInt32Value. Callers read the result from the
                // lngNewDeducteesCreated field, not from the return value.
                strSQL = " SELECT COUNT(*) FROM " + Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY ?? "";
                lngNewDeducteesCreated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                #endregion NEW DEDUCTEE EXISTS
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same steps as CREATE_NEW_WORKSHEET, but the new sheet takes the
        /// strNewDeducteeWorkSheetName field. It is left active for
        /// WRITE_NEW_DEDUCTEE_MASTER_SHEET, and any exception yields false.
        /// </summary>
        private Boolean CREATE_NEW_DEDUCTEE_WORKSHEET(string ExcelFilePath)
        {
            try
            {
                object misValue = System.Reflection.Missing.Value;

                string _filepath = ExcelFilePath ?? "";

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.DisplayAlerts = false;

                if (xlApp == null)
                {
                    return false;
                }

                Microsoft.Office.Interop.Excel.Workbooks xlWorkbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlWorkbooks.Open(_filepath, misValue, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               misValue, misValue);
                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkbook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet shExp = xlSheets.Add(misValue, misValue, misValue, misValue) as Microsoft.Office.Interop.Excel.Worksheet;
                shExp.Name = strNewDeducteeWorkSheetName;

                xlWorkbook.Save();
                xlWorkbook.Close(misValue, misValue, misValue);
                shExp = null;
                xlSheets = null;
                xlWorkbook = null;
                xlWorkbooks = null;
                xlApp.Quit();
                xlApp = null;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Lists the parties gathered by NEW_TRANSACTION_PARTY_MASTER_CREATED on the active sheet.
        /// A merged title goes in B2:D2 and headers go in row 4. From row 5, each row holds a
        /// serial number, the name, and the PAN under the column headed TAN. With three parties,
        /// rows 5 to 7 get serials 1 to 3.
        /// </summary>
        private Boolean WRITE_NEW_DEDUCTEE_MASTER_SHEET(string ExcelFilePath)
        {
            IDataReader dr = null;
            Int64 intRowNum = 5;

            try
            {
                object misValue = System.Reflection.Missing.Value;

                string _filepath = ExcelFilePath ?? "";

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.DisplayAlerts = false;

                if (xlApp == null)
                {
                    return false;
                }

                Microsoft.Office.Interop.Excel.Workbooks xlWorkbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlWorkbooks.Open(_filepath, misValue, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, misValue,
                                                                               misValue, misValue, misValue, misValue,
                                                                               misValue, misValue);
                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkbook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet shExp = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.ActiveSheet;

                string _strPartyType = "";

                // The party type is fixed, so the title reads "List of DDOs not found in
                // Transaction Party Master".
                _strPartyType = "DDO";

                // The merge runs first so the title spans B to D. The text is written to B2
                // because the top-left cell holds a merged range's value.
                shExp.get_Range("B2", "D2").MergeCells = true;
                shExp.get_Range("B2", misValue).Value2 = "List of " + _strPartyType + "s not found in Transaction Party Master";
                shExp.get_Range("B2", misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightSteelBlue);
                shExp.get_Range("B2", misValue).Font.Size = 11;

                shExp.get_Range("B4", misValue).Value2 = "Srl No.";
                shExp.get_Range("B4", misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);

                shExp.get_Range("C4", misValue).Value2 = _strPartyType + " Name";
                shExp.get_Range("C4", misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
                shExp.get_Range("C:C", misValue).ColumnWidth = 80;

                shExp.get_Range("D4", misValue).Value2 = _strPartyType + " TAN";
                shExp.get_Range("D4", misValue).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
                shExp.get_Range("D:D", misValue).ColumnWidth = 15;

                strSQL = "SELECT PARTY_NAME,            PAN      FROM   " +Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + " ";
                dr = dmlService.J_ExecSqlReturnReader(strSQL);

                // A null reader ends the method before saving, so the headers written above are
                // not kept.
                if (dr == null)
                {
                    return false;
                }

                int intSrlNo = 1;

                while (dr.Read())
                {
                    // Post-increment writes the current serial number and then advances it, so
                    // numbering starts at 1.
                    shExp.get_Range("B" + intRowNum, misValue).Value2 = intSrlNo++;
                    shExp.get_Range("C" + intRowNum, misValue).Value2 = dr["PARTY_NAME"].ToString();
                    shExp.get_Range("D" + intRowNum, misValue).Value2 = dr["PAN"].ToString();
                    intRowNum++;
                }

                // The reader is closed before the workbook is saved and Excel is quit.
                dr.Close();
                dr.Dispose();

                xlWorkbook.Save();
                xlWorkbook.Close(misValue, misValue, misValue);
                xlWorkbook = null;
                xlWorkbooks = null;
                xlApp.Quit();
                xlApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion UserDefinedFunctions
    }
}
