/*
 * Builds the AIR return text file for the TD transactions of one basic-info record, prepares the
 * folders around it, and runs a Java validation utility on it through a generated batch file.
 * CreateOutputFile_Folder clears earlier generated files, stores the new file name in
 * strNewOutputFileName and returns the path that GenerateTextFile fills with one FH line, one BH
 * summary line built from the filer record and one TD line per TRN_TD row. ValidateTextFile names
 * the utility's .err and .fvu outputs from strNewOutputFileName, so it depends on that field as
 * CreateOutputFile_Folder last set it. CleanOutputFolder removes report files named after the
 * newest logged output, ControlSummaryBasicInfo fills the on-screen totals, and
 * CheckExcelStructure checks an import workbook reached through the form-level connection con.
 * Apart from CreateOutputFile_Folder and CleanOutputFolder, which take an id argument, the queries
 * read the form-level lngBasicInfoID and share the form-level strSQL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Office.Interop;
using Control = System.Windows.Forms.Control;
using Microsoft.VisualBasic.Compatibility.VB6;
using PRINONEX.Classes;
using System.Net.NetworkInformation;
using System.Linq.Expressions;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : Form
    {

        #region ActiveForm

        #region private method
        //****************************************
        // Starting of Method
        //****************************************
        string CreateOutputFile_Folder(string AIN, string FinancialYear, string CompanyName, long BasicInfoId)
        { try
           
            {
                // Builds the path for the text file of one basic-info record: it ensures the
                // eReturns folder under the temp path exists, names the file through
                // T_GenerateOutputAIRFile, clears files left by an earlier run and returns the
                // full path with a .txt extension. Any exception, from the file system or the
                // query, is swallowed and yields an empty string, so callers must treat "" as
                // failure.
                string strAppPath = Application.StartupPath;
                string strTempAppPath = Path.Combine(PRINONEX.Classes.PRINONEX.T_TempFileCreationPath, "eReturns" + @"\"); //is the new output path which we have to create it in appdata
                // The folder is created on first use; CreateDirectory also creates any missing
                // parent folders.
                if (!Directory.Exists(strTempAppPath))
                    Directory.CreateDirectory(strTempAppPath);

                // The name is kept in the form-level strNewOutputFileName; after .txt is appended
                // below, ValidateTextFile derives the utility's output names from this same field.
                strNewOutputFileName = PrinoNex.T_GenerateOutputAIRFile(CompanyName, FinancialYear, BasicInfoId, GenerateOutputFile.Regular); // For output file name generation
                
                // Finds the input file name logged for this record by an earlier generation; that
                // name decides which old .txt file is removed below.
                strSQL = "SELECT " + "INPUT_FILE_NAME " + "FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId + "";
                
                // Convert.ToString turns a null or DBNull result into an empty string, so a record
                // with no log row skips the clean-up block.
                string strFileName = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
                
                // Only the logged name's .txt twin is deleted, found by swapping its extension: a
                // logged name of A.xls removes A.txt from the eReturns folder. Every .CSI file in
                // that folder is then removed, whichever record produced it.
                if (strFileName != "")
                {
                    // File Deleting .TXT
                    if (File.Exists(Path.Combine(strTempAppPath, Path.ChangeExtension(strFileName, ".txt")))) File.Delete(Path.Combine(strTempAppPath, Path.ChangeExtension(strFileName, ".txt")));
                    // File Deleting .CSI
                    foreach (var filenames in Directory.GetFiles(strTempAppPath))
                    {
                        // The suffix test goes through ToUpper, so .csi and .Csi files match as
                        // well.
                        if (filenames.ToUpper().EndsWith(".CSI"))
                        {
                            File.Delete(filenames);
                        }
                    }
                }

                
                // The stored field itself gains the .txt extension, not just the returned path.
                strNewOutputFileName += ".txt";

                // From here strTempAppPath holds the full file path rather than the folder.
                strTempAppPath = Path.Combine(strTempAppPath, strNewOutputFileName);

                // File.Delete does not throw when the file is absent, so this line only matters
                // when a file of the same name is left over.
                File.Delete(strTempAppPath); // should be deleted here or else the notepad will open with the deleted file eventhough its created

                return strTempAppPath;
            }
            catch
            {
                // An empty string stands for any failure along the way, including a failed folder
                // creation or query.
                return "";
            }
        }

        /// <summary>
        /// Writes the return file to strInputFilePath in three parts: an FH file header, a BH batch
        /// header with the filer's details and batch totals, and one TD line per TRN_TD row of the
        /// form-level lngBasicInfoID. Fields are built with T_WriteField and runs of blank fields
        /// with T_WriteBlankField using "^". It returns false when ValidateFields fails, when a
        /// reader cannot be opened, or on any exception; in the exception case it first closes the
        /// open reader and writer and shows the message.
        /// </summary>
        bool GenerateTextFile(string strInputFilePath)
        {
            // The version is looked up by the assessment id stored as item data of the selected
            // financial-year entry.
            string FVUVersionNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION_AIR FROM MST_ASSESSMENT WHERE ASST_ID = " + Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)));
            // Declared outside the try so the catch block can flush and close a half-written file.
            StreamWriter objFileWriter = null;
            // intRecordCount numbers every line written: 1 for FH, 2 for BH, then 3 onward for
            // each TD line, primary or joint.
            int intRecordCount = 0;
            // Counts the TD lines written, primary and joint rows alike.
            int intBatchTransactionsCount = 0;
            string strBFSCode = "1";
            string strFormCode = "";
            string strMajorHead = "";
            // objDataReader serves first the filer query and then the TD query; each use closes it
            // before moving on, and the catch block closes whichever one is open.
            IDataReader objDataReader = null;
            IDataReader objDataReaderBH = null;
            long lngTotalRecords = 0;
            long lngCountTransaction = 0;

            //--------------------------------------------------
            string strRecords = string.Empty, strTransactionAmount = string.Empty, strCompanyName = string.Empty, strCompanyTAN = string.Empty, strCompanyPAN = string.Empty;
            string strCompanyFlatNo = string.Empty, strCompanyFloorNo = string.Empty, strCompanyBuildingName = string.Empty, strCompanyBlock = string.Empty, strCompanyRoad = string.Empty, strCompanyCity = string.Empty;
            string strCompanyDistrictCode = string.Empty, strCompanyStateCode = string.Empty, strCompanyPIN = string.Empty, strCompanyStatusCode = string.Empty, strCompanyCITCode = string.Empty;
            string strFinancialYear = string.Empty, strFillingMedium = string.Empty, strRepresentativeName = string.Empty, strRepresentativeFathersName = string.Empty, strRepresentativeDesg = string.Empty;
            string strFillingDate = string.Empty, strFillingPlace = string.Empty;

            //--------------------------------------------------

            try
            {
                //---------------------------------------------------------------------------
                #region Validating Fields

                if (!ValidateFields())
                    return false;
                #endregion Validating Fields
                //---------------------------------------------------------------------------
                #region Create Output File
                objFileWriter = cmnService.J_ReturnStreamWriter(strInputFilePath);
                //---------------------------------------------------------------------------
                //---------------Writing FIle Header Start ---------------------
                intRecordCount++;
                // The FH line is record 1 and holds only fixed values followed by six blank
                // fields; none of its content depends on the data.
                cmnService.J_WriteLine(ref objFileWriter, PrinoNex.T_WriteField(intRecordCount.ToString()) +
                                                PrinoNex.T_WriteField("FH") +
                                                PrinoNex.T_WriteField("AIR") +
                                                PrinoNex.T_WriteField("1") +
                                                PrinoNex.T_WriteField("F") +
                                                PrinoNex.T_WriteField("1") +
                                                PrinoNex.T_WriteBlankField(6, "^"));

                //---------------------------------------------------------------------------
                #region BH

                intRecordCount++;

                // Reads the filer details for this record; the inner joins return no row when the
                // filer's state, district or status id has no match, while an unmatched CIT/CIB id
                // only leaves that column null.
                strSQL = "SELECT " +
                         "  TRN_FILER_INFO.FILER_INFO_ID       AS FILER_INFO_ID, " +
                         "  TRN_FILER_INFO.FILER_ID            AS FILER_ID, " +
                         "  TRN_FILER_INFO.FILER_TAN           AS FILER_TAN, " +
                         "  TRN_FILER_INFO.FILER_PAN           AS FILER_PAN, " +
                         "  TRN_FILER_INFO.FILER_NAME          AS FILER_NAME, " +
                         "  TRN_FILER_INFO.FILER_FLAT_NO       AS FILER_FLAT_NO, " +
                         "  TRN_FILER_INFO.FILER_FLOOR_NO      AS FILER_FLOOR_NO, " +
                         "  TRN_FILER_INFO.FILER_BUILDING_NAME AS FILER_BUILDING_NAME, " +
                         "  TRN_FILER_INFO.FILER_BLOCK         AS FILER_BLOCK, " +
                         "  TRN_FILER_INFO.FILER_ROAD          AS FILER_ROAD, " +
                         "  TRN_FILER_INFO.FILER_CITY          AS FILER_CITY, " +
                         "  MST_STATE.STATE_CODE               AS STATE_CODE, " +
                         "  MST_DISTRICT.DISTRICT_CODE         AS DISTRICT_CODE, " +
                         "  TRN_FILER_INFO.FILER_PIN           AS FILER_PIN, " +
                         "  PAR_STATUS.STATUS_CODE             AS STATUS_CODE, " +
                         "  MST_CIT_CIB_CODES.CIT_CIB_CODE     AS CIT_CIB_CODE, " +
                         "  TRN_FILER_INFO.FILER_RP_NAME       AS FILER_RP_NAME, " +
                         "  TRN_FILER_INFO.FILER_RP_FATHER_NAME AS FILER_RP_FATHER_NAME, " +
                         "  TRN_FILER_INFO.FILER_RP_DESIG      AS FILER_RP_DESIG " +
                         "  FROM  ((((TRN_FILER_INFO INNER JOIN MST_STATE " +
                         "            ON         TRN_FILER_INFO.FILER_STATE_ID    = MST_STATE.STATE_ID) " +
                         "            INNER JOIN MST_DISTRICT " +
                         "            ON         TRN_FILER_INFO.FILER_DISTRICT_ID = MST_DISTRICT.DISTRICT_ID) " +
                         "            INNER JOIN PAR_STATUS " +
                         "            ON         TRN_FILER_INFO.FILER_STATUS_ID   = PAR_STATUS.STATUS_ID) " +
                         "            LEFT JOIN MST_CIT_CIB_CODES " +
                         "            ON         TRN_FILER_INFO.FILER_DIT_ID      = MST_CIT_CIB_CODES.CIT_CIB_ID) " +
                         "     WHERE  TRN_FILER_INFO.BASIC_INFO_ID                = " + lngBasicInfoID + " ";

                // A null reader is taken as a failed query and ends generation with false.
                objDataReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objDataReader == null)
                    return false;

                // If several filer rows match, the loop keeps the last row's values; if none
                // match, every field stays empty and the BH line is still written with blank
                // details.
                while (objDataReader.Read())
                {
                    // Each value goes through ToString, so a DBNull column becomes an empty string
                    // rather than an error.
                    strCompanyTAN = objDataReader["FILER_TAN"].ToString();
                    strCompanyPAN = objDataReader["FILER_PAN"].ToString();
                    strCompanyName = objDataReader["FILER_NAME"].ToString();
                    strCompanyFlatNo = objDataReader["FILER_FLAT_NO"].ToString();
                    strCompanyFloorNo = objDataReader["FILER_FLOOR_NO"].ToString();
                    strCompanyBuildingName = objDataReader["FILER_BUILDING_NAME"].ToString();
                    strCompanyBlock = objDataReader["FILER_BLOCK"].ToString();
                    strCompanyRoad = objDataReader["FILER_ROAD"].ToString();
                    strCompanyCity = objDataReader["FILER_CITY"].ToString();
                    strCompanyStateCode = objDataReader["STATE_CODE"].ToString();
                    strCompanyDistrictCode = objDataReader["DISTRICT_CODE"].ToString();
                    strCompanyPIN = objDataReader["FILER_PIN"].ToString();
                    strCompanyStatusCode = objDataReader["STATUS_CODE"].ToString();
                    strCompanyCITCode = objDataReader["CIT_CIB_CODE"].ToString();
                    strRepresentativeName = objDataReader["FILER_RP_NAME"].ToString();
                    strRepresentativeFathersName = objDataReader["FILER_RP_FATHER_NAME"].ToString();
                    strRepresentativeDesg = objDataReader["FILER_RP_DESIG"].ToString();
                }
                // Closed before the TD query reuses the same variable.
                objDataReader.Close();


                // Dashes are stripped from the year text and slashes from the date mask, so a year
                // shown as AAAA-BB becomes AAAABB and a date dd/mm/yyyy becomes ddmmyyyy.
                strFinancialYear = cmbFinancialYear.Text.Replace("-", "");
                // The filing medium code is taken from the label's text as displayed, not looked
                // up here.
                strFillingMedium = lblFillingMediumCode.Text;
                strFillingDate = mskFillingDate.Text.Replace("/", "");
                strFillingPlace = txtFillingPlace.Text;


                // Only rows with JOINT_TRANSACTING_PARTY_ID = 0 are counted and summed, so
                // joint-party lines appear in the file but not in the BH count or amount: one
                // primary row of 100 with two joint rows gives a count of 1 and an amount of 100.
                strRecords = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) AS COUNT_DETAILS FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + ""));
                // SUM over no rows is NULL in SQL, which is why the scalar passes through
                // J_NullToZero before conversion.
                strTransactionAmount = Convert.ToString(cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TRANSACTION_AMOUNT) AS TRANSACTION_AMOUNT FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "")));

                // Record number 2. Field order here is the file layout, so inserting or moving a
                // field shifts every later column; the state code goes through the two-argument
                // T_WriteField with "00", as in the TD lines.
                cmnService.J_WriteLine(ref objFileWriter, PrinoNex.T_WriteField(intRecordCount.ToString()) +
                                            PrinoNex.T_WriteField("BH") +
                                            PrinoNex.T_WriteField("1") +
                                            PrinoNex.T_WriteField("O") +
                                            PrinoNex.T_WriteField("65") +
                                            PrinoNex.T_WriteBlankField(2, "^") +
                                            PrinoNex.T_WriteField(strCompanyName) +
                                            PrinoNex.T_WriteField(strCompanyTAN) +
                                            PrinoNex.T_WriteField(strCompanyPAN) +
                                            PrinoNex.T_WriteField(strCompanyFlatNo) +
                                            PrinoNex.T_WriteField(strCompanyFloorNo) +
                                            PrinoNex.T_WriteField(strCompanyBuildingName) +
                                            PrinoNex.T_WriteField(strCompanyBlock) +
                                            PrinoNex.T_WriteField(strCompanyRoad) +
                                            PrinoNex.T_WriteField(strCompanyCity) +
                                            PrinoNex.T_WriteField(strCompanyDistrictCode) +
                                            PrinoNex.T_WriteField(strCompanyStateCode, "00") +
                                            PrinoNex.T_WriteField(strCompanyPIN) +
                                            PrinoNex.T_WriteField(strCompanyStatusCode) +
                                            PrinoNex.T_WriteField(strFinancialYear) +
                                            PrinoNex.T_WriteField(strRecords) +
                                            PrinoNex.T_WriteField(strTransactionAmount) +
                                            PrinoNex.T_WriteBlankField(4, "^") +
                                            PrinoNex.T_WriteField(strCompanyCITCode) +
                                            PrinoNex.T_WriteField(strFillingMedium) +
                                            PrinoNex.T_WriteField(strRepresentativeName) +
                                            PrinoNex.T_WriteField(strRepresentativeFathersName) +
                                            PrinoNex.T_WriteField(strRepresentativeDesg) +
                                            PrinoNex.T_WriteField(strFillingDate) +
                                            PrinoNex.T_WriteField(strFillingPlace) +
                                            PrinoNex.T_WriteBlankField(2, "^"));

                #endregion BH
                //---------------------------------------------------------------------------
                #region TD

                strSQL = "SELECT TRN_TD.SL_NO                                   AS SL_NO, " +
                         "       TRN_TD.JOINT_PARTY_SL_NO                       AS JOINT_PARTY_SL_NO, " +
                         "       TRN_TD.JOINT_PARTY_COUNT                       AS JOINT_PARTY_COUNT, " +
                         "       " + cmnService.J_SQLDBFormat("TRN_TD.TRANSACTION_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TRANSACTION_DATE, " +
                         "       TRN_TD.TRANSACTING_PARTY_NAME                  AS TRANSACTING_PARTY_NAME, " +
                         "       TRN_TD.TRANSACTING_PARTY_PAN                   AS TRANSACTING_PARTY_PAN, " +
                         "       TRN_TD.TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS  AS TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS, " +
                         "       TRN_TD.TRANSACTING_PARTY_FORM_60_61_INDICATOR  AS TRANSACTING_PARTY_FORM_60_61_INDICATOR, " +
                         "       TRN_TD.TRANSACTING_PARTY_FLAT_NO               AS TRANSACTING_PARTY_FLAT_NO, " +
                         "       TRN_TD.TRANSACTING_PARTY_FLOOR_NO              AS TRANSACTING_PARTY_FLOOR_NO, " +
                         "       TRN_TD.TRANSACTING_PARTY_BUILDING_NAME         AS TRANSACTING_PARTY_BUILDING_NAME, " +
                         "       TRN_TD.TRANSACTING_PARTY_BLOCK                 AS TRANSACTING_PARTY_BLOCK, " +
                         "       TRN_TD.TRANSACTING_PARTY_ROAD                  AS TRANSACTING_PARTY_ROAD, " +
                         "       TRN_TD.TRANSACTING_PARTY_CITY                  AS TRANSACTING_PARTY_CITY, " +
                         "       MST_DISTRICT.DISTRICT_CODE                     AS DISTRICT_CODE, " +
                         "       MST_STATE.STATE_CODE                           AS STATE_CODE, " +
                         "       TRN_TD.TRANSACTING_PARTY_PIN                   AS TRANSACTING_PARTY_PIN, " +
                         "       PAR_TRANSACTION_MODE.TRANSACTION_MODE          AS TRANSACTION_MODE, " +
                         "       TRN_TD.TRANSACTION_AMOUNT                      AS TRANSACTION_AMOUNT, " +
                         "       PAR_TRANSACTION_CODE.TRANSACTION_CODE          AS TRANSACTION_CODE, " +
                         "       TRN_TD.JOINT_TRANSACTING_PARTY_ID              AS JOINT_TRANSACTING_PARTY_ID " +
                         "FROM   ((((TRN_TD INNER JOIN  MST_STATE " +
                         "       ON TRN_TD.TRANSACTING_PARTY_STATE_ID    = MST_STATE.STATE_ID) " +
                         "INNER JOIN MST_DISTRICT " +
                         "       ON TRN_TD.TRANSACTING_PARTY_DISTRICT_ID = MST_DISTRICT.DISTRICT_ID) " +
                         "LEFT JOIN PAR_TRANSACTION_MODE " +
                         "       ON TRN_TD.TRANSACTION_MODE_ID           = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID) " +
                         "LEFT JOIN PAR_TRANSACTION_CODE " +
                         "       ON TRN_TD.TRANSACTION_CODE_ID           = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID) " +
                         "WHERE  TRN_TD.BASIC_INFO_ID                    = " + lngBasicInfoID + " " +
                         "ORDER BY JOINT_PARTY_SL_NO,JOINT_TRANSACTING_PARTY_ID";


                // Rows are sorted by JOINT_PARTY_SL_NO and then JOINT_TRANSACTING_PARTY_ID, so
                // among rows sharing a serial the one with id 0 comes before those with higher
                // ids. The date arrives as DD/MM/YYYY text formatted by the database, and the mode
                // and code use left joins, so an unmatched lookup gives an empty field instead of
                // dropping the row.
                objDataReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objDataReader == null)
                    return false;

                // Each row, primary or joint, produces exactly one TD line.
                while (objDataReader.Read())
                {
                    intRecordCount = intRecordCount + 1;
                    intBatchTransactionsCount = intBatchTransactionsCount + 1;

                    // An id of 0 marks a primary row: it carries the amount and ends with ten
                    // fields repeating the filer's name and address. Joint rows leave the amount
                    // empty and put ten blank fields in those positions, so every TD line has the
                    // same number of fields.
                    if(cmnService.J_ReturnInt32Value(objDataReader["JOINT_TRANSACTING_PARTY_ID"].ToString()) == 0)
                    {
                        strTransactionAmount = objDataReader["TRANSACTION_AMOUNT"].ToString();
                        // strRecords is reused for this filer tail and no longer holds the BH
                        // record count; unlike in the BH line, the state code here uses the
                        // one-argument T_WriteField.
                        strRecords = PrinoNex.T_WriteField(strCompanyName) + PrinoNex.T_WriteField(strCompanyFlatNo) + PrinoNex.T_WriteField(strCompanyFloorNo) + 
                                     PrinoNex.T_WriteField(strCompanyBuildingName) + PrinoNex.T_WriteField(strCompanyBlock) + PrinoNex.T_WriteField(strCompanyRoad) + 
                                     PrinoNex.T_WriteField(strCompanyCity) + PrinoNex.T_WriteField(strCompanyDistrictCode) + PrinoNex.T_WriteField(strCompanyStateCode) + 
                                     PrinoNex.T_WriteField(strCompanyPIN);
                    }
                    else
                    {
                        // The amount is written only on the primary row; a joint row's line gets
                        // an empty amount field.
                        strTransactionAmount = "";
                        strRecords = PrinoNex.T_WriteBlankField(10, "^");
                    }

                    // Each TD line: record number, the TD tag, a fixed "1", the joint serial and
                    // count, two blanks, then the transaction and party fields, with the amount
                    // and transaction code before the filer tail.
                    cmnService.J_WriteLine(ref objFileWriter, PrinoNex.T_WriteField(intRecordCount.ToString()) +                                                        
                                                            PrinoNex.T_WriteField("TD") +
                                                            PrinoNex.T_WriteField("1") +
                                                            PrinoNex.T_WriteField(objDataReader["JOINT_PARTY_SL_NO"].ToString()) +
                                                            PrinoNex.T_WriteField(objDataReader["JOINT_PARTY_COUNT"].ToString()) +
                                                            PrinoNex.T_WriteBlankField(2, "^") +
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTION_DATE"].ToString().Replace("/", "")) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_NAME"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_PAN"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_FORM_60_61_INDICATOR"].ToString()) +
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_FLAT_NO"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_FLOOR_NO"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_BUILDING_NAME"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_BLOCK"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_ROAD"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_CITY"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["DISTRICT_CODE"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["STATE_CODE"].ToString(), "00") + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTING_PARTY_PIN"].ToString()) + 
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTION_MODE"].ToString()) + 
                                                            PrinoNex.T_WriteField(strTransactionAmount) +
                                                            PrinoNex.T_WriteField(objDataReader["TRANSACTION_CODE"].ToString()) +
                                                            strRecords);
                }

                // The TD reader is closed before the writer, and the file is complete on disk only
                // after the writer's Close.
                objDataReader.Close();

                //---------------------------------------------------------------------------
                #region File handling

                objFileWriter.Flush();
                // Closing releases the file handle so the validation utility can open the file
                // later.
                objFileWriter.Close();


                #endregion File handling
                //---------------------------------------------------------------------------

                #endregion TD
                //---------------------------------------------------------------------------
                #endregion Create Output File

                return true;
            }
            catch (Exception err)
            {
                // Closing both objects keeps a failed run from leaving the file locked; the partly
                // written file stays on disk.
                if (objDataReader != null)
                    objDataReader.Close();
                if (objFileWriter != null)
                {
                    objFileWriter.Flush();
                    objFileWriter.Close();
                }

                // The exception's message is shown to the user and the method reports failure with
                // false.
                cmnService.J_UserMessage(err.Message);

                return false;
            }
        }

        /// <summary>
        /// Deletes the reports that the validation utility leaves next to an earlier output of this
        /// record. The prefix is the logged OUTPUT_FILE_PATH joined with the first seven characters
        /// of INPUT_FILE_NAME, and each report name is that prefix plus a fixed suffix: a path P
        /// with input ABCDEFGH.txt gives P\ABCDEFG, so P\ABCDEFG.fvu is among the files removed.
        /// </summary>
        void CleanOutputFolder(long BasicInfoId)
        {
            try
            {
                // The C# "\\" becomes a single backslash inside the SQL literal, and + joins
                // strings in this SQL dialect; rows whose OUTPUT_FILE_PATH is a single space are
                // left out.
                strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG " +
                    "WHERE BASIC_INFO_ID = " + BasicInfoId + "  AND OUTPUT_FILE_PATH <> ' ' " +
                    "ORDER BY  FG_LOG_ID DESC";

                // The descending order puts the row with the highest FG_LOG_ID first, and that row
                // supplies the single value read.
                string strTrnFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

                // A record with no logged output path gives an empty string and nothing is
                // deleted.
                if (strTrnFileName != "")
                {
                    // Nine report names are tried in turn; each is deleted only when it exists.
                    if (File.Exists(strTrnFileName + "_Electronic_Statement_Warning_File.html")) File.Delete(strTrnFileName + "_Electronic_Statement_Warning_File.html");
                    if (File.Exists(strTrnFileName + "err.html")) File.Delete(strTrnFileName + "err.html");
                    if (File.Exists(strTrnFileName + "_BH.html")) File.Delete(strTrnFileName + "_BH.html");
                    if (File.Exists(strTrnFileName + "_CD.html")) File.Delete(strTrnFileName + "_CD.html");
                    if (File.Exists(strTrnFileName + "_PAN_Statistics.html")) File.Delete(strTrnFileName + "_PAN_Statistics.html");
                    if (File.Exists(strTrnFileName + ".html")) File.Delete(strTrnFileName + ".html");
                    if (File.Exists(strTrnFileName + ".err")) File.Delete(strTrnFileName + ".err");
                    if (File.Exists(strTrnFileName + ".fvu")) File.Delete(strTrnFileName + ".fvu");
                    if (File.Exists(strTrnFileName + ".fvu.log")) File.Delete(strTrnFileName + ".fvu.log");
                }
            }
            catch (Exception err)
            {
                // Errors such as a locked report file are shown to the user rather than thrown, so
                // the caller carries on.
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Runs the Java validation utility at txtFVUPath on the file at txtTextFilePath. It checks
        /// that both files exist and that neither is reported open, writes a one-line RUN_FVU.BAT
        /// into the TDS_FVU_&lt;version&gt; folder under the temp path, and runs it hidden with its
        /// output redirected. Results go to txtOutputFolder under names taken from
        /// strNewOutputFileName. Every early exit and the catch set the cursor back to the default.
        /// </summary>
        void ValidateTextFile(string FVU_Version)
        {
            StreamWriter objFileWriter = null;

            try
            {
                // txtFVUPath is expected to name the utility jar, since the batch later starts it
                // with java -jar.
                if (!File.Exists(txtFVUPath.Text))
                {
                    // The answer decides the path: No returns at once, while Yes goes on to the
                    // connectivity check, which stops the method with a message when there is no
                    // connection.
                    if (cmnService.J_UserMessage("File Validation Utility is either not installed or is of the previous version." + "\n\n" + "Click on 'Yes' to install the latest version.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (!PrinoNex.T_CheckInternetConnectivty())
                        {

                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("FVU update needs Internet Connectivity (currently absent).");

                            return;
                        }

                        this.Cursor = Cursors.Default;

                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // J_IsProcessOpen is asked first about the jar path and below about the input
                // path; either one reported open stops the run with a warning.
                if (PrinoNex.J_IsProcessOpen(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("FVU File RUNNING", MessageBoxIcon.Warning);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The file handed to the utility is whatever path txtTextFilePath holds.
                if (!File.Exists(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File not found", MessageBoxIcon.Warning);
                    this.Cursor = Cursors.Default;
                    return;
                }

                if (PrinoNex.J_IsProcessOpen(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File RUNNING", MessageBoxIcon.Warning);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The batch file lives in the version-specific utility folder, which is also the
                // working directory below; that folder is not created here, so if it is absent the
                // write throws and the catch shows the message.
                strBatFile = Path.Combine(PRINONEX.Classes.PRINONEX.T_TempFileCreationPath, "TDS_FVU_" + FVU_Version + @"\" + "RUN_FVU.BAT");

                // Deleting and then appending empty text leaves a fresh empty file before the
                // writer opens it.
                if (File.Exists(strBatFile)) File.Delete(strBatFile);
                File.AppendAllText(strBatFile, "");

                // The output folder is created when missing so the utility can write its .err and
                // .fvu files there.
                if (!Directory.Exists(txtOutputFolder.Text))
                    Directory.CreateDirectory(txtOutputFolder.Text);

                // Both names reuse strNewOutputFileName with the extension swapped; for example,
                // X.txt gives X.err and X.fvu.
                string strOutErrFileName = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(strNewOutputFileName, ".err"));
                string strOutHTMLFileName = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(strNewOutputFileName, ".fvu"));

                objFileWriter = cmnService.J_ReturnStreamWriter(strBatFile);
                // start javaw launches the utility and lets the batch finish without waiting for
                // it; each argument is quoted so paths with spaces stay whole, and the trailing
                // "0" and "1" are passed exactly as written.
                cmnService.J_WriteLine(ref objFileWriter,
                    "start javaw -jar \"" + txtFVUPath.Text + "\" \"" + txtTextFilePath.Text + "\" \"" + strOutErrFileName +
                    "\" \"" + strOutHTMLFileName + "\" \"0\" \"" + FVU_Version + "\" \"1\"");

                objFileWriter.Flush();
                objFileWriter.Close();

                #region Calling FVU

                // UseShellExecute must be false for standard output and error to be redirected,
                // and CreateNoWindow hides the batch's console window.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(strBatFile);
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                // The working directory is the same version folder that holds the batch file.
                startInfo.WorkingDirectory = Path.Combine(PRINONEX.Classes.PRINONEX.T_TempFileCreationPath, "TDS_FVU_" + FVU_Version);
                startInfo.RedirectStandardError = true;
                startInfo.RedirectStandardOutput = true;
                System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo);
                // ReadToEnd blocks until the batch closes its output, so the method waits for the
                // batch itself but not for the utility that start launched.
                string result = exeProcess.StandardOutput.ReadToEnd();
                string line = exeProcess.StandardError.ReadToEnd();
                int errorCode = exeProcess.ExitCode;
                exeProcess.Close();

                #endregion

                return;
            }
            catch (Exception err)
            {
                // Any failure, such as a missing batch folder or a process start error, is shown
                // as an error message.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(err.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows or hides the control summary for a record. An id of 0 hides the group and disables
        /// and greys the Cancel button; any other id shows the group and fills the count and amount
        /// from TRN_TD. The queries read the form-level lngBasicInfoID, so the argument only
        /// chooses between the two branches.
        /// </summary>
        void ControlSummaryBasicInfo(long BasicInfoID)
        {
            if (BasicInfoID == 0)
            {
                grpControlSummary.Visible = false;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
            }
            else
            {
                grpControlSummary.Visible = true;
                // Zero defaults are shown first, so the boxes keep them if a query below throws.
                txtTotalRecords.Text = "0";
                txtTotalTransactionAmount.Text = "0.00";

                long lngTotalRecords = 0;
                decimal curTotalTransactionAmount = 0;

                {

                    // The count includes joint-party rows while the amount sums only rows with
                    // JOINT_TRANSACTING_PARTY_ID = 0, so one primary row with two joint rows shows
                    // a count of 3 beside the primary row's amount; the BH line in
                    // GenerateTextFile counts primary rows only.
                    txtTotalRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) AS COUNT_DETAILS FROM TRN_TD WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                    txtTotalTransactionAmount.Text = string.Format("{0:0.00}", Convert.ToDouble(cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TRANSACTION_AMOUNT) AS TRANSACTION_AMOUNT FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + ""))));
                }

                // TryParse reads the displayed text back, and text that fails to parse leaves the
                // variable at 0 instead of throwing.
                long.TryParse(txtTotalRecords.Text, out lngTotalRecords);
                decimal.TryParse(txtTotalTransactionAmount.Text, out curTotalTransactionAmount);
            }
        }

        /// <summary>
        /// Checks that the workbook reached through the form-level connection con has the sheets
        /// TRANSACTION ENTRY, STATE, DISTRICT, CODE and MODE, and that TRANSACTION ENTRY has each
        /// required column. The first missing item closes and disposes con and returns false; on
        /// success con stays open for the caller. The checks run against con, so it must already be
        /// open on the workbook.
        /// </summary>
        bool CheckExcelStructure(string ExcelFilePath)
        {
            //excel validation

            try
            {
                // Checks run in order and stop at the first failure, so a false result says
                // nothing about the items after it.
                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", null, con))
                {
                    // Because con is closed and disposed here, the caller must open a new
                    // connection before any further query on the workbook.
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION STATE", null, con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION DISTRICT", null, con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION CODE", null, con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION MODE", null, con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                // Column names are passed as these literal strings, such as "Govt (0/1)", so
                // renaming a header in the workbook template needs the same change here.
                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Serial No", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Party Name", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "PAN", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Govt (0/1)", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Form 60/61 (0/1)", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Flat No", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Floor No", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Building Name", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "State", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Block", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Road", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "City", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "State", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "District", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "PIN", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Joint Party Sl No", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Transaction Date", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Transaction Amount", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Transaction Code", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                if (!PrinoNex.T_IsExcelDatabaseObjectExist("TRANSACTION ENTRY", "Transaction Mode", con))
                {
                    con.Close();
                    con.Dispose();
                    return false;
                }

                // Every sheet and column was found; con is left open.
                return true;
            }
            catch (Exception err)
            {
                // On an exception con is closed but, unlike in the false branches, not disposed.
                cmnService.J_UserMessage(err.Message);
                con.Close();
                return false;
            }
        }


        //****************************************
        // Ending of Method
        //****************************************
        #endregion private method
        #endregion ActiveForm

    }
}
