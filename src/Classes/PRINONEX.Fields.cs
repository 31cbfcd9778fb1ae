/*
 * Holds the shared state of the PRINONEX class: a private time-of-day struct, a few per-instance
 * helper objects, and a long run of static settings, limits, file names, temp-table names and
 * session values, most with literal defaults. Code inside the class reads and writes these fields
 * directly. Some of them are also reachable through public static T_ properties, which pass get
 * and set straight to the backing field with no checks or conversion. Because nearly everything is
 * static, a value written by any instance or through any property is what every later reader sees.
 * A reader that runs before the first assignment gets the default given here, which is usually an
 * empty string, zero or false. Nothing here resets the state, so a value stays until it is
 * overwritten.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Web.Services;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using PRINONEX.PRINONEX_WEB;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        /// <summary>
        /// Twelve uint fields and no StructLayout attribute, so the default sequential layout for
        /// C# structs applies: the fields sit in declared order, 4 bytes each, 48 bytes in all. If
        /// the struct is ever copied to or from unmanaged memory, reordering, inserting or retyping
        /// a field moves every field after it. It is private, so only code in this class can use
        /// it.
        /// </summary>
        private struct TIME_OF_DAY_INFO
        {
            /// <summary>
            /// Every field is unsigned, so a value can never be negative, and each one reads 0
            /// until the struct is filled.
            /// </summary>
            public uint tod_elapsedt;
            public uint tod_msecs;
            public uint tod_hours;
            public uint tod_mins;
            public uint tod_secs;
            public uint tod_hunds;
            public uint tod_timezone;
            public uint tod_tinterval;
            public uint tod_day;
            public uint tod_month;
            public uint tod_year;
            public uint tod_weekday;
        }

        /// <summary>
        /// The service helpers are per-instance fields, while almost all session state below is
        /// static. Every PRINONEX object gets its own helpers but shares one set of settings.
        /// </summary>
        private DMLService dmlService = new DMLService();

        /// <summary>
        /// Instance field initializers run before any constructor body, so all three helpers
        /// already exist when a constructor of this class starts its own work.
        /// </summary>
        private CommonService cmnService = new CommonService();

        private DateService dtService = new DateService();

        /// <summary>
        /// Unlike the static text fields below, this one is per object. Two PRINONEX instances that
        /// build statements here do not overwrite each other's text. It starts as string.Empty
        /// rather than null.
        /// </summary>
        private string strSQL = string.Empty;

        /// <summary>
        /// Inside namespace PRINONEX.Classes, a bare "PRINONEX" resolves to this class and not to
        /// the root namespace. The global:: prefix is therefore needed to reach the PRINONEX_WEB
        /// namespace. In member bodies, "Registration" names this field, not the type.
        /// </summary>
        private global::PRINONEX.PRINONEX_WEB.Registration Registration = new global::PRINONEX.PRINONEX_WEB.Registration();

        /// <summary>
        /// From here down, fields are static: one copy per application domain, shared by every
        /// instance and every caller of the T_ properties.
        /// </summary>
        private static int GroupId = 0;

        /// <summary>
        /// The id fields in this group are long while GroupId is int, so moving a value between
        /// them needs an explicit narrowing cast.
        /// </summary>
        private static long ViewCompanyId = 0L;

        /// <summary>
        /// This field starts with a non-empty literal, unlike its neighbours. A check for the empty
        /// string would not treat it as unset until something clears it.
        /// </summary>
        private static string ViewCompanyName = "Example Softworks";

        private static string ViewFormNo = "";

        /// <summary>
        /// ViewFinancialYear is text while ViewFinancialYearId is a long. The two are kept side by
        /// side and must be updated together, because nothing here ties one to the other.
        /// </summary>
        private static string ViewFinancialYear = "";

        private static long ViewFinancialYearId = 0L;

        private static string ViewQuarter = "";

        private static string TAN = "";

        private static string FormNo = "";

        /// <summary>
        /// FAYear is a string, while PackageFAYear further down is an int. Comparing the two needs
        /// a parse or format step first.
        /// </summary>
        private static string FAYear = "";

        private static string TokenNo = "";

        private static long ViewBasicInfoId = 0L;

        private static string PackageName = "PRINONEX_AIR";

        private static int SoftwareProductID = 0;

        /// <summary>
        /// Starts true, unlike most flags in this class, which start false.
        /// </summary>
        private static bool ServerDisconnectedMessage = true;

        private static bool VerifyPANNewDeductee = false;

        private static int BackupReminderDays = 0;

        /// <summary>
        /// Held as text, so an ordinal string comparison orders it character by character. For
        /// example, "12.10" sorts before "12.2", because '1' is less than '2' at the fourth
        /// character.
        /// </summary>
        private static string PackageVersionNo = "12.2";

        private static long ViewBatchId = 0L;

        private static int Form27B = 0;

        private static string strForm27ADate = "";

        private static bool Form27Corr = false;

        /// <summary>
        /// These four hold bare file names with no directory part. The folder they resolve against
        /// depends on whatever code combines or opens them, not on anything stored here.
        /// </summary>
        private static string RestoreApplication = "eRestore.exe";

        private static string CompressDatabaseApplication = "CompressDB.exe";

        private static string TrialUpdateApplication = "eTrialUpdateApplication.exe";

        private static string LicensedUpdateApplication = "eLicensedUpdateApplication.exe";

        private static string strTDSFilePath = "";

        private static string strHashvalue = "";

        private static string strDownloadPath = "";

        /// <summary>
        /// The name is spelled "Staus" and must be used exactly as written.
        /// </summary>
        private static bool blnDownloadStaus = false;

        private static bool blnShowUpdateMessage = false;

        /// <summary>
        /// Plain int literal. It is not derived from FAYear or from any other field here.
        /// </summary>
        private static int PackageFAYear = 22;

        /// <summary>
        /// Kept as text, not as a DateTime. Any date arithmetic must parse it first, and month-name
        /// parsing depends on the culture used.
        /// </summary>
        private static string LastUpdtDate = "03-Feb-2021";

        private static int VersionType = 0;

        private static string VersionTypeMessage = "This facility is not available in Trial Version";

        private static int MaxCompanyCount = 1;

        /// <summary>
        /// The value 10000 matches MaxDeducteeDetailsCountLite below. This field is an int, while
        /// the tier fields are long, so copying a tier into it needs a cast. The largest tier,
        /// 5,000,000, fits within int's limit of 2,147,483,647.
        /// </summary>
        private static int MaxDeducteeDetailsCount = 10000;

        private static int EditionType = 13;

        /// <summary>
        /// Starts at 0 and is not set here; code in the class that reads it before assignment gets
        /// 0.
        /// </summary>
        private static long MaxDeducteeDetailsCountEditions = 0L;

        /// <summary>
        /// The tier values rise in this order: Lite 10,000, Standard 30,000, Professional 500,000,
        /// Enterprise 5,000,000. Each is a separate field, and nothing here selects among them.
        /// </summary>
        private static long MaxDeducteeDetailsCountLite = 10000L;

        private static long MaxDeducteeDetailsCountStandard = 30000L;

        private static long MaxDeducteeDetailsCountProfessional = 500000L;

        /// <summary>
        /// An int placed among the long tier limits. It is not one of them and follows a different
        /// type.
        /// </summary>
        private static int MaxPanVerifyTrial = 50;

        private static long MaxDeducteeDetailsCountEnterprise = 5000000L;

        private static int PackageType = 1;

        /// <summary>
        /// A bare file name, like the application names above. Its location is resolved by whatever
        /// code opens it.
        /// </summary>
        private static string DllFileToDetectEdition = "config.dll";

        private static int TrialActivateToLicense = 0;

        private static int ClientServerMachine = 1;

        private static string TrialRandomNumber = "";

        private static int TrialRunningTime = 0;

        /// <summary>
        /// blnPopup, blnCommercialPopup and blnShowBuyNow start true. The related text fields and
        /// lngCommercialPopupID start empty and 0.
        /// </summary>
        private static bool blnPopup = true;

        private static bool blnCommercialPopup = true;

        private static string strCommercialPopupTitle = "";

        private static string strCommercialPopupDesc = "";

        private static string strCommercialPopupLink = "";

        private static long lngCommercialPopupID = 0L;

        /// <summary>
        /// Held as a binary double, so most decimal fractions are inexact. For example, 0.1 + 0.2
        /// evaluates to 0.30000000000000004. Rounding has to happen where an amount is produced
        /// from this rate.
        /// </summary>
        private static double dblNonSalaryTDSRate = 0.0;

        /// <summary>
        /// The tblTEMP_ fields all start empty. Those with a T_ property below can be set from
        /// outside the class; the rest can only be set by code in this class.
        /// </summary>
        private static string tblTEMP_CANCEL_CHEQUE_PRINT = "";

        private static string ProductSerial = "";

        private static string ProductUser = "";

        /// <summary>
        /// A long starting at 1, not 0, so a reader that runs before any assignment already sees a
        /// non-zero interval.
        /// </summary>
        private static long LockInterval = 1L;

        private static bool ShowDeductedDate = false;

        private static bool CopyInterestAllocated = false;

        private static bool ShowNonSalaryTDSRate = false;

        private static bool ShowAllocatedFields = false;

        /// <summary>
        /// Every proxy setting, the port included, is stored as a string defaulting to "". A
        /// numeric use such as "8080" must be parsed, and an empty value will not parse as a
        /// number.
        /// </summary>
        private static string ProxySettings = "";

        private static string ProxyAddress = "";

        private static string ProxyPort = "";

        private static string ProxyUsername = "";

        private static string ProxyPassword = "";

        private static string DownloadedFileName = "";

        private static string GetPANforVerification = "";

        private static string GetTANLoadTRACES = "";

        /// <summary>
        /// Plain static text, shared by every instance like the other fields. It is not exposed
        /// through any property in this file.
        /// </summary>
        private static string Password = "";

        private static bool BookMarkOption = false;

        private static bool TMOLikeDashBoard = false;

        private static string FormCaption = "";

        private static string DeductionType = "";

        private static string FromModule = "";

        private static bool ShowCompanyWiseDeductee = false;

        private static bool ProhibitZeroTaxDeduction = false;

        private static bool ShowRegularDeducteeCorrection = false;

        private static bool EnableDeducteeFirst = false;

        private static bool AllotAutomaticRefNo = false;

        /// <summary>
        /// PredictDefaultsId and MACHINE_ID are long ids that start at 0.
        /// </summary>
        private static long PredictDefaultsId = 0L;

        private static long MACHINE_ID = 0L;

        private static bool AutoCalculateTdsRate = false;

        private static string TempFileCreationPath = "";

        private static bool DownloadFvuFile = false;

        private static string DownloadFvuCompletionMessage = "";

        /// <summary>
        /// An int starting at 30. It is not linked to TrialRunningTime, which starts at 0.
        /// </summary>
        private static int ShowPopUpForTrialAfterDays = 30;

        private static bool blnShowBuyNow = true;

        private static bool EnableRoundOffTaxableAmt = false;

        private static bool ShowColumnsForm16PartB = false;

        private static bool EnableLockReturn = false;

        private static bool EnableReferenceNo = false;

        /// <summary>
        /// Three separate flags, one for each form suffix. Adding another form means adding another
        /// field; no collection is involved.
        /// </summary>
        private static bool ShareReferenceNoF24Q = false;

        private static bool ShareReferenceNoF26Q = false;

        private static bool ShareReferenceNoF27Q = false;

        private static bool EmbedDeducteeSearch = false;

        private static bool DeductedDateExcel = false;

        private static string DeducteeSearchLikeOperator = "";

        private static string tblTEMP_EMAIL_GRID_ITEMS_SELECTED = "";

        private static string tblTEMP_PDF_PAN = "";

        private static string tblTEMP_MST_PARTY = "";

        private static string tblTEMP_FORM_3CD = "";

        private static string tblTEMP_FORM_3CD_INTEREST = "";

        private static string tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = "";

        private static string tblTEMP_MST_EMPLOYEE_GROUP_TAGGING = "";

        /// <summary>
        /// The only temp-table-area string with a non-empty default.
        /// T_AllEmployeesGroupSelectionCertificates can replace it, and any code that compares
        /// selection text against this field then sees the new value.
        /// </summary>
        private static string strAllEmployeesGroupSelectionCertificates = "-- ALL EMPLOYEES --";

        private static string tblTEMP_DD_MODIFY_PAN = "";

        private static string tblTEMP_SD_MODIFY_PAN = "";

        private static string tblTEMP_DD_DELETE = "";

        private static string tblTEMP_SD_DELETE = "";

        private static string tblTEMP_DEFAULT_SUMMARY_DETAILS = "";

        private static string tblTEMP_DEFAULT_SUMMARY_SUMMARY = "";

        private static string tblTEMP_DEFAULT_SUMMARY_PAN = "";

        private static string tblTEMP_DUMP_EXCEL = "";

        private static string tblTEMP_DUMP_IMPORT = "";

        private static string tblTEMP_DUMP_EXCEL_SD = "";

        private static bool EnableAutoPopulateDeducteeCode = false;

        private static string tblTEMP_LOAD_PDF_MERGE_CERTIFICATE = "";

        private static bool EnableBrowserLoginTraces = false;

        private static string tblTEMP_CHALLAN_DETAILS_REPORT = "";

        private static string tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = "";

        private static bool EnableHidePassword = false;

        private static bool EnableNSDLTextCapsLock = false;

        private static bool EnableLoadSectionAuto = false;

        /// <summary>
        /// A long that starts at 0, exposed through T_MAX_REC_EXCEL_IMPORT_ALERT.
        /// </summary>
        private static long MaxRecExcelImportAlert = 0L;

        private static string ReceiptImageFilePath = "";

        /// <summary>
        /// Starts as a folder name and can be replaced through T_ReceiptImageFolder.
        /// ReceiptImageFilePath starts empty and is a separate field.
        /// </summary>
        private static string ReceiptImageFolder = "RECEIPT_FILE";

        private static string DefaultMinorCode = "";

        private static string tblTEMP_TRANSACTION_ENTRY = "";

        private static string tblTEMP_ERR_VALIDATION_AIR = "";

        private static bool ProductUpgrade = false;

        private static string tblTEMP_REPORT_GRID_ITEMS_SELECTED = "";

        private static string tblTEMP_INVALID_PAN = "";

        private static string tblTEMP_TAX_SLAB_SUMMARY = "";

        private static string tblTEMP_LATE_DEDUCTION_SUMMARY = "";

        private static string tblTEMP_SHORT_DEDUCTION_SUMMARY = "";

        private static string tblTEMP_DEDUCTEE_DETAILS = "";

        private static string tblTEMP_CHALLAN_DETAILS = "";

        private static string tblTEMP_SALARY_DETAILS = "";

        private static string tblTEMP_F16_SALARY_DETAILS = "";

        private static string tblTEMP_DEDUCTEE_SUMM = "";

        private static string tblTEMP_ERR_VALIDATION = "";

        private static string tblTEMP_MST_TRANSACTING_PARTY = "";

        private static string tblTEMP_MST_EMPLOYEE = "";

        private static string tblTEMP_MST_DEDUCTEE = "";

        private static string tblTEMP_TDS_FILE_DATA = "";

        private static string tblTEMP_FH = "";

        private static string tblTEMP_BH = "";

        private static string tblTEMP_CD = "";

        private static string tblTEMP_DD = "";

        private static string tblTEMP_SD = "";

        private static string tblTEMP_C6A = "";

        private static string tblTEMP_S16 = "";

        private static string tblTEMP_CORR_CHALLAN = "";

        private static string tblTEMP_CHALLAN_CONTROL_TOTALS = "";

        private static string tblTEMP_STACK_BASIC_INFO = "";

        private static string tblTEMP_PREDICT_SHORT_DED_SD = "";

        private static string tblTEMP_PREDICT_SHORT_DED_CORR_SD = "";

        private static string tblTEMP_COR_DEDUCTEE_TOT_TAX = "";

        /// <summary>
        /// Bare file name; the folder it is looked up in depends on the code that opens it.
        /// </summary>
        private static string XmlConnectionFileNameServer = "ConnectionInfo.xml";

        /// <summary>
        /// Static, so one flag covers the whole process and is not tracked per instance.
        /// </summary>
        private static bool blnMDIExit = false;

        /// <summary>
        /// The only public field here and one of the few instance fields. Each object keeps its own
        /// copy, starting true, and outside code can change it without going through a property.
        /// </summary>
        public bool blnFetchData = true;

        /// <summary>
        /// Two more bare file names, used as text only in this file.
        /// </summary>
        private static string strSQLReserialFile = "RES.SQL";

        private static string strSQLRecalcFile = "REC.SQL";

        /// <summary>
        /// The OnlineFilling values all start empty and are exposed through the T_...OnlineFilling
        /// properties. Those property names drop the "str" prefix of their fields.
        /// </summary>
        private static string strTANOnlineFilling = "";

        private static string strPasswordOnlineFilling = "";

        private static string strFVUVersionOnlineFilling = "";

        private static string strFAYearOnlineFilling = "";

        private static string strFormNoOnlineFilling = "";

        private static string strQtrOnlineFilling = "";

        private static string strUploadTypeOnlineFilling = "";

        private static string strOriginalPRNTypeOnlineFilling = "";

        private static string strPreviousPRNTypeOnlineFilling = "";

        /// <summary>
        /// Exposed through T_UploadFilePath and starts empty.
        /// </summary>
        private static string strUploadFilePath = "";

        /// <summary>
        /// The Traces fields start empty or false and are set through the matching T_Traces
        /// properties. Amounts and dates are kept as text too, so arithmetic on them needs a parse
        /// first.
        /// </summary>
        private static string TracesUserID = "";

        private static string TracesPassword = "";

        private static string TracesTAN = "";

        private static string TracesFAYear = "";

        private static string TracesPRN_NO = "";

        private static string TracesQuarter = "";

        private static string TracesForm = "";

        private static string TracesChallanSerialNo = "";

        private static string TracesBSRCode = "";

        private static string TracesTaxDepositedDate = "";

        private static string TracesChallanAmount = "";

        private static string TracesCDRecordNumber = "";

        /// <summary>
        /// Exactly three fixed PAN and amount pairs, numbered 1 to 3. A fourth pair would need its
        /// own field and property, since nothing here loops over them.
        /// </summary>
        private static string TracesPAN1 = "";

        private static string TracesPAN2 = "";

        private static string TracesPAN3 = "";

        private static string TracesPAN1Amount = "";

        private static string TracesPAN2Amount = "";

        private static string TracesPAN3Amount = "";

        /// <summary>
        /// These Traces flags all start false and are set only through their T_ properties or by
        /// code in the class.
        /// </summary>
        private static bool TracesIsNoChallan = false;

        private static bool TracesIsPaymentByBookAdjustment = false;

        private static bool TracesPanAmtValueCheck = false;

        private static bool TracesPanAmtValue = false;

        private static bool TracesReqConsoFile = false;

        private static bool TracesReqJustificationFile = false;

        private static bool TracesReqForm16AFile = false;

        private static bool TracesReqForm16File = false;

        private static bool TracesReqForm27DFile = false;

        private static bool TracesReqFormTANPANFile = false;

        private static bool TracesDownloadFiles = false;

        /// <summary>
        /// Each T_ property is a plain pass-through: get returns the static field and set stores
        /// the value as given, with no validation. Setting null is therefore allowed, and a later
        /// reader gets null instead of the empty-string default. Note that this property is named
        /// differently from its field, EnableBrowserLoginTraces.
        /// </summary>
        public static bool T_BROWSER_LOGIN_TRACES
        {
            get
            {
                return PRINONEX.EnableBrowserLoginTraces;
            }
            set
            {
                PRINONEX.EnableBrowserLoginTraces = value;
            }
        }

        /// <summary>
        /// This and the next few properties expose tblTEMP_ fields. Writing one changes the value
        /// for every instance, since the field behind it is static.
        /// </summary>
        public static string T_tblTEMP_PDF_PAN
        {
            get
            {
                return PRINONEX.tblTEMP_PDF_PAN;
            }
            set
            {
                PRINONEX.tblTEMP_PDF_PAN = value;
            }
        }

        public static string T_tblTEMP_CHALLAN_DETAILS_REPORT
        {
            get
            {
                return PRINONEX.tblTEMP_CHALLAN_DETAILS_REPORT;
            }
            set
            {
                PRINONEX.tblTEMP_CHALLAN_DETAILS_REPORT = value;
            }
        }

        public static string T_tblTEMP_MST_EMPLOYEE_GROUP_TAGGING
        {
            get
            {
                return PRINONEX.tblTEMP_MST_EMPLOYEE_GROUP_TAGGING;
            }
            set
            {
                PRINONEX.tblTEMP_MST_EMPLOYEE_GROUP_TAGGING = value;
            }
        }

        /// <summary>
        /// Exposes a field separate from tblTEMP_CHALLAN_DETAILS_REPORT; setting one leaves the
        /// other unchanged.
        /// </summary>
        public static string T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY
        {
            get
            {
                return PRINONEX.tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
            }
            set
            {
                PRINONEX.tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = value;
            }
        }

        public static string T_tblTEMP_MST_PARTY
        {
            get
            {
                return PRINONEX.tblTEMP_MST_PARTY;
            }
            set
            {
                PRINONEX.tblTEMP_MST_PARTY = value;
            }
        }

        /// <summary>
        /// Backing field is strTANOnlineFilling. The name lookup keeps the "str" prefix on the
        /// field only.
        /// </summary>
        public static string T_TANOnlineFilling
        {
            get
            {
                return PRINONEX.strTANOnlineFilling;
            }
            set
            {
                PRINONEX.strTANOnlineFilling = value;
            }
        }

        /// <summary>
        /// Returns exactly what was last stored, with no transformation in either direction.
        /// </summary>
        public static string T_PasswordOnlineFilling
        {
            get
            {
                return PRINONEX.strPasswordOnlineFilling;
            }
            set
            {
                PRINONEX.strPasswordOnlineFilling = value;
            }
        }

        public static string T_FVUVersionOnlineFilling
        {
            get
            {
                return PRINONEX.strFVUVersionOnlineFilling;
            }
            set
            {
                PRINONEX.strFVUVersionOnlineFilling = value;
            }
        }

        /// <summary>
        /// The stored value is text. It is independent of FAYear, PackageFAYear and TracesFAYear,
        /// and nothing here keeps them in step.
        /// </summary>
        public static string T_FAYearOnlineFilling
        {
            get
            {
                return PRINONEX.strFAYearOnlineFilling;
            }
            set
            {
                PRINONEX.strFAYearOnlineFilling = value;
            }
        }

        public static string T_FormNoOnlineFilling
        {
            get
            {
                return PRINONEX.strFormNoOnlineFilling;
            }
            set
            {
                PRINONEX.strFormNoOnlineFilling = value;
            }
        }

        public static string T_QtrOnlineFilling
        {
            get
            {
                return PRINONEX.strQtrOnlineFilling;
            }
            set
            {
                PRINONEX.strQtrOnlineFilling = value;
            }
        }

        public static string T_UploadTypeOnlineFilling
        {
            get
            {
                return PRINONEX.strUploadTypeOnlineFilling;
            }
            set
            {
                PRINONEX.strUploadTypeOnlineFilling = value;
            }
        }

        /// <summary>
        /// The Original and Previous values are two separate fields. Setting one leaves the other
        /// as it was.
        /// </summary>
        public static string T_OriginalPRNTypeOnlineFilling
        {
            get
            {
                return PRINONEX.strOriginalPRNTypeOnlineFilling;
            }
            set
            {
                PRINONEX.strOriginalPRNTypeOnlineFilling = value;
            }
        }

        public static string T_PreviousPRNTypeOnlineFilling
        {
            get
            {
                return PRINONEX.strPreviousPRNTypeOnlineFilling;
            }
            set
            {
                PRINONEX.strPreviousPRNTypeOnlineFilling = value;
            }
        }

        /// <summary>
        /// Backing field is EnableHidePassword, which starts false.
        /// </summary>
        public static bool T_ENABLE_HIDE_PASSWORD
        {
            get
            {
                return PRINONEX.EnableHidePassword;
            }
            set
            {
                PRINONEX.EnableHidePassword = value;
            }
        }

        public static string T_UploadFilePath
        {
            get
            {
                return PRINONEX.strUploadFilePath;
            }
            set
            {
                PRINONEX.strUploadFilePath = value;
            }
        }

        /// <summary>
        /// From here to T_TracesDownloadFiles, each property exposes one Traces field under the
        /// same name with a T_ prefix. A session's worth of values has to be written one property
        /// at a time, so a reader between writes can see a mix of old and new values.
        /// </summary>
        public static string T_TracesUserID
        {
            get
            {
                return PRINONEX.TracesUserID;
            }
            set
            {
                PRINONEX.TracesUserID = value;
            }
        }

        /// <summary>
        /// Stored and returned unchanged, like every other property here.
        /// </summary>
        public static string T_TracesPassword
        {
            get
            {
                return PRINONEX.TracesPassword;
            }
            set
            {
                PRINONEX.TracesPassword = value;
            }
        }

        public static string T_TracesTAN
        {
            get
            {
                return PRINONEX.TracesTAN;
            }
            set
            {
                PRINONEX.TracesTAN = value;
            }
        }

        public static string T_TracesFAYear
        {
            get
            {
                return PRINONEX.TracesFAYear;
            }
            set
            {
                PRINONEX.TracesFAYear = value;
            }
        }

        public static string T_TracesPRN_NO
        {
            get
            {
                return PRINONEX.TracesPRN_NO;
            }
            set
            {
                PRINONEX.TracesPRN_NO = value;
            }
        }

        public static string T_TracesQuarter
        {
            get
            {
                return PRINONEX.TracesQuarter;
            }
            set
            {
                PRINONEX.TracesQuarter = value;
            }
        }

        public static string T_TracesForm
        {
            get
            {
                return PRINONEX.TracesForm;
            }
            set
            {
                PRINONEX.TracesForm = value;
            }
        }

        public static string T_TracesChallanSerialNo
        {
            get
            {
                return PRINONEX.TracesChallanSerialNo;
            }
            set
            {
                PRINONEX.TracesChallanSerialNo = value;
            }
        }

        public static string T_TracesBSRCode
        {
            get
            {
                return PRINONEX.TracesBSRCode;
            }
            set
            {
                PRINONEX.TracesBSRCode = value;
            }
        }

        /// <summary>
        /// Text value. Any date parsing is left to the code that reads it.
        /// </summary>
        public static string T_TracesTaxDepositedDate
        {
            get
            {
                return PRINONEX.TracesTaxDepositedDate;
            }
            set
            {
                PRINONEX.TracesTaxDepositedDate = value;
            }
        }

        /// <summary>
        /// Text value starting empty. An empty string will not parse as a number.
        /// </summary>
        public static string T_TracesChallanAmount
        {
            get
            {
                return PRINONEX.TracesChallanAmount;
            }
            set
            {
                PRINONEX.TracesChallanAmount = value;
            }
        }

        public static string T_TracesCDRecordNumber
        {
            get
            {
                return PRINONEX.TracesCDRecordNumber;
            }
            set
            {
                PRINONEX.TracesCDRecordNumber = value;
            }
        }

        /// <summary>
        /// PAN slot 1 of the three fixed slots. Its amount lives in TracesPAN1Amount, and the pair
        /// is set through two separate properties.
        /// </summary>
        public static string T_TracesPAN1
        {
            get
            {
                return PRINONEX.TracesPAN1;
            }
            set
            {
                PRINONEX.TracesPAN1 = value;
            }
        }

        public static string T_TracesPAN2
        {
            get
            {
                return PRINONEX.TracesPAN2;
            }
            set
            {
                PRINONEX.TracesPAN2 = value;
            }
        }

        public static string T_TracesPAN3
        {
            get
            {
                return PRINONEX.TracesPAN3;
            }
            set
            {
                PRINONEX.TracesPAN3 = value;
            }
        }

        /// <summary>
        /// The amounts are strings, so a value like "1500.00" must be parsed before use. Each
        /// slot's amount is independent of the PAN set for that slot.
        /// </summary>
        public static string T_TracesPAN1Amount
        {
            get
            {
                return PRINONEX.TracesPAN1Amount;
            }
            set
            {
                PRINONEX.TracesPAN1Amount = value;
            }
        }

        public static string T_TracesPAN2Amount
        {
            get
            {
                return PRINONEX.TracesPAN2Amount;
            }
            set
            {
                PRINONEX.TracesPAN2Amount = value;
            }
        }

        public static string T_TracesPAN3Amount
        {
            get
            {
                return PRINONEX.TracesPAN3Amount;
            }
            set
            {
                PRINONEX.TracesPAN3Amount = value;
            }
        }

        /// <summary>
        /// The boolean Traces properties start false, so a caller that never sets one reads false.
        /// </summary>
        public static bool T_TracesIsNoChallan
        {
            get
            {
                return PRINONEX.TracesIsNoChallan;
            }
            set
            {
                PRINONEX.TracesIsNoChallan = value;
            }
        }

        public static bool T_TracesIsPaymentByBookAdjustment
        {
            get
            {
                return PRINONEX.TracesIsPaymentByBookAdjustment;
            }
            set
            {
                PRINONEX.TracesIsPaymentByBookAdjustment = value;
            }
        }

        /// <summary>
        /// TracesPanAmtValueCheck and TracesPanAmtValue are two distinct fields. Setting one does
        /// not change the other.
        /// </summary>
        public static bool T_TracesPanAmtValueCheck
        {
            get
            {
                return PRINONEX.TracesPanAmtValueCheck;
            }
            set
            {
                PRINONEX.TracesPanAmtValueCheck = value;
            }
        }

        public static bool T_TracesPanAmtValue
        {
            get
            {
                return PRINONEX.TracesPanAmtValue;
            }
            set
            {
                PRINONEX.TracesPanAmtValue = value;
            }
        }

        /// <summary>
        /// The TracesReq... file flags are separate booleans, one per file kind, and each is set on
        /// its own.
        /// </summary>
        public static bool T_TracesReqConsoFile
        {
            get
            {
                return PRINONEX.TracesReqConsoFile;
            }
            set
            {
                PRINONEX.TracesReqConsoFile = value;
            }
        }

        public static bool T_TracesReqJustificationFile
        {
            get
            {
                return PRINONEX.TracesReqJustificationFile;
            }
            set
            {
                PRINONEX.TracesReqJustificationFile = value;
            }
        }

        public static bool T_TracesReqForm16AFile
        {
            get
            {
                return PRINONEX.TracesReqForm16AFile;
            }
            set
            {
                PRINONEX.TracesReqForm16AFile = value;
            }
        }

        public static bool T_TracesReqForm16File
        {
            get
            {
                return PRINONEX.TracesReqForm16File;
            }
            set
            {
                PRINONEX.TracesReqForm16File = value;
            }
        }

        public static bool T_TracesReqForm27DFile
        {
            get
            {
                return PRINONEX.TracesReqForm27DFile;
            }
            set
            {
                PRINONEX.TracesReqForm27DFile = value;
            }
        }

        public static bool T_TracesReqFormTANPANFile
        {
            get
            {
                return PRINONEX.TracesReqFormTANPANFile;
            }
            set
            {
                PRINONEX.TracesReqFormTANPANFile = value;
            }
        }

        /// <summary>
        /// The last of the Traces pass-through properties. It defaults to false like the others.
        /// </summary>
        public static bool T_TracesDownloadFiles
        {
            get
            {
                return PRINONEX.TracesDownloadFiles;
            }
            set
            {
                PRINONEX.TracesDownloadFiles = value;
            }
        }

        /// <summary>
        /// The MODIFY_PAN and DELETE properties come in DD and SD pairs. Each pair member has its
        /// own field, so both must be set when both are needed.
        /// </summary>
        public static string T_tblTEMP_DD_MODIFY_PAN
        {
            get
            {
                return PRINONEX.tblTEMP_DD_MODIFY_PAN;
            }
            set
            {
                PRINONEX.tblTEMP_DD_MODIFY_PAN = value;
            }
        }

        public static string T_tblTEMP_SD_MODIFY_PAN
        {
            get
            {
                return PRINONEX.tblTEMP_SD_MODIFY_PAN;
            }
            set
            {
                PRINONEX.tblTEMP_SD_MODIFY_PAN = value;
            }
        }

        public static string T_tblTEMP_DD_DELETE
        {
            get
            {
                return PRINONEX.tblTEMP_DD_DELETE;
            }
            set
            {
                PRINONEX.tblTEMP_DD_DELETE = value;
            }
        }

        public static string T_tblTEMP_SD_DELETE
        {
            get
            {
                return PRINONEX.tblTEMP_SD_DELETE;
            }
            set
            {
                PRINONEX.tblTEMP_SD_DELETE = value;
            }
        }

        /// <summary>
        /// DUMP_EXCEL, DUMP_IMPORT and DUMP_EXCEL_SD are three separate fields, all starting empty.
        /// </summary>
        public static string T_tblTEMP_DUMP_EXCEL
        {
            get
            {
                return PRINONEX.tblTEMP_DUMP_EXCEL;
            }
            set
            {
                PRINONEX.tblTEMP_DUMP_EXCEL = value;
            }
        }

        public static string T_tblTEMP_DUMP_IMPORT
        {
            get
            {
                return PRINONEX.tblTEMP_DUMP_IMPORT;
            }
            set
            {
                PRINONEX.tblTEMP_DUMP_IMPORT = value;
            }
        }

        public static string T_tblTEMP_DUMP_EXCEL_SD
        {
            get
            {
                return PRINONEX.tblTEMP_DUMP_EXCEL_SD;
            }
            set
            {
                PRINONEX.tblTEMP_DUMP_EXCEL_SD = value;
            }
        }

        /// <summary>
        /// The property name differs from its field, DefaultMinorCode, which starts empty.
        /// </summary>
        public static string T_DEFAULT_MINOR_CODE
        {
            get
            {
                return PRINONEX.DefaultMinorCode;
            }
            set
            {
                PRINONEX.DefaultMinorCode = value;
            }
        }

        /// <summary>
        /// Backing field is EnableNSDLTextCapsLock, which starts false.
        /// </summary>
        public static bool T_ENABLE_NSDL_TEXT_CAPS_LOCK
        {
            get
            {
                return PRINONEX.EnableNSDLTextCapsLock;
            }
            set
            {
                PRINONEX.EnableNSDLTextCapsLock = value;
            }
        }

        /// <summary>
        /// Backing field is EnableLoadSectionAuto, which starts false.
        /// </summary>
        public static bool T_ENABLE_LOAD_SECTION_AUTO
        {
            get
            {
                return PRINONEX.EnableLoadSectionAuto;
            }
            set
            {
                PRINONEX.EnableLoadSectionAuto = value;
            }
        }

        /// <summary>
        /// Typed long to match its field. An int value assigns implicitly; a wider value needs a
        /// cast.
        /// </summary>
        public static long T_MAX_REC_EXCEL_IMPORT_ALERT
        {
            get
            {
                return PRINONEX.MaxRecExcelImportAlert;
            }
            set
            {
                PRINONEX.MaxRecExcelImportAlert = value;
            }
        }

        /// <summary>
        /// Starts empty. It is independent of T_ReceiptImageFolder, which starts with a folder
        /// name.
        /// </summary>
        public static string T_ReceiptImageFilePath
        {
            get
            {
                return PRINONEX.ReceiptImageFilePath;
            }
            set
            {
                PRINONEX.ReceiptImageFilePath = value;
            }
        }

        /// <summary>
        /// Overwriting this replaces the default folder name for every later reader.
        /// </summary>
        public static string T_ReceiptImageFolder
        {
            get
            {
                return PRINONEX.ReceiptImageFolder;
            }
            set
            {
                PRINONEX.ReceiptImageFolder = value;
            }
        }

        /// <summary>
        /// Replaces the default label text for all readers. A null assignment is passed through
        /// unchecked.
        /// </summary>
        public static string T_AllEmployeesGroupSelectionCertificates
        {
            get
            {
                return PRINONEX.strAllEmployeesGroupSelectionCertificates;
            }
            set
            {
                PRINONEX.strAllEmployeesGroupSelectionCertificates = value;
            }
        }

        /// <summary>
        /// Backing field is TMOLikeDashBoard, which starts false.
        /// </summary>
        public static bool T_TMOLikeDashBoard
        {
            get
            {
                return PRINONEX.TMOLikeDashBoard;
            }
            set
            {
                PRINONEX.TMOLikeDashBoard = value;
            }
        }

        /// <summary>
        /// Exposes the PDF-merge temp name, which starts empty.
        /// </summary>
        public static string T_tblTEMP_LOAD_PDF_MERGE_CERTIFICATE
        {
            get
            {
                return PRINONEX.tblTEMP_LOAD_PDF_MERGE_CERTIFICATE;
            }
            set
            {
                PRINONEX.tblTEMP_LOAD_PDF_MERGE_CERTIFICATE = value;
            }
        }

        /// <summary>
        /// Exposes the transaction-entry temp name, which starts empty.
        /// </summary>
        public static string T_tblTEMP_TRANSACTION_ENTRY
        {
            get
            {
                return PRINONEX.tblTEMP_TRANSACTION_ENTRY;
            }
            set
            {
                PRINONEX.tblTEMP_TRANSACTION_ENTRY = value;
            }
        }

        /// <summary>
        /// Exposes tblTEMP_ERR_VALIDATION_AIR. The similar tblTEMP_ERR_VALIDATION field has no
        /// property, so only code in the class can set that one.
        /// </summary>
        public static string T_tblTEMP_ERR_VALIDATION_AIR
        {
            get
            {
                return PRINONEX.tblTEMP_ERR_VALIDATION_AIR;
            }
            set
            {
                PRINONEX.tblTEMP_ERR_VALIDATION_AIR = value;
            }
        }
    }
}
