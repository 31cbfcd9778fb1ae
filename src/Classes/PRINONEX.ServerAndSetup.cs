/*
 * Keeps a server-side XML record, under the root "cum", of the encoded product serial, version,
 * server name and edition, plus a "sltddn" list of registered client machines.
 * CreateXMLFileForSERVER builds or refreshes that record, UpdateXMLFileForCLIENT appends client
 * entries, and AllowClientRegistration and MatchMachineName read those entries back. The
 * GetServer* readers find the record through the connection XML in the startup folder, and
 * GetServerDateTime passes the stored server name to RemoteDateTime to build a date literal for
 * SQL. GetSetup copies MST_SETUP flags into class fields, and each registry trial-counter write is
 * paired with a later check keyed by the package year. Other helpers generate activation numbers,
 * validate PANs, fetch the previous quarter's token and sign PDFs.
 */
#region " Imports "
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Management;
using System.Configuration.Install;

#endregion " End of Imports "

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        #region "Function to get Remote System Date (IST Time)"
        /// <summary>
        /// Asks the named machine for its clock through the Windows NetRemoteTOD call and returns
        /// it as "dd/MMM/yyyy HH:mm:ss" text (month abbreviation, 24-hour clock) after adding 330
        /// minutes; when the call fails an empty string is returned.
        /// </summary>
        public string RemoteDateTime(string ServerAddress)
        {
            string strDate = "";
            IntPtr BufPtr = System.IntPtr.Zero;

            uint rtod;

            // NetRemoteTOD takes a UNC-style server name, so two backslashes are put before the
            // address; a result of 0 means success, and BufPtr then points at a buffer that the
            // API allocated.
            rtod = NetRemoteTOD("\\\\" + ServerAddress, ref BufPtr);

            TIME_OF_DAY_INFO TOD = new TIME_OF_DAY_INFO();

            if (rtod == 0)
            {
                // Copies the unmanaged buffer into the managed TIME_OF_DAY_INFO struct so that its
                // year-to-second fields can be read.
                TOD = (TIME_OF_DAY_INFO)Marshal.PtrToStructure(BufPtr, typeof(TIME_OF_DAY_INFO));
                DateTime dtRemoteTime = new DateTime(Convert.ToInt32(TOD.tod_year), Convert.ToInt32(TOD.tod_month), Convert.ToInt32(TOD.tod_day), Convert.ToInt32(TOD.tod_hours), Convert.ToInt32(TOD.tod_mins), Convert.ToInt32(TOD.tod_secs));
                dtRemoteTime = DateTime.Parse(dtRemoteTime.ToString());
                // Shifts the time forward by 5 hours 30 minutes; for example 08:45:00 from the
                // server becomes 14:15:00, and times after 18:30 roll into the next day.
                dtRemoteTime = dtRemoteTime.AddMinutes(330d);
                strDate = dtRemoteTime.ToString("dd/MMM/yyyy HH:mm:ss");

                // The API-owned buffer is released with NetApiBufferFree once the struct has been
                // copied; a nonzero result only shows a message box, and the formatted date is
                // still returned.
                uint uintFreeResult = NetApiBufferFree(BufPtr);

                if (uintFreeResult != 0)
                {
                    MessageBox.Show("Memory cleanup failed");
                }
            }

            return strDate;
        }
        #endregion "End of RemoteDateTime"

        #region "Function To Create XML File For Server"
        //Create XML file
        public void CreateXMLFileForSERVER(string PathWithFileName, string ProductSerialNo, string ProductVersion, string ServerName, string ServerEdition)
        {
            // For an existing file only the serial, version, server name and edition nodes are
            // overwritten, so "nwla" and the registered clients under "sltddn" are kept; if one of
            // these nodes is missing, SelectSingleNode returns null and the method throws. The
            // file is saved after each node.
            if (File.Exists(PathWithFileName) == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(PathWithFileName);
                xmlDoc.SelectSingleNode("cum/lrs").InnerText = cmnService.J_Encode(ProductSerialNo);
                xmlDoc.Save(PathWithFileName);
                xmlDoc.SelectSingleNode("cum/srv").InnerText = cmnService.J_Encode(ProductVersion);
                xmlDoc.Save(PathWithFileName);
                xmlDoc.SelectSingleNode("cum/nvrs").InnerText = cmnService.J_Encode(ServerName);
                xmlDoc.Save(PathWithFileName);
                xmlDoc.SelectSingleNode("cum/evrs").InnerText = cmnService.J_Encode(ServerEdition);
                xmlDoc.Save(PathWithFileName);
            }
            else
            {
                // For a new file an empty file is created and closed first, then the whole
                // document is built in memory and written by the single Save at the end.
                File.Create(PathWithFileName).Close();

                XmlDocument xmlDoc = new XmlDocument();

                // Every node hangs off the root "cum", which the readers below address with paths
                // such as "cum/srv" and "cum/sltddn".
                XmlNode rootNode = xmlDoc.AppendChild(xmlDoc.CreateElement("cum"));

                XmlNode childNode = rootNode.AppendChild(xmlDoc.CreateElement("lrs"));
                childNode.InnerText = cmnService.J_Encode(ProductSerialNo);

                childNode = rootNode.AppendChild(xmlDoc.CreateElement("srv"));
                childNode.InnerText = cmnService.J_Encode(ProductVersion);

                // "nwla" is written only when the file is first created, holding the encoded text
                // "2"; the update branch never touches it.
                childNode = rootNode.AppendChild(xmlDoc.CreateElement("nwla"));
                childNode.InnerText = cmnService.J_Encode("2");

                childNode = rootNode.AppendChild(xmlDoc.CreateElement("nvrs"));
                childNode.InnerText = cmnService.J_Encode(ServerName);

                childNode = rootNode.AppendChild(xmlDoc.CreateElement("evrs"));
                childNode.InnerText = cmnService.J_Encode(ServerEdition);

                // Left empty and unencoded; UpdateXMLFileForCLIENT appends one "en" child here per
                // registered client, and AllowClientRegistration counts those children.
                childNode = rootNode.AppendChild(xmlDoc.CreateElement("sltddn"));
                childNode.InnerText = "";

                xmlDoc.Save(PathWithFileName);
            }
        }
        #endregion "End of Function To Create XML File For Server"

        #region "Function To Create XML File For Server"
        //Get allowed version list XML file
        public string GetAllowedVersionXMLFileForSERVER(string PathWithFileName, string TagName)
        {
            // Returns the decoded text of "cum/" plus TagName, so TagName "srv" gives the stored
            // version; a missing file gives an empty string, while a missing tag throws because
            // SelectSingleNode returns null.
            if (File.Exists(PathWithFileName) == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(PathWithFileName);

                XmlNode xmln = xmlDoc.SelectSingleNode("cum/" + TagName + "");
                string strValue = cmnService.J_Decode(xmln.InnerText);

                return strValue;
            }
            else
                return "";
        }
        #endregion "End of Function To Create XML File For Server"

        #region "Check registration limit"
        /// <summary>
        /// Returns true while the number of entries under "cum/sltddn" is below AllowedNodes; with
        /// AllowedNodes 5, four entries allow one more client and five refuse. A missing file, a
        /// missing node or any load error returns false.
        /// </summary>
        public bool AllowClientRegistration(string PathWithFileName, int AllowedNodes)
        {
            try
            {
                if (File.Exists(PathWithFileName) == true)
                {
                    int ValidateContent = 0;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(PathWithFileName);

                    XmlNode xmln = xmlDoc.SelectSingleNode("cum/sltddn");
                    // ChildNodes counts every child of "sltddn"; in files written by this class
                    // those children are the "en" client entries.
                    ValidateContent = xmln.ChildNodes.Count;

                    if (ValidateContent >= AllowedNodes)
                        return false;
                    else
                        return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion "Check registration limit"

        #region "Function To Update XML File For Server"

        // UPDATE XML FILE FOR SERVER NODE
        public void UpdateXMLFileForSERVER(string PathWithFileName, string ChildTagNames, string ElementValue)
        {
            // ChildTagNames is a full path from the root, such as "cum/nvrs"; the value is encoded
            // before it is stored, and a missing file is silently ignored.
            if (File.Exists(PathWithFileName) == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(PathWithFileName);
                xmlDoc.SelectSingleNode(ChildTagNames).InnerText = cmnService.J_Encode(ElementValue);
                xmlDoc.Save(PathWithFileName);
            }
        }

        // ADD CLIENT ID IN XML FILE
        public void UpdateXMLFileForCLIENT(string PathWithFileName, string MachineName, string MachineNo)
        {
            // Appends an "en" entry holding the encoded machine name ("ncam") and machine number
            // ("oncam") under "cum/sltddn" and saves. The limit and duplicate checks are in
            // AllowClientRegistration and MatchMachineName, which read this same file. A missing
            // file leaves nothing written.
            if (File.Exists(PathWithFileName) == true)
            {
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.Load(PathWithFileName);

                XmlNode xmln = xmlDoc.SelectSingleNode("cum/sltddn");

                XmlNode childNode = xmln.AppendChild(xmlDoc.CreateElement("en"));

                XmlNode childNode1 = childNode.AppendChild(xmlDoc.CreateElement("ncam"));

                childNode1.InnerText = cmnService.J_Encode(MachineName);

                childNode1 = childNode.AppendChild(xmlDoc.CreateElement("oncam"));

                childNode1.InnerText = cmnService.J_Encode(MachineNo);

                xmlDoc.Save(PathWithFileName);
            }
        }
        #endregion "End of Function To Update XML File For Server"

        #region "Function To Check XML File For Server Node"
        // CHECK CLIENT ALLOCATED MACHINENAME
        public bool MatchMachineName(string PathWithFileName, string MachineName)
        {
            // Returns true only when no "en" entry's decoded "ncam" equals MachineName, so true
            // means the name is not yet registered. A missing file, an entry without "ncam", or
            // any other error returns false.
            try
            {
                if (File.Exists(PathWithFileName) == true)
                {
                    XmlDocument xmlDoc = new XmlDocument();

                    xmlDoc.Load(PathWithFileName);

                    // Get the list of name nodes.
                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName("en");

                    // Check the list for matching nodes.
                    foreach (XmlNode node in nodeList)
                    {
                        // The comparison ignores case through ToUpper: a stored "pc-01" becomes
                        // "PC-01", so MachineName "Pc-01" matches and the method returns false.
                        if (MachineName.ToUpper() == cmnService.J_Decode(node["ncam"].InnerText).ToUpper())
                            return false;
                    }

                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion "End of Function To Check XML File For Server Node"

        //TAKING BOTH SERVER AND CLIENT VERSION 
        #region "Function To return Server Version Detail"
        // RETURN SERVER VERSION
        public string GetServerVersion()
        {
            DataSet DS = null;
            string strVersion;
            try
            {
                if (DS != null)
                    DS.Clear();

                // The connection XML next to the executable is loaded into a DataSet; each column
                // is looked up by its encoded name, and the cell is decoded back into a folder
                // path. A null DataSet disposes dmlService and returns an empty string.
                DS = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

                if (DS == null)
                {
                    dmlService.Dispose();
                    return "";
                }
                string strFileName = "";
                // Edition type 8 takes the folder from the SERVERPATH column, and any other
                // edition from DATABASENAME; only the first row is read.
                if (T_pEditionType == 8)
                    strFileName = cmnService.J_Decode(DS.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                else
                    strFileName = cmnService.J_Decode(DS.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                XmlDocument xmlDoc = new XmlDocument();
                // The server XML is expected in that folder under the file name held in
                // T_XmlConnectionFileNameServer.
                xmlDoc.Load(strFileName + "/" + T_XmlConnectionFileNameServer);
                XmlNode xmln = xmlDoc.SelectSingleNode("cum/srv");
                strVersion = cmnService.J_Decode(xmln.InnerText);

                // An empty stored version is reported as "0", while any exception (missing file,
                // column or node) returns an empty string, so callers can tell the two cases
                // apart.
                if (strVersion == "")
                {
                    strVersion = "0";
                    return strVersion;
                }
                else
                {
                    return strVersion;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion "End of Function To Return Server Version Detail"

        #region "Function To Return Server Name"
        // RETURN SERVER NAME
        public string GetServerName()
        {
            DataSet DS = null;
            string strServerName;
            try
            {
                if (DS != null)
                    DS.Clear();

                DS = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

                if (DS == null)
                {
                    dmlService.Dispose();
                    return "";
                }

                // Unlike GetServerVersion, the folder always comes from DATABASENAME, whatever the
                // edition type.
                string strServerFolder = cmnService.J_Decode(DS.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strServerFolder + "/" + T_XmlConnectionFileNameServer);
                XmlNode xmln = xmlDoc.SelectSingleNode("cum/nvrs");
                strServerName = cmnService.J_Decode(xmln.InnerText);

                // An empty stored name stays empty, so callers see the same result for "no name
                // stored" and for a read error.
                if (strServerName == "")
                {
                    strServerName = "";
                    return strServerName;
                }
                else
                {
                    return strServerName;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion "End of Function To Return Server Version Name"

        #region "Function To Return DateTime"
        /// <summary>
        /// Returns the server's current date as a fragment ready to drop into SQL, or the text
        /// "null" when no date can be found; the source depends on edition and package type.
        /// Outside Enterprise, package types other than 1 and 2 get an empty string.
        /// </summary>
        public string GetServerDateTime()
        {
            string strServerDateTime = "";
            if (T_pEditionType == J_EditionType.Enterprise)//For SQL server
            {
                // Enterprise edition asks the database through dmlService and wraps the answer on
                // both sides with the delimiter from cmnService.J_DateOperator.
                strServerDateTime = dmlService.J_ReturnServerDate();
                if (strServerDateTime == "")
                    strServerDateTime = "null";
                else
                    strServerDateTime = cmnService.J_DateOperator() + strServerDateTime + cmnService.J_DateOperator();
            }
            else
            {
                if (T_PackageType == 2)//For server
                {
                    // Package type 2 reads the server name from the server XML and asks that
                    // machine's clock through RemoteDateTime; GetServerName runs twice here, and
                    // each call loads both XML files.
                    if (GetServerName() != "")
                        strServerDateTime = RemoteDateTime(GetServerName());
                    if (strServerDateTime == "")
                        strServerDateTime = "null";
                    else
                        strServerDateTime = cmnService.J_DateOperator() + strServerDateTime + cmnService.J_DateOperator();
                }
                else if (T_PackageType == 1)//For single user version for Access
                {
                    //Server Date
                    if (J_Var.J_pDBPath.Substring(0, 2) == @"\\")
                    {
                        // For a UNC path the server name lies between the leading two backslashes
                        // and the next one: in "\\SRV\Data\db.mdb" the next backslash is at index
                        // 5, so "\\SRV" is kept and its first two characters are dropped, which
                        // leaves "SRV".
                        string strServer = J_Var.J_pDBPath.Substring(0, J_Var.J_pDBPath.IndexOf(@"\", 2)).Substring(2);
                        strServerDateTime = RemoteDateTime(strServer);
                    }
                    else
                        strServerDateTime = System.DateTime.Now.ToString();//For local date

                    // Access needs the text wrapped as CDATE('...'). The local branch passes
                    // DateTime.Now in the current culture's default format, and the remote branch
                    // passes RemoteDateTime's fixed format.
                    if (strServerDateTime == "")
                        strServerDateTime = "null";
                    else
                        strServerDateTime = "CDATE('" + strServerDateTime + "')";
                }
            }
            return strServerDateTime;
        }
        #endregion "End of Function To Return DateTime"

        #region "Function To Return Server Edition Detail"
        // RETURN SERVER EDITION
        public string GetServerEdition()
        {
            DataSet DS = null;
            string strEdition = "";
            try
            {
                if (DS != null)
                    DS.Clear();

                DS = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

                if (DS == null)
                {
                    dmlService.Dispose();
                    return "";
                }

                // Same lookup as GetServerName: the DATABASENAME folder, then "cum/evrs" from the
                // server XML.
                string strFileName = cmnService.J_Decode(DS.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strFileName + "/" + T_XmlConnectionFileNameServer);
                XmlNode xmln = xmlDoc.SelectSingleNode("cum/evrs");
                strEdition = cmnService.J_Decode(xmln.InnerText);

                // As with the version, an empty edition becomes "0", while any error returns an
                // empty string.
                if (strEdition == "")
                {
                    strEdition = "0";
                    return strEdition;
                }
                else
                {
                    return strEdition;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion "End of Function To Return Edition Detail"
        #region "Function To Generate Activation No. & Validate Activation No."

        #region "Function To Geneate Random Number For Activation"
        // GENERATE RANDOM NUMBER
        public string T_GenerateRandomNumber()
        {
            // Four bytes from a cryptographic random generator form one unsigned 32-bit value.
            byte[] RndBytes = new byte[4];
            using (RandomNumberGenerator RndNum = RandomNumberGenerator.Create())
            {
                RndNum.GetBytes(RndBytes);
            }

            int intRnd = 0;
            // The remainder modulo 89999999 lies between 0 and 89999998, so the result always has
            // eight digits, from 10000000 to 99999998; a raw value of 90000000 leaves remainder 1
            // and gives 10000001.
            intRnd = 10000000 + (int)(BitConverter.ToUInt32(RndBytes, 0) % 89999999u);

            return intRnd.ToString();
        }
        #endregion "End of Function To Geneate Random Number For Activation"

        #region "Function To Check Activation No. For Multi User"
        // GENERATE ACTIVATION NO FOR MULTI USER
        public string T_GenerateActivationNumberMU(string SerialNoSU, string SerialNoMU)
        {
            // Null serial numbers throw on ToUpper and fall into the catch, which returns an empty
            // string.
            try
            {
                string strCharLN = "";  //Data Sting
                string strCharAN = "";  //Hexadecimal number

                int intValAN = 0;

                // Both serials are upper-cased, so letter case in the input does not change the
                // result, and the fixed text between them adds the same amount to every sum.
                strCharLN = SerialNoSU.ToUpper() + "PRINONEX" + SerialNoMU.ToUpper();

                // Only the total of the UTF-16 code values counts, not their order, so serials
                // that hold the same characters in any arrangement give the same activation
                // number.
                foreach (char c in strCharLN)
                {
                    intValAN = intValAN + (int)c;
                }

                // The value is the sum of the character codes of SerialNoSU + "PRINONEX" +
                // SerialNoMU, all in upper case, times 9999. For example, a sum of 1000 gives
                // 9999000, which is "989298" in upper-case hex.
                intValAN = intValAN * 9999;

                strCharAN = intValAN.ToString("X");

                return strCharAN;
            }
            catch
            {
                return "";
            }
        }
        #endregion "End of Function To Check Activation No. For Multi User"

        #endregion "End of Function To Generate Activation No. & Validate Activation No."

        #region "Function For AUTO_BACKUP OF DATABASE"
        //FOR AUTO_BCKUP OF DATABASE
        public void AUTO_BACKUP()
        {
        }
        #endregion "End For AUTO_BACKUP OF DATABASE"

        #region "GET SETUP"
        //GET SETUP OF FROM DATABASE
        public void GetSetup()
        {
            // The reader is declared outside the try so that the catch can close it.
            IDataReader drSetup = null;
            try
            {
                // Reads every setting column from MST_SETUP; the WHERE clause is added only in the
                // branch below.
                strSQL = @"SELECT SetupId,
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
                       ALLOT_AUTOMATIC_REF_NO, 
                       ENABLE_DEDUCTEE_FIRST,
                       BACKUP_REMINDER_DAYS, 
                       ROUND_OFF_TAXABLE_AMOUNT, 
                       AUTO_CALCULATE_TDS_RATE, 
                       SHOW_COLUMNS_FORM16_PARTB, 
                       ENABLE_LOCK_RETURN, 
                       ENABLE_REFERENCE_NO, 
                       SHARE_REFERENCE_NO_F24Q, 
                       SHARE_REFERENCE_NO_F26Q, 
                       SHARE_REFERENCE_NO_F27Q, 
                       EMBEDDED_DEDUCTEE_SEARCH, 
                       DEDUCTED_DATE_EXCEL,
                       ENABLE_AUTO_POPULATE_DEDUCTEE_CODE, 
                       BROWSER_LOGIN_TRACES, 
                       ENABLE_HIDE_PASSWORD, 
                       DEFAULT_MINOR_CODE, 
                       LOAD_SECTION_AUTO, 
                       ENABLE_NSDL_TEXT_CAPS_LOCK 
                FROM   MST_SETUP ";

                // Package type 2 with a positive machine ID reads only the row whose SETUPID
                // equals that ID. Otherwise every row is read, and because the loop assigns the
                // same fields for each row, the last row returned sets them.
                if (T_PackageType == 2)//For Server
                {
                    if (T_MACHINE_ID > 0)
                        strSQL = strSQL + " WHERE SETUPID = " + T_MACHINE_ID + " ";
                }

                // A separate DMLService runs the reader and is disposed after it; the later scalar
                // query goes through the shared dmlService.
                DMLService dmlSetupService = new DMLService();

                drSetup = dmlSetupService.J_ExecSqlReturnReader(dmlSetupService.J_pCommand, strSQL);

                // With no reader the method returns before the temp path and backup reminder days
                // are set, so they keep their earlier values.
                if (drSetup == null)
                    return;

                while (drSetup.Read())
                {
                    // Each flag becomes true only when the column's text is exactly "1"; NULL, "0"
                    // or any other value gives false.
                    if (Convert.ToString(drSetup["SHOW_BOOKMARK"]) == "1")
                        T_pBookMarkOption = true;
                    else
                        T_pBookMarkOption = false;

                    if (Convert.ToString(drSetup["SHOW_DEDUCTED_DATE"]) == "1")
                        T_ShowDeductedDate = true;
                    else
                        T_ShowDeductedDate = false;

                    if (Convert.ToString(drSetup["COPY_INTEREST_ALLOCATED"]) == "1")
                        T_CopyInterestAllocated = true;
                    else
                        T_CopyInterestAllocated = false;

                    if (Convert.ToString(drSetup["SHOW_NONSALARY_TDS_RATE"]) == "1")
                        T_ShowNonSalaryTDSRate = true;
                    else
                        T_ShowNonSalaryTDSRate = false;

                    // With the proxy on, address and port are copied, and username and password
                    // only when a username is stored, so an empty username leaves the earlier
                    // credentials in place. With the proxy off, only T_ProxySettings changes to
                    // "No".
                    if (Convert.ToString(drSetup["PROXY_SETTINGS"]) == "1")
                    {
                        T_ProxySettings = "Yes";
                        T_ProxyAddress = Convert.ToString(drSetup["HOST_ADDRESS"]);
                        T_ProxyPort = Convert.ToString(drSetup["HOST_PORT"]);
                        if (Convert.ToString(drSetup["HOST_USER_NAME"]) != "")
                        {
                            T_ProxyUsername = Convert.ToString(drSetup["HOST_USER_NAME"]);
                            T_ProxyPassword = Convert.ToString(drSetup["HOST_PASSWORD"]);
                        }
                    }
                    else
                        T_ProxySettings = "No";

                    if (Convert.ToString(drSetup["SHOW_ALLOCATED_FIELDS"]) == "1")
                        T_ShowAllocatedFields = true;
                    else
                        T_ShowAllocatedFields = false;

                    if (Convert.ToString(drSetup["SHOW_DEDUCTEE_COMPANY_WISE"]) == "1")
                        T_ShowCompanyWiseDeductee = true;
                    else
                        T_ShowCompanyWiseDeductee = false;

                    if (Convert.ToString(drSetup["PROHIBIT_ZERO_TAX_DEDUCTION"]) == "1")
                        T_ProhibitZeroTaxDeduction = true;
                    else
                        T_ProhibitZeroTaxDeduction = false;

                    if (Convert.ToString(drSetup["SHOW_REGULAR_DEDUCTEE_CORRECTION"]) == "1")
                        T_ShowRegularDeducteeCorrection = true;
                    else
                        T_ShowRegularDeducteeCorrection = false;

                    if (Convert.ToString(drSetup["ALLOT_AUTOMATIC_REF_NO"]) == "1")
                        T_AllotAutomaticRefNo = true;
                    else
                        T_AllotAutomaticRefNo = false;

                    if (Convert.ToString(drSetup["ENABLE_DEDUCTEE_FIRST"]) == "1")
                        T_EnableDeducteeFirst = true;
                    else
                        T_EnableDeducteeFirst = false;

                    if (Convert.ToString(drSetup["AUTO_CALCULATE_TDS_RATE"]) == "1")
                        T_EnableAutoCalculateTdsRate = true;
                    else
                        T_EnableAutoCalculateTdsRate = false;

                    if (Convert.ToString(drSetup["ROUND_OFF_TAXABLE_AMOUNT"]) == "1")
                        T_EnableRoundOffTaxableAmt = true;
                    else
                        T_EnableRoundOffTaxableAmt = false;

                    if (Convert.ToString(drSetup["SHOW_COLUMNS_FORM16_PARTB"]) == "1")
                        T_ShowColumnsForm16PartB = true;
                    else
                        T_ShowColumnsForm16PartB = false;

                    if (Convert.ToString(drSetup["ENABLE_LOCK_RETURN"]) == "1")
                        T_EnableLockReturn = true;
                    else
                        T_EnableLockReturn = false;

                    if (Convert.ToString(drSetup["ENABLE_REFERENCE_NO"]) == "1")
                        T_EnableReferenceNo = true;
                    else
                        T_EnableReferenceNo = false;

                    if (Convert.ToString(drSetup["SHARE_REFERENCE_NO_F24Q"]) == "1")
                        T_ShareReferenceNoF24Q = true;
                    else
                        T_ShareReferenceNoF24Q = false;

                    if (Convert.ToString(drSetup["SHARE_REFERENCE_NO_F26Q"]) == "1")
                        T_ShareReferenceNoF26Q = true;
                    else
                        T_ShareReferenceNoF26Q = false;
                    
                    if (Convert.ToString(drSetup["SHARE_REFERENCE_NO_F27Q"]) == "1")
                        T_ShareReferenceNoF27Q = true;
                    else
                        T_ShareReferenceNoF27Q = false;

                    // The embedded-search option also sets the LIKE wildcard kept in
                    // T_DeducteeSearchLikeOperator: "%" when on, an empty string when off.
                    if (Convert.ToString(drSetup["EMBEDDED_DEDUCTEE_SEARCH"]) == "1")
                    {
                        T_EmbedDeducteeSearch = true;
                        T_DeducteeSearchLikeOperator = "%";
                    }
                    else
                    {
                        T_EmbedDeducteeSearch = false;
                        T_DeducteeSearchLikeOperator = "";
                    }

                    if (Convert.ToString(drSetup["DEDUCTED_DATE_EXCEL"]) == "1")
                        T_DeductedDateExcel = true;
                    else
                        T_DeductedDateExcel = false;
                    
                    if (Convert.ToString(drSetup["ENABLE_AUTO_POPULATE_DEDUCTEE_CODE"]) == "1")
                        T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE = true;
                    else
                        T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE = false;

                    if (Convert.ToString(drSetup["BROWSER_LOGIN_TRACES"]) == "1")
                        T_BROWSER_LOGIN_TRACES = true;
                    else
                        T_BROWSER_LOGIN_TRACES = false;

                    if (Convert.ToString(drSetup["ENABLE_HIDE_PASSWORD"]) == "1")
                        T_ENABLE_HIDE_PASSWORD = true;
                    else
                        T_ENABLE_HIDE_PASSWORD = false;

                    // Copied as text without checking; a NULL column gives an empty string through
                    // Convert.ToString.
                    T_DEFAULT_MINOR_CODE = Convert.ToString(drSetup["DEFAULT_MINOR_CODE"]);

                    if (Convert.ToString(drSetup["ENABLE_NSDL_TEXT_CAPS_LOCK"]) == "1")
                        T_ENABLE_NSDL_TEXT_CAPS_LOCK = true;
                    else
                        T_ENABLE_NSDL_TEXT_CAPS_LOCK = false;

                    if (Convert.ToString(drSetup["LOAD_SECTION_AUTO"]) == "1")
                        T_ENABLE_LOAD_SECTION_AUTO = true;
                    else
                        T_ENABLE_LOAD_SECTION_AUTO = false;

                }
                // Read from the registry once all rows have been processed, not from MST_SETUP.
                T_TempFileCreationPath = T_GetFileCreationPathFromRegistry();

                drSetup.Close();
                drSetup.Dispose();
                dmlSetupService.Dispose();

                // Backup reminder days always come from the row with SetupId 1, even when the loop
                // above read a machine-specific row.
                T_pBackupReminderDays = cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BACKUP_REMINDER_DAYS FROM MST_SETUP WHERE SetupId = 1")));
            }
            catch (Exception ex)
            {
                // On any error the reader is closed if it was opened and the message is shown;
                // fields set before the failure keep their new values, and the rest keep their old
                // ones.
                if (drSetup != null)
                {
                    drSetup.Close();
                    drSetup.Dispose();
                }

                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion "GET SETUP"

        #region "Function to fetch last quarter token number"
        /// <summary>
        /// Returns PRN_NO of the quarter before the given one for the same company and form, or an
        /// empty string when no row is found or any error occurs.
        /// </summary>
        public string GetPreviousTokenNo(long FAYear, string Qtr, string FormNo, long CompanyId)
        {
            try
            {
                // Q1 steps back to Q4 of the previous year (FAYear N becomes N-1). Other quarters
                // take the digit after "Q" and subtract one, so "Q3" becomes "Q2".
                if (Qtr == "Q1")
                {
                    FAYear -= 1; Qtr = "Q4";
                }
                else
                {
                    Qtr = "Q" + (cmnService.J_ReturnInt16Value(Qtr.Substring(1, 1)) - 1);
                }
                // Single quotes in the text values are doubled before concatenation, and a null
                // FormNo is treated as empty; the numeric values are inserted directly.
                strSQL = "SELECT PRN_NO FROM TRN_BASIC_INFO WHERE COMPANY_ID = " + CompanyId + " AND ASST_ID = " + FAYear + " AND QTR ='" + Qtr.Replace("'", "''") + "' AND FORM_NO ='" + (FormNo ?? "").Replace("'", "''") + "' ";

                // Convert.ToString turns a null or DBNull scalar into an empty string.
                return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region "Function to ValidatePAN"
        /// <summary>
        /// It will validate PAN card number
        /// </summary>
        /// <param name="PAN"> PAN in CHARINT10 format</param>
        /// <returns>return PAN card number if valid and null string if invalid pan card</returns>
        public string ValidatePAN(string PAN)
        {
            // A null PAN throws here, since nothing catches it. The checks run in order: blank,
            // length exactly 10 before trimming, the three placeholder texts, letters in J_Left 5,
            // digits in J_Mid(PAN, 5, 4), and a letter in J_Right 1. "ABCDE1234F" passes and comes
            // back unchanged, while "ABCD12345F" fails the five-letter check.
            if (PAN.Trim() == "")
            {
                return "";
            }
            else if (PAN.Length != 10)
            {
                return "";
            }
            else if (PAN.Trim() == "PANNOTAVBL")
            {
                return "";
            }
            else if (PAN.Trim() == "PANAPPLIED")
            {
                return "";
            }
            else if (PAN.Trim() == "PANNOTREQD")
            {
                return "";
            }
            else if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Left(PAN, 5), J_DataType.Character) == false)
            {
                return "";
            }
            else if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Mid(PAN, 5, 4), J_DataType.Numeric) == false)
            {
                return "";
            }
            else if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Right(PAN, 1), J_DataType.Character) == false)
            {
                return "";
            }
            else
            {
                return PAN;
            }
        }
        #endregion "end of Function to ValidatePAN"

        #region "Function to attach digital signature"
        public bool T_AttachDigitalSignature(string InPutPDFFilePath, string OutPutPDFFilePath, string SignatureFilePath, string Password, float x, float y, float x1, float y1, string Reason, bool ReasonVisible, string Contact, bool ContactVisible, string Location, bool LocationVisible, string SignatureType, bool SignatureVisible)
        {
            // Passes the shared dmlService command to the full overload.
            return T_AttachDigitalSignature(dmlService.J_pCommand, InPutPDFFilePath, OutPutPDFFilePath, SignatureFilePath, Password, x, y, x1, y1, Reason, ReasonVisible, Contact, ContactVisible, Location, LocationVisible, SignatureType, SignatureVisible);
        }
        public bool T_AttachDigitalSignature(IDbCommand command, string InPutPDFFilePath, string OutPutPDFFilePath, string SignatureFilePath, string Password, float x, float y, float x1, float y1, string Reason, bool ReasonVisible, string Contact, bool ContactVisible, string Location, bool LocationVisible, string SignatureType, bool SignatureVisible)
        {
            bool blnCustomSignature = true;
            // Only the exact, case-sensitive text "Custom" selects the custom signature
            // appearance; any other value gives false.
            if (SignatureType == "Custom")
                blnCustomSignature = true;
            else
                blnCustomSignature = false;

            // Empty paths return false before any file is opened; null paths pass this check.
            if (InPutPDFFilePath == "")
                return false;
            else if (OutPutPDFFilePath == "")
                return false;
            else
            {
                // An unreadable input PDF throws out of the method here; its Info dictionary is
                // copied into info.
                iTextSharp.text.pdf.PdfReader unSignedPDF = new iTextSharp.text.pdf.PdfReader(InPutPDFFilePath);

                MetaData info = new MetaData();

                info.Info = unSignedPDF.Info;

                Cert cert = null;

                try
                {
                    // A certificate that cannot be opened, for example because of a wrong password
                    // or a missing file, shows the exception text and then a password message, and
                    // returns false before any signing.
                    cert = new Cert(SignatureFilePath, Password);
                }
                catch (Exception ex)
                {
                    cmnService.J_UserMessage("Exception : " + ex.Message);
                    cmnService.J_UserMessage("Enter the correct signature password.",MessageBoxIcon.Information);
                    return false;
                }

                MetaData meta = new MetaData();

                PDFSigner signer = new PDFSigner(InPutPDFFilePath, OutPutPDFFilePath, cert, meta);
                // Convert.ToInt32 rounds each float coordinate to the nearest integer, with halves
                // going to the even value: 10.5 gives 10, 11.5 gives 12, 10.6 gives 11. True is
                // returned once Sign finishes, and exceptions from Sign propagate.
                signer.Sign(Reason, Contact, Location, SignatureVisible, Convert.ToInt32(x), Convert.ToInt32(y), Convert.ToInt32(x1), Convert.ToInt32(y1), ReasonVisible, ContactVisible, LocationVisible, blnCustomSignature);

                return true;
            }
        }
        #endregion "end of Function to attach digital signature"
        #region "Function to verify digital signature"
        /// <summary>
        /// Returns true when the certificate file can be opened with the password, and false on any
        /// exception, a missing file included.
        /// </summary>
        public bool VERIFY_DIGITAL_SIGNATURE_PASSWORD(string SignatureFilePath, string strPassword)
        {
            Cert cert = null;

            try
            {
                cert = new Cert(SignatureFilePath, strPassword);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion "end of Function to verify digital signature"
        #region "Function to make selected return as valid to upload trial version from registry"
        /// <summary>
        /// Stores BasicInfoId in a registry value under "Software" and "TMT" whose name depends on
        /// the package year: 15 uses "R", 16 "R1516", up to 20 "R1920"; other years write nothing,
        /// and errors are ignored. AllowTrialReturn reads the same names.
        /// </summary>
        public void UpdateRegistryTrialCounter(long BasicInfoId)
        {
            try
            {
                if (T_pPackageFAYear == 15)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 16)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R1516", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 17)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R1617", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 18)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R1718", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 19)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R1819", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 20)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "R1920", BasicInfoId.ToString());
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same scheme with the "C" names ("C", "C1516" to "C1920"), which the three-argument
        /// AllowTrialReturn reads.
        /// </summary>
        public void UpdateRegistryTrialCounter(long BasicInfoId, bool Correction)
        {
            try
            {
                if (T_pPackageFAYear == 15)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 16)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C1516", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 17)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C1617", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 18)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C1718", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 19)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C1819", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 20)
                    cmnService.J_CreateRegistryKey(@"Software", "TMT", "C1920", BasicInfoId.ToString());
            }
            catch
            {
            }
        }
        #endregion
        #region "Function to check if upload trial version is allowed for selected return" 
        /// <summary>
        /// Allows a return when the value stored for the package year equals BasicInfoId or nothing
        /// is stored yet, so once a return is recorded the others are refused: with "R1819" holding
        /// "42", BasicInfoId 42 gives true and 43 gives false. Unknown years and any error give
        /// false.
        /// </summary>
        public bool AllowTrialReturn(long BasicInfoId)
        {
            try
            {
                if (T_pPackageFAYear == 15)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 16)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1516")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1516") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 17)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1617")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1617") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 18)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1718")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1718") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 19)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1819")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1819") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 20)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1920")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "R1920") == "")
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
        /// <summary>
        /// Correction counterpart of the check above: it reads the "C" name for the year chosen by
        /// T_pPackageFAYear and applies the same match-or-empty rule.
        /// </summary>
        public bool AllowTrialReturn(string FAYear, long BasicInfoId, bool Correction)
        {
            try
            {
                if (T_pPackageFAYear == 15)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 16)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1516")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1516") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 17)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1617")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1617") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 18)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1718")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1718") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 19)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1819")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1819") == "")
                        return true;
                    else
                        return false;
                }
                else if (T_pPackageFAYear == 20)
                {
                    if (cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1920")) == BasicInfoId)
                        return true;
                    else if (cmnService.J_GetRegistryKeyValue(@"Software\TMT", "C1920") == "")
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
        #endregion
    }
}
