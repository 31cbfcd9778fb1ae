/*
 * Builds and previews a quarterly tax statement report for one company, assessment year, form
 * number and quarter. The method first looks up the matching TRN_BASIC_INFO row and stops with a
 * message when none exists. It then composes three SQL queries: company details for the main
 * report, challan rows for one subreport, and deductee rows shared by two other subreports.
 * Several conditional columns are described as small string tables and turned into SQL expressions
 * by cmnService.J_SQLDBFormat. The subreport tables are bound to the report held in the shared
 * rptcls field before it is handed to rptService for preview, and any exception on the way is
 * shown to the user as a message.
 */
using System;

using System.Windows.Forms;

using PRINONEX.Classes;


using CrystalDecisions.Shared;                           // For Parameter Datatype.

namespace PRINONEX.FormRpt
{
    public partial class RptDialog
    {
        #region PrintIncomeITMFTRReturnQ1

        /// <summary>
        /// Prints the statement for the given company id, assessment year id, form number and
        /// quarter code. FAYear is only used to build the "quarter ended" wording and must be at
        /// least seven characters long for Q4. The result is a report preview or a user message,
        /// with nothing returned.
        /// </summary>
        void PrintITR26Q27Q27EQForm(int CompanyID, int FAYearID, string FormNo,
                                    string Qtr, string FAYear)
        {
            // Starts at zero so that only a positive id found by the lookup opens the report path.
            long LngBasicInfo = 0;
        
            try
            {
                // A fresh report instance is stored in the shared rptcls field before the lookup.
                // It is assigned even when no basic info row is found and only the message is
                // shown.
                rptcls = new Reports.Certificates.crITR26Q27Q27EQForm();
                          
                // Text arguments pass through SqlText, so an embedded single quote is doubled
                // inside the literal. The numeric ids are concatenated as they are. This filter of
                // company, year, form and quarter is repeated in the challan and deductee queries
                // below.
                strSQL = " SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO      WHERE  COMPANY_ID = " + CompanyID +
                         "      AND    ASST_ID    = " + FAYearID + 
                         "      AND    FORM_NO    ='" + SqlText(FormNo) + "'" +
                         "      AND    QTR        ='" + SqlText(Qtr) + "' ";
                // The scalar result is turned into a string and then into a number by the helper.
                // A database error here goes to the catch block, and the user sees it as a
                // message.
                LngBasicInfo = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Only a positive id goes on to build the queries. Zero or a negative value shows
                // the "Record not found" message instead.
                if (LngBasicInfo > 0)
                {
                    // StrSQL feeds the main report, while StrSQLChallan and StrSQLDeductee feed
                    // the subreports. StrStatementTitle is the heading text that goes into the
                    // main query.
                    string  StrSQL            = "",
                            StrSQLChallan     = "", 
                            StrSQLDeductee    = "", 
                            StrQtrEnded       = "",
                            StrStatementTitle = "";
                    
                    // The quarter ending month comes from the quarter code. For Q1 to Q3 it uses
                    // the first four characters of FAYear. For Q4 it uses the first two characters
                    // plus characters five and six, so a value shaped like 2023-24 gives "June
                    // 2023" for Q1 and "March 2024" for Q4. Any other code leaves StrQtrEnded
                    // empty. A FAYear too short for Q4 throws, and the catch block reports it.
                    if (Qtr == "Q1") 
                        StrQtrEnded = "June " + FAYear.Substring(0,4);
                    else if (Qtr == "Q2") 
                        StrQtrEnded = "September " + FAYear.Substring(0, 4);
                    else if (Qtr == "Q3")
                        StrQtrEnded = "December " + FAYear.Substring(0, 4);
                    else if (Qtr == "Q4")
                        StrQtrEnded = "March " + FAYear.Substring(0, 2) + FAYear.Substring(5, 2);


                    // Picks the statement heading by form number. 27EQ, 24Q and 26Q each have
                    // their own text. Every other form number, 27Q included, falls to the final
                    // branch with the non-resident wording.
                    if (FormNo == "27EQ")
                        StrStatementTitle = "Quarterly statement of Tax Collection at Source under section 206C of Income-tax Act, 1961 for the quarter ended " + StrQtrEnded;
                    else if(FormNo == "24Q")
                        StrStatementTitle = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of the Income-tax Act, 1961 in respect of salary for the quarter ended " + StrQtrEnded;
                    else if(FormNo == "26Q")
                        StrStatementTitle = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of I.T. Act, 1961 in respect of payments other than Salary for the quarter ended " + StrQtrEnded;
                    else StrStatementTitle = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of I.T. Act, 1961 in respect of payments other than Salary made to non-residents for the quarter ended " + StrQtrEnded;

                    // Counts the challan and deductee rows that belong to the found basic info id.
                    // The main query carries both counts as quoted text columns CHALLAN_EXIST and
                    // DEDUCTEE_EXIST, so the report can see whether each section has data.
                    long LngChallanExist  = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + LngBasicInfo,J_QueryType.DirectQuery))),
                          LngDeducteeExist= cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + LngBasicInfo,J_QueryType.DirectQuery)));
                    
                    // Company Information
                    string [,] StrAddress = {
                                                {"TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes",    "T"},
                                                {"TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No" ,    "T"}
                                            };
                    // Each row of these tables pairs a condition with the value used when it
                    // holds. Together, the rows become a single conditional column through
                    // J_SQLDBFormat with Case_End. A flag of "T" sits beside literal words such as
                    // Yes and No, and "F" sits beside column references and conditions.
                    string [,] StrPAddress = {
                                                {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes",    "T"},
                                                {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No" ,    "T"}
                                             };

                    // Shows the ministry name from MST_MINISTRY when a ministry id is set. When
                    // the id is zero, it falls back to the free-text MINISTRY_OTHER column.
                    string [,] StrMinistry = {
                                                {"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME",    "F"},
                                                {"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER" ,    "F"}
                                            };

                    
                    // The main report query returns one company row per matching basic info
                    // record. The joins to category, state, responsible-person state, basic info
                    // and assessment are INNER, so a company missing any of those rows produces no
                    // data. The D_STATE and ministry joins are LEFT, so those columns may be null.
                    // The statement title, form number and the two counts are embedded as constant
                    // columns. The date of filing is formatted as day, month and year by the
                    // helper.
                    StrSQL = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                             "        TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, " +
                             "        TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, " +
                             "        TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, " +
                             "        TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, " +
                             "        TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                             "        MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, " +
                             "        MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " +
                                     cmnService.J_SQLDBFormat(StrAddress,J_SQLColFormat.Case_End)   + " AS ADDRESS_CHANGE, " + 
                             "        TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, " +
                             "        TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, " +
                             "        TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, " +
                             "        TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, " +
                             "        TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, " +
                             "        TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, " +
                             "        MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                             "        TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, " +
                             "        TRN_COMPANY_INFO.STD                   AS STD, " +
                             "        TRN_COMPANY_INFO.PHONE                 AS PHONE, " +
                             "        TRN_COMPANY_INFO.EMAIL                 AS EMAIL, " +
                             "        TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, " +
                             "        TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, " +
                             "        TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " +
                                      cmnService.J_SQLDBFormat(StrPAddress,J_SQLColFormat.Case_End)  + " AS P_ADDRESS_CHANGE, " +
                             "        TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, " +
                             "        TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, " +
                             "        TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, " +
                             "        TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, " +
                             "        TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, " +
                             "        TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, " +
                             "        RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " +
                             "        TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, " +
                             "        TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, " +
                             "        TRN_COMPANY_INFO.P_STD                 AS P_STD, " +
                             "        TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, " +
                             "        TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, " +
                             "        TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, " +
                             "        TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, " +
                             "        TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, " +
                             "        TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, " +
                             "        TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, " +
                             "        D_STATE.STATE_NAME                     AS D_STATE_NAME, " +
                                      cmnService.J_SQLDBFormat(StrMinistry,J_SQLColFormat.Case_End)   + " AS MINISTRY, " +
                             "        TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " +
                                      cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING",J_SQLColFormat.DateFormatDDMMYYYY)   + " AS DATE_OF_FILING, " +
                             "        MST_ASSESSMENT.ASST_YEAR               AS ASST_YEAR, " +
                             "        MST_ASSESSMENT.FA_YEAR                 AS FA_YEAR, " +
                             "        '" + StrStatementTitle + "'          AS QTR_ENDED, " +
                             "        '" + SqlText(FormNo) + "'                        AS FORMNO, " +
                             "        '" + LngChallanExist + "'               AS CHALLAN_EXIST, " +
                             "        '" + LngDeducteeExist + "'              AS DEDUCTEE_EXIST " +
                             
                             "FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
                             "                     ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                             "                     INNER JOIN MST_STATE " +
                             "                     ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " +
                             "                     INNER JOIN MST_STATE AS RP_STATE " +
                             "                     ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " +
                             "                     LEFT JOIN  MST_STATE AS D_STATE " +
                             "                     ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " +
                             "                     LEFT JOIN  MST_MINISTRY " +
                             "                     ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                             "                    INNER JOIN TRN_BASIC_INFO " +
                             "                     ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                             "                     INNER JOIN MST_ASSESSMENT " + 
                             "                     ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID) " +


                             "WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + LngBasicInfo + " ";

                       // Challan Information
                       string [,] StrChallanNo = {
                                                { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                                { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
                                                 };

                       // Turns the challan BOOK_ENTRY flag into the words Yes or No, which fill
                       // the REMARKS column. The StrChallanNo table just above fills CHALLAN_NO.
                       // It uses the transfer voucher number when the challan number is empty, and
                       // the challan number when the voucher number is empty.
                       string [,] StrBookEntry = {
                                                { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "Yes", "T"},
                                                { "TRN_CHALLAN.BOOK_ENTRY    = 0 ", "F", "No" ,    "T"}
                                                 };

                    // The challan subreport query selects on company, year, form and quarter
                    // rather than the found basic info id. The section join is LEFT, so challans
                    // without a section still appear with empty section columns. Rows are ordered
                    // by deposit date, with challan id breaking ties between challans deposited on
                    // the same day.
                    StrSQLChallan = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID, " +
                                    "       MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, " +
                                    "       MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO, " +
                                    "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                    "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                    "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                                    "       TRN_BASIC_INFO.QTR              AS QTR, " +
                                    "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                    "       MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                    "       MST_SECTION.SECTION_NAME        AS SECTION_NO, " +
                                    "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                    "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                            cmnService.J_SQLDBFormat(StrChallanNo,J_SQLColFormat.Case_End)   + " AS CHALLAN_NO, " +
                                    "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                                    "       TRN_CHALLAN.TDS                 AS TDS, " +
                                    "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                    "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                    "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                    "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                    "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                                            cmnService.J_SQLDBFormat(StrBookEntry,J_SQLColFormat.Case_End)   + " AS REMARKS, " +
                                    "       MST_TRANSACTING_PARTY.PERSON_NAME         AS PERSON_NAME, " +
                                    "       MST_TRANSACTING_PARTY.DESIGNATION         AS DESIGNATION, " +
                                    "       MST_TRANSACTING_PARTY.P_ADDRESS3          AS P_ADDRESS3 " +

                                    "FROM  ((((TRN_CHALLAN LEFT JOIN MST_SECTION " +
                                    "         ON     TRN_CHALLAN.SECTION_ID    = MST_SECTION.SECTION_ID) " +
                                    "               INNER JOIN TRN_BASIC_INFO " +
                                    "         ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                    "               INNER JOIN MST_TRANSACTING_PARTY " +
                                    "         ON     TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                    "               INNER JOIN MST_ASSESSMENT " +
                                    "         ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +

                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " " +
                                    "AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " " +
                                    "AND    TRN_BASIC_INFO.FORM_NO       ='" + SqlText(FormNo) + "' " +
                                    "AND    TRN_BASIC_INFO.QTR           ='" + SqlText(Qtr) + "' " +

                                    "ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";


                    // Deductee Information
                    string [,] StrDedcAccNo = {
                                                { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                                { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
                                                 };

                    // Produces the column CHALLAN_NO_TEXT. It holds the label TRANSFER_VOUCHER_NO
                    // when the challan is a book entry, and CHALLAN_NO otherwise. The CHALLAN_NO
                    // column itself comes from StrDedcAccNo, which has the same rows as
                    // StrChallanNo.
                    string [,] StrDedcAccNoText = {
                                                    { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T"},
                                                    { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T"}
                                                   };

                    string [,] StrCategory   =  {
                                                { "='G'", "T", "G - General",  "T"},
                                                { "='W'", "T", "W - Female",  "T"},
                                                { "='S'", "T", "S - Senior Citizen",  "T"},
                                                { "='O'", "T", "O - Very Senior Citizen",  "T"},
                                                { "=''", "T", "",  "T"},
                                               };

                    string [,] StrNonDeDcAccNoText =  {
                                                        { "='A'", "T", "Lower Deduction",  "T"},
                                                        { "='B'", "T", "No Deduction",  "T"},
                                                        { "='C'", "T", "Higher Rate",  "T"},
                                                        { "= ''", "T", "",  "T"},
                                                      };

                    string [,] StrNonDeDcAccNoText27EQ =  {
                                                            { "='A'", "T", "Lower Deduction",  "T"},
                                                            { "='B'", "T", "No Deduction",  "T"},
                                                            { "='C'", "T", "Higher Rate",  "T"},
                                                            { "='T'", "T", "Transporter",  "T"},
                                                            { "='S'", "T", "Software Vendor",  "T"},
                                                            { "='Y'", "T", "Below Threshold limit",  "T"},
                                                            { "= ''", "T", "",  "T"},
                                                          };

                    string [,] StrNonCollAccNoText =  {
                                                        { "='A'", "T", "Lower Collection",  "T"},
                                                        { "='B'", "T", "Any Other Reason",  "T"},
                                                        { "=''", "T", "",  "T"},
                                                      };

                    // Maps a grossing-up indicator of Y to "Yes" and N to an empty string. It is
                    // nested inside the form-dependent column defined next.
                    string [,] StrGrossingUpIndicator =  {
                                                        { "='Y'", "T", "Yes",  "T"},
                                                        { "='N'", "T", "",  "T"},
                                                         
                                                      };

                    // One column whose meaning depends on the form. For 27Q it shows the
                    // grossing-up indicator through the nested conditional expression. For 27EQ it
                    // shows the total purchase value. For 26Q and 24Q it is an empty string.
                    string [,] StrGrossingUpIndicatorTotValuePurchase =  {
                                                        { "TRN_BASIC_INFO.FORM_NO = '27Q'", "F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR",J_SQLColFormat.Case_End,StrGrossingUpIndicator),  "F"},
                                                        { "TRN_BASIC_INFO.FORM_NO = '27EQ'", "F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE",  "F"},
                                                        { "TRN_BASIC_INFO.FORM_NO = '26Q'", "F", "''",  "T"},
                                                        { "TRN_BASIC_INFO.FORM_NO = '24Q'", "F", "''",  "T"},
                                                      };
                    // Shows a cash book entry flag of 1 as Y and 0 as N.
                    string [,] StrCashBookEntry =  {
                                                        { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Y",  "T"},
                                                        { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "N",  "T"},
                                                  };
                    // The deductee query gives one row per deductee detail line, joined to its
                    // challan, deductee master, basic info, transacting party, assessment and
                    // category, and ordered by SL_NO. The challan's section is LEFT joined. The
                    // detail line's own section is INNER joined under the alias DD_MST_SECTION, so
                    // a detail without a matching section is left out. QTR_END_DATE comes from the
                    // current text of cmbCombo4 and cmbCombo2, not from the method's arguments.
                    // Those controls must therefore hold the same selection when this runs.
                    StrSQLDeductee = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, " +                    "MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " +                    "MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " +                    "TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +                    cmnService.J_SQLDBFormat(StrDedcAccNo,J_SQLColFormat.Case_End)   + " AS CHALLAN_NO, " +                    cmnService.J_SQLDBFormat(StrDedcAccNoText,J_SQLColFormat.Case_End)   + " AS CHALLAN_NO_TEXT, " +                    "TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +                    "TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +                    "MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +                    "MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +                    "MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +                    "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +                    "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +                    "MST_SECTION.SECTION_NO                    AS SECTION_NO, " +                    "TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +                    "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +                    "TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +                    "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," +
"MST_ASSESSMENT.FA_YEAR        AS FA_YEAR, " +                    "TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +                    "TRN_BASIC_INFO.QTR                        AS QTR, " +                    "MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,   " +                    cmnService.J_SQLDBFormat(StrCashBookEntry,J_SQLColFormat.Case_End)   + " AS CASH_BOOK_ENTRY,   " +                    cmnService.J_SQLDBFormat(StrGrossingUpIndicatorTotValuePurchase,J_SQLColFormat.Case_End)   + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +                    "TRN_CHALLAN.TDS                 AS TDS, " +                    "TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +                    "TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +                    "TRN_CHALLAN.OTHERS              AS OTHERS, " +                    "TRN_CHALLAN.INTEREST            AS INTEREST, " +                    "TRN_CHALLAN.CTRL_TOT_TAX        AS TOTAL_TDS, " +                    "TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +                    "TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +                    "TRN_CHALLAN.TOT_TAX             AS TOTAL_ABOVE, " +                    "MST_TRANSACTING_PARTY.PERSON_NAME         AS PERSON_NAME, " +                    "MST_TRANSACTING_PARTY.DESIGNATION         AS DESIGNATION, " +                    "MST_TRANSACTING_PARTY.P_ADDRESS3          AS P_ADDRESS3, " +
"'" + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text,cmbCombo2.Text) + "' AS QTR_END_DATE, " +
                    "DD_MST_SECTION.SECTION_NO       AS  SECTION_NO_DD " +

"FROM  ((((((((TRN_CHALLAN LEFT JOIN MST_SECTION " +"              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID) " +"                    INNER JOIN TRN_DEDUCTEE_DETAILS " +"              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +"                    INNER JOIN MST_SECTION as DD_MST_SECTION " +"              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID) " +"                    INNER JOIN MST_DEDUCTEE " +"              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID) " +"                    INNER JOIN TRN_BASIC_INFO " +"              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +"                    INNER JOIN MST_TRANSACTING_PARTY " +"              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) " +"                    INNER JOIN MST_ASSESSMENT " +"              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +"                    INNER JOIN MST_CATEGORY " +"              ON     MST_CATEGORY.CATEGORY_ID     = MST_TRANSACTING_PARTY.D_CATEGORY_ID) " +"             WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + " " +    "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + " " +    "              AND    TRN_BASIC_INFO.FORM_NO             ='" + SqlText(FormNo) + "' " +    "              AND    TRN_BASIC_INFO.QTR                 ='" + SqlText(Qtr) + "' " +    "              ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";                
                       // Challan rows are bound to their subreport before the preview call
                       // receives the report.
                       rptcls.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrSQLChallan).Tables[0]);   
                       // The employee details subreport and the deductee details subreport below
                       // both use the same deductee query. Each gets its own result set, so the
                       // query runs once per subreport.
                       rptcls.OpenSubreport("crSubRptEmployeeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrSQLDeductee).Tables[0]);   
                       rptcls.OpenSubreport("crSubRptDeducteeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrSQLDeductee).Tables[0]);   

                       // Previews the report with the main company query as StrSQL, after all
                       // three subreport tables have been set on rptcls.
                       rptService.J_PreviewReport(ref rptcls, this, StrSQL); 
                }
                else
                cmnService.J_UserMessage ("Record not found.\nPreview not available");
            }
            catch (Exception ex)
            {
                // Any failure while building or running the queries, or while previewing, ends
                // here. The user sees the exception text, and no preview is shown.
                cmnService.J_UserMessage (ex.Message);;
            }
           
        }

        // Escapes a text value for use inside a quoted SQL literal.
        static string SqlText(string Value)
        {
            // A null value becomes an empty string, and each single quote is doubled, so for
            // example O'Brien becomes O''Brien inside the quoted literal.
            return Value == null ? "" : Value.Replace("'", "''");
        }
        #endregion
    }
}
