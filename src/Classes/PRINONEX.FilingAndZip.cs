/*
 * Works out quarterly filing due dates, reads a company's category code, writes one file into a
 * password-set ZIP archive, maps the installed .NET Framework 4.x release number to a version
 * name, and masks text for display. The due-date method picks its date format from
 * J_Var.J_pDatabaseType: day/month for MsAccess and month/day for SqlServer, with the same dates
 * in both branches. GetDotNetVersion reads a registry value and passes it to CheckFor45DotVersion
 * for the mapping. The rest is a long run of static properties over static fields. Any value set
 * through them is shared by the whole process, with no locking or validation.
 */
using System;
using System.Data;
using System.IO;
using System.Management;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        /// <summary>
        /// Returns the last filing date as a string built from the year part given by
        /// cmnService.J_Left(FinancialYear, 4). Q1 and Q2 use that part as is. Q3 and any other Qtr
        /// value take the else arm and add one through J_ReturnInt32Value; that includes Q4, null
        /// or an unknown code. If the database type is neither MsAccess nor SqlServer, the result
        /// is an empty string. Example: year part "2017", FormNo "26Q", FaYearID at or above
        /// F2016_17ID and Qtr "Q3" give "31/01/2018" under MsAccess and "01/31/2018" under
        /// SqlServer.
        /// </summary>
        public string T_ReturnFilingLastDate(string Qtr, string FinancialYear, string DeductorType, long FaYearID, string FormNo)
        {
            // The MsAccess branch writes dates as day/month/year.
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // For 27EQ the dates ignore FaYearID and DeductorType and are always the 15th of
                // July, October, January and May. The test is exact and case sensitive, so "27eq"
                // takes the other arm.
                if (FormNo == "27EQ")
                {
                    if (Qtr == "Q1")
                        return "15/07/" + cmnService.J_Left(FinancialYear, 4);
                    else if (Qtr == "Q2")
                        return "15/10/" + cmnService.J_Left(FinancialYear, 4);
                    else if (Qtr == "Q3")
                        return "15/01/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                    else
                        return "15/05/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                }
                else
                {
                    // Years before F2016_17ID use a table that depends on DeductorType. From that
                    // id on, one table covers every deductor type.
                    if (FaYearID < T_FinancialYearID.F2016_17ID)
                    {
                        // "A" and "S" get end-of-month dates for Q1 to Q3 but still 15 May for the
                        // last quarter. Any other code, including null or empty, takes the
                        // 15th-of-month table below.
                        if (DeductorType == "A" || DeductorType == "S")
                        {
                            if (Qtr == "Q1")
                                return "31/07/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q2")
                                return "31/10/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q3")
                                return "31/01/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                            else
                                return "15/05/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        }
                        else
                        {
                            // Matches the 27EQ dates exactly, so older-year returns for other
                            // deductor types share the 27EQ schedule.
                            if (Qtr == "Q1")
                                return "15/07/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q2")
                                return "15/10/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q3")
                                return "15/01/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                            else
                                return "15/05/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        }
                    }
                    else
                    {
                        // From F2016_17ID on, every quarter ends on the 31st, and the final
                        // quarter moves from 15 May to 31 May. Example: year part "2017" with Qtr
                        // "Q4" gives "31/05/2018".
                        if (Qtr == "Q1")
                            return "31/07/" + cmnService.J_Left(FinancialYear, 4);
                        else if (Qtr == "Q2")
                            return "31/10/" + cmnService.J_Left(FinancialYear, 4);
                        else if (Qtr == "Q3")
                            return "31/01/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        else
                            return "31/05/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                    }
                }
            }
            else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                // The SqlServer branch mirrors the MsAccess one with the month first. A date
                // changed in one branch alone makes the two database types return different
                // deadlines, so edit both together.
                if (FormNo == "27EQ")
                {
                    if (Qtr == "Q1")
                        return "07/15/" + cmnService.J_Left(FinancialYear, 4);
                    else if (Qtr == "Q2")
                        return "10/15/" + cmnService.J_Left(FinancialYear, 4);
                    else if (Qtr == "Q3")
                        return "01/15/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                    else
                        return "05/15/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                }
                else
                {
                    // Same F2016_17ID split as the MsAccess branch, with the same older and newer
                    // tables.
                    if (FaYearID < T_FinancialYearID.F2016_17ID)
                    {
                        // As in the MsAccess branch, "A" and "S" get the 31st for Q1 to Q3 and
                        // "05/15" for the rest.
                        if (DeductorType == "A" || DeductorType == "S")
                        {
                            if (Qtr == "Q1")
                                return "07/31/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q2")
                                return "10/31/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q3")
                                return "01/31/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                            else
                                return "05/15/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        }
                        else
                        {
                            if (Qtr == "Q1")
                                return "07/15/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q2")
                                return "10/15/" + cmnService.J_Left(FinancialYear, 4);
                            else if (Qtr == "Q3")
                                return "01/15/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                            else
                                return "05/15/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        }
                    }
                    else
                    {
                        // The newer table in month/day order. Example: year part "2016" with Qtr
                        // "Q2" gives "10/31/2016".
                        if (Qtr == "Q1")
                            return "07/31/" + cmnService.J_Left(FinancialYear, 4);
                        else if (Qtr == "Q2")
                            return "10/31/" + cmnService.J_Left(FinancialYear, 4);
                        else if (Qtr == "Q3")
                            return "01/31/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                        else
                            return "05/31/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
                    }
                }
            }
            else
                return "";
        }
        /// <summary>
        /// Joins MST_TRANSACTING_PARTY to MST_CATEGORY on D_CATEGORY_ID and returns CATEGORY_CODE
        /// for the given company. CompanyID is a long, so only digits are concatenated into the SQL
        /// text. If the scalar call returns null or DBNull, Convert.ToString yields an empty string
        /// rather than throwing.
        /// </summary>
        public string GetDeductorType(long CompanyID)
        {
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_CATEGORY.CATEGORY_CODE FROM MST_TRANSACTING_PARTY, MST_CATEGORY WHERE MST_TRANSACTING_PARTY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID AND MST_TRANSACTING_PARTY.COMPANY_ID = " + CompanyID));
        }
        public void CreateZIPFile(string InputFilePath, string ZIPFilePath)
        {
        }
        /// <summary>
        /// Writes the file at InputFilePath as the only entry of a new archive at OutputFilePath.
        /// File.Create replaces any existing file at that path.
        /// </summary>
        public void CreateSingleZIPFile(string InputFilePath, string OutputFilePath, string Password)
        {
            try
            {
                // Level 9 is the highest deflate level SharpZipLib accepts on the 0 to 9 scale. It
                // gives the smallest output at the highest CPU cost.
                int CompressionLevel = 9;

                using (ZipOutputStream ZIP_OutputStream = new ZipOutputStream(File.Create(OutputFilePath)))
                {
                    ZIP_OutputStream.SetLevel(CompressionLevel);
                    // The password has to be set before PutNextEntry so that the entry is
                    // encrypted with it. SharpZipLib treats a null or empty password as no
                    // encryption.
                    ZIP_OutputStream.Password = Password;

                    byte[] Buffer = new byte[4096];
                    // Only the file name is stored, so the archive holds no folder path. The entry
                    // time is the current local time, not the input file's own timestamp.
                    ZipEntry Entry = new ZipEntry(Path.GetFileName(InputFilePath));
                    Entry.DateTime = DateTime.Now;
                    ZIP_OutputStream.PutNextEntry(Entry);

                    using (FileStream STREAM = File.OpenRead(InputFilePath))
                    {
                        int SourceBytes;
                        // Copies in 4096-byte chunks until Read returns 0. The last pass writes
                        // zero bytes, which adds nothing, and an empty input file yields an empty
                        // entry.
                        do
                        {
                            SourceBytes = STREAM.Read(Buffer, 0, Buffer.Length);
                            ZIP_OutputStream.Write(Buffer, 0, SourceBytes);
                        } while (SourceBytes > 0);
                    }
                    // Finish writes the central directory that makes the archive readable;
                    // stopping before it leaves a file that ZIP readers reject. Close then
                    // releases the underlying file stream, and the using block would also dispose
                    // it.
                    ZIP_OutputStream.Finish();
                    ZIP_OutputStream.Close();
                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, so I/O and compression errors
                // reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Opens the NDP v4 Full key in the 32-bit view of LocalMachine and reads its Release
        /// value. When that value is absent, GetValue returns null, Convert.ToInt32 turns it into
        /// 0, and the mapping reports "4.0 or previous".
        /// </summary>
        public string GetDotNetVersion()
        {
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                int releaseKey = Convert.ToInt32(ndpKey.GetValue("Release"));

                return CheckFor45DotVersion(releaseKey);
            }
        }
        /// <summary>
        /// Thresholds are tested from highest to lowest and the first one the key reaches wins, so
        /// the checks must stay in descending order and any new higher threshold goes at the top.
        /// Example: 394802 up to 460797 give "4.6.2", 394300 gives "4.6.1", and a positive value
        /// below 378389 falls through to "Undefined...".
        /// </summary>
        private static string CheckFor45DotVersion(int releaseKey)
        {
            // Zero is what GetDotNetVersion passes when the Release value is missing, so it is
            // handled before any threshold.
            if (releaseKey == 0)
            {
                return "4.0 or previous";
            }
            if (releaseKey >= 461808)
            {
                return "4.7.2";
            }
            if (releaseKey >= 461308)
            {
                return "4.7.1";
            }
            if (releaseKey >= 460798)
            {
                return "4.7";
            }
            if (releaseKey >= 394802)
            {
                return "4.6.2";
            }
            if (releaseKey >= 394254)
            {
                return "4.6.1";
            }
            if (releaseKey >= 393295)
            {
                return "4.6";
            }
            if (releaseKey >= 393273)
            {
                return "4.6";
            }
            if (releaseKey >= 379893)
            {
                return "4.5.2";
            }
            if (releaseKey >= 378675)
            {
                return "4.5.1";
            }
            if (releaseKey >= 378389)
            {
                return "4.5";
            }
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "Undefined...";
        }
        /// <summary>
        /// When Hide is true, any non-empty text comes back as exactly "-hidden-". Otherwise the
        /// text is returned unchanged.
        /// </summary>
        public string HidePasswordText(bool Hide, string TextValue)
        {
            if (Hide == true)
            {
                // string.Replace throws on an empty search string, and calling it on null would
                // throw as well. Null and empty are therefore returned as given, so null stays
                // null.
                if (string.IsNullOrEmpty(TextValue))
                    return TextValue;
                // Replacing the whole string inside itself matches once, from start to end. For
                // example, "abc" and a 40-character value both become "-hidden-", so the output
                // never shows the original length.
                return TextValue.Replace(TextValue, "-hidden-");
            }
            else
                return TextValue;
        }
        /// <summary>
        /// Each property below reads or writes a static field. A value set from any form is seen by
        /// all code in the process and stays until set again; there is no validation, change
        /// notification or locking.
        /// </summary>
        public static int T_pGroupId { get { return GroupId; } set { GroupId = value; } }
        public static long T_pCompanyId { get { return ViewCompanyId; } set { ViewCompanyId = value; } }
        public static string T_pCompanyName { get { return ViewCompanyName; } set { ViewCompanyName = value; } }
        public static string T_pFormNo { get { return ViewFormNo; } set { ViewFormNo = value; } }
        public static string T_pFinancialYear { get { return ViewFinancialYear; } set { ViewFinancialYear = value; } }
        public static long T_pFinancialYearId { get { return ViewFinancialYearId; } set { ViewFinancialYearId = value; } }
        public static string T_pQuarter { get { return ViewQuarter; } set { ViewQuarter = value; } }
        public static long T_pBasicInfoId { get { return ViewBasicInfoId; } set { ViewBasicInfoId = value; } }
        public static string T_pRestoreApplication { get { return RestoreApplication; } set { RestoreApplication = value; } }
        public static string T_pTrialUpdateApplication { get { return TrialUpdateApplication; } set { TrialUpdateApplication = value; } }
        public static string T_pLicensedUpdateApplication { get { return LicensedUpdateApplication; } set { LicensedUpdateApplication = value; } }
        public static string T_pPackageName { get { return PackageName; } set { PackageName = value; } }
        public static string T_pPackageVersionNo { get { return PackageVersionNo; } set { PackageVersionNo = value; } }
        public static string T_pLastUpdtDate { get { return LastUpdtDate; } set { LastUpdtDate = value; } }
        /// <summary>
        /// Get only, so the package year cannot be changed through this property.
        /// </summary>
        public static int T_pPackageFAYear { get { return PackageFAYear; } }
        public static int T_pVersionType { get { return VersionType; } set { VersionType = value; } }
        public static string T_pVersionTypeMessage { get { return VersionTypeMessage; } set { VersionTypeMessage = value; } }
        public static int T_pMaxCompanyCount { get { return MaxCompanyCount; } set { MaxCompanyCount = value; } }
        public static int T_pMaxDeducteeDetailsCount { get { return MaxDeducteeDetailsCount; } set { MaxDeducteeDetailsCount = value; } }
        public static long T_pBatchId { get { return ViewBatchId; } set { ViewBatchId = value; } }
        public static string T_pTrialRandomNumber { get { return TrialRandomNumber; } set { TrialRandomNumber = value; } }
        public static int T_pTrialRunningTime { get { return TrialRunningTime; } set { TrialRunningTime = value; } }
        public static bool T_pShowPopup { get { return blnPopup; } set { blnPopup = value; } }
        public static bool T_pShowBuyNow { get { return blnShowBuyNow; } set { blnShowBuyNow = value; } }
        public static string T_pTDSFilePath { get { return strTDSFilePath; } set { strTDSFilePath = value; } }
        public static string T_pHashValue { get { return strHashvalue; } set { strHashvalue = value; } }
        /// <summary>
        /// Holds a Form reference, which keeps that form reachable for as long as the property is
        /// set.
        /// </summary>
        public static System.Windows.Forms.Form T_pCurrentForm { get { return frmCurrentForm; } set { frmCurrentForm = value; } }
        /// <summary>
        /// Get only, like T_pPackageFAYear.
        /// </summary>
        public static string T_pCompressDatabase { get { return CompressDatabaseApplication; } }
        public static string T_pDownloadPath { get { return strDownloadPath; } set { strDownloadPath = value; } }
        public static bool T_pDownloadStatus { get { return blnDownloadStaus; } set { blnDownloadStaus = value; } }
        public static bool T_pShowUpdateMessage { get { return blnShowUpdateMessage; } set { blnShowUpdateMessage = value; } }
        public static int T_pForm27B { get { return Form27B; } set { Form27B = value; } }
        public static string T_pForm27ADate { get { return strForm27ADate; } set { strForm27ADate = value; } }
        public static bool T_pForm27Corr { get { return Form27Corr; } set { Form27Corr = value; } }
        public static string T_pProductSerial { get { return ProductSerial; } set { ProductSerial = value; } }
        public static string T_pProductUser { get { return ProductUser; } set { ProductUser = value; } }
        public static long T_pLockInterval { get { return LockInterval; } set { LockInterval = value; } }
        public static string T_ptblTEMP_CANCEL_CHEQUE_PRINT { get { return tblTEMP_CANCEL_CHEQUE_PRINT; } set { tblTEMP_CANCEL_CHEQUE_PRINT = value; } }
        public static bool T_pBookMarkOption { get { return BookMarkOption; } set { BookMarkOption = value; } }
        public static string T_pTabFormCaption { get { return FormCaption; } set { FormCaption = value; } }
        public static string T_pDeductionType { get { return DeductionType; } set { DeductionType = value; } }
        /// <summary>
        /// The proxy settings, address, port, user name and password are all stored as strings. The
        /// port is a string too, so any conversion to a number happens wherever it is read.
        /// </summary>
        public static string T_ProxySettings { get { return ProxySettings; } set { ProxySettings = value; } }
        public static string T_ProxyAddress { get { return ProxyAddress; } set { ProxyAddress = value; } }
        public static string T_ProxyPort { get { return ProxyPort; } set { ProxyPort = value; } }
        public static string T_ProxyUsername { get { return ProxyUsername; } set { ProxyUsername = value; } }
        public static string T_ProxyPassword { get { return ProxyPassword; } set { ProxyPassword = value; } }
        /// <summary>
        /// Holds a plain string in a static field for as long as the process runs or until it is
        /// overwritten.
        /// </summary>
        public static string T_Password { get { return Password; } set { Password = value; } }
        public static bool T_ShowDeductedDate { get { return ShowDeductedDate; } set { ShowDeductedDate = value; } }
        public static bool T_CopyInterestAllocated { get { return CopyInterestAllocated; } set { CopyInterestAllocated = value; } }
        public static bool T_ShowNonSalaryTDSRate { get { return ShowNonSalaryTDSRate; } set { ShowNonSalaryTDSRate = value; } }
        /// <summary>
        /// The only double in this set; callers get whatever rate was last assigned, with no range
        /// check here.
        /// </summary>
        public static double T_NonSalaryTDSRate { get { return dblNonSalaryTDSRate; } set { dblNonSalaryTDSRate = value; } }
        public static string T_GetPANforVerification { get { return GetPANforVerification; } set { GetPANforVerification = value; } }
        public static string T_GetTANLoadTRACES { get { return GetTANLoadTRACES; } set { GetTANLoadTRACES = value; } }
        public static bool T_ShowAllocatedFields { get { return ShowAllocatedFields; } set { ShowAllocatedFields = value; } }
        public static bool T_ShowCommercialPopup { get { return blnCommercialPopup; } set { blnCommercialPopup = value; } }
        public static string T_ShowCommercialPopupTitle { get { return strCommercialPopupTitle; } set { strCommercialPopupTitle = value; } }
        public static string T_ShowCommercialPopupDesc { get { return strCommercialPopupDesc; } set { strCommercialPopupDesc = value; } }
        public static string T_ShowCommercialPopupLink { get { return strCommercialPopupLink; } set { strCommercialPopupLink = value; } }
        /// <summary>
        /// A long id alongside the string title, description and link of the same popup. Each of
        /// the four is set separately, so they only stay consistent if callers set them together.
        /// </summary>
        public static long T_ShowCommercialPopupID { get { return lngCommercialPopupID; } set { lngCommercialPopupID = value; } }
        public static int T_pEditionType { get { return EditionType; } set { EditionType = value; } }
        /// <summary>
        /// The editions limit can be set, while the four per-edition limits that follow are get
        /// only and can only be read through these properties.
        /// </summary>
        public static long T_MaxDeducteeDetailsCountEditions { get { return MaxDeducteeDetailsCountEditions; } set { MaxDeducteeDetailsCountEditions = value; } }
        public static long T_MaxDeducteeDetailsCountLite { get { return MaxDeducteeDetailsCountLite; } }
        public static long T_MaxDeducteeDetailsCountStandard { get { return MaxDeducteeDetailsCountStandard; } }
        public static long T_MaxDeducteeDetailsCountProfessional { get { return MaxDeducteeDetailsCountProfessional; } }
        public static long T_MaxDeducteeDetailsCountEnterprise { get { return MaxDeducteeDetailsCountEnterprise; } }
        public static string T_tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED { get { return tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED; } set { tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = value; } }
        public static string T_DownloadedFileNameFromTraces { get { return DownloadedFileName; } set { DownloadedFileName = value; } }
        public static string T_FromModule { get { return FromModule; } set { FromModule = value; } }
        /// <summary>
        /// Get only, like the per-edition limits above.
        /// </summary>
        public static long T_MaxPanVerifyTrial { get { return MaxPanVerifyTrial; } }
        public static string T_pTAN { get { return TAN; } set { TAN = value; } }
        public static bool T_pVerifyPANNewDeductee { get { return VerifyPANNewDeductee; } set { VerifyPANNewDeductee = value; } }
        public static bool T_ShowCompanyWiseDeductee { get { return ShowCompanyWiseDeductee; } set { ShowCompanyWiseDeductee = value; } }
        public static bool T_ShowRegularDeducteeCorrection { get { return ShowRegularDeducteeCorrection; } set { ShowRegularDeducteeCorrection = value; } }
        public static bool T_AllotAutomaticRefNo { get { return AllotAutomaticRefNo; } set { AllotAutomaticRefNo = value; } }
        public static bool T_ProhibitZeroTaxDeduction { get { return ProhibitZeroTaxDeduction; } set { ProhibitZeroTaxDeduction = value; } }

        /// <summary>
        /// Sits apart from its neighbours but behaves like the other properties: a plain get and
        /// set over one static field.
        /// </summary>
        public static long T_pPredictDefaultsId { get { return PredictDefaultsId; } set { PredictDefaultsId = value; } }

        public static bool T_EnableDeducteeFirst { get { return EnableDeducteeFirst; } set { EnableDeducteeFirst = value; } }
        /// <summary>
        /// The T_tblTEMP_ properties only store string values. Nothing here creates, checks or
        /// clears what those strings name, so a caller reading one gets whatever was last assigned,
        /// or the field's initial value.
        /// </summary>
        public static string T_tblTEMP_REPORT_GRID_ITEMS_SELECTED { get { return tblTEMP_REPORT_GRID_ITEMS_SELECTED; } set { tblTEMP_REPORT_GRID_ITEMS_SELECTED = value; } }
        public static string T_tblTEMP_INVALID_PAN { get { return tblTEMP_INVALID_PAN; } set { tblTEMP_INVALID_PAN = value; } }
        public static string T_tblTEMP_TAX_SLAB_SUMMARY { get { return tblTEMP_TAX_SLAB_SUMMARY; } set { tblTEMP_TAX_SLAB_SUMMARY = value; } }
        public static string T_tblTEMP_LATE_DEDUCTION_SUMMARY { get { return tblTEMP_LATE_DEDUCTION_SUMMARY; } set { tblTEMP_LATE_DEDUCTION_SUMMARY = value; } }
        public static string T_tblTEMP_SHORT_DEDUCTION_SUMMARY { get { return tblTEMP_SHORT_DEDUCTION_SUMMARY; } set { tblTEMP_SHORT_DEDUCTION_SUMMARY = value; } }
        public static string T_tblTEMP_DEDUCTEE_DETAILS { get { return tblTEMP_DEDUCTEE_DETAILS; } set { tblTEMP_DEDUCTEE_DETAILS = value; } }
        public static string T_tblTEMP_CHALLAN_DETAILS { get { return tblTEMP_CHALLAN_DETAILS; } set { tblTEMP_CHALLAN_DETAILS = value; } }
        public static string T_tblTEMP_SALARY_DETAILS { get { return tblTEMP_SALARY_DETAILS; } set { tblTEMP_SALARY_DETAILS = value; } }
        public static string T_tblTEMP_DEDUCTEE_SUMM { get { return tblTEMP_DEDUCTEE_SUMM; } set { tblTEMP_DEDUCTEE_SUMM = value; } }
        public static string T_tblTEMP_ERR_VALIDATION { get { return tblTEMP_ERR_VALIDATION; } set { tblTEMP_ERR_VALIDATION = value; } }
        public static string T_tblTEMP_MST_EMPLOYEE { get { return tblTEMP_MST_EMPLOYEE; } set { tblTEMP_MST_EMPLOYEE = value; } }
        public static string T_tblTEMP_MST_DEDUCTEE { get { return tblTEMP_MST_DEDUCTEE; } set { tblTEMP_MST_DEDUCTEE = value; } }
        public static string T_tblTEMP_MST_TRANSACTING_PARTY { get { return tblTEMP_MST_TRANSACTING_PARTY; } set { tblTEMP_MST_TRANSACTING_PARTY = value; } }
        public static string T_tblTEMP_TDS_FILE_DATA { get { return tblTEMP_TDS_FILE_DATA; } set { tblTEMP_TDS_FILE_DATA = value; } }
        public static string T_tblTEMP_FH { get { return tblTEMP_FH; } set { tblTEMP_FH = value; } }
        public static string T_tblTEMP_BH { get { return tblTEMP_BH; } set { tblTEMP_BH = value; } }
        public static string T_tblTEMP_CD { get { return tblTEMP_CD; } set { tblTEMP_CD = value; } }
        public static string T_tblTEMP_DD { get { return tblTEMP_DD; } set { tblTEMP_DD = value; } }
        public static string T_tblTEMP_SD { get { return tblTEMP_SD; } set { tblTEMP_SD = value; } }
        public static string T_tblTEMP_C6A { get { return tblTEMP_C6A; } set { tblTEMP_C6A = value; } }
        public static string T_tblTEMP_S16 { get { return tblTEMP_S16; } set { tblTEMP_S16 = value; } }
        public static string T_tblTEMP_CORR_CHALLAN { get { return tblTEMP_CORR_CHALLAN; } set { tblTEMP_CORR_CHALLAN = value; } }
        public static string T_tblTEMP_CHALLAN_CONTROL_TOTALS { get { return tblTEMP_CHALLAN_CONTROL_TOTALS; } set { tblTEMP_CHALLAN_CONTROL_TOTALS = value; } }
        public static string T_tblTEMP_STACK_BASIC_INFO { get { return tblTEMP_STACK_BASIC_INFO; } set { tblTEMP_STACK_BASIC_INFO = value; } }
        public static string T_tblTEMP_PREDICT_SHORT_DED_SD { get { return tblTEMP_PREDICT_SHORT_DED_SD; } set { tblTEMP_PREDICT_SHORT_DED_SD = value; } }
        public static string T_tblTEMP_PREDICT_SHORT_DED_CORR_SD { get { return tblTEMP_PREDICT_SHORT_DED_CORR_SD; } set { tblTEMP_PREDICT_SHORT_DED_CORR_SD = value; } }
        public static string T_tblTEMP_COR_DEDUCTEE_TOT_TAX { get { return tblTEMP_COR_DEDUCTEE_TOT_TAX; } set { tblTEMP_COR_DEDUCTEE_TOT_TAX = value; } }
        /// <summary>
        /// Stores an int day count with no range check, so zero or negative values pass straight
        /// through.
        /// </summary>
        public static int T_pBackupReminderDays { get { return BackupReminderDays; } set { BackupReminderDays = value; } }
        public static string T_tblTEMP_F16_SALARY_DETAILS { get { return tblTEMP_F16_SALARY_DETAILS; } set { tblTEMP_F16_SALARY_DETAILS = value; } }
        public static int T_PackageType { get { return PackageType; } set { PackageType = value; } }
        public static int T_ClientServerMachine { get { return ClientServerMachine; } set { ClientServerMachine = value; } }
        public static int T_SoftwareProductID { get { return SoftwareProductID; } set { SoftwareProductID = value; } }
        /// <summary>
        /// A long id held for the whole process, like the other ids in this set.
        /// </summary>
        public static long T_MACHINE_ID { get { return MACHINE_ID; } set { MACHINE_ID = value; } }
        public static string T_XmlConnectionFileNameServer { get { return XmlConnectionFileNameServer; } set { XmlConnectionFileNameServer = value; } }
        /// <summary>
        /// Lacks the T_ prefix used by its neighbours, so a search for T_ properties misses it.
        /// </summary>
        public static bool MDIExit { get { return blnMDIExit; } set { blnMDIExit = value; } }
        public static bool T_ServerDisconnectedMessage { get { return ServerDisconnectedMessage; } set { ServerDisconnectedMessage = value; } }
        public static bool T_EnableAutoCalculateTdsRate { get { return AutoCalculateTdsRate; } set { AutoCalculateTdsRate = value; } }
        public static bool T_EnableRoundOffTaxableAmt { get { return EnableRoundOffTaxableAmt; } set { EnableRoundOffTaxableAmt = value; } }
        public static bool T_ShowColumnsForm16PartB { get { return ShowColumnsForm16PartB; } set { ShowColumnsForm16PartB = value; } }
        /// <summary>
        /// These flags are independent booleans; setting one does not change any other, including
        /// the related reference-number sharing flags for 24Q, 26Q and 27Q below.
        /// </summary>
        public static bool T_EnableLockReturn { get { return EnableLockReturn; } set { EnableLockReturn = value; } }
        public static bool T_EnableReferenceNo { get { return EnableReferenceNo; } set { EnableReferenceNo = value; } }
        public static bool T_ShareReferenceNoF24Q { get { return ShareReferenceNoF24Q; } set { ShareReferenceNoF24Q = value; } }
        public static bool T_ShareReferenceNoF26Q { get { return ShareReferenceNoF26Q; } set { ShareReferenceNoF26Q = value; } }
        public static bool T_ShareReferenceNoF27Q { get { return ShareReferenceNoF27Q; } set { ShareReferenceNoF27Q = value; } }
        public static bool T_EmbedDeducteeSearch { get { return EmbedDeducteeSearch; } set { EmbedDeducteeSearch = value; } }
        public static bool T_DeductedDateExcel { get { return DeductedDateExcel; } set { DeductedDateExcel = value; } }
        public static string T_DeducteeSearchLikeOperator { get { return DeducteeSearchLikeOperator; } set { DeducteeSearchLikeOperator = value; } }
        /// <summary>
        /// Stores a path string as given; nothing here checks that the folder exists.
        /// </summary>
        public static string T_TempFileCreationPath { get { return TempFileCreationPath; } set { TempFileCreationPath = value; } }
        public static bool T_DownloadFvuFileIntoSource { get { return DownloadFvuFile; } set { DownloadFvuFile = value; } }
        public static string T_DownloadFvuFileCompletionMessage { get { return DownloadFvuCompletionMessage; } set { DownloadFvuCompletionMessage = value; } }
        public static string T_DllFileToDetectEdition { get { return DllFileToDetectEdition; } set { DllFileToDetectEdition = value; } }
        public static int T_TrialActivateToLicense { get { return TrialActivateToLicense; } set { TrialActivateToLicense = value; } }
        public static int T_ShowPopUpForTrialAfterDays { get { return ShowPopUpForTrialAfterDays; } set { ShowPopUpForTrialAfterDays = value; } }
        /// <summary>
        /// The two SQL file paths are stored as given and read back unchanged.
        /// </summary>
        public static string T_SQLReserialFile { get { return strSQLReserialFile; } set { strSQLReserialFile = value; } }
        public static string T_SQLRecalcFile { get { return strSQLRecalcFile; } set { strSQLRecalcFile = value; } }
        public static bool T_ProductUpgrade { get { return ProductUpgrade; } set { ProductUpgrade = value; } }

        /// <summary>
        /// Another plain string value, shared process-wide like the rest.
        /// </summary>
        public static string T_pTokenNo { get { return TokenNo; } set { TokenNo = value; } }
        public static string T_tblTEMP_FORM_3CD { get { return tblTEMP_FORM_3CD; } set { tblTEMP_FORM_3CD = value; } }
        public static string T_tblTEMP_FORM_3CD_INTEREST { get { return tblTEMP_FORM_3CD_INTEREST; } set { tblTEMP_FORM_3CD_INTEREST = value; } }
        public static string T_tblTEMP_EMAIL_GRID_ITEMS_SELECTED { get { return tblTEMP_EMAIL_GRID_ITEMS_SELECTED; } set { tblTEMP_EMAIL_GRID_ITEMS_SELECTED = value; } }
        public static string T_tblTEMP_DEFAULT_SUMMARY_DETAILS { get { return tblTEMP_DEFAULT_SUMMARY_DETAILS; } set { tblTEMP_DEFAULT_SUMMARY_DETAILS = value; } }
        public static string T_tblTEMP_DEFAULT_SUMMARY_SUMMARY { get { return tblTEMP_DEFAULT_SUMMARY_SUMMARY; } set { tblTEMP_DEFAULT_SUMMARY_SUMMARY = value; } }
        public static string T_tblTEMP_DEFAULT_SUMMARY_PAN { get { return tblTEMP_DEFAULT_SUMMARY_PAN; } set { tblTEMP_DEFAULT_SUMMARY_PAN = value; } }

        /// <summary>
        /// The last flag in the set, following the same pattern: a static bool read and written
        /// directly, whose value lasts until it is set again.
        /// </summary>
        public static bool T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE { get { return EnableAutoPopulateDeducteeCode; } set { EnableAutoPopulateDeducteeCode = value; } }
    }
}
