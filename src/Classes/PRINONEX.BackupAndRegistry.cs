/*
 * Groups shared helpers of the PRINONEX partial class for edition limits, backups, registry
 * settings, input checks, reference numbering, the import log, and master records built from
 * correction batches. Database work goes through dmlService, and conversions, registry access and
 * user messages go through cmnService. Most methods build SQL in the shared strSQL field, so each
 * call overwrites whatever an earlier method left there. Most methods catch exceptions and turn
 * them into false or an empty string. InsertDataToTrnTdsImportLogTable,
 * CreateRegularDeducteeMasterFromCorrection, GetOSVersion, GetSystemDefaultBrowser and
 * IsAdministrator let exceptions reach the caller.
 */
using System;
using System.Data;
using System.IO;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Office.Interop.Excel;
using System.Data.OracleClient;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;

using PRINONEX.PRINONEX_WEB;
using PRINONEX.FormTrn;


namespace PRINONEX.Classes
{
	public sealed partial class PRINONEX
	{
		
        #region General Routines


        #region PUBLIC ROUTINES

        /// <summary>
        /// Returns false and shows a non-modal message form when adding the pending deductee
        /// records would go over the current edition's record limit; otherwise returns true. The
        /// check runs only when this BasicInfoID belongs to the highest ASST_ID in MST_ASSESSMENT,
        /// so returns for any other assessment always pass. ExistingColumnName and
        /// CurrentColumnName are not read in the body.
        /// </summary>
        public bool LimitEditions
                    (
                    Int64 BasicInfoID,
                    bool  ExcelIncremental, 
                    bool  ManualEntry,
                    bool GenerateReturn,
                    string ExistingTableName,
                    string ExistingColumnName,
                    string CurrentTableName,
                    string CurrentColumnName
                    )
        {
            // Any exception, including one from a bad table name in the built SQL, lands in the
            // catch and returns false, the same result as a limit breach. In that case no message
            // form is shown.
            try
            {
               
                // Both sides are converted with J_ReturnInt32Value, so the test compares numbers
                // and not strings. It runs two scalar queries on every call, even when the check
                // does not apply.
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ASST_ID FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID =" + BasicInfoID)))
                    ==
                    cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MAX(ASST_ID) FROM MST_ASSESSMENT"))))
                {
                    // Maps the edition code to its limit field: 7 uses Professional, 8 Enterprise,
                    // 1 Standard and 9 Lite. For any other code, T_MaxDeducteeDetailsCountEditions
                    // keeps whatever value it already held.
                    if (T_pEditionType == 7)
                        T_MaxDeducteeDetailsCountEditions = T_MaxDeducteeDetailsCountProfessional;
                    else if (T_pEditionType == 8)
                        T_MaxDeducteeDetailsCountEditions = T_MaxDeducteeDetailsCountEnterprise;
                    else if (T_pEditionType == 1)
                        T_MaxDeducteeDetailsCountEditions = T_MaxDeducteeDetailsCountStandard;
                    else if (T_pEditionType == 9)
                        T_MaxDeducteeDetailsCountEditions = T_MaxDeducteeDetailsCountLite;

                    // The count is summed as Int64, but each part passes through
                    // J_ReturnInt32Value before it is widened.
                    Int64  ExistingCount = 0;
                    // This repeats the assessment lookup from the guard above, so the count below
                    // is limited to the same assessment year that passed the latest-year test.
                    Int64  AssessmentYearID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ASST_ID FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID =" + BasicInfoID)));
                    // Fetched only to put the financial year into the message text.
                    String FinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM TRN_BASIC_INFO, MST_ASSESSMENT WHERE TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID AND BASIC_INFO_ID =" + BasicInfoID));
                    // Counts rows of ExistingTableName whose basic info belongs to this assessment
                    // year, across every BASIC_INFO_ID of that year. The table name is joined
                    // straight into the SQL, so it must be a real table with a BASIC_INFO_ID
                    // column.
                    strSQL = "SELECT COUNT(*) FROM " + ExistingTableName + ", TRN_BASIC_INFO, MST_ASSESSMENT "
                           + "WHERE  " + ExistingTableName + ".BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
                           + "AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                           + "AND    MST_ASSESSMENT.ASST_ID = " + AssessmentYearID + " ";

                    // Only when all three mode flags are false are this BasicInfoID's own rows
                    // left out of the existing count. In manual, incremental Excel and
                    // generate-return modes they stay in.
                    if (!ManualEntry && !ExcelIncremental && !GenerateReturn)
                        strSQL =strSQL + "AND TRN_BASIC_INFO.BASIC_INFO_ID <> "+ BasicInfoID;
                    
                    ExistingCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    Int64 CurrentCount = 0;
                    // An empty CurrentTableName leaves CurrentCount at 0. Otherwise every row of
                    // that table is counted, with no filter on basic info or year.
                    if (CurrentTableName != "")
                    {
                        strSQL = "SELECT COUNT(*) FROM " + CurrentTableName;
                        CurrentCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                    }

                    // The sum of both counts is what gets compared with the limit.
                    Int64 CumulativeCount = ExistingCount + CurrentCount;

                    // The extra 1 stands for the record about to be entered. For example, with a
                    // limit of 100 and 100 rows already present, 100 + 0 + 1 = 101 > 100, so the
                    // add is refused. With 99 rows the sum is 100, which is not greater than 100,
                    // so it passes.
                    if (ManualEntry) CumulativeCount = CumulativeCount + 1;

                    // Version type 0 tests only edition codes 7, 1 and 8. Under version 0, edition
                    // 9 and any other code fall through to return true. Every other version type
                    // goes to the else branch.
                    if (T_pVersionType == 0)
                    {
                        if (T_pEditionType == 7)
                        {
                            // The comparison is strictly greater-than, so reaching exactly the
                            // limit is still allowed.
                            if (CumulativeCount > T_MaxDeducteeDetailsCountEditions)
                            {


                                // Each breach branch builds a new TrnTrialMessageBox, centres it
                                // and hides its order link. Only the two label texts differ
                                // between branches.
                                TrnTrialMessageBox oTrnTrialMessageBox = new TrnTrialMessageBox();
                                oTrnTrialMessageBox.StartPosition = FormStartPosition.CenterScreen;
                                oTrnTrialMessageBox.lnkOrderNow.Visible = false;

                                // The message depends on the mode, checked in this order:
                                // ManualEntry first, then GenerateReturn, and otherwise the import
                                // wording. If both ManualEntry and GenerateReturn are set, the
                                // manual text wins.
                                if (ManualEntry)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "No more deductee records can be added for FY "+ FinancialYear +" as the Professional Edition edition supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else if (GenerateReturn)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " " + "record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "This Standard Edition software of FY "+FinancialYear+" supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = "Import not Allowed";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "Professional Edition supports only "  + T_MaxDeducteeDetailsCountEditions + " " +" deductee records. Importing this file will exceed the allowed number of deductee records.";
                                }
                                            


                                // Show is non-modal, so the method returns false right away while
                                // the form stays open. The caller is not blocked until the user
                                // closes it.
                                oTrnTrialMessageBox.Show();

                                return false;
                            }
                        }
                        else if (T_pEditionType == 1)
                        {
                            // Same test as the Professional branch, using the Standard limit
                            // picked above for edition code 1.
                            if (CumulativeCount > T_MaxDeducteeDetailsCountEditions)
                            {

                                TrnTrialMessageBox oTrnTrialMessageBox = new TrnTrialMessageBox();
                                oTrnTrialMessageBox.StartPosition = FormStartPosition.CenterScreen;
                                oTrnTrialMessageBox.lnkOrderNow.Visible = false;

                                if (ManualEntry)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "No more deductee records can be added for FY "+ FinancialYear +" as the Standard Edition edition supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else if (GenerateReturn)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "This Standard Edition software of FY "+FinancialYear+" supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = "Import not Allowed";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "Standard Edition supports only "  + T_MaxDeducteeDetailsCountEditions + " " +" deductee records. Importing this file will exceed the allowed number of deductee records.";                                    
                                }

                            

                                oTrnTrialMessageBox.Show();

                                return false;
                            }
                        }
                        else if (T_pEditionType == 8)
                        {
                            // Same test again, using the Enterprise limit picked above for edition
                            // code 8.
                            if (CumulativeCount > T_MaxDeducteeDetailsCountEditions)
                            {

                                TrnTrialMessageBox oTrnTrialMessageBox = new TrnTrialMessageBox();
                                oTrnTrialMessageBox.StartPosition = FormStartPosition.CenterScreen;
                                oTrnTrialMessageBox.lnkOrderNow.Visible = false;

                                if (ManualEntry)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "No more deductee records can be added for FY " + FinancialYear +" as the Enterprise Edition edition supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else if (GenerateReturn)
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " " + "record limit reached!";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "This Standard Edition software of FY "+ FinancialYear +" supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                                }
                                else
                                {
                                    oTrnTrialMessageBox.lblMessage1.Text = "Import not Allowed";      
                                    oTrnTrialMessageBox.lblMessage2.Text =  "Enterprise Edition supports only "  + T_MaxDeducteeDetailsCountEditions + " " +" deductee records. Importing this file will exceed the allowed number of deductee records.";                                    
                                }

                                



                                oTrnTrialMessageBox.Show();

                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Every version type other than 0 compares against the current limit,
                        // whatever the edition code. The message texts name the Standard (Trial)
                        // edition.
                        if (CumulativeCount > T_MaxDeducteeDetailsCountEditions)
                        {


                            TrnTrialMessageBox oTrnTrialMessageBox = new TrnTrialMessageBox();
                            oTrnTrialMessageBox.StartPosition = FormStartPosition.CenterScreen;
                            oTrnTrialMessageBox.lnkOrderNow.Visible = false;

                            if (ManualEntry)
                            {
                                oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " record limit reached!";      
                                oTrnTrialMessageBox.lblMessage2.Text =  "No more deductee records can be added for FY " + FinancialYear +" as the Standard Edition (Trial) supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                            }
                            else if (GenerateReturn)
                            {
                                oTrnTrialMessageBox.lblMessage1.Text = T_MaxDeducteeDetailsCountEditions + " " + "record limit reached!";      
                                oTrnTrialMessageBox.lblMessage2.Text =  "This Standard Edition (Trial) software of FY "+FinancialYear+" supports only"+ " " + T_MaxDeducteeDetailsCountEditions + " " + "records.";
                            }
                            else
                            {
                                oTrnTrialMessageBox.lblMessage1.Text = "Import not Allowed";      
                                oTrnTrialMessageBox.lblMessage2.Text =  "Standard Edition (Trial) supports only "  + T_MaxDeducteeDetailsCountEditions + " " +" deductee records. Importing this file will exceed the allowed number of deductee records.";                                    
                            }
                                            


                            // Non-modal, as in the branches above, so false is returned at once.
                            oTrnTrialMessageBox.Show();

                            return false;
                        }
                    }

                    
                }

                



                // Reached when the basic info is not for the latest assessment, or when no branch
                // found the limit exceeded.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the Access database file into a "Database Backup" folder under the startup path,
        /// then logs the copy in TRN_BACKUP with strRemarks as notes. Returns false if the insert
        /// reports failure or anything throws. The copy is made before the insert, so a failed
        /// insert still leaves the backup file on disk.
        /// </summary>
        public bool AutoBackupData(string strRemarks)
        {
            try
            {
                // J_CreateDirectory runs on every backup, and the folder sits beside the
                // executable.
                string strBackupFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, "Database Backup");
                cmnService.J_CreateDirectory(strBackupFolder);

                // The backup name is the first six characters of the database file name, then the
                // date as yyyyMMdd, then the time as HHmmss, then .mdb. For example, a name
                // starting "ABCDEF", backed up at 14:05:09, gives ABCDEF-<yyyyMMdd>-140509.mdb. A
                // database name shorter than six characters makes Substring throw, which the catch
                // turns into false.
                string strBackupDatabaseName = J_Var.J_pMsAccessDatabaseName.Substring(0, 6) + "-" + string.Format("{0:yyyyMMdd}", DateTime.Now.Date) + "-" + string.Format("{0:HHmmss}", DateTime.Now) + ".mdb";
                // The overwrite flag is true, so a second backup within the same second replaces
                // the first file instead of failing.
                File.Copy(Path.Combine(System.Windows.Forms.Application.StartupPath, J_Var.J_pMsAccessDatabaseName), Path.Combine(strBackupFolder, strBackupDatabaseName), true);

                // The date is wrapped in J_DateOperator delimiters in MM/dd/yyyy form. The text
                // values pass through EscapeSqlText before being quoted.
                string strInsertSQL = "INSERT INTO TRN_BACKUP ( BACKUP_DATE, BACKUP_TIME, BACKUP_PATH, BACKUP_FILE_NAME, BACKUP_NOTES) "
                       + "VALUES ( "
                       + cmnService.J_DateOperator() + string.Format("{0:MM/dd/yyyy}", DateTime.Now.Date) + cmnService.J_DateOperator() + ", "
                       + "'" + string.Format("{0:hh:mm:ss}", DateTime.Now) + "', "
                       + "'" + EscapeSqlText(System.Windows.Forms.Application.StartupPath) + "', "
                       + "'" + EscapeSqlText(strBackupDatabaseName) + "', '" + EscapeSqlText(strRemarks) + "')";
                
                // The insert uses the shared J_pCommand, so it runs wherever that command is
                // currently attached.
                if (dmlService.J_ExecSql(dmlService.J_pCommand, strInsertSQL) == false)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the first MDI child of Parent whose Name matches Child.Name, ignoring case. Only
        /// the name of Child is used, so Child does not have to be the open instance. If several
        /// children share the name, only the first one found is closed.
        /// </summary>
        public void CloseChildForm(Form Child, Form Parent)
        {
            foreach (Form frmChildIterator in Parent.MdiChildren)
            {
                if (string.Compare(Child.Name, frmChildIterator.Name, true) == 0)
                {
                    frmChildIterator.Close();
                    // Stops after one close, which also avoids going on through MdiChildren after
                    // a form has closed.
                    break;
                }
            }
        }
        #endregion

        #region PRIVATE ROUTINES

        /// <summary>
        /// Prepares a value to sit inside a single-quoted SQL literal by doubling every apostrophe;
        /// for example it's becomes it''s. A null value becomes an empty string, so callers end up
        /// with '' in the statement.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Decides whether installation may go ahead. A registry Diff_HDD flag already reading
        /// "TRUE" (any case) returns true with no web call. Otherwise, if connectivity is
        /// available, it asks Registration.AllowInstallation and stores the answer in that flag.
        /// With no connectivity it returns false.
        /// </summary>
        private bool AllowInstallation(string SerialNo, string PackageFAYear, int EditionType, string ConfigurationNo)
        {
            try             
            { 
                // The flag is read from the company key's subfolder returned by GetRegistryFolder,
                // using the Diff_HDD enum name as the value name.
                string DiffHdd = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Diff_HDD.ToString());

                //if same pc then no need to check registration
                //if different hdd then we need to check from again from web service
                if (DiffHdd.ToUpper() == "TRUE")
                    return true;
                

                // Only this branch reaches the web service.
                if (T_CheckInternetConnectivty() && DiffHdd.ToUpper() != "TRUE")
                {
                    bool AllowInstall = false; 
                    AllowInstall = Registration.AllowInstallation(SerialNo, PackageFAYear, EditionType, ConfigurationNo);
                    // bool.ToString writes "True" or "False". "True" matches the "TRUE" test on
                    // later calls, so one success skips the web check from then on. A stored
                    // "False" leads to another web check next time.
                    cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder(), T_RegistrationInfo.Diff_HDD.ToString(), AllowInstall.ToString());
                    return AllowInstall;
                }

                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a certificate number and gives its reason through ErrMessage, which is "" on
        /// success. Remarks "B" uses the G/H rules. Any other Remarks needs exactly ten
        /// alphanumeric characters. FAYear and Qtr are not read.
        /// </summary>
        public bool Certificate197Check(string CertificateNo, out string ErrMessage, int FAYear, string FormNo, int Qtr , string Remarks)
        {
            try
            {
                // ErrMessage is set before the checks, so each early return below carries this
                // text without assigning it again.
                if (Remarks == "B")
                {
                     ErrMessage = "Invalid certificate number provided.\n" +
                                      "Provide the value in the format first digit should be either 'G' (in case of 15G) or 'H' (in case of 15H)\n " +
                                      "followed by 9 digit numeric value (For e.g. 'G000000001' or 'H000000001').";

                    // Under Remarks "B", every form needs exactly ten characters. Only for 24Q is
                    // the length message replaced by the alphanumeric wording.
                    if (CertificateNo.Length != 10)
                    {
                        if (FormNo == "24Q")
                            ErrMessage = "Invalid certificate number provided.\n" +"10 digit alpha-numeric values allowed"      ;
                        return false;
                    }
                    // For 24Q under Remarks "B", the length is the only check, so any ten
                    // characters pass.
                    if (FormNo != "24Q")
                    {

                        // Only the first character is case-insensitive; for example "g000000001"
                        // passes this test.
                        if (CertificateNo.Substring(0, 1).ToUpper() != "G" && CertificateNo.Substring(0, 1).ToUpper() != "H")
                        {
                            
                            return false;
                        }

                        // The nine characters after the prefix must be numeric as judged by
                        // J_IsNumeric.
                        if (!cmnService.J_IsNumeric(CertificateNo.Substring(1, CertificateNo.Length-1)))
                        {
                         	
                            return false;
                        }

                        // Nine digits are at most 999,999,999, which fits in Int32. This rejects
                        // an all-zero tail: "G000000000" fails here while "G000000001" passes.
                        if (cmnService.J_ReturnInt32Value(CertificateNo.Substring(1, CertificateNo.Length - 1)) <= 0)
                        {
                           
                            return false;
                        }
                    }
                }
                else
                {
                     // This message covers both failures in the non-"B" branch.
                     ErrMessage = "Invalid certificate number provided.\n" +"10 digit alpha-numeric values allowed"      ;

                    if (CertificateNo.Length != 10)
                    {
                        
                        return false;
                    }

                    // Ten characters that pass J_IsAlphaNumericString are accepted; there is no
                    // rule on the prefix here.
                    if (!cmnService.J_IsAlphaNumericString(CertificateNo))
                    {
                         
                        return false;
                    }
                }

                ErrMessage = "";
                return true;
            }
            catch (Exception ex)
            {
             	// A null CertificateNo throws on .Length and ends up here, with the exception text
             	// as the message.
             	ErrMessage = ex.Message ;
                return false;
            }
        }
      
        /// <summary>
        /// Fills empty reference columns with "TMX" followed by the row's ID zero-padded to seven
        /// digits, but only for rows whose PAN is one of the three placeholder values. Any failed
        /// statement returns false at once, so earlier updates in the same call stay applied. Qtr
        /// is not read, and a FormNo other than 26Q or 24Q changes nothing and returns true.
        /// </summary>
        public bool AutoReferenceNoAllotment(string FormNo, string Qtr, string FromModule)
        {
            
            try
            {
                // "Regular Form" updates the master tables. Any other module value updates
                // COR_TRN_DEDUCTEE_DETAILS.
                if (FromModule == "Regular Form")
                {
                    if (FormNo == "26Q")
                    {
                        // NULL references are first turned into '' so that the next statement's
                        // DEDUCTEE_REF = '' filter picks them up as well. Without this step, rows
                        // with NULL would keep no reference.
                        strSQL = "UPDATE MST_DEDUCTEE \r\n" +
                                 "                                   SET    DEDUCTEE_REF = ''\r\n" +
                                 "                                   WHERE  DEDUCTEE_REF IS NULL";
                        if (dmlService.J_ExecSql(dmlService.J_pCommand, strSQL) == false) return false;

                        strSQL = "UPDATE MST_DEDUCTEE";
                        
                        // The padding is written once per dialect. For ID 42, both forms give
                        // TMX0000042. For IDs above 9,999,999, Access FORMAT keeps every digit,
                        // while RIGHT keeps only the last seven.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strSQL = strSQL + " SET DEDUCTEE_REF = 'TMX' +  FORMAT(DEDUCTEE_ID,'0000000')";
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strSQL = strSQL + " SET DEDUCTEE_REF = 'TMX' + RIGHT('0000000' + CAST(DEDUCTEE_ID AS VARCHAR),7)";
                        
                        // Rows that already have a non-empty reference are left alone, so running
                        // this again does not renumber them.
                        strSQL = strSQL + " WHERE  DEDUCTEE_REF = ''\r\n" +
                                          "                                   AND    DEDUCTEE_PAN IN('PANNOTAVBL','PANINVALID','PANAPPLIED')";
                        if (dmlService.J_ExecSql(dmlService.J_pCommand, strSQL) == false) return false;
                    }
                    else if (FormNo == "24Q")
                    {
                        // Same two-step NULL-to-'' then numbering as the 26Q branch, but on
                        // MST_EMPLOYEE keyed by EMPLOYEE_ID.
                        strSQL = "UPDATE MST_EMPLOYEE \r\n" +
                                 "                                   SET    EMPLOYEE_REF = ''\r\n" +
                                 "                                   WHERE  EMPLOYEE_REF IS NULL";
                        if (dmlService.J_ExecSql(dmlService.J_pCommand, strSQL) == false) return false;

                        strSQL = "UPDATE MST_EMPLOYEE";

                        if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strSQL = strSQL + " SET EMPLOYEE_REF = 'TMX' +  FORMAT(EMPLOYEE_ID,'0000000')";
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strSQL = strSQL + " SET EMPLOYEE_REF = 'TMX' + RIGHT('0000000' + CAST(EMPLOYEE_ID AS VARCHAR),7)";

                        strSQL = strSQL + " WHERE  EMPLOYEE_REF = ''\r\n" +
                                          "                                   AND    EMPLOYEE_PAN IN('PANNOTAVBL','PANINVALID','PANAPPLIED')";
                        if (dmlService.J_ExecSql(dmlService.J_pCommand, strSQL) == false) return false;

                    }
                }
                else if ((FormNo == "26Q" || FormNo == "24Q" ))
                {
                    // The correction table is numbered by TRN_DEDUCTEE_DETAIL_ID. This path has no
                    // NULL-to-'' step first, so rows with a NULL DEDUCTEE_REF are not numbered.
                    strSQL = "UPDATE COR_TRN_DEDUCTEE_DETAILS ";

                    if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        strSQL = strSQL + " SET DEDUCTEE_REF = 'TMX' +  FORMAT(TRN_DEDUCTEE_DETAIL_ID,'0000000')";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        strSQL = strSQL + " SET DEDUCTEE_REF = 'TMX' + RIGHT('0000000' + CAST(TRN_DEDUCTEE_DETAIL_ID AS VARCHAR),7) ";

                    strSQL = strSQL + " WHERE  DEDUCTEE_REF = ''\r\n" +
                                      "                               AND    DEDUCTEE_PAN  IN('PANNOTAVBL','PANINVALID','PANAPPLIED')";
                  
                    if (dmlService.J_ExecSql(dmlService.J_pCommand, strSQL) == false) return false;
                }

                return true;
            }
            catch
            {
                return false;
            }     
        }

        /// <summary>
        /// Stores the given output path only when the registry has no File_Creation_Path value yet.
        /// An existing value is kept and true is still returned. This writes to the non-trial
        /// folder only, while the reader below uses a "(Trial)" folder for trial builds.
        /// </summary>
        public bool T_WriteToRegistryFileCreationPath(string FvuFileCreationPath)
        {

            try
            {
                string strFileCreationPath = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString());

                if (strFileCreationPath == ""){
                               
                   // Creates the company key, then the folder, then the value, so each parent
                   // exists before its child is written.
                   cmnService.J_CreateRegistryKey(T_pCompanyName);
                   cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder());
                   cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString(), FvuFileCreationPath);
                }
              
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user before false is returned.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        
        /// <summary>
        /// Returns the registry's File_Creation_Path, first writing a default when it is empty.
        /// Trial builds (version type 1) use the folder name with "(Trial)" added and default to
        /// the user's Personal folder. Other builds default to the application startup path. On an
        /// exception the user sees the message and "" is returned.
        /// </summary>
        public string T_GetFileCreationPathFromRegistry()
        {
            try
            {
                string FvuFileCreationPath = "";
                //READ FVU FILE CREATION PATH FROM REGISTRY IF AVAILABLE ELSE USE CURRENT APPLICATION START UP PATH

                if (T_pVersionType == 1)//Trial
                {
                    // An empty value means nothing stored yet, which triggers the seeding below.
                    FvuFileCreationPath = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder()+"(Trial)", T_RegistrationInfo.File_Creation_Path.ToString());

                    if (FvuFileCreationPath == "")
                    {
                        cmnService.J_CreateRegistryKey(T_pCompanyName);
                        cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder() + "(Trial)");
                        cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder() + "(Trial)", T_RegistrationInfo.File_Creation_Path.ToString(), Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    }
                    // The value is read back from the registry after seeding, so the caller always
                    // gets what is actually stored there.
                    return cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder() + "(Trial)", T_RegistrationInfo.File_Creation_Path.ToString());
                }
                else
                {
                    FvuFileCreationPath = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString());

                    if (FvuFileCreationPath == "")
                    {
                        cmnService.J_CreateRegistryKey(T_pCompanyName);
                        cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder());
                        // Same parent-before-child creation order as in the trial branch.
                        cmnService.J_CreateRegistryKey(T_pCompanyName, GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString(), System.Windows.Forms.Application.StartupPath);
                    }
                    return cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString());
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return  "";
            }
        }

        /// <summary>
        /// Reports whether a per-year counter under a fixed subkey holds a value above zero.
        /// T_pPackageFAYear 15 through 20 each read their own value name, and any other year
        /// returns false. A missing or non-numeric value depends on how J_ReturnInt32Value converts
        /// it, and a result of 0 or less gives false.
        /// </summary>
        public bool T_GetRegistryTrialReturn()
        {
            try
            {
                if (T_pPackageFAYear == 15)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R")) > 0)
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 16)
                {
                    // Years 16 to 20 follow one pattern, so year 17 reads value "R1617". Year 15
                    // alone uses "R".
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R1516")) > 0)
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 17)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R1617")) > 0)
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 18)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R1718")) > 0)
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 19)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R1819")) > 0)
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 20)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue("Software\\TMT", "R1920")) > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

     		
        #region GET STARTUP INFORMATION
        
        /// <summary>
        /// Tests whether the current Windows identity is in the built-in Administrators role. Under
        /// User Account Control, a process that is not elevated normally gets false even for an
        /// administrator account.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        
        #endregion // GET STARTUP INFORMATION
		
    	#endregion // PRIVATE ROUTINES
      
        #endregion //General Routines



        #region Functions for Version type

        /// <summary>
        /// Returns the trimmed text of the edition marker file in the startup folder. A missing or
        /// unreadable file gives "1". An empty file gives "", not "1".
        /// </summary>
        public string GetEdition()
        {
            try
            {
                if (File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, T_DllFileToDetectEdition)) == false)
                {
                    return "1";
                }
                else
                {
                    // The file is read as text, not loaded as a library, so its whole content is
                    // the edition code.
                    return File.ReadAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, T_DllFileToDetectEdition)).ToString().Trim();   
                }
               
            }

            catch (Exception)
            {
                return "1";
            }
        }

        /// <summary>
        /// Marks the install as licensed by writing "0" into the edition marker file, so GetEdition
        /// returns "0" afterwards. Any failure is silently ignored.
        /// </summary>
        public void SetLicensedEdition()
        {

            try
            {
               

                // The first write empties the file and the second replaces the whole content with
                // "0", so only "0" remains.
                File.WriteAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, T_DllFileToDetectEdition), "");
                File.WriteAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, T_DllFileToDetectEdition), 0.ToString());
            }

            catch (Exception )
            {

            }
        }

        #endregion

        /// <summary>
        /// Shrinks only SQL Server databases, and only the one named PRINONEX. The result of the
        /// command is ignored, so only an exception gives false.
        /// </summary>
        public bool SHRINK_DATABASE()
        {
           
            try
            {
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                {
                    strSQL = "DBCC SHRINKDATABASE ('PRINONEX',0)";
                  
                    // The single-argument J_ExecSql overload is used here, unlike the J_pCommand
                    // form in AutoBackupData and AutoReferenceNoAllotment.
                    dmlService.J_ExecSql(strSQL);
                    
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the OS major and minor version to a label. Major 5 is always "XP", 6.0 and 6.1 get
        /// their own names, 6.2 and up get "Windows Vista &amp; above", and any other major version
        /// gives "Unknown".
        /// </summary>
        public string GetOSVersion()
        {
            switch (Environment.OSVersion.Version.Major)
            {
                case 5:
                    return "XP";

                case 6:
                    switch (Environment.OSVersion.Version.Minor)
                    {
                        case 0:
                            return "Windows Vista";

                        case 1:
                            return "Windows 7";

                        default:
                            return "Windows Vista & above";
                    }

                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Reads the default value of HKCR\HTTP\shell\open\command, lowercases it and strips
        /// quotes. If it does not end in "exe", it cuts everything after the last ".exe". For
        /// example, "c:\b\x.exe" -- "%1" becomes c:\b\x.exe -- %1 and then c:\b\x.exe. On error,
        /// the result is an "ERROR: ..." text rather than an empty one, so callers must check for
        /// that prefix.
        /// </summary>
        public string GetSystemDefaultBrowserXP()
        {
            string strBrowserPath = string.Empty;
            RegistryKey key = null;
            try
            {
                // A missing key leaves key null, and the GetValue call then throws into the catch.
                key = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
                strBrowserPath = key.GetValue(null).ToString().ToLower().Replace("\"", "");
                if (!strBrowserPath.EndsWith("exe"))
                    strBrowserPath = strBrowserPath.Substring(0, strBrowserPath.LastIndexOf(".exe") + 4);
            }
            catch (Exception ex)
            {
                strBrowserPath = string.Format("ERROR: An exception of type: {0} occurred in method: {1} in the following module: {2}", ex.GetType(), ex.TargetSite, GetType());
            }
            finally
            {
                // Closing in finally releases the key on both the success and the error path.
                if (key != null)
                    key.Close();
            }
            return strBrowserPath;
        }

        /// <summary>
        /// Reads the per-user ProgId chosen for http links and maps two known values to short
        /// names. A missing key, a missing value or any other ProgId gives "". The using block
        /// disposes the key on every return path.
        /// </summary>
        public string GetSystemDefaultBrowser()
        {
            using (RegistryKey userChoiceKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
            {
                if (userChoiceKey == null) return "";
                object progIdValue = userChoiceKey.GetValue("Progid");
                if (progIdValue == null) return "";
                switch (progIdValue.ToString())
                {
                    case "IE.HTTP":
                        return "IE";
                    case "ChromeHTML":
                        return "chrome";
                    default:
                        return "";                            
                }
            }
        }

        #region Writing in TRN_TDS_IMPORT_LOG Table

        /// <summary>
        /// Inserts one TRN_TDS_IMPORT_LOG row. Every string argument is escaped and quoted,
        /// including FA_YEAR_ID and QUARTER, while the five int arguments go in unquoted. There is
        /// no try block, so exceptions reach the caller.
        /// </summary>
        public Boolean InsertDataToTrnTdsImportLogTable(string DATE_OF_IMPORT, string TIME_OF_IMPORT, string CONSO_FILE_DATE, string TAN_NO, string FORM_NO, string FA_YEAR_ID,
            string QUARTER, int ONLY_CORRECTION, int BASIC_BATCH_ID, int CD_COUNT, int DD_COUNT, int SD_COUNT)
        {


            strSQL = " INSERT INTO TRN_TDS_IMPORT_LOG " +
                          "(             DATE_OF_IMPORT,            TIME_OF_IMPORT,            CONSO_FILE_DATE,            TAN_NO,            FORM_NO,            FA_YEAR_ID, " +
                      "        QUARTER,            ONLY_CORRECTION, " +
                      "        BASIC_BATCH_ID,             CD_COUNT,             DD_COUNT,             SD_COUNT ) " +
                      "        VALUES"+
                      "(             '" + EscapeSqlText(DATE_OF_IMPORT) + "', " +
                      "             '" + EscapeSqlText(TIME_OF_IMPORT) + "', " +
                      "             '" + EscapeSqlText(CONSO_FILE_DATE) + "', " +
                      "             '" + EscapeSqlText(TAN_NO) + "', " +
                      "             '" + EscapeSqlText(FORM_NO) + "', " +
                      "             '" + EscapeSqlText(FA_YEAR_ID) + "', " +
                      "             '" + EscapeSqlText(QUARTER) + "', " +
                      "             " + ONLY_CORRECTION + ", " +
                      "             " + BASIC_BATCH_ID + ", " +
                      "             " + CD_COUNT + ", " +
                      "             " + DD_COUNT + ", " +
                      "             " + SD_COUNT + " ) ";


            // On a failed insert, J_Rollback is called here before false is returned, so callers
            // should not expect to roll back this step themselves.
            if (dmlService.J_ExecSql(strSQL) == false)
            {
                dmlService.J_Rollback();
                return false;
            }

            return true;
        }

        #endregion

        #region AUTOMATICALLY CREATE MST_DEDUCTEE / MST_EMPLOYEE FROM CORRECTION

        /// <summary>
        /// For a correction batch whose company TAN matches a row in MST_TRANSACTING_PARTY, adds
        /// master records for PANs not yet present. Non-24Q forms add to MST_DEDUCTEE, and 24Q adds
        /// to MST_EMPLOYEE. With no matching party nothing is inserted and true is returned. There
        /// is no try block, so exceptions reach the caller.
        /// </summary>
        public bool CreateRegularDeducteeMasterFromCorrection(string FormNo, string Qtr, long BatchID)
        {
            if (FormNo != "24Q")
            {
                strSQL = "SELECT COUNT(*)\r\n" +
                         "                           FROM   COR_TRN_COMPANY INNER JOIN MST_TRANSACTING_PARTY\r\n" +
                         "                           ON     COR_TRN_COMPANY.TAN_NO          = MST_TRANSACTING_PARTY.TAN_NO\r\n" +
                         "                           WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = " + BatchID;

                // The TAN match is the gate: a zero count skips all inserts.
                if (cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {

                    //REGULAR DEDUCTEE DETAILS ARE DIRECTLY ADDED TO MST_DEDUCTEE AS PER ORIGINAL(LATEST) STATEMENT
                    //WHEN CORRECTION FILE CONTAINS DEDUCTION INFORMATION THEN THAT SHOULD BE USED UNTIL CORRECTED FILES (STATEMENT) ARE IMPORTED
                    strSQL = "INSERT INTO MST_DEDUCTEE (DEDUCTEE_CODE,\r\n" +
                             "                                                         DEDUCTEE_PAN,\r\n" +
                             "                                                         DEDUCTEE_NAME) \r\n" +
                             "                                SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,\r\n" +
                             "                                                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,\r\n" +
                             "                                                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME\r\n" +
                             "                                FROM            COR_TRN_DEDUCTEE_DETAILS LEFT JOIN \r\n" +
                             "                                                MST_DEDUCTEE\r\n" +
                             "                                ON              MST_DEDUCTEE.DEDUCTEE_PAN = COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN\r\n" +
                             "                                WHERE           MST_DEDUCTEE.DEDUCTEE_PAN IS NULL\r\n" +
                             "                                AND             COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BatchID +
                             "            \r\n" +
                             "                                ORDER BY        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,\r\n" +
                             "                                                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME";

                    if (dmlService.J_ExecSql(strSQL) == false)
                    {
                        return false;
                    }

                }
            }

            else
            {
                strSQL = "SELECT COUNT(*)\r\n" +
                         "                               FROM   COR_TRN_COMPANY INNER JOIN MST_TRANSACTING_PARTY\r\n" +
                         "                               ON     COR_TRN_COMPANY.TAN_NO          = MST_TRANSACTING_PARTY.TAN_NO\r\n" +
                         "                               WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = " + BatchID;

                if (cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    // The party's COMPANY_ID is concatenated unquoted into both employee inserts
                    // as a literal, so every new employee row gets that company.
                    string TransactingPartyID = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_TRANSACTING_PARTY.COMPANY_ID FROM COR_TRN_COMPANY INNER JOIN MST_TRANSACTING_PARTY ON COR_TRN_COMPANY.TAN_NO = MST_TRANSACTING_PARTY.TAN_NO WHERE COR_TRN_COMPANY.BATCH_HEADER_ID = " + BatchID));

                    // Same missing-PAN test as for deductees, matched against every row of
                    // MST_EMPLOYEE whatever its company.
                    strSQL = "INSERT INTO MST_EMPLOYEE (EMPLOYEE_PAN,\r\n" +
                             "                                                       EMPLOYEE_NAME,\r\n" +
                             "                                                       COMPANY_ID) \r\n" +
                             "                                SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,\r\n" +
                             "                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, " + TransactingPartyID + "\r\n" +
                             "                                FROM  COR_TRN_DEDUCTEE_DETAILS LEFT JOIN \r\n" +
                             "                                      MST_EMPLOYEE\r\n" +
                             "                                ON    MST_EMPLOYEE.EMPLOYEE_PAN = COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN\r\n" +
                             "                                WHERE MST_EMPLOYEE.EMPLOYEE_PAN IS NULL\r\n" +
                             "                                AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BatchID +
                             "           \r\n" +
                             "                                ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,\r\n" +
                             "                                      COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME";
                    if (dmlService.J_ExecSql(strSQL) == false)
                    {
                        return false;
                    }

                    //ADD EMPLOYEE PAN DETAILS FROM Q4 CORRECTION
                    if (FormNo == "24Q" && Qtr == "Q4")
                    {
                        // Salary details for the batch are merged in only for Q4. The deductee
                        // insert above runs first, so a PAN it just added is already in
                        // MST_EMPLOYEE and is skipped here.
                        strSQL = "INSERT INTO MST_EMPLOYEE (EMPLOYEE_PAN,\r\n" +
                                 "                                                       EMPLOYEE_NAME,\r\n" +
                                 "                                                       COMPANY_ID) \r\n" +
                                 "                                SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN,\r\n" +
                                 "                                       COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME, " + TransactingPartyID + "\r\n" +
                                 "                                FROM  COR_TRN_SALARY_DETAILS LEFT JOIN \r\n" +
                                 "                                      MST_EMPLOYEE\r\n" +
                                 "                                ON    MST_EMPLOYEE.EMPLOYEE_PAN = COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN\r\n" +
                                 "                                WHERE MST_EMPLOYEE.EMPLOYEE_PAN IS NULL\r\n" +
                                 "                                AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BatchID +
                                 "           \r\n" +
                                 "                                ORDER BY COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN,\r\n" +
                                 "                                      COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME";
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            return false;
                        }
                    }
                }
            }
            // Also reached when the TAN gate found no matching party, so true does not mean any
            // row was inserted.
            return true;
        }

        #endregion



    }//  End of Class PRINONEX

}//  End of NameSpace PRINONEX
