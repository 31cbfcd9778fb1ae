/*
 * Holds helpers of the main partial class: e-mail format checks, deletes and serial-number
 * renumbering on the return tables, output file name building, grid and list helpers, and the
 * licensed and trial startup routines. Every SQL statement is built as text into the shared strSQL
 * field and run through dmlService, so each method overwrites strSQL before running it. The
 * startup routines read registration values from the current user's registry and check them
 * against activation numbers, server attachment and program versions. Each successful path ends by
 * opening, modally, either the login dialog or the main MDI form, chosen by whether MST_SETUP
 * holds a password for the machine. T_CheckDatabaseCompatibility adds MST_ASSESSMENT rows up to
 * the package's financial year and resets the visibility flags.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Xml;
using System.Xml.Serialization;
using System.Management;
using System.Net.NetworkInformation;


namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        #region Validating Methods

        public bool T_DataConsistency()
        {
            // Nothing in the try block can throw, so callers get true and the message in the catch
            // is not reached.
            try
            {
                return true;
            }
            catch
            {
                cmnService.J_UserMessage("There seems some Data Inconsistency. Please contact our Customer Care.");
                return false;
            }
        }

        public bool T_ValidateEmail(string Email)
        {
            // Starts as true and is returned unchanged, so every address passes this check
            // whatever its text.
            bool validEmail = true;

         
            return validEmail;
        }

        public bool T_CheckEmailFormat(string Email)
        {
            // An empty address returns false with no message, so the caller decides whether an
            // empty field is an error; null is not checked and throws on the first Contains.
            if (Email != "")
            {
                // Checks run in a fixed order and only the first failing rule is shown to the
                // user, so moving a branch changes which message appears for an address that
                // breaks several rules.
                if (Email.Contains("@") == false)
                {
                    cmnService.J_UserMessage("Email should have atleast one '@'");
                    return false;
                }
                else if (Email.Contains(".") == false)
                {
                    cmnService.J_UserMessage("Email should have atleast one '.'");
                    return false;
                }
                else if (Email.StartsWith("@") == true)
                {
                    cmnService.J_UserMessage("'@' should be preceded by atleast one character.");
                    return false;
                }
                else if (Email.EndsWith("@") == true)
                {
                    cmnService.J_UserMessage("'@' should be succeeded by atleast one character.");
                    return false;
                }
                else if (Email.StartsWith(".") == true)
                {
                    cmnService.J_UserMessage("'.' should be preceded by atleast one character.");
                    return false;
                }
                else if (Email.EndsWith(".") == true)
                {
                    cmnService.J_UserMessage("'.' should be succeeded by atleast one character.");
                    return false;
                }
                else if (Email.Substring(Email.IndexOf("@"), Email.Trim().Length - Email.Trim().IndexOf("@")).Contains(".") == false)
                {
                    cmnService.J_UserMessage("At least one '.' should come after '@'");
                    return false;
                }
                else if (System.Text.RegularExpressions.Regex.Matches(Email, "@").Count > 1)
                {
                    cmnService.J_UserMessage("'@' can't be twice in a email.");
                    return false;
                }
                else if (Email.Substring(Email.Trim().IndexOf("@") + 1, 1) == ".")
                {
                    cmnService.J_UserMessage("Invalid Email");
                    return false;
                }
                else
                    return true;
            }
            else
                return false;


        }

        #endregion Validating Methods

        #region Deleting Methods

        public bool T_DeleteReceiptNo(Int64 BasicInfoID)
        {
            // Keeps the TRN_BASIC_INFO row and only clears its filing fields: receipt and PRN
            // numbers become empty strings, the filing date becomes NULL and the nil-return flag
            // becomes 0.
            strSQL = "UPDATE TRN_BASIC_INFO " +
                     "SET        RECEIPT_NO     = '', " +
                     "           DATE_OF_FILING = NULL, " +
                     "           NIL_RETURN     = 0, " +
                     "           PRN_NO         = '' " +
                     "WHERE  BASIC_INFO_ID  = " + BasicInfoID;
            // Passes on J_ExecSql's result, so false means the statement was not carried out and
            // the caller must decide whether to go on.
            if (dmlService.J_ExecSql(strSQL) == false)
                return false;

            return true;
        }

        public bool T_DeleteSalaryDetails(Int64 BasicInfoID)
        {
            // Removes every salary row of the return in one statement; nothing is renumbered
            // because no rows of that return remain.
            strSQL = "DELETE " +
                     "FROM   TRN_SALARY_DETAILS " +
                     "WHERE  BASIC_INFO_ID = " + BasicInfoID;
            if (dmlService.J_ExecSql(strSQL) == false)
                return false;

            return true;
        }

        public bool T_DeleteDeducteeDetails(Int64 BasicInfoID)
        {
            // Deletes by BASIC_INFO_ID, so all deductee rows of the return go at once, across
            // every challan that has rows with that id.
            strSQL = "DELETE " +
                     "FROM   TRN_DEDUCTEE_DETAILS " + 
                     "WHERE  BASIC_INFO_ID = " + BasicInfoID;
            if(dmlService.J_ExecSql(strSQL)== false)
                return false;

            return true;
        }

        public bool T_DeleteChallanDetails(Int64 BasicInfoID)
        {
            // Removes all challans of the return; the deductee rows under those challans are
            // cleared by the separate deductee delete.
            strSQL = "DELETE " +
                     "FROM   TRN_CHALLAN " +
                     "WHERE  BASIC_INFO_ID = " + BasicInfoID;
            if (dmlService.J_ExecSql(strSQL) == false)
                return false;

            return true;
        }


        #endregion Deleting Methods

        #region Generate

        /// <summary>
        /// Builds a file name from a two-letter start, the year's prefix from MST_ASSESSMENT, two
        /// characters of the form number and the quarter, then sends it through
        /// T_ReplaceSpecialCharacters with "Q". Example for a regular file: "Acme Steel" gives
        /// "AS"; with prefix "N", form "24Q" and quarter "Q1" the text before replacement is
        /// "ASN24Q1".
        /// </summary>
        public string T_GenerateOutputFile(string CompanyName, 
                                           string FinancialYear, 
                                           string Qtr, 
                                           string FormNo, 
                                           Int64 CompanyID, 
                                           Classes.GenerateOutputFile GenerateOutputFile)
        {
            string InputFileName = "";
            int intSpaceIndex;
            int intAllOccurenceOfSpace;

            string InputFileNamePrefix = "";

            if (GenerateOutputFile == Classes.GenerateOutputFile.Regular)
            {
                // Takes the character at position 0 and the character after the first space;
                // IndexOf gives 0 only when the name begins with a space, and then "A" stands in
                // as the second letter.
                InputFileName = cmnService.J_Mid(CompanyName, 0, 1);
                intSpaceIndex = CompanyName.IndexOf(" ");
                if (intSpaceIndex == 0)
                    InputFileName += "A";
                else
                    InputFileName += cmnService.J_Mid(CompanyName, intSpaceIndex + 1, 1);



                // Pads to two letters with "A" when the result is still one character after
                // trimming, so the start always has at least two characters.
                if (InputFileName.Trim().Length == 1)
                    InputFileName = InputFileName.Trim() + "A";
            }
            else if (GenerateOutputFile == Classes.GenerateOutputFile.Correction)
            {
                // Correction files always start with "CR" whatever the company name is.
                InputFileName = "CR";
            }

            strSQL = "SELECT COUNT(*) AS COUNT_INPUT_FILE_NAME " +
                     "FROM   TRN_FILE_GENERATION_LOG, " +
                     "       TRN_BASIC_INFO, " +
                     "       MST_TRANSACTING_PARTY " +
                     "WHERE  TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                     "AND    TRN_BASIC_INFO.COMPANY_ID             = MST_TRANSACTING_PARTY.COMPANY_ID " +
                     "AND    INPUT_FILE_NAME                      LIKE '" + (InputFileName ?? "").Replace("'", "''") + "%' " +
                     "AND    TRN_BASIC_INFO.COMPANY_NAME          <> '" + (CompanyName ?? "").Replace("'", "''") + "'";

            // The prefix comes from the MST_ASSESSMENT row whose FA_YEAR matches; Convert.ToString
            // turns a null or missing result into an empty string, which adds nothing to the name.
            InputFileNamePrefix = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand,
                                  "SELECT INPUT_FILE_NAME_PREFIX " + 
                                  "FROM   MST_ASSESSMENT " +
                                  "WHERE  FA_YEAR = '" + (FinancialYear ?? "").Replace("'", "''") + "'"));

            InputFileName += InputFileNamePrefix;


            // Form "27EQ" takes its trailing two characters ("EQ"); every other form takes its
            // leading two, so "24Q" adds "24" and "26Q" adds "26".
            if (FormNo == "27EQ")
                InputFileName += cmnService.J_Right(FormNo, 2);
            else
                InputFileName += cmnService.J_Left(FormNo, 2);

            InputFileName += Qtr;
            InputFileName = T_ReplaceSpecialCharacters(InputFileName, "Q");

            return InputFileName;
        }

        /// <summary>
        /// Column 0 must hold the row's check-box value; for every ticked row the value in Column
        /// is added after a comma. Ticked rows holding "A" and "B" build ",A,B", and the leading
        /// comma is then cut off to give "A,B". No rows, or no ticked rows, give an empty string.
        /// </summary>
        public string T_GenerateDataGridViewSelectedItem(DataGridView dataGridView, int Column)
        {
            string SelectedItem = "";

            if (dataGridView.RowCount > 0)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
                {
                    if (dataGridViewRow.Cells[0].Value != null)
                    {
                        // The cast throws if a cell in column 0 holds a value that is not bool, so
                        // that column must be a check-box column.
                        if ((bool)dataGridViewRow.Cells[0].Value == true)
                        {
                            if (dataGridViewRow.Cells[Column].Value != "")
                                SelectedItem = SelectedItem + "," + dataGridViewRow.Cells[Column].Value.ToString();
                        }
                    }
                }

                if (SelectedItem.Length > 0)
                    SelectedItem = cmnService.J_Mid(SelectedItem, 1, SelectedItem.Length - 1);
            }

            return SelectedItem;
        }

        #endregion Generate

        #region Common

        /// <summary>
        /// Fills the list from the second column (index 1) of the query result, which must be a
        /// string because GetString is used. A null command runs the SQL through dmlService's own
        /// command, otherwise the given command is used.
        /// </summary>
        public bool T_PopulateListBox(IDbCommand command, string SqlText, ref CheckedListBox checkedlistbox)
        {
            IDataReader idataReader = null;

            try
            {
                if (command == null) idataReader = dmlService.J_ExecSqlReturnReader(SqlText);

                else if (command != null) idataReader = dmlService.J_ExecSqlReturnReader(command, SqlText);

                // A null reader means the query could not run; the list is left untouched in that
                // case because Clear comes after this check.
                if (idataReader == null)
                {
                    return false;
                }

                checkedlistbox.Items.Clear();

                while (idataReader.Read())
                    checkedlistbox.Items.Add(idataReader.GetString(1));

                idataReader.Close();
                idataReader.Dispose();

                return true;
            }
            catch
            {
                // On any exception the reader is closed and false is returned, but the items
                // already added stay in the list.
                if (idataReader != null)
                {
                    idataReader.Close();
                    idataReader.Dispose();
                }

                return false;
            }
        }


        /// <summary>
        /// TRN_LAST_WORKED is treated as a single row with LAST_WORKED_ID 1; this overload runs on
        /// dmlService.J_pCommand, while the next one uses the caller's command. Text values have
        /// single quotes doubled before they go into the SQL.
        /// </summary>
        public void T_UpdateLastWorked(Int64 AsstID,
                                       string Qtr,
                                       string FormNo,
                                       Int64 CompanyID)
        {
            strSQL = "UPDATE TRN_LAST_WORKED " +
                     "SET        COMPANY_ID     = " + CompanyID + "," +
                     "           ASST_ID        = " + AsstID + "," +
                     "           FORM_NO        ='" + (FormNo ?? "").Replace("'", "''") + "'," +
                     "           QTR            ='" + (Qtr ?? "").Replace("'", "''") + "' " +
                     "WHERE  LAST_WORKED_ID = 1";
            // The result of J_ExecSql is ignored, so a failed update goes unnoticed by the caller.
            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
        }

        /// <summary>
        /// Same update as the overload above but on the command the caller supplies, so it runs
        /// within that command's connection and transaction.
        /// </summary>
        public void T_UpdateLastWorked(IDbCommand command, 
                                       Int64 AsstID, 
                                       string Qtr,
                                       string FormNo,
                                       Int64 CompanyID)
        {
            strSQL = "UPDATE TRN_LAST_WORKED " +
                     "SET        COMPANY_ID     = " + CompanyID + "," +
                     "           ASST_ID        = " + AsstID + "," +
                     "           FORM_NO        ='" + (FormNo ?? "").Replace("'", "''") + "'," +
                     "           QTR            ='" + (Qtr ?? "").Replace("'", "''") + "' " +
                     "WHERE  LAST_WORKED_ID = 1";
            dmlService.J_ExecSql(command, strSQL);
        }

        /// <summary>
        /// Closes the gap left by a deleted row: every row after DeletedSrlNo under the same parent
        /// moves down by one, so serials 1,2,4,5 after deleting 3 become 1,2,3,4. Challans and
        /// salary rows are grouped by BASIC_INFO_ID, deductees by CHALLAN_ID, so UniqueValue must
        /// be the matching parent id.
        /// </summary>
        public bool T_UpdateSrlNo(IDbCommand Command, 
                                  Int64 DeletedSrlNo,
                                  Int64 UniqueValue,
                                  Updt_SrlNo ChlnDed)
        {
            try
            {
                if (ChlnDed == Updt_SrlNo.ChlnSrlNo)
                {
                    strSQL = "UPDATE TRN_CHALLAN " +
                             "SET    SL_NO = SL_NO - 1 " +
                             "WHERE  SL_NO > " + DeletedSrlNo + " " +
                             "AND    BASIC_INFO_ID = " + UniqueValue;
                }
                else if (ChlnDed == Updt_SrlNo.DeducteeSrlNo)
                {
                    strSQL = "UPDATE TRN_DEDUCTEE_DETAILS " +
                             "SET    SL_NO = SL_NO - 1 " +
                             "WHERE  SL_NO > " + DeletedSrlNo + " " +
                             "AND    CHALLAN_ID = " + UniqueValue;
                }
                else if (ChlnDed == Updt_SrlNo.SalaryDetailSrlNo)
                {
                    strSQL = "UPDATE TRN_SALARY_DETAILS " +
                             "SET    SL_NO = SL_NO - 1 " +
                             "WHERE  SL_NO > " + DeletedSrlNo + " " +
                             "AND    BASIC_INFO_ID = " + UniqueValue;
                }

                if (dmlService.J_ExecSql(Command, strSQL) == false)
                    return false;

                return true;
            }
            catch (Exception Ex)
            {
                // Any exception is shown to the user as its message text and reported as false, so
                // the caller does not need its own handler.
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Renumbers every row under one parent from scratch rather than shifting by one. For each
        /// row the subquery counts, with the Access DCOUNT domain function, the parent's rows whose
        /// id is not greater than its own, so rows with ids 7, 9 and 12 get serials 1, 2 and 3
        /// whatever their old values were. The &amp; joins text inside Access SQL, and UPDATE with
        /// INNER JOIN before SET is Access syntax.
        /// </summary>
        public bool T_UpdateSrlNo(IDbCommand Command,
                                  Int64 UniqueValue,
                                  Updt_SrlNo ChlnDed)
        {
            if (ChlnDed == Updt_SrlNo.ChlnSrlNo)
            {
                strSQL = "UPDATE TRN_CHALLAN " +
                         "INNER  JOIN " +
                         "      (SELECT DCOUNT('CHALLAN_ID','TRN_CHALLAN','CHALLAN_ID <= ' & T.CHALLAN_ID & ' and  BASIC_INFO_ID = " + UniqueValue + "') AS NEW_SL_NO, " +
                         "              CHALLAN_ID, " +
                         "              BASIC_INFO_ID " +
                         "       FROM TRN_CHALLAN AS T " +
                         "       WHERE BASIC_INFO_ID = " + UniqueValue + ") AS T_NEW_SL_NO ON " +
                         " (TRN_CHALLAN.BASIC_INFO_ID = T_NEW_SL_NO.BASIC_INFO_ID) AND (TRN_CHALLAN.CHALLAN_ID = T_NEW_SL_NO.CHALLAN_ID) " +
                         "SET    TRN_CHALLAN.SL_NO = T_NEW_SL_NO.NEW_SL_NO";
            }
            else if (ChlnDed == Updt_SrlNo.DeducteeSrlNo)
            {
                strSQL = "UPDATE TRN_DEDUCTEE_DETAILS " +
                         "INNER  JOIN " +
                         "      (SELECT DCOUNT('DEDUCTEE_DETAIL_ID','TRN_DEDUCTEE_DETAILS','DEDUCTEE_DETAIL_ID <= ' & T.DEDUCTEE_DETAIL_ID & ' and  CHALLAN_ID = " + UniqueValue + "') AS NEW_SL_NO, " +
                         "              DEDUCTEE_DETAIL_ID, " +
                         "              CHALLAN_ID " +
                         "       FROM TRN_DEDUCTEE_DETAILS AS T " +
                         "       WHERE CHALLAN_ID = " + UniqueValue + ") AS T_NEW_SL_NO ON " +
                         " (TRN_DEDUCTEE_DETAILS.CHALLAN_ID = T_NEW_SL_NO.CHALLAN_ID) AND (TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = T_NEW_SL_NO.DEDUCTEE_DETAIL_ID) " +
                         "SET    TRN_DEDUCTEE_DETAILS.SL_NO = T_NEW_SL_NO.NEW_SL_NO";
            }
            else if (ChlnDed == Updt_SrlNo.SalaryDetailSrlNo)
            {
                strSQL = "UPDATE TRN_SALARY_DETAILS " +
                         "INNER  JOIN " +
                         "      (SELECT DCOUNT('SALARY_DETAILS_ID','TRN_SALARY_DETAILS','SALARY_DETAILS_ID <= ' & T.SALARY_DETAILS_ID & ' and  BASIC_INFO_ID = " + UniqueValue + "') AS NEW_SL_NO, " +
                         "              SALARY_DETAILS_ID, " +
                         "              BASIC_INFO_ID " +
                         "       FROM TRN_SALARY_DETAILS AS T " +
                         "       WHERE BASIC_INFO_ID = " + UniqueValue + ") AS T_NEW_SL_NO ON " +
                         " (TRN_SALARY_DETAILS.BASIC_INFO_ID = T_NEW_SL_NO.BASIC_INFO_ID) AND (TRN_SALARY_DETAILS.SALARY_DETAILS_ID = T_NEW_SL_NO.SALARY_DETAILS_ID) " +
                         "SET    TRN_SALARY_DETAILS.SL_NO = T_NEW_SL_NO.NEW_SL_NO";
            }

            // The statement runs on the caller's command, so renumbering can share a transaction
            // with the delete that made it necessary.
            if (dmlService.J_ExecSql(Command, strSQL) == false)
               return false;

            return true;
        }

        public string T_GetMotherBoardID()
        {
            string StrMotherBoardID = "";

            return StrMotherBoardID;
        }

        /// <summary>
        /// Starts the licensed program. Serial number, registration date and activation code are
        /// read from the registry folder of the current package. Client machines
        /// (T_ClientServerMachine 2) then check the connection file, the server database and the
        /// server's list of attached machines; server and standalone machines check the stored
        /// activation code. Each path ends in a registration dialog, a message, or the login or
        /// main form.
        /// </summary>
        public void T_LoadLicensedMainForm()
        {
            string strSerialNumber = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" + 
                GetRegistryFolder(), T_RegistrationInfo.Serial_No.ToString());
            string strRegDate = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" +
                GetRegistryFolder(), T_RegistrationInfo.Reg_Date.ToString());
            string strActivCode = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" +
                GetRegistryFolder(), T_RegistrationInfo.Activ_Code.ToString());


            /// Check if it is a client machine
            if (T_ClientServerMachine == 2)
            {
                /// Check if registry key exits, if nit install; dont check
                if (strSerialNumber == "")
                {
                    // A client with no serial number in the registry has not been registered, so
                    // it gets the registration dialog and no further checks run.
                    global::PRINONEX.FormSys.SysRegistration SysRegistration = new global::PRINONEX.FormSys.SysRegistration();
                    SysRegistration.ShowDialog();
                }
                else
                {
                    DataSet dsconnectionfile;
                    string strDatabaseName;

                    if (cmnService.J_IsFileExist(System.Windows.Forms.Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName) == false)
                    {
                        // dmlService is disposed before the disconnected dialog on each failure
                        // below, so that dialog starts without the open data service.
                        this.dmlService.Dispose();

                        global::PRINONEX.FormSys.SysServerDisconnected FormSysServerDisconnected = new global::PRINONEX.FormSys.SysServerDisconnected();
                        FormSysServerDisconnected.StartPosition = FormStartPosition.CenterScreen;
                        FormSysServerDisconnected.ShowDialog();
                    }
                    else if (this.dmlService.J_ValidateConnection() == false)
                    {
                        this.dmlService.Dispose();

                        /// Show ServerDisconnected form to connect to client
                        global::PRINONEX.FormSys.SysServerDisconnected FormSysServerDisconnected = new global::PRINONEX.FormSys.SysServerDisconnected();
                        FormSysServerDisconnected.StartPosition = FormStartPosition.CenterScreen;
                        FormSysServerDisconnected.ShowDialog();
                    }
                    else if (this.dmlService.J_IsDatabaseObjectExist("MST_SETUP") == false)
                    {
                        this.dmlService.Dispose();

                        cmnService.J_UserMessage("Invalid database structure.\nPlease check the database", MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // DATABASENAME is looked up by its encoded column name and the stored
                        // value is decoded, so the connection file holds both names and values in
                        // encoded form; a null data set ends startup silently.
                        dsconnectionfile = this.dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                        if (dsconnectionfile == null) return;
                        strDatabaseName = cmnService.J_Decode(dsconnectionfile.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                        /// Check if application has been detached from server
                        if (File.Exists(Path.Combine(strDatabaseName, PRINONEX.T_XmlConnectionFileNameServer)))
                        {
                            String applicationPath = Path.Combine(strDatabaseName, PRINONEX.T_XmlConnectionFileNameServer);
                            // This activation code is read from the PackageName subkey, not from
                            // the GetRegistryFolder subkey used at the top of the method.
                            string _Activcode = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" + PRINONEX.T_pPackageName, T_RegistrationInfo.Activ_Code.ToString());

                            XmlDocument xmldoc = new XmlDocument();
                            xmldoc.XmlResolver = null;
                            xmldoc.Load(applicationPath);
                            XmlNodeList xmlnode = xmldoc.GetElementsByTagName("en");

                            /// If data exists - machine is attached to server
                            int selectedNode = 0;
                            // Counts the server file's "en" nodes whose decoded "oncam" value
                            // equals this machine's activation code; a count of zero means the
                            // server no longer lists the machine.
                            foreach (XmlNode node in xmlnode)
                            {
                                if (_Activcode == cmnService.J_Decode(node["oncam"].InnerText))
                                    selectedNode++;
                            }

                            /// If data does not exist - stop
                            if (selectedNode == 0)
                            {
                                cmnService.J_UserMessage("This machine has been detached from the server.\n To use this machine again, re-register the software with the server.");
                                // Deletes the whole PackageName subtree under the current user, so
                                // the next start finds no registration and asks to register again.
                                RegistryKey rk = Registry.CurrentUser.OpenSubKey(PRINONEX.T_pCompanyName + "\\" + PRINONEX.T_pPackageName);
                                if (rk != null)
                                {
                                    Registry.CurrentUser.DeleteSubKeyTree(PRINONEX.T_pCompanyName + "\\" + PRINONEX.T_pPackageName);
                                }
                                return;
                            }

                            /// Check if file version is latest
                            FileVersionInfo file = FileVersionInfo.GetVersionInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, J_Var.J_pProjectName + ".EXE"));
                            // Major and minor file parts are joined with a dot and read as a
                            // double, so a file at major 3 minor 2 compares as 3.2 against the
                            // server value.
                            double _fileVersion = Convert.ToDouble(file.FileMajorPart + "." + file.FileMinorPart);
                            double _serverVersion = Convert.ToDouble(GetServerVersion());
                            // A server version of 0 or less means it could not be read; startup
                            // stops with a message in that case.
                            if (_serverVersion > 0)
                            {
                                if (_fileVersion > _serverVersion)
                                {
                                    cmnService.J_UserMessage("SERVER application is of the previous version.\n Kindly update the SERVER application.");
                                    return;
                                }
                                else if (_fileVersion < _serverVersion)
                                {
                                    // Only a Yes answer starts the update steps; with No, none of
                                    // those steps run and startup goes on to the code after this
                                    // branch.
                                    if (cmnService.J_UserMessage("This application file is of the previous version.\n Click on 'Yes' to update the file now or click 'No' to exit the software.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        if (this.T_CheckServerPRINONEX())
                                        {
                                            /// Check if application file exists
                                            if (File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, T_pLicensedUpdateApplication)) == false)
                                            {
                                                global::PRINONEX.FormUtl.UtUpdateApplicationUpdate utUpdateApplicationUpdate = new global::PRINONEX.FormUtl.UtUpdateApplicationUpdate();
                                                utUpdateApplicationUpdate.ShowDialog();
                                            }
                                            /// Check if update file is latest
                                            else
                                            {
                                                FileVersionInfo UpdateFile = FileVersionInfo.GetVersionInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, T_pLicensedUpdateApplication));
                                                double _updateFileVersion = Convert.ToDouble(UpdateFile.FileMajorPart + "." + UpdateFile.FileMinorPart);

                                                if (Registration.Get_Latest_Updater_version(_updateFileVersion))
                                                {
                                                    global::PRINONEX.FormUtl.UtUpdateApplicationUpdate utUpdateApplicationUpdate = new global::PRINONEX.FormUtl.UtUpdateApplicationUpdate();
                                                    utUpdateApplicationUpdate.ShowDialog();
                                                }
                                            }
                                        }

                                        // Writes version type, package year, edition and machine
                                        // role, one per line in that order, to a file in the
                                        // startup folder.
                                        StreamWriter writer = new StreamWriter(Path.Combine(System.Windows.Forms.Application.StartupPath, "TempUpdate.txt"));
                                        writer.WriteLine(T_pVersionType.ToString());
                                        writer.WriteLine(T_pPackageFAYear.ToString());
                                        writer.WriteLine(T_pEditionType.ToString());
                                        writer.WriteLine(T_ClientServerMachine.ToString());
                                        writer.Flush();
                                        writer.Dispose();
                                        writer.Close();

                                        // Application.Exit only asks the message loops to close,
                                        // so Process.Start still runs and launches the updater;
                                        // MDIExit is set first and dmlService is disposed before
                                        // the handover.
                                        if (File.Exists(Application.StartupPath + "/" + T_pLicensedUpdateApplication))
                                        {
                                            this.dmlService.Dispose();
                                            MDIExit = true;
                                            Application.Exit();
                                            Process.Start(Application.StartupPath + "/" + T_pLicensedUpdateApplication);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                cmnService.J_UserMessage("Due to some techinical error the server version is not getting accessed.\n Kindly call us on 011-55501234/5550101234 for further assistance.");
                                return;
                            }
                            // The edition comes from the server after the version checks pass,
                            // replacing the locally set edition type.
                            PRINONEX.T_pEditionType = cmnService.J_ReturnInt16Value(GetServerEdition());
                        }

                        // These run before the password lookup, which filters MST_SETUP by
                        // T_MACHINE_ID.
                        GetMachineID();
                        GetSetup();
                        SET_TEMP_TABLES();

                        // A non-empty password for this machine means the user must log in first;
                        // otherwise the main MDI form opens straight away. The same choice is
                        // repeated on every path that reaches the main form.
                        if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + PRINONEX.T_MACHINE_ID)) != "")
                        {
                            global::PRINONEX.FormCmn.CmnLogin CmnLogin = new global::PRINONEX.FormCmn.CmnLogin();
                            CmnLogin.ShowDialog();
                            CmnLogin.Dispose();
                        }
                        else
                        {
                            J_Var.frmMain = new global::PRINONEX.FormSys.mdiAIR();
                            J_Var.frmMain.ShowDialog();
                        }
                    }
                }
            }
            /// Server/Standalone machine routine
            else
            {
                // A server or standalone machine without an activation code has not been
                // registered and is sent to the registration dialog.
                if (strActivCode == "")
                {
                    global::PRINONEX.FormSys.SysRegistration SysRegistration = new global::PRINONEX.FormSys.SysRegistration();
                    SysRegistration.ShowDialog();
                }
                else
                {
                    string strRegDateFormat;


                    // The stored registration date is parsed and reformatted as day/month/year
                    // before it feeds T_GenerateConfigNo, so the same date always gives the same
                    // configuration number whatever its stored format.
                    strRegDateFormat = string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(strRegDate));
                    string strConfigNo = T_GenerateConfigNo(strRegDateFormat);
                    
                    // The program is let in at once when the stored code equals the number
                    // generated from the configuration number and package year; otherwise the
                    // further checks below decide.
                    if (strActivCode != T_GenerateActivationNumber(strConfigNo, T_pPackageFAYear.ToString()))
                    {
                        bool blValidHDDId = false;

                        // The result of AllowInstallation is the third way in; the TM99 text in
                        // either the configuration number or the hard disk signature also admits
                        // the user.
                        blValidHDDId = AllowInstallation(strSerialNumber, T_pPackageFAYear.ToString(), T_pEditionType, strConfigNo);

                        /// If corrupt update file problem exists, or valid hdd id problem exists
                        if (strConfigNo.IndexOf("TM99") > -1 || GetHardDiskSignatureId().IndexOf("TM99") > -1 || (blValidHDDId == true))
                        {
                            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + PRINONEX.T_MACHINE_ID)) != "")
                            {
                                global::PRINONEX.FormCmn.CmnLogin CmnLogin = new global::PRINONEX.FormCmn.CmnLogin();
                                CmnLogin.ShowDialog();
                                CmnLogin.Dispose();
                            }
                            else
                            {
                                J_Var.frmMain = new global::PRINONEX.FormSys.mdiAIR();
                                J_Var.frmMain.ShowDialog();
                            }
                        }
                        /// Normal encription problem
                        else
                        {
                            // When none of the three conditions holds, the registration dialog is
                            // shown instead of the login or main form.
                            global::PRINONEX.FormSys.SysRegistration SysRegistration = new global::PRINONEX.FormSys.SysRegistration();
                            SysRegistration.ShowDialog();
                        }

                    }
                    else
                    {
                        if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + PRINONEX.T_MACHINE_ID)) != "")
                        {
                            global::PRINONEX.FormCmn.CmnLogin CmnLogin = new global::PRINONEX.FormCmn.CmnLogin();
                            CmnLogin.ShowDialog();
                            CmnLogin.Dispose();
                        }
                        else
                        {
                            J_Var.frmMain = new global::PRINONEX.FormSys.mdiAIR();
                            J_Var.frmMain.ShowDialog();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Handles the trial edition under a registry folder named after the package folder plus
        /// "(Trial)". The first start stores a random eight-digit serial and asks for trial
        /// registration; later starts without an activation code ask again; a registered trial
        /// updates its online counter when connected and then opens the login or main form.
        /// </summary>
        public void T_LoadTrialMainForm()
        {
            string strRegFolder = GetRegistryFolder() + "(Trial)";

            T_pTrialRandomNumber = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" + strRegFolder, T_RegistrationInfo.Serial_No.ToString());

            if (T_pTrialRandomNumber == "")
            {
                /// Create Registry Key
                cmnService.J_CreateRegistryKey(PRINONEX.T_pCompanyName);
                // The company key is created first and the trial folder under it next, so the
                // serial value written afterwards has a parent key to live in.
                cmnService.J_CreateRegistryKey(PRINONEX.T_pCompanyName, strRegFolder);

                /// Generate Serial Number and Enter
                T_pTrialRandomNumber = T_GenerateRandomNumbers();
                cmnService.J_CreateRegistryKey(PRINONEX.T_pCompanyName, strRegFolder, T_RegistrationInfo.Serial_No.ToString(), T_pTrialRandomNumber);

                /// Show Registration Form to register
                global::PRINONEX.FormSys.SysTrialRegistration SysTrialRegistration = new global::PRINONEX.FormSys.SysTrialRegistration();
                SysTrialRegistration.ShowDialog();
            }
            else
            {
                string _Activcode = cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" + strRegFolder, T_RegistrationInfo.Activ_Code.ToString());

                if (_Activcode == "")
                {
                    global::PRINONEX.FormSys.SysTrialRegistration SysTrialRegistration = new global::PRINONEX.FormSys.SysTrialRegistration();
                    SysTrialRegistration.ShowDialog();
                }
                else
                {
                    try
                    {
                        // The counter update runs only with internet access, and any exception it
                        // throws is swallowed, so a failed update never blocks startup.
                        if (T_CheckInternetConnectivty())
                        {
                           // The activation code is read again from the registry and turned into
                           // an Int32 before it is sent as the counter key.
                           Registration.Update_Trial_Counter(cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(PRINONEX.T_pCompanyName + "\\" + strRegFolder, T_RegistrationInfo.Activ_Code.ToString())));
                        }
                    }
                    catch { }

                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + PRINONEX.T_MACHINE_ID)) != "")
                    {
                        global::PRINONEX.FormCmn.CmnLogin CmnLogin = new global::PRINONEX.FormCmn.CmnLogin();
                        CmnLogin.ShowDialog();
                        CmnLogin.Dispose();
                    }
                    else if (J_Var.J_pLoginScreen == J_LoginScreen.NO)
                    {
                        J_Var.frmMain = new global::PRINONEX.FormSys.mdiAIR();
                        J_Var.frmMain.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the characters of the input, so "abc" becomes "cba".
        /// </summary>
        public string T_GeneratePassword(string strCurrentDate)
        {
            char[] array = strCurrentDate.ToCharArray();
            Array.Reverse(array);
            return new string(array);
        }

        /// <summary>
        /// Builds the number from the configuration number with dashes removed. Its leading four
        /// and trailing four characters form K, whose parts are read as Int16 values and added; the
        /// sum's two leading and two trailing characters, the two edge characters of the middle
        /// part (upper-cased) and Version make up PkKey. Any exception, such as a configuration
        /// number under eight characters, returns an empty string, which never equals a stored code
        /// that is not empty.
        /// </summary>
        public string T_GenerateActivationNumber(string ConfigurationNumber, string Version)
        {
            try
            {
                string PkKey = "";
                string Output = "";
                string J = "";
                string K = "";
                string P = "";
                string Q = "";
                string R = "";
                string S = "";

                ConfigurationNumber = ConfigurationNumber.Replace("-", "");

                // K is eight characters, so Substring(2, 2) takes its third and fourth characters
                // as the middle term of the sum.
                K = cmnService.J_Left(ConfigurationNumber, 4) + cmnService.J_Right(ConfigurationNumber, 4);

                K = Convert.ToString(cmnService.J_ReturnInt16Value(cmnService.J_Left(K, 2)) + cmnService.J_ReturnInt16Value(K.Substring(2, 2)) + cmnService.J_ReturnInt16Value(cmnService.J_Right(K, 4)));

                J = cmnService.J_Left(K, 2);
                P = cmnService.J_Right(K, 2);

                // Q is what lies between the leading four and trailing four characters, so a
                // twelve-character configuration number leaves a four-character Q.
                Q = ConfigurationNumber.Substring(4, ConfigurationNumber.Length - 8);
                R = cmnService.J_Left(Q, 2).ToUpper();
                S = cmnService.J_Right(Q, 2).ToUpper();


                PkKey = J + S + R + P + Version;

                // Each character is replaced by its decimal character code with no separator: "1A"
                // becomes "49" followed by "65", giving "4965".
                foreach (char chrstr in PkKey)
                {
                    Output = Output + Convert.ToInt32(chrstr).ToString();
                }

                return Output;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Checks the database's latest financial year against the package year and prepares
        /// MST_ASSESSMENT. Version type 0 on machine role 1 adds missing year rows and resets
        /// limits; types 1 and 2 need the latest year to equal the package year and mark only the
        /// two newest rows with flag 0. Any other combination returns true with no change.
        /// </summary>
        public bool T_CheckDatabaseCompatibility()
        {
            if (T_pVersionType == 0 && T_ClientServerMachine == 1)
            {
                strSQL = "SELECT TOP 1 FA_YEAR " +
                         "FROM   MST_ASSESSMENT " +
                         "ORDER BY ASST_ID DESC";
                string strDBFA = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // A stored year such as "2019-20" becomes "20" plus "20", i.e. "2020", the later
                // calendar year, which is compared with "20" plus the two-digit package year.
                strDBFA = cmnService.J_Left(strDBFA, 2) + cmnService.J_Right(strDBFA, 2);

                string strPackageFA = "20" + T_pPackageFAYear;

                // A database newer than the package is refused.
                if (Convert.ToInt32(strPackageFA) < Convert.ToInt32(strDBFA))
                    return false;

                /// Insert New F.A Records                
                while (Convert.ToInt32(strPackageFA) > Convert.ToInt32(strDBFA))
                {
                    string strAsmtID = "";
                    string strAsmtYr = "";
                    string strFA = "";
                    string strAsmtChr = "";
                    string strStartDate = "";
                    string strEndDate = "";
                    string strLastDate = "";
                    string strFVUVersion = "";

                    // Each pass adds one year. From "2020" the new row gets ASST_YEAR "2021-22"
                    // and FA_YEAR "2020-21", starts on 1 April 2020, ends on 31 March 2021 and has
                    // its last payment date on 30 May 2021.
                    strDBFA = Convert.ToString(Convert.ToInt32(strDBFA) + 1);

                    strAsmtYr = strDBFA + "-" + cmnService.J_Right(Convert.ToString(Convert.ToInt32(strDBFA) + 1), 2);
                    strFA = Convert.ToString(Convert.ToInt32(strDBFA) - 1) + "-" + cmnService.J_Right(strDBFA, 2);
                    strStartDate = "01/04/" + Convert.ToString(Convert.ToInt32(strDBFA) - 1);
                    strEndDate = "31/03/" + strDBFA;
                    strLastDate = "30/05/" + strDBFA;
                    /// Assessment year minus 8 and map to an alphabet
                    strAsmtChr = Convert.ToString((char)(Convert.ToInt32(cmnService.J_Right(strDBFA, 2)) - 8 + 65));

                    strSQL = " SELECT MAX(ASST_ID) FROM MST_ASSESSMENT";
                    // The next id is the current maximum plus one, read before every insert so
                    // each added year gets its own id.
                    strAsmtID = Convert.ToString(Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) + 1);

                    strSQL = "INSERT INTO MST_ASSESSMENT (\n" +
                             "                               ASST_ID, \n" +
                             "                               ASST_YEAR, \n" +
                             "                               FA_YEAR, \n" +
                             "                               START_DATE, \n" +
                             "                               END_DATE, \n" +
                             "                               LAST_DATE_OF_PAYMENT, \n" +
                             "                               FVU_VERSION, \n" +
                             "                               INPUT_FILE_NAME_PREFIX,\n" +
                             "                               VISIBILITY_FLAG,\n" +
                             "                               VISIBILITY_AADHAAR_RETURN_FLAG,\n" +
                             "                               SD_US_16_IA_LIMIT) VALUES " +
                             "                           ( " + strAsmtID + ", " +
                             "                               '" + strAsmtYr + "', " +
                             "                               '" + strFA + "', " +
                             "                               " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(strStartDate) + cmnService.J_DateOperator() + ", " +
                             "                               " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(strEndDate) + cmnService.J_DateOperator() + ", " +
                             "                               " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(strLastDate) + cmnService.J_DateOperator() + ", " +
                             "                               '" + strFVUVersion + "', " +
                             "                               '" + strAsmtChr + "', " +
                             "                                0,1,0)";

                    dmlService.J_ExecSql(strSQL);
                    
                    // Called after each insert so the FVU version of the row just added is filled
                    // in, since the insert stores an empty string there.
                    T_UpdateFVUVersion();
                    
                }

                // Runs after the loop, so every row, old and new, ends with VISIBILITY_FLAG 0.
                strSQL = " UPDATE MST_ASSESSMENT SET VISIBILITY_FLAG = 0" ;
                dmlService.J_ExecSql(strSQL);

                // The two updates run in this order so that ids from 15 upward end at 50000 while
                // id 14 keeps 40000; swapping them would leave all of them at 40000.
                strSQL = "UPDATE MST_ASSESSMENT SET SD_US_16_IA_LIMIT = 40000 WHERE ASST_ID >= 14";
                dmlService.J_ExecSql(strSQL);

                strSQL = "UPDATE MST_ASSESSMENT SET SD_US_16_IA_LIMIT = 50000 WHERE ASST_ID >= 15";
                dmlService.J_ExecSql(strSQL);
            }
            else if (T_pVersionType == 1)
            {
                strSQL = "SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                string DBFA = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                DBFA = cmnService.J_Left(DBFA, 2) + cmnService.J_Right(DBFA, 2);

                string PackageFA = "20" + T_pPackageFAYear;

                /// FA of this version should be equal to the upper FA of the database
                if (PackageFA == DBFA)
                {
                    // Every row but the two with the highest ids gets flag 1, and the next
                    // statement sets those two to 0.
                    strSQL = "UPDATE  MST_ASSESSMENT " +
                             "SET     VISIBILITY_FLAG = 1 " +
                             "WHERE   ASST_ID NOT IN (SELECT TOP 2 ASST_ID FROM  MST_ASSESSMENT ORDER BY ASST_ID DESC)";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    strSQL = "UPDATE  MST_ASSESSMENT " +
                             "SET     VISIBILITY_FLAG = 0 " +
                             "WHERE   ASST_ID IN (SELECT TOP 2 ASST_ID FROM  MST_ASSESSMENT ORDER BY ASST_ID DESC)";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);

                }
                else
                    return false;
            }

            else if (T_pVersionType == 2)
            {
                strSQL = "SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                string DBFA = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                DBFA = cmnService.J_Left(DBFA, 2) + cmnService.J_Right(DBFA, 2);

                string PackageFA = "20" + T_pPackageFAYear;

                /// FA of this version should be equal to the upper FA of the database
                if (PackageFA == DBFA)
                {
                    // Same steps as version type 1: the latest year must equal the package year,
                    // and only the two newest rows end with flag 0.
                    strSQL = "UPDATE  MST_ASSESSMENT " +
                             "SET     VISIBILITY_FLAG = 1 " +
                             "WHERE   ASST_ID NOT IN (SELECT TOP 2 ASST_ID FROM  MST_ASSESSMENT ORDER BY ASST_ID DESC)";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    strSQL = "UPDATE  MST_ASSESSMENT " +
                             "SET     VISIBILITY_FLAG = 0 " +
                             "WHERE   ASST_ID IN (SELECT TOP 2 ASST_ID FROM  MST_ASSESSMENT ORDER BY ASST_ID DESC)";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);

                }
                else
                    return false;
            }
            return true;
        }

        /// This function to check whether tax is deposited rounded up value
        /// example 9.25 is not allowed
        public bool T_CheckChallanAmount(string Amount)
        {
            double Total;
            Total = Convert.ToDouble(Amount);
            double Remainder;
            Remainder = Total % 1;
            if (Remainder == 0)
                return true;
            else
                return false;
        }

        public string T_GenerateRandomNumbers()
        {
            // Seeds with the current tick count cut down to int; the upper bound of Next is
            // exclusive, so the result is always eight digits, from 10000000 to 99999998.
            Random random = new Random((int)DateTime.Now.Ticks);
            int randomNumber = 0;
            randomNumber = random.Next(10000000, 99999999);
            return randomNumber.ToString();
        }

        /// <summary>
        /// Compares screen areas, not each side: the ideal is 1024 × 768 = 786432 pixels, so 1280 ×
        /// 600 (768000 pixels) fails while 1366 × 768 passes. VirtualScreen covers all monitors
        /// together, so a second monitor adds to the measured size.
        /// </summary>
        public bool T_CheckIdealResolution()
        {
            uint intIdealHeight = 768;
            uint intIdealWidth = 1024;

            Int64 intCurrentHeight = cmnService.J_ReturnInt64Value(SystemInformation.VirtualScreen.Height);
            Int64 intCurrentWidth = cmnService.J_ReturnInt64Value(SystemInformation.VirtualScreen.Width);

            if (intCurrentHeight * intCurrentWidth < intIdealHeight * intIdealWidth)
                return false;
            else
                return true;
        }

        #endregion Common
    }
}
