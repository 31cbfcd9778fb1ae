/*
 * Each static field keeps one copy shared by the whole process, so a value set anywhere is seen by
 * every later reader.
 */
using System;

namespace PRINONEX.Classes
{
    /// <summary>
    /// The session's state: set at start-up (Program.Main, mdiAIR's load, PRINONEX.GetSetup) and read by every form.
    /// </summary>
    public static class J_Var
    {
        public static string J_pProjectName = "PRINONEX";
        public static string J_pXmlConnectionFileName = "Connection.xml";
        /// <summary>
        /// Stays MsAccess until start-up sets another type.
        /// </summary>
        public static J_DatabaseType J_pDatabaseType = J_DatabaseType.MsAccess;
        public static J_ApplicationType J_pApplicationType;
        public static J_LoginScreen J_pLoginScreen;
        public static string J_pServerName = "";
        public static string J_pDatabaseName = "";
        public static string J_pMsAccessDatabaseName = "PRINONEX.mdb";
        public static string J_pDBPath = "";
        public static string J_pEnterpriseServerPath = "";
        /// <summary>
        /// Empty until set; DateService's converters return "" for such a blank date.
        /// </summary>
        public static string J_pFABegDate = "";
        public static string J_pFAEndDate = "";
        public static string J_pBranchCode = "";
        public static string J_pBranchName = "";
        /// <summary>
        /// Compared with J_ReportEnum's constants; 0 before any report is chosen.
        /// </summary>
        public static int J_pReportEnumIndex;
        public static FormSys.mdiAIR frmMain;
    }
}
