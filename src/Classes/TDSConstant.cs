/*
 * Declares the numeric codes and fixed text that the rest of the program shares. Enums choose
 * among options such as report kinds, yes/no switches, export formats and database types, and
 * structs holding only const members group form numbers, version strings, display labels and
 * edition codes. No type here holds state or runs code: callers read the values directly, and
 * const values are compiled into each caller, so changing one needs the callers rebuilt. Several
 * enums reuse member names with different numbers, so converting one to another through its
 * integer value does not keep the meaning.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;

/// <summary>
/// Every member has an explicit value, set in bands: 100 to 140, then 1000, then 10000 to 10080,
/// then 20010 to 20400. Because each number is written out, adding or reordering members changes no
/// existing value, so any stored or compared number stays valid while its member keeps it.
/// </summary>
public enum J_Reports
{
    Listing = 100, 
    User = 101, 
    EmloyeeList = 110, 
    DeducteeList = 120, 
    CompanyList = 130, 
    CompanyDetails = 140,

    Master = 1000,

    Transaction = 10000, 
    CertForm16A26Q = 10050, 
    CertForm1624Q = 10060, 
    CertForm1624QPartB = 10061, 
    CertForm16A27Q = 10070, 
    CertForm27D27EQ = 10080, 
	
    /// <summary>
    /// This band mostly steps by 10, with 20195 to 20199 filling the space below 20200. A new
    /// member needs a number not yet used: a duplicate value still compiles, but the two names then
    /// share one number and ToString returns only one of them.
    /// </summary>
    PartyEmployeeWiseDetail = 20010, 
    PartyEmployeeWiseSummary = 20020, 
    ChallanReport = 20030, 
    QuarterWiseChallanReport = 20040, 
    QuarterWiseDeducteeReport = 20050, 
    QuarterWiseReport = 20060, 
    ChallanWiseQueryReport = 20080, 
    DeducteeWiseQueryReport = 20090, 
    DeductionsSummary = 20100, 
    AllDeductionsSummary = 20110, 
    FileGenerationLog = 20120, 
    CorrectionStatement = 20130,
    CorrectionLog = 20140, 
    CorCertForm16A26Q = 20150, 
    CorCertForm16A27Q = 20160, 
    CorCertForm27D27EQ = 20170, 
    ITRForm = 20180, 
    CorrectionStatementQuarterly = 20190,
    CorrectionCertForm16A26Q = 20195,
    CorrectionCertForm16A27Q = 20196,
    CorrectionCertForm27D27EQ = 20197, 
    InvalidPAN = 20198,
    ReturnReportCorrection = 20199,

    DeducteeEntriesWithoutChallan = 20200,

    EmployeesSDNotFound = 20300,
    TitleWiseBookMark = 20400,
};//End of J_Reports Enum

namespace PRINONEX.Classes
{
    #region Enums

    /// <summary>
    /// Valid is 0, so a field of this type that is never set reads as Valid.
    /// </summary>
    public enum Message
    {
        Valid = 0,
        Invalid = 1
    }


    /// <summary>
    /// YEAR is 0 here, while J_DateTimeType puts the same names in another order, so casting a
    /// T_DATE_DIFF to J_DateTimeType through its number turns YEAR (0) into DAY (0).
    /// </summary>
    public enum T_DATE_DIFF
    {
        YEAR = 0,
        MONTH = 1,
        DAY = 2,
        HOUR = 3,
        MINUTE = 4,
        SECOND = 5
    }


    /// <summary>
    /// The values are positions in this list, not versions: FVU_3_2 is 0 and FVU_2_130 is 6.
    /// ToString gives the member name, such as "FVU_3_2", so dotted version text has to come from
    /// T_FVU_Version.
    /// </summary>
    public enum T_FVU
    {
        FVU_3_2 = 0, FVU_3_1 = 1, FVU_3_0 = 2,
        FVU_2_129 = 3, FVU_2_128 = 4, FVU_2_126 = 5, FVU_2_130 = 6,
    }


    /// <summary>
    /// Currency is 0 here but 4 in J_DataType, and Text is 2 here but 5 there, so the two enums
    /// cannot be swapped by value.
    /// </summary>
    public enum T_Datatype
    {
        Currency = 0,
        Numeric = 1,
        Text = 2,
        Date = 3,
    }

    public enum GenerateOutputFile
    {
        Regular = 0,
        Correction = 1,
    }
    #endregion

    #region Desktop

    /// <summary>
    /// This and each later YES/NO enum sets YES to 0, which is the default of any enum field, so an
    /// option that is never assigned reads as YES, not NO.
    /// </summary>
    public enum J_Colon
    {
        YES = 0, NO = 1,
    }//End of J_Colon Enum

    public enum J_ElsePart
    {
        YES = 0, NO = 1,
    }//End of J_ElsePart Enum

    public enum J_NewLine
    {
        YES = 0, NO = 1,
    }//End of J_NewLine Enum

    public enum J_Identity
    {
        YES = 0, NO = 1,
    }//End of J_Identity Enum

    public enum J_AllowSetFocus
    {
        YES = 0, NO = 1,
    }//End of J_AllowSetFocus Enum

    /// <summary>
    /// The members begin with an underscore because a C# identifier cannot start with a digit.
    /// </summary>
    public enum J_OSType
    {
        _32Bit = 0, _64Bit = 1,
    }//End of J_OSType Enum

    public enum J_ApplicationType
    {
        StandAlone_SingleMachine = 0, StandAlone_SingleMachineBrowser = 1, StandAlone_Network = 2, Web = 3,
    }//End of J_ApplicationType Enum

    public enum J_ConnectionProviderType
    {
        Sql = 0, Oracle = 1, OleDb = 2, Odbc = 3, Others = 4,
    }//End of J_ConnectionProviderType Enum

    /// <summary>
    /// All is 0 here but 1 in J_IndexDropType, so the two All members are different numbers.
    /// </summary>
    public enum J_IndexType
    {
        All = 0, Unique = 1, NonUnique = 2
    }//End of J_IndexType Enum

    public enum J_IndexDropType
    {
        Individual = 0, All = 1
    }//End of J_IndexDropType Enum

    public enum J_ComboBoxDefaultText
    {
        YES = 0, NO = 1,
    }//End of J_ComboBoxDefaultText Enum

    public enum J_ComboBoxSelectedIndex
    {
        YES = 0, NO = 1,
    }//End of J_ComboBoxSelectedIndex Enum

    public enum J_SQLType
    {
        DDL = 0, DML = 1,
    }//End of J_SQLType Enum

    /// <summary>
    /// None is 0, so a default J_ColumnType means no type was chosen; Others, at 9, covers any type
    /// outside the list.
    /// </summary>
    public enum J_ColumnType
    {
        None = 0, String = 1, Char = 2, Integer = 3, Long = 4, Double = 5, Date = 6, Time = 7, DateTime = 8, Others = 9
    }//End of J_ColumnType Enum

    public enum J_GridColumnSetting
    {
        HeaderText = 0, Width = 1, Format = 2, Alignment = 3, NullToText = 4, Visible = 5, AutoSizeMode = 6
    }//End of J_GridColumnSetting Enum

    /// <summary>
    /// All 23 members have explicit values, running in order from 0 to 22.
    /// </summary>
    public enum J_SQLColFormat
    {
        FormatDAY = 0, TimeFormatHHMMSS = 1, DateFormatDDMMYYYY = 2, DateFormatMMDDYYYY = 3, DateFormatYYYYMMDD = 4, DateTimeFormatDDMMYYYYHHMMSS = 5, DateFormatMMYYYY = 6, DateFormatMMM = 7, DateFormatYYYY = 8, NullCheck = 9, UCase = 10, LCase = 11, Cast = 12, Case_End = 13, Format = 14, IsNumeric = 15, Left = 16, Mid = 17, Right = 18, ConvertToNumeric = 19, ConvertToMoney = 20, ConvertToString = 21, Others = 22
    }//End of J_SQLColFormat Enum

    /// <summary>
    /// The underlying type is uint, so converting to or from int needs an explicit cast.
    /// </summary>
    public enum J_DateTimeType : uint
    {
        DAY = 0, MONTH = 1, YEAR = 2, HOUR = 3, MINUTE = 4, SECOND = 5
    }//End of J_DateTimeType Enum

    public enum J_DatabaseType
    {
        SqlServer = 0, Oracle = 1, MsAccess = 2, Excel_Xls = 3, Excel_Xlsx = 4, Others = 5,
    }//End of J_DatabaseType Enum

    public enum J_DefaultValue
    {
        YES = 0, NO = 1,
    }//End of J_DefaultValue Enum

    public enum J_LoginScreen
    {
        YES = 0, NO = 1,
    }//End of J_LoginScreen Enum

    /// <summary>
    /// Only the first member has a value, and the rest count up by one, so the number in each name
    /// sits one below its value: e00_LTD is 1, e01_FAYear is 2 and e07_DateTime is 8.
    /// </summary>
    public enum J_PanelIndex
    {
        e00_DisplayText = 0, e00_LTD, e01_FAYear, e02_BranchName, e03_ServerName, e04_Database, e05_UserDisplayName, e06_ProgressBar, e07_DateTime
    }//End of J_PanelIndex Enum

    public enum J_PrintType
    {
        Direct = 0, Preview = 1, Export = 2
    }//End of J_PrintType Enum

    public enum J_QueryType
    {
        Text = 0, StoredProcedure = 1, DirectTable = 2, DirectQuery = 3
    }//End of J_QueryType Enum

    /// <summary>
    /// Values follow declaration order from 0: Character 0, Numeric 1, BlankSpace 2, WildCard 3,
    /// Currency 4, Text 5, Date 6.
    /// </summary>
    public enum J_DataType
    {
        Character = 0, Numeric, BlankSpace, WildCard, Currency, Text, Date
    }//End of J_DataType Enum

    public enum J_SearchType
    {
        Incremental = 0, Embedded
    }//End of J_SearchType Enum

    public enum J_Display_Paisa
    {
        DISP_BEFORE = 0, DISP_AFTER
    }//End of J_Display_Paisa Enum

    public enum J_SubstringType
    {
        LEFT = 0, MID, RIGHT
    }//End of J_SubstringType Enum

    public enum J_ShowMessage
    {
        YES = 0, NO
    }

    public enum J_CENTRAL_BRANCH
    {
        CENTRAL = 0, BRANCH = 1,
    }//End of J_CENTRAL_BRANCH Enum

    #region Export Import

    public enum J_Branch
    {
        YES = 0, NO = 1,
    }//End of J_Branch Enum

    public enum J_ContentHeader
    {
        YES = 0, NO = 1,
    }

    /// <summary>
    /// TextFile to MsAcessFile take 0 to 3 both here and in J_RestoreFileType, which adds
    /// MsSQLServerFile at 4. A J_ExportFileType cast to J_RestoreFileType keeps its meaning, but
    /// casting 4 the other way gives a number with no named member.
    /// </summary>
    public enum J_ExportFileType :uint
    {
        TextFile = 0,
        CSVFile = 1,
        ExcelFile = 2,
        MsAcessFile = 3
    }

    public enum J_ExportImport
    {
        YES = 0, NO = 1,
    }//End of J_ExportImport Enum

    public enum J_ExportType : uint
    {
        FullTable = 0,
        Incremental = 1
    }

    public enum J_RestoreFileType : uint
    {
        TextFile = 0,
        CSVFile = 1,
        ExcelFile = 2,
        MsAcessFile = 3,
        MsSQLServerFile = 4
    }
    #endregion

    #region TDS Module

    /// <summary>
    /// FY2011_12 is 12 and each later member adds one, so every value equals the last two digits of
    /// its name: FY2015_16 is 16 and FY2021_22 is 22. A member inserted anywhere but the end shifts
    /// every value after it.
    /// </summary>
    public enum Software_Version
    {
        FY2011_12 = 12, FY2012_13, FY2013_14, FY2014_15, FY2015_16, FY2016_17, FY2017_18, FY2018_19, FY2019_20, FY2020_21, FY2021_22,
    }

    public struct T_DEDUCTEE_FIRST_MODULES
    {
        public const int NORMAL = 0;
        public const int DEDUCTEE = 1;
        public const int CHALLAN = 2;
    }

    #endregion

    #endregion

    #region T Structure

    /// <summary>
    /// These structs hold only const members and no instance data, so they serve as named groups of
    /// constants; creating an instance gives an empty value.
    /// </summary>
    public struct T_FormNo
    {
        public const string F24Q = "24Q";
        public const string F24QSalaryDetails = "24Q Salary Details";
        public const string F26Q = "26Q";
        public const string F27Q = "27Q";
        public const string F27EQ = "27EQ";
        public const string F24QForm16SalaryDetails = "24Q Form 16 - Salary Details";
    }

    public struct T_DigitalSignatureType
    {
        public const string DigitalSignatureDefault = "Default";
        public const string DigitalSignatureCustom = "Custom";
    }

    /// <summary>
    /// The extensions carry no leading dot, so a file name needs "." added before one, as name +
    /// "." + Excel giving "report.xls".
    /// </summary>
    public struct T_ExportReportFormat
    { 
        public const string PortableDocFormat = "pdf";
        public const string Excel = "xls";
        public const string Word = "doc";
    }
    #endregion

    #region FVU
    /// <summary>
    /// The 2.x series and the higher series are interleaved, so list position is not version order.
    /// As ordinal strings, "3.71" sorts between "3.7" and "3.8", but System.Version reads "3.71" as
    /// minor 71, which compares above "3.8" with minor 8.
    /// </summary>
    public struct T_FVU_Version
    {
        public const string FVU_2_126 = "2.126";
        public const string FVU_2_128 = "2.128";
        public const string FVU_2_129 = "2.129";
        public const string FVU_3_0 = "3.0";
        public const string FVU_3_1 = "3.1";
        public const string FVU_2_130 = "2.130";
        public const string FVU_3_2 = "3.2";
        public const string FVU_3_3 = "3.3";
        public const string FVU_2_131 = "2.131";
        public const string FVU_3_4 = "3.4";
        public const string FVU_2_132 = "2.132";
        public const string FVU_3_5 = "3.5";
        public const string FVU_3_6 = "3.6";
        public const string FVU_2_133 = "2.133";
        public const string FVU_2_134 = "2.134";
        public const string FVU_3_7 = "3.7";
        public const string FVU_3_71 = "3.71";
        public const string FVU_3_8 = "3.8";
        public const string FVU_2_135 = "2.135";
        public const string FVU_3_9 = "3.9";
        public const string FVU_2_136 = "2.136";
        public const string FVU_4_0 = "4.0";
        public const string FVU_2_137 = "2.137";
        public const string FVU_4_1 = "4.1";
        public const string FVU_2_138 = "2.138";
        public const string FVU_4_2 = "4.2";
        public const string FVU_2_139 = "2.139";
        public const string FVU_4_3 = "4.3";
        public const string FVU_2_140 = "2.140";
        public const string FVU_4_4 = "4.4";
        public const string FVU_2_141 = "2.141";
        public const string FVU_4_5 = "4.5";
        public const string FVU_2_142 = "2.142";
        public const string FVU_4_6 = "4.6";
        public const string FVU_2_143 = "2.143";
        public const string FVU_4_7 = "4.7";
        public const string FVU_2_144 = "2.144";
        public const string FVU_4_8 = "4.8";
        public const string FVU_2_145 = "2.145";
        public const string FVU_4_9 = "4.9";
        public const string FVU_2_146 = "2.146";
        public const string FVU_5_0 = "5.0";
        public const string FVU_2_147 = "2.147";
        public const string FVU_5_1 = "5.1";
        public const string FVU_2_148 = "2.148";
        public const string FVU_5_2 = "5.2";
        public const string FVU_2_149 = "2.149";
        public const string FVU_5_3 = "5.3";
        public const string FVU_2_150 = "2.150";
        public const string FVU_5_4 = "5.4";
        public const string FVU_2_151 = "2.151";
        public const string FVU_5_5 = "5.5";
        public const string FVU_2_152 = "2.152";
        public const string FVU_5_6 = "5.6";
        public const string FVU_2_153 = "2.153";
        public const string FVU_5_7 = "5.7";
        public const string FVU_2_154 = "2.154";
        public const string FVU_5_8 = "5.8";
        public const string FVU_2_155 = "2.155";
        public const string FVU_5_9 = "5.9";
        public const string FVU_2_156 = "2.156";
        public const string FVU_6_0 = "6.0";
        public const string FVU_2_157 = "2.157";
        public const string FVU_6_1 = "6.1";
        public const string FVU_2_158 = "2.158";
        public const string FVU_6_2 = "6.2";
        public const string FVU_2_159 = "2.159";
        public const string FVU_6_3 = "6.3";
    }

    public struct T_24GFVU_Version
    {
        public const string FVU_1_5 = "1.5";
    }

    /// <summary>
    /// "1.4.7" has three parts, which System.Version parses as major, minor and build.
    /// </summary>
    public struct T_AIRFVU_Version
    {
        public const string FVU_1_4_7 = "1.4.7"; 
    }

    public struct T_FVU_RETURN_AADHAAR
    {
        public const string RegularReturn = "Regular";
        public const string CorrectionReturn = "Correction";
    }

    public struct T_DeductionTypeStructure
    {
        public const string ShortDeduction = "ShortDeduction";
        public const string LateDeduction = "LateDeduction";
    }

    public struct T_24Q_SectionNo
    {
        public const string Section192A = "192A";
        public const string Section192B = "192B";
    }

    #endregion

    #region ExcelImport-T Structure

    public struct T_DeducteeCode
    {
        public const string Company = "01";
        public const string NonCompany = "02";
    }

    /// <summary>
    /// Each value is the T_DeducteeCode value, a hyphen and a word, so splitting "01-Company" at
    /// the first '-' gives "01". The words do not match T_DeducteeType: "NonCompany" has no space,
    /// while T_DeducteeType.NonCompany is "Non Company", so equal-string matching between them
    /// fails.
    /// </summary>
    public struct T_DeducteeCodeDesc
    {
        public const string Company = "01-Company";
        public const string NonCompany = "02-NonCompany";
    }

    public struct T_DeducteeType
    {
        public const string Company = "Company";
        public const string NonCompany = "Non Company";
    }

    #endregion

    #region ExcelExport-T Structure

    /// <summary>
    /// Each letter pairs with the member of the same name in T_DDO_MAPPING_DESC, so UPDATE maps "U"
    /// to "Update".
    /// </summary>
    public struct T_DDO_MAPPING_CODE
    {
        public const string ADD = "A";
        public const string UPDATE = "U";
        public const string DELETE = "D";
    }

    public struct T_DDO_MAPPING_DESC
    {
        public const string ADD = "Add";
        public const string UPDATE = "Update";
        public const string DELETE = "Delete";
    }

    #endregion

    #region FORM 24G

    /// <summary>
    /// The values are display text and need not match their member names: TDEntry holds "Entry
    /// Mode".
    /// </summary>
    public struct J_Form24GMode
    {
        public const string BasicInformation = "Basic Information";
        public const string GenerateTextFile = "Generate Text File";
        public const string TDEntry = "Entry Mode";
        public const string ExcelValidation = "Excel Validation";
        public const string ExcelImport = "Excel Import";
    }

    #endregion
    
    #region TDS Form Specific

    public struct T_DownloadedOutputFileType
    {
        public const string NSDLConsoFile = "NSDL Conso File";
        public const string BulkForm16AFile = "Bulk Form 16A File";
        public const string JustificationReport = "Justification Report";
        public const string TANPANFile = "Consolidated TAN-PAN File";
        public const string Form16A = "Form 16A";
    }

    /// <summary>
    /// Each value opens with a one-letter code before " - ", so its first character gives W, S, G
    /// or O; SuperSeniorCitizen uses O.
    /// </summary>
    public struct T_EmployeeCategory
    {
        public const string Woman = "W - Female";
        public const string SeniorCitizen = "S - Senior Citizen";
        public const string General = "G - General";
        public const string SuperSeniorCitizen = "O - Very Senior Citizen";
    }

    public struct T_ChallanTypeFilter
    {
        public const string All = "All";
        public const string BankChallan = "Bank Challan";
        public const string BookEntry = "Book Entry";
        public const string NILChallan = "NIL Challan";
    }

    public struct T_MODULENAME
    {
        public const string FORM_24Q = "Form 24Q";
        public const string FORM_26Q = "Form 26Q";
        public const string FORM_27EQ = "Form 27EQ";
        public const string FORM_27Q = "Form 27Q";
        public const string IMPORT_EXCEL = "Import from Excel file";
        public const string IMPORT_TEXT = "Import from Text file";
        public const string RECEIPT_NO_MASTER = "Receipt no. master";
        public const string CORRECTION_RETURN = "Correction Return";
        public const string CORRECTION_RETURN_RECEIPT_NO_MASTER = "Correction Return Receipt no. master";
    }

    #endregion


    #region TDSSettings
    
    /// <summary>
    /// In Windows Forms control text, '&amp;' marks the next letter as the access key, so
    /// "&amp;Proceed" shows as Proceed with P reachable by Alt+P while mnemonics are enabled.
    /// </summary>
    public struct TD_BUTTON_TEXT
    {
        public const string ProceedTD = "&Proceed";
        public const string BackToBasicScreen = "Back";
    }

    /// <summary>
    /// The codes are not contiguous (1, 7, 8, 9, 11 and 13), so they must be matched exactly;
    /// ranges or counting up from 1 reach numbers that name no edition.
    /// </summary>
    public struct T_EDITION_TYPE
    {
        public const int STANDARD_EDITION = 1;
        public const int PROFESSIONAL_EDITION = 7;
        public const int ENTERPRISE_EDITION = 8;
        public const int LITE_EDITION = 9;
        public const int FORM24G_EDITION = 11;
        public const int AIR_EDITION = 13;       
    }

    public struct T_Group_Order
    {
        public const string Month = "Month";
        public const string MonthSection = "Month Section";
        public const string MonthSectionDeductee = "Month Section Deductee";
    }

    /// <summary>
    /// The IDs count up by one from 1, each pairing with the T_FinancialYear member that has the
    /// same name without the ID suffix: F2010_11ID is 6 and matches T_FinancialYear.F2010_11. Both
    /// structs end at the same member, so a year added to one needs adding to the other.
    /// </summary>
    public struct T_FinancialYearID
    {
        public const int F2005_06ID = 1;
        public const int F2006_07ID = 2;
        public const int F2007_08ID = 3;
        public const int F2008_09ID = 4;
        public const int F2009_10ID = 5;
        public const int F2010_11ID = 6;
        public const int F2011_12ID = 7;
        public const int F2012_13ID = 8;
        public const int F2013_14ID = 9;
        public const int F2014_15ID = 10;
        public const int F2015_16ID = 11;
        public const int F2016_17ID = 12;
        public const int F2017_18ID = 13;
        public const int F2018_19ID = 14;
        public const int F2019_20ID = 15;
    }

    public struct T_FinancialYear
    {
        public const string F2005_06 = "2005-06";
        public const string F2006_07 = "2006-07";
        public const string F2007_08 = "2007-08";
        public const string F2008_09 = "2008-09";
        public const string F2009_10 = "2009-10";
        public const string F2010_11 = "2010-11";
        public const string F2011_12 = "2011-12";
        public const string F2012_13 = "2012-13";
        public const string F2013_14 = "2013-14";
        public const string F2014_15 = "2014-15";
        public const string F2015_16 = "2015-16";
        public const string F2016_17 = "2016-17";
        public const string F2017_18 = "2017-18";
        public const string F2018_19 = "2018-19";
        public const string F2019_20 = "2019-20";
    }
    #endregion

    #region TDS InstallationSettings
    public struct T_CLIENT_MANAGEMENT_GRID
    {
        public const string MACHINE_NO = "Machine Number";
        public const string MACHINE_NAME = "Machine Name";
        public const string DETACH = "Detach";
    }

    /// <summary>
    /// The values start at 1, so an int left at its default of 0 matches neither server nor client.
    /// </summary>
    public struct T_CLIENT_SERVER_MACHINE
    {
        public const int SERVER_MACHINE = 1;
        public const int CLIENT_MACHINE = 2;
    }

   

    #endregion

}
