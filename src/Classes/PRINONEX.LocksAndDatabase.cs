/*
 * Keeps a lock table, TEMP_STACK_BASIC_INFO, with one row per open return, and manages the local
 * database file, per-machine temporary tables and the machine identity. Each locking method first
 * clears the caller's own rows, keyed by T_pProductSerial, then looks for rows held by other
 * serials. It offers to take over a lock whose LAST_UPDATED_TIME is more than twice
 * T_pLockInterval minutes old, and finally inserts a fresh row for the caller. GetMachineID sets
 * T_MACHINE_ID. SET_TEMP_TABLES does nothing unless that value is positive; when it is, it copies
 * it into T_pProductSerial and uses it as the suffix of per-machine table names, so lock keys and
 * table names both derive from it. Every statement is built by string concatenation into the
 * shared strSQL field, with text values passed through EscapeSql.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Security.Principal;
using Microsoft.Win32;
using DGControl;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {

        #region  Public WRITTEN CODE

        /// <summary>
        /// Returns true when the caller ends up holding the only lock row for T_pBasicInfoId.
        /// Returns false when another user holds a recent lock, when the user declines to take over
        /// a stale one, when a reader cannot be opened, or when a row for the id is still present
        /// just before the insert.
        /// </summary>
        public bool LockBasicInfoEntry(string strModule)
        {
            IDataReader dr = null;
            string strUserName = "";
            string strModuleName = "";
            string strLastUpdatedTime = "";
            strSQL = @"SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO 
                       WHERE  BASIC_INFO_ID = " + T_pBasicInfoId + @" AND    USER_SERIAL   ='" + EscapeSql(T_pProductSerial) + @"'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSql(T_pProductSerial) + "'";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            // Counts rows for the same id held by a different serial; a non-zero count means
            // another user has the return open.
            strSQL = @"SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO
                       WHERE  BASIC_INFO_ID = " + T_pBasicInfoId + @"
                       AND    USER_SERIAL  <>'" + EscapeSql(T_pProductSerial) + @"'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // The loop keeps only the last row's values, and these feed the "already in use"
                // message further down.
                strSQL = @"SELECT   BASIC_INFO_ID,
                                    USER_SERIAL, 
                                    USER_NAME, 
                                    MODULE_NAME, 
                                    LAST_UPDATED_TIME, 
                                    LOGIN_TIME 
                           FROM     TEMP_STACK_BASIC_INFO
                           WHERE    BASIC_INFO_ID = " + T_pBasicInfoId;
                dr = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (dr == null) return false;
                while (dr.Read())
                {
                    strUserName = Convert.ToString(dr["USER_NAME"]);
                    strModuleName = Convert.ToString(dr["MODULE_NAME"]);
                    strLastUpdatedTime = Convert.ToString(dr["LAST_UPDATED_TIME"]);
                }
                dr.Close(); dr.Dispose();
                // DATEDIFF with the minute unit ("N" for SQL Server, 'n' for Access) gives the
                // lock's age in minutes against GetServerDateTime, so lock ages use the database's
                // time rather than each client's clock.
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    strSQL = @"SELECT DATEDIFF(N,LAST_UPDATED_TIME," + GetServerDateTime() + @")
                           FROM   TEMP_STACK_BASIC_INFO
                           WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    strSQL = @"SELECT DATEDIFF('n',LAST_UPDATED_TIME,CDATE(" + GetServerDateTime() + @"))
                           FROM   TEMP_STACK_BASIC_INFO
                           WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
                // With T_pLockInterval 5 the threshold is 10 minutes: a lock last updated 11
                // minutes ago is treated as abandoned, while one updated 10 minutes ago still
                // blocks. J_NullToZero turns a null age into 0, which counts as a live lock.
                if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 2 * T_pLockInterval)
                {
                    if (cmnService.J_UserMessage("This Return was used by one user. \n Which has not responded, \n Do you want to proceed with his/her \n Return?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Taking over removes every row for this id, which discards the other
                        // user's lock before the caller's own row is written below.
                        strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE BASIC_INFO_ID = " + T_pBasicInfoId;
                        dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    }
                    else
                    {

                        return false;
                    }
                }
                else
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + strUserName + " \n Module : " + strModuleName + " \n Logged in since : " + strLastUpdatedTime, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Clears the caller's own rows again for any id, so after the insert below the serial
            // holds at most one row.
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSql(T_pProductSerial) + "'";
            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            strSQL = @"SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO
                       WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) == 0)
            {
                // Both LAST_UPDATED_TIME and LOGIN_TIME start at the server time. Only
                // LAST_UPDATED_TIME enters the staleness test above.
                strSQL = @"INSERT INTO TEMP_STACK_BASIC_INFO (
                            BASIC_INFO_ID, 
                            USER_SERIAL, 
                            USER_NAME, 
                            MODULE_NAME, 
                            LAST_UPDATED_TIME, 
                            LOGIN_TIME) VALUES (" + T_pBasicInfoId + @",  '" + EscapeSql(T_pProductSerial) + @"', '" + EscapeSql(T_pProductUser) + @"', '" + EscapeSql(strModule) + @"', " + GetServerDateTime() + @", " + GetServerDateTime() + @")";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            else
            {
                strSQL = @"SELECT   BASIC_INFO_ID,
                                    USER_SERIAL, 
                                    USER_NAME, 
                                    MODULE_NAME, 
                                    LAST_UPDATED_TIME, 
                                    LOGIN_TIME 
                           FROM     TEMP_STACK_BASIC_INFO
                           WHERE    BASIC_INFO_ID = " + T_pBasicInfoId;
                dr = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (dr == null) return false;
                while (dr.Read())
                {
                    // One message box appears for each row found for the id.
                    cmnService.J_UserMessage("Return is already in use. \n User : " + Convert.ToString(dr["USER_NAME"]) + " \n Module : " + Convert.ToString(dr["MODULE_NAME"]) + " \n Logged in since : " + Convert.ToString(dr["LAST_UPDATED_TIME"]), MessageBoxIcon.Information);
                }
                dr.Close(); dr.Dispose();
                return false;
            }
            return true;
        }


        /// <summary>
        /// To lock the current return in order to avoid duplicate updation by the same return.
        /// </summary>
        /// <param name="strModule">Denotes the entry module name of the current return.</param>
        /// <param name="blnCorrection">Indicates whether the current return is a correction return or not.</param>
        public bool LockBasicInfoEntry(string strModule, bool blnCorrection)
        {
            // Same protocol as the other overload, but the lock key is BATCH_ID (holding
            // T_pBasicInfoId) together with CORRECTION_RETURN and MODULE_NAME. The same batch can
            // therefore be locked separately per module and per correction flag.
            IDataReader dr = null;
            string strUserName = "";
            string strModuleName = "";
            string strLastUpdatedTime = "";
            // CORRECTION_RETURN stores the flag as 1 for true and 0 for false.
            int intCorrRet = 0;
            if (blnCorrection) intCorrRet = 1;
            // Checks whether the caller already holds a row for this batch, flag and module.
            strSQL = @"SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO 
                       WHERE  BATCH_ID         = " + T_pBasicInfoId + @"
                       AND    USER_SERIAL       ='" + EscapeSql(T_pProductSerial) + @"'
                       AND    CORRECTION_RETURN = " + intCorrRet + @"
                       AND    MODULE_NAME       ='" + EscapeSql(strModule) + @"'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // The cleanup deletes the caller's rows for this flag and module across all
                // batches, not only this batch.
                strSQL = @"DELETE FROM TEMP_STACK_BASIC_INFO 
                           WHERE  USER_SERIAL    ='" + EscapeSql(T_pProductSerial) + @"' 
                           AND    CORRECTION_RETURN = " + intCorrRet + @"
                           AND    MODULE_NAME    ='" + EscapeSql(strModule) + @"'";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            // An id of 0 drops the batch condition. With id 0, any row for this module and flag
            // held by another serial counts as a conflict, whatever its batch.
            if (T_pBasicInfoId == 0)
                strSQL = @"SELECT COUNT(BATCH_ID) FROM TEMP_STACK_BASIC_INFO 
                           WHERE  USER_SERIAL       <> '" + EscapeSql(T_pProductSerial) + @"' 
                           AND    CORRECTION_RETURN = " + intCorrRet + @"
                           AND    MODULE_NAME       ='" + EscapeSql(strModule) + @"'";
            else
            {
                strSQL = @"SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO
                           WHERE  BATCH_ID          = " + T_pBasicInfoId + @"
                           AND    USER_SERIAL       <> '" + EscapeSql(T_pProductSerial) + @"' 
                           AND    CORRECTION_RETURN = " + intCorrRet + @"
                           AND    MODULE_NAME       ='" + EscapeSql(strModule) + @"'";
            }
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // The clause (BATCH_ID = x OR x = 0) matches every batch when x is 0, because 0 =
                // 0 is then true for every row. This mirrors the two counts above.
                strSQL = @"SELECT   BASIC_INFO_ID,
                                    USER_SERIAL, 
                                    USER_NAME, 
                                    MODULE_NAME, 
                                    LAST_UPDATED_TIME, 
                                    LOGIN_TIME 
                           FROM     TEMP_STACK_BASIC_INFO
                           WHERE    (BATCH_ID = " + T_pBasicInfoId + " OR " + T_pBasicInfoId + " = 0) AND CORRECTION_RETURN = " + intCorrRet + @" AND    MODULE_NAME       ='" + EscapeSql(strModule) + @"'";
                dr = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (dr == null) return false;
                while (dr.Read())
                {
                    strUserName = Convert.ToString(dr["USER_NAME"]);
                    // The module label in the message is chosen from the id, not read from the
                    // row: id 0 shows "IMPORT DATA FOR CORRECTION", any other id shows "CORRECTION
                    // RETURN".
                    if (T_pBasicInfoId == 0)
                        strModuleName = "IMPORT DATA FOR CORRECTION";
                    else
                        strModuleName = "CORRECTION RETURN";
                    strLastUpdatedTime = Convert.ToString(dr["LAST_UPDATED_TIME"]);
                }
                dr.Close(); dr.Dispose();
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    strSQL = @"SELECT DATEDIFF(N,LAST_UPDATED_TIME," + GetServerDateTime() + @")
                               FROM   TEMP_STACK_BASIC_INFO
                               WHERE  (BATCH_ID          = " + T_pBasicInfoId + " OR " + T_pBasicInfoId + @" = 0) 
                               AND    CORRECTION_RETURN = " + intCorrRet + " AND MODULE_NAME ='" + EscapeSql(strModule) + @"'";
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    strSQL = @"SELECT DATEDIFF('n',LAST_UPDATED_TIME,CDATE(" + GetServerDateTime() + @"))
                               FROM   TEMP_STACK_BASIC_INFO
                               WHERE  (BATCH_ID          = " + T_pBasicInfoId + " OR " + T_pBasicInfoId + @" = 0) 
                               AND    CORRECTION_RETURN = " + intCorrRet + " AND MODULE_NAME ='" + EscapeSql(strModule) + @"'";
                // Uses the same threshold as the first overload. For example, T_pLockInterval 3
                // treats locks older than 6 minutes as abandoned.
                if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 2 * T_pLockInterval)
                {
                    if (cmnService.J_UserMessage("This Return was used by one user. \n Which has not responded, \n Do you want to proceed with his/her \n Return?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The takeover delete matches on BATCH_ID and CORRECTION_RETURN only, so
                        // it removes that batch's rows for every module with this flag.
                        strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE BATCH_ID = " + T_pBasicInfoId + " AND CORRECTION_RETURN = " + intCorrRet;
                        dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    }
                    else
                    {

                        return false;
                    }
                }
                else
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + strUserName + " \n Module : " + strModuleName + " \n Logged in since : " + strLastUpdatedTime, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Removes the caller's rows for this flag and module once more before the insert, as
            // in the first overload.
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSql(T_pProductSerial) + "' AND CORRECTION_RETURN = " + intCorrRet + " AND MODULE_NAME ='" + EscapeSql(strModule) + @"'";
            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            // The final count is scoped to this batch, flag and module. A zero count lets the
            // caller's row be written.
            strSQL = @"SELECT COUNT(BATCH_ID) FROM TEMP_STACK_BASIC_INFO
                       WHERE  BATCH_ID          = " + T_pBasicInfoId + @" AND    CORRECTION_RETURN = " + intCorrRet + @" 
                       AND    MODULE_NAME       ='" + EscapeSql(strModule) + @"'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) == 0)
            {
                // The new row also records CORRECTION_RETURN, so later lookups with the same flag
                // and module find it.
                strSQL = @"INSERT INTO TEMP_STACK_BASIC_INFO (
                            BATCH_ID, 
                            USER_SERIAL, 
                            USER_NAME, 
                            MODULE_NAME, 
                            LAST_UPDATED_TIME, 
                            LOGIN_TIME,
                            CORRECTION_RETURN) VALUES (" + T_pBasicInfoId + @",  '" + EscapeSql(T_pProductSerial) + @"', '" + EscapeSql(T_pProductUser) + @"', '" + EscapeSql(strModule) + @"', " + GetServerDateTime() + @", " + GetServerDateTime() + @", " + intCorrRet + ")";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            else
            {
                strSQL = @"SELECT   BATCH_ID,
                                    USER_SERIAL, 
                                    USER_NAME, 
                                    MODULE_NAME, 
                                    LAST_UPDATED_TIME, 
                                    LOGIN_TIME 
                           FROM     TEMP_STACK_BASIC_INFO
                           WHERE    BASIC_INFO_ID     = " + T_pBasicInfoId + @" 
                           AND      CORRECTION_RETURN = " + intCorrRet;
                dr = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (dr == null) return false;
                while (dr.Read())
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + Convert.ToString(dr["USER_NAME"]) + " \n Module : " + Convert.ToString(dr["MODULE_NAME"]) + " \n Logged in since : " + Convert.ToString(dr["LAST_UPDATED_TIME"]), MessageBoxIcon.Information);
                }
                dr.Close(); dr.Dispose();
                return false;
            }
            return true;
        }
        /// <summary>
        /// To check if the current user over the software has been given with administrator access or not.
        /// </summary>
        /// <returns>True or false as result.</returns>
        public bool CheckAdminUser()
        {
            // Returns true only on the server machine for the Enterprise edition. Otherwise it
            // returns true only if the Access lock file exists beside the configured database
            // name.
            bool blnResult = false;
            try
            {
                if (T_pEditionType == J_EditionType.Enterprise)//For Server-Client Edition
                {
                    // Any other T_ClientServerMachine value leaves the result false.
                    if (T_ClientServerMachine == T_CLIENT_SERVER_MACHINE.SERVER_MACHINE) blnResult = true;
                    else if (T_ClientServerMachine == T_CLIENT_SERVER_MACHINE.CLIENT_MACHINE) blnResult = false;
                }
                else
                {
                    // Path.ChangeExtension turns a name such as data.mdb into data.ldb. Because
                    // the inner Path.Combine already yields a rooted path, the outer Path.Combine
                    // returns it unchanged.
                    if (cmnService.J_IsFileExist(Path.Combine(Application.StartupPath, Path.ChangeExtension(Path.Combine(Application.StartupPath, J_Var.J_pMsAccessDatabaseName), "ldb")))) blnResult = true;
                    else blnResult = false;
                }
            }
            catch
            {
                // Any exception during the checks is reported as "not admin".
                blnResult = false;
            }
            return blnResult;
        }
        public void DeleteDatabase(string DataBaseName)
        {
            try
            {
                // The data service is disposed before the file is touched. Any failure, such as
                // the file being in use, is swallowed and the method returns silently.
                dmlService.Dispose();
                if (File.Exists(Path.Combine(Application.StartupPath, DataBaseName)))
                    File.Delete(Path.Combine(Application.StartupPath, DataBaseName));
            }
            catch (Exception ex) { }
        }
        public void RenameDatabase(string DataBaseName)
        {
            try
            {
                // As in DeleteDatabase, the data service is disposed before the file is moved.
                dmlService.Dispose();
                // The new name has the form ddMMyy_HHmmss_PRINONEX.mdb. A second rename within the
                // same second hits an existing name, and the resulting error is swallowed, so the
                // file stays where it is.
                if (File.Exists(Path.Combine(Application.StartupPath, DataBaseName)))
                    File.Move(Path.Combine(Application.StartupPath, DataBaseName), Path.Combine(Application.StartupPath, string.Format("{0:ddMMyy}", DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", DateTime.Now) + "_PRINONEX.mdb"));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reads the connection XML into a DataSet and takes the DATABASENAME column. The column
        /// name is looked up in its J_Encode form and the stored value is passed through J_Decode.
        /// The result is combined with the Access database file name, and the method reports
        /// whether that file exists.
        /// </summary>
        public bool GetDatabasePathExists()
        {
            DataSet dtsTemp = null;
            try
            {
                if (dtsTemp != null) dtsTemp.Clear();
                dtsTemp = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                if (dtsTemp == null)
                {
                    // When the XML cannot be converted, the data service is also disposed before
                    // returning false.
                    dmlService.Dispose();
                    return false;
                }
                // Only the first row of the first table is read. A missing table, row or column
                // throws, and the catch returns false.
                string strDatabasePath = Path.Combine(cmnService.J_Decode(dtsTemp.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Var.J_pMsAccessDatabaseName);
                if (File.Exists(strDatabasePath))
                    return true;
                else
                    return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same check as the parameterless overload, but it also hands back the decoded folder
        /// without the file name. DatabsePath is "" on every failure path.
        /// </summary>
        public bool GetDatabasePathExists(out string DatabsePath)
        {
            DataSet dtsTemp = null;
            try
            {
                DatabsePath = "";
                if (dtsTemp != null) dtsTemp.Clear();
                dtsTemp = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                if (dtsTemp == null)
                {
                    dmlService.Dispose();
                    return false;
                }
                string strDatabasePath = cmnService.J_Decode(dtsTemp.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                // The out value is captured before the database file name is appended, so callers
                // get the folder only.
                DatabsePath = strDatabasePath;
                strDatabasePath = Path.Combine(strDatabasePath, J_Var.J_pMsAccessDatabaseName);
                if (File.Exists(strDatabasePath))
                    return true;
                else
                    return false;
            }
            catch { DatabsePath = ""; return false; }
        }

        /// <summary>
        /// Adds an MST_SETUP row for a client machine by copying the settings of the row with
        /// SETUPID 1. Only the id and MACHINE_NAME are replaced, with ClientMachineNo and SerialNo.
        /// </summary>
        public void InsertMachineSrlNo(string SerialNo, string ClientMachineNo)
        {
            try
            {
                // Package type 1 never gets per-machine setup rows.
                if (T_PackageType == 1) return;
                // ClientMachineNo is concatenated unquoted, so it must be numeric text. An
                // existing row for that id is left untouched, so repeated calls add nothing.
                if (!dmlService.J_IsRecordExist(dmlService.J_pCommand, "MST_SETUP", "SETUPID = " + ClientMachineNo))
                {
                    // INSERT ... SELECT from SETUPID 1: if that row does not exist, the statement
                    // inserts nothing.
                    strSQL = @"INSERT INTO  MST_SETUP(
            SETUPID,
            MACHINE_NAME,
            PROXY_SETTINGS,
            HOST_ADDRESS,
            HOST_PORT,
            HOST_USER_NAME,
            HOST_PASSWORD,
            SHOW_BOOKMARK,
            SHOW_DEDUCTED_DATE,
            COPY_INTEREST_ALLOCATED,
            SHOW_NONSALARY_TDS_RATE,
            SHOW_ALLOCATED_FIELDS, 
            SHOW_DEDUCTEE_COMPANY_WISE, 
            PROHIBIT_ZERO_TAX_DEDUCTION, 
            SHOW_REGULAR_DEDUCTEE_CORRECTION, 
            ALLOT_AUTOMATIC_REF_NO
            )
      SELECT " + ClientMachineNo + @",
            '" + EscapeSql(SerialNo) + @"',
            PROXY_SETTINGS,
            HOST_ADDRESS,
            HOST_PORT,
            HOST_USER_NAME,
            HOST_PASSWORD,
            SHOW_BOOKMARK,
            SHOW_DEDUCTED_DATE,
            COPY_INTEREST_ALLOCATED,
            SHOW_NONSALARY_TDS_RATE,
            SHOW_ALLOCATED_FIELDS, 
            SHOW_DEDUCTEE_COMPANY_WISE, 
            PROHIBIT_ZERO_TAX_DEDUCTION, 
            SHOW_REGULAR_DEDUCTEE_CORRECTION, 
            ALLOT_AUTOMATIC_REF_NO
      FROM   MST_SETUP
      WHERE  SETUPID = 1";
                    dmlService.J_BeginTransaction();
                    // The commit runs only when J_ExecSql reports success for the insert.
                    if (!dmlService.J_ExecSql(strSQL)) return;
                    dmlService.J_Commit();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user rather than rethrown.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets T_MACHINE_ID. A server machine always gets 1. A client looks up its own registry
        /// name in the server-side XML list and takes the number paired with it. Any exception sets
        /// 0, and a client with no matching entry leaves the previous value.
        /// </summary>
        public void GetMachineID()
        {
            DataSet dts = null;
            string strMachineName = "";
            try
            {
                if (T_ClientServerMachine == T_CLIENT_SERVER_MACHINE.CLIENT_MACHINE)//For Client Connection
                {
                    // The machine name comes from the registry key
                    // T_pCompanyName\GetRegistryFolder(), under a value named by the string form
                    // of T_RegistrationInfo.Licensee_Name.
                    strMachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());
                    if (dts != null) dts.Clear();
                    dts = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                    if (dts == null)
                    {
                        dmlService.Dispose();
                        T_MACHINE_ID = 0;
                    }
                    string DBPath = "";
                    // Package 2 Enterprise clients read the SERVERPATH column. All other clients
                    // read DATABASENAME. Either folder must contain T_XmlConnectionFileNameServer.
                    if (T_PackageType == 2 && T_ClientServerMachine == T_CLIENT_SERVER_MACHINE.CLIENT_MACHINE && T_pEditionType == J_EditionType.Enterprise)
                    {
                        DBPath = cmnService.J_Decode(dts.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                    }
                    else
                    {
                        DBPath = cmnService.J_Decode(dts.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                    }
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(DBPath + "/" + T_XmlConnectionFileNameServer);
                    // Each "en" element is one entry: its decoded "ncam" child is compared with
                    // the registry name after ToUpper on both sides, so the match ignores case.
                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName("en");
                    foreach (XmlNode node in nodeList)
                    {

                        if (strMachineName.ToUpper() == cmnService.J_Decode(node["ncam"].InnerText).ToUpper())
                        {
                            // The decoded "oncam" text of the first matching entry becomes the
                            // machine id, and the loop stops there.
                            T_MACHINE_ID = cmnService.J_ReturnInt32Value(cmnService.J_Decode(node["oncam"].InnerText).ToUpper());
                            return;
                        }
                    }
                }
                else if (T_ClientServerMachine == T_CLIENT_SERVER_MACHINE.SERVER_MACHINE)
                {
                    T_MACHINE_ID = 1;
                    return;
                }
            }
            catch { T_MACHINE_ID = 0; }
        }

        /// <summary>
        /// Deletes this machine's MST_SETUP row, then drops each temporary table named by the tbl
        /// fields that currently exists. Passing 1 removes the row InsertMachineSrlNo copies new
        /// machine rows from.
        /// </summary>
        public void CLEAN_TEMP_DATABASE(long MachineID)
        {
            strSQL = "DELETE FROM MST_SETUP WHERE SetupId = " + MachineID;
            dmlService.J_ExecSql(strSQL);
            // Each existence check keeps DROP TABLE from running against a table that is absent.
            // The field values themselves are not cleared, so the names stay set after the drop.
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_TAX_SLAB_SUMMARY))
            {
                strSQL = "DROP TABLE " + tblTEMP_TAX_SLAB_SUMMARY;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_LATE_DEDUCTION_SUMMARY))
            {
                strSQL = "DROP TABLE " + tblTEMP_LATE_DEDUCTION_SUMMARY;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_SHORT_DEDUCTION_SUMMARY))
            {
                strSQL = "DROP TABLE " + tblTEMP_SHORT_DEDUCTION_SUMMARY;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_DEDUCTEE_DETAILS))
            {
                strSQL = "DROP TABLE " + tblTEMP_DEDUCTEE_DETAILS;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_CHALLAN_DETAILS))
            {
                strSQL = "DROP TABLE " + tblTEMP_CHALLAN_DETAILS;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_SALARY_DETAILS))
            {
                strSQL = "DROP TABLE " + tblTEMP_SALARY_DETAILS;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_DEDUCTEE_SUMM))
            {
                strSQL = "DROP TABLE " + tblTEMP_DEDUCTEE_SUMM;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_ERR_VALIDATION))
            {
                strSQL = "DROP TABLE " + tblTEMP_ERR_VALIDATION;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_MST_EMPLOYEE))
            {
                strSQL = "DROP TABLE " + tblTEMP_MST_EMPLOYEE;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_MST_DEDUCTEE))
            {
                strSQL = "DROP TABLE " + tblTEMP_MST_DEDUCTEE;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_TDS_FILE_DATA))
            {
                strSQL = "DROP TABLE " + tblTEMP_TDS_FILE_DATA;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_FH))
            {
                strSQL = "DROP TABLE " + tblTEMP_FH;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_BH))
            {
                strSQL = "DROP TABLE " + tblTEMP_BH;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_CD))
            {
                strSQL = "DROP TABLE " + tblTEMP_CD;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_DD))
            {
                strSQL = "DROP TABLE " + tblTEMP_DD;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_SD))
            {

                strSQL = "DROP TABLE " + tblTEMP_SD;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_C6A))
            {
                strSQL = "DROP TABLE " + tblTEMP_C6A;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_S16))
            {
                strSQL = "DROP TABLE " + tblTEMP_S16;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_CORR_CHALLAN))
            {
                strSQL = "DROP TABLE " + tblTEMP_CORR_CHALLAN;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_CHALLAN_CONTROL_TOTALS))
            {
                strSQL = "DROP TABLE " + tblTEMP_CHALLAN_CONTROL_TOTALS;
                dmlService.J_ExecSql(strSQL);
            }
            if (dmlService.J_IsDatabaseObjectExist(tblTEMP_MST_PARTY))
            {
                strSQL = "DROP TABLE " + tblTEMP_MST_PARTY;
                dmlService.J_ExecSql(strSQL);
            }
        }

        /// <summary>
        /// Returns false and changes nothing unless T_MACHINE_ID is positive. Otherwise it makes
        /// the machine id the product serial, so lock rows and table names share that key. It
        /// creates two per-machine tables if they are missing and names five more, all inside one
        /// transaction.
        /// </summary>
        public bool SET_TEMP_TABLES()
        {
            try
            {
                if (T_MACHINE_ID > 0)
                {
                    dmlService.J_BeginTransaction();
                    // For example, T_MACHINE_ID 3 gives T_pProductSerial "3" and the table names
                    // TEMP_REPORT_GRID_ITEMS_SELECTED_3 and TEMP_INVALID_PAN_3.
                    T_pProductSerial = Convert.ToString(T_MACHINE_ID);
                    tblTEMP_REPORT_GRID_ITEMS_SELECTED = "TEMP_REPORT_GRID_ITEMS_SELECTED_" + T_pProductSerial;
                    if (!dmlService.J_IsDatabaseObjectExist(tblTEMP_REPORT_GRID_ITEMS_SELECTED))
                    {
                        // J_GetDataType supplies the column definitions for the current database
                        // type; the first column uses J_Identity.YES.
                        strSQL = @"CREATE TABLE " + tblTEMP_REPORT_GRID_ITEMS_SELECTED + @"(
                " + cmnService.J_GetDataType("GRID_ITEMS_SELECTED_ID", J_Identity.YES) + @",
                " + cmnService.J_GetDataType("ITEM_ID", J_ColumnType.Long) + @",
                " + cmnService.J_GetDataType("ITEM_NAME", J_ColumnType.String, 255) + @",
                " + cmnService.J_GetDataType("ITEM_DETAIL", J_ColumnType.String, 255) + ")";
                        dmlService.J_ExecSql(strSQL);
                    }
                    tblTEMP_INVALID_PAN = "TEMP_INVALID_PAN_" + T_pProductSerial;
                    if (!dmlService.J_IsDatabaseObjectExist(tblTEMP_INVALID_PAN))
                    {
                        strSQL = @"CREATE TABLE " + tblTEMP_INVALID_PAN + @"(
                " + cmnService.J_GetDataType("INVALID_PAN_ID", J_Identity.YES) + @",
                " + cmnService.J_GetDataType("NAME_DESC", J_ColumnType.String, 255) + @",
                " + cmnService.J_GetDataType("PAN", J_ColumnType.String, 10) + @",
                " + cmnService.J_GetDataType("VERIFIED_NAME", J_ColumnType.String, 255) + ")";
                        dmlService.J_ExecSql(strSQL);
                    }
                    // These names are only assigned here; their tables are created elsewhere
                    // (the challan reports make theirs on first use).
                    tblTEMP_TRANSACTION_ENTRY = "TEMP_TRANSACTION_ENTRY_" + T_pProductSerial;
                    tblTEMP_CHALLAN_DETAILS_REPORT = "TEMP_CHALLAN_DETAILS_REPORT_" + T_pProductSerial;
                    tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = "TEMP_CHALLAN_DETAILS_REPORT_QUERY_" + T_pProductSerial;
                    tblTEMP_ERR_VALIDATION_AIR = "TEMP_ERR_VALIDATION_AIR_" + T_pProductSerial;
                    tblTEMP_MST_TRANSACTING_PARTY = "TEMP_MST_TRANSACTING_PARTY_" + T_pProductSerial;
                    dmlService.J_Commit();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // On any exception the message is shown and the transaction is rolled back before
                // returning false.
                cmnService.J_UserMessage(ex.Message);
                dmlService.J_Rollback();
                return false;
            }
        }

        /// <summary>
        /// Empties every table whose name starts with TEMP, for every machine. This includes
        /// TEMP_STACK_BASIC_INFO, so all locks are released at once.
        /// </summary>
        public bool UnlockAllReturns()
        {
            try
            {
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                {
                    // The separate connection is used only to read the table list. The deletes run
                    // through dmlService.
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(dmlService.J_pConnectionString))
                    {
                        conn.Open();
                        DataTable dt = conn.GetSchema("tables");
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            // Substring(0, 4) throws for a table name shorter than four
                            // characters. The catch then shows the message and returns false, and
                            // any deletes already made stay in place.
                            if (Convert.ToString(dt.Rows[i]["TABLE_NAME"]).Trim().ToUpper().Substring(0, 4) == "TEMP")
                            {
                                strSQL = "DELETE FROM " + Convert.ToString(dt.Rows[i]["TABLE_NAME"]).Trim();
                                dmlService.J_ExecSql(strSQL, J_SQLType.DDL);
                            }
                        }
                        dt.Dispose();
                        conn.Dispose();
                        conn.Close();
                    }
                }
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                {
                    using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(dmlService.J_pConnectionString))
                    {
                        conn.Open();
                        DataTable dt = conn.GetSchema("tables");
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            if (Convert.ToString(dt.Rows[i]["TABLE_NAME"]).Trim().ToUpper().Substring(0, 4) == "TEMP")
                            {
                                strSQL = "DELETE FROM " + Convert.ToString(dt.Rows[i]["TABLE_NAME"]).Trim();
                                dmlService.J_ExecSql(strSQL, J_SQLType.DDL);
                            }
                        }
                        dt.Dispose();
                        conn.Dispose();
                        conn.Close();
                    }
                }
                cmnService.J_UserMessage("All the returns are now unlocked.", MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the command through cmd /c with no window and returns a fixed 18-character slice of
        /// its standard output. Any failure shows a message and returns "".
        /// </summary>
        public string ExecuteCommandSync(string command)
        {
            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo("cmd", "/c " + command);
                procStartInfo.RedirectStandardOutput = true;
                procStartInfo.UseShellExecute = false;
                procStartInfo.CreateNoWindow = true;
                Process proc = new Process();
                proc.StartInfo = procStartInfo;
                proc.Start();
                // ReadToEnd blocks until the process closes its output, which makes the call
                // synchronous.
                string result = proc.StandardOutput.ReadToEnd();
                string[] arrDBPathParts = J_Var.J_pDBPath.Split(new string[] { "\\" }, StringSplitOptions.None);
                // Fixed offsets into the command output: the start is 18 plus the trimmed length
                // of the third backslash-separated part of J_pDBPath plus 4, and 18 characters are
                // taken. With J_pDBPath "C:\Data\Server\x", arrDBPathParts[2] is "Server" (6), so the slice
                // is 18 characters from index 28. A path with fewer than three parts or a shorter
                // output throws, and the catch then returns "".
                result = result.Substring(18 + arrDBPathParts[2].Trim().Length + 4, 18);
                return result;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return "";
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null value is returned as null, and concatenating it into strSQL yields an empty
            // literal ''.
            if (value == null) return value;
            return value.Replace("'", "''");
        }
        #endregion

    }
}
