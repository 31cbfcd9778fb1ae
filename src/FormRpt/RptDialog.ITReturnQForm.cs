/*
 * Builds and previews the printed quarterly return for one company, assessment year (FAYearID),
 * form and quarter, as part of the partial RptDialog form. PrintITReturnQForm first looks up the
 * matching TRN_BASIC_INFO row and, with none, only shows a message. With one, it counts the
 * return's challan, deductee and salary rows and binds each Crystal Reports subreport of the
 * shared rptcls report to a DataTable from its own query. Last, it hands rptcls and a header
 * SELECT to rptService.J_PreviewReport. Every SQL text is built by concatenating the parameters,
 * and any exception ends as its message passed to cmnService.J_UserMessage.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using PRINONEX.Classes;
using PRINONEX.Reports;
using PRINONEX.Reports.Certificates;
using System.ServiceProcess;
using System.Management;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        // --------------------------------------
        // To Print the 24Q/26Q/27Q/27EQ Return Form
        // --------------------------------------
        private void PrintITReturnQForm(int CompanyID, int FAYearID,
                                        string FormNo, string Qtr,
                                        string FAYear)
        {
            // Key of the found return. It stays 0 until the lookup succeeds, and a value not above
            // zero sends control to the "No return found" message. It is filled through
            // J_ReturnInt32Value, so it holds an int widened to Int64. After the lookup it is
            // embedded as a number in the three COUNT(*) queries and in the header's WHERE clause,
            // so all of them read the same return.
            Int64 BasicInfoId = 0;

            // The try covers every query, the Substring calls on FAYear and all subreport
            // bindings. A failure anywhere, such as a database error or a too-short FAYear in Q4,
            // skips the rest of the method, including the preview. It ends in the catch below,
            // which shows the exception text instead of letting it reach the caller.
            try
            {
                // Null becomes an empty string and each single quote is doubled, because FormNo,
                // Qtr and FAYear are later placed between single quotes inside SQL text. For
                // example, a Qtr of Q'1 becomes Q''1, which the database reads back as Q'1. Values
                // without quotes, such as 24Q or Q3, come through unchanged, so the later C#
                // comparisons like FormNo == "24Q" and Qtr == "Q4" still match them.
                FormNo = (FormNo ?? "").Replace("'", "''");
                // Qtr is later compared with the exact strings Q1 to Q4. Any other value,
                // including an empty one from null, still prints, but with an empty quarter-ended
                // text, and Q4 is also the only quarter that can produce salary rows.
                Qtr = (Qtr ?? "").Replace("'", "''");
                // FAYear feeds the Substring calls that build QtrEnded and the literal FAYEAR
                // column of the salary query. An empty value here, from null, makes Substring
                // throw once a return is found and Qtr is one of Q1 to Q4. A doubled quote would
                // also shift the character positions those Substring calls read.
                FAYear = (FAYear ?? "").Replace("'", "''");

                // ---------------------------
                // Get the Basic Info ID
                // ---------------------------
                rptcls = new crITR24QForm1819();

                #region ">> BASIC_INFO_ID"

                // The lookup uses company, ASST_ID (from FAYearID), form and quarter. The challan
                // and deductee queries later repeat these same four keys in their WHERE clauses
                // instead of filtering by BasicInfoId. strSQL and rptcls are fields of the form,
                // not locals. rptcls has just been replaced by a new crITR24QForm1819 report,
                // whatever this lookup returns, so every OpenSubreport call below and the final
                // preview act on that fresh instance.
                strSQL = "SELECT BASIC_INFO_ID "
                        + "FROM   TRN_BASIC_INFO "
                        + "WHERE  COMPANY_ID = " + CompanyID + " "
                        + "AND    ASST_ID    = " + FAYearID + " "
                        + "AND    FORM_NO    ='" + FormNo + "' "
                        + "AND    QTR        ='" + Qtr + "' ";

                // Returns BasicInfoID
                BasicInfoId = cmnService.J_ReturnInt32Value(
                              Convert.ToString(
                              dmlService.J_ExecSqlReturnScalar(strSQL)));

                #endregion

                // All remaining work needs a found return and runs in a fixed order: counts,
                // header SQL text, challan subreport, deductee subreport, reference lists, salary
                // subreport, then preview. The subreport data sources are set on rptcls before it
                // is handed to J_PreviewReport, so the previewed report already carries them. If
                // no return is found, none of these steps runs and rptcls is not previewed.
                if (BasicInfoId > 0)
                {
                    // --------------------------------
                    // Fetch the Basic Info of the
                    // confirm return
                    // --------------------------------
                    #region ">> Fetch Basic Info of Confirm Return"

                    string strHeaderSQL = "";
                    // QtrEnded is placed as a quoted literal in the header SELECT under the alias
                    // QTR_ENDED, so the main report receives it as ready-made text rather than a
                    // date. It starts empty and stays empty for any Qtr other than Q1 to Q4. The
                    // header is still built in that case, just with a blank QTR_ENDED.
                    string QtrEnded = "";

                    // Q1 to Q3 take the first four characters of FAYear as the year. Q4 instead
                    // joins characters 0–1 with characters 5–6. For a value such as 2019-20, Q1
                    // gives "June 2019", and Q4 gives "20" + "20" → "March 2020". Q4 needs at
                    // least seven characters and the others at least four; otherwise Substring
                    // throws ArgumentOutOfRangeException, which the catch reports.
                    if (Qtr == "Q1")
                        QtrEnded = "June " + FAYear.Substring(0, 4);
                    else if (Qtr == "Q2")
                        QtrEnded = "September " + FAYear.Substring(0, 4);
                    else if (Qtr == "Q3")
                        QtrEnded = "December " + FAYear.Substring(0, 4);
                    else if (Qtr == "Q4")
                        QtrEnded = "March " + FAYear.Substring(0, 2) + FAYear.Substring(5, 2);

                    // Each count runs COUNT(*) on one detail table for this BasicInfoId through
                    // J_ReturnNoOfRows with J_QueryType.DirectQuery. The result then takes the
                    // same string-to-number path as the lookup. ChallanExist decides whether the
                    // challan subreport is bound at all. All three counts are also written into
                    // the header between quotes, e.g. '3', so the main report receives them as
                    // text columns, not numbers.
                    Int64 ChallanExist = cmnService.J_ReturnInt32Value(
                                         Convert.ToString(
                                         dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoId, J_QueryType.DirectQuery)));

                    // DeducteeExist above zero is the only way into the deductee block. At zero,
                    // the whole block is skipped, including the form-specific query and its
                    // subreport binding. A return with challans but no deductee lines therefore
                    // gets challan data but no deductee data from this method.
                    Int64 DeducteeExist = cmnService.J_ReturnInt32Value(
                                          Convert.ToString(
                                          dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoId, J_QueryType.DirectQuery)));

                    // SalaryExist is used twice: as the SALARY_EXIST header text, and as one of
                    // three conditions (24Q, Q4, above zero) that decide whether the salary
                    // subreport gets real rows. A return that is not 24Q in Q4 gets the empty
                    // query even if TRN_SALARY_DETAILS holds rows for it.
                    Int64 SalaryExist = cmnService.J_ReturnInt32Value(
                                        Convert.ToString(
                                        dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoId, J_QueryType.DirectQuery)));

                    // These four-column arrays are passed to cmnService.J_SQLDBFormat with
                    // J_SQLColFormat.Case_End, and the result is placed in a SELECT list under an
                    // alias. In every row, the third entry is the output. Here it is "T" in the
                    // fourth entry when the output is literal text such as Yes, and "F" when it is
                    // a column name or expression. Rows whose first entry is a full condition
                    // carry "F" second. ParamAddressChange maps ADDRESS_CHANGE 1 to Yes and 0 to
                    // No.
                    string[,] ParamAddressChange = new string[,]
                    {
                        {"TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                        {"TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T"}
                    };

                    // Same shape as ParamAddressChange, for P_ADDRESS_CHANGE. Value 1 gives Yes
                    // and 0 gives No in the P_ADDRESS_CHANGE header column, which sits beside the
                    // P_ address, phone and email fields. Any other stored value matches neither
                    // row.
                    string[,] ParamPAddressChange = new string[,]
                    {
                        {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                        {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T"}
                    };

                    // ParamMinistry chooses between two columns rather than two texts, hence "F"
                    // in both fourth entries. A MINISTRY_ID above zero outputs
                    // MST_MINISTRY.MINISTRY_NAME from the LEFT JOIN; zero outputs
                    // TRN_COMPANY_INFO.MINISTRY_OTHER. A positive id with no MST_MINISTRY row
                    // still keeps the company row because of the LEFT JOIN, and gives a null name.
                    // MINISTRY_OTHER is also selected separately as ministry_other.
                    string[,] ParamMinistry = new string[,]
                    {
                        {"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F"},
                        {"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F"}
                    };

                    string[,] ParamPrnNo = new string[,]
                    {
                        {"TRN_BASIC_INFO.PRN_NO <> ''", "F", "Yes", "T"},
                        {"TRN_BASIC_INFO.PRN_NO = ''", "F", "No", "T"}
                    };

                    // This header SELECT is only built here. It is passed as text with rptcls to
                    // J_PreviewReport at the end. It returns the company row linked to this return
                    // through TRN_COMPANY_INFO.BASIC_INFO_ID. INNER JOINs to MST_CATEGORY,
                    // MST_STATE, RP_STATE, TRN_BASIC_INFO and MST_ASSESSMENT drop that row when
                    // any match is missing, leaving no header row. LEFT JOINs to D_STATE and
                    // MST_MINISTRY keep it with nulls. MST_STATE appears three times under
                    // aliases, so the address state, the P_ address state and D_STATE_ID each
                    // resolve their own name.
                    strHeaderSQL = "SELECT  TRN_COMPANY_INFO.COMPANY_ID                                                   AS COMPANY_ID, " +
                                    "                    TRN_COMPANY_INFO.COMPANY_NAME                                                   AS COMPANY_NAME, " +
                                    "                    TRN_COMPANY_INFO.TAN_NO                                                         AS TAN_NO, " +
                                    "                    TRN_COMPANY_INFO.PAN_NO                                                         AS PAN_NO, " +
                                    "                    TRN_COMPANY_INFO.BRANCH_DIV                                                     AS BRANCH_DIV, " +
                                    "                    TRN_COMPANY_INFO.D_CATEGORY_ID                                                  AS D_CATEGORY_ID, " +
                                    "                    MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION, " +
                                    "                    MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE, " +
                                    "                 " + cmnService.J_SQLDBFormat(ParamAddressChange, J_SQLColFormat.Case_End) + "  AS ADDRESS_CHANGE, " +
                                    "                    TRN_COMPANY_INFO.ADDRESS1                                                       AS ADDRESS1, " +
                                    "                    TRN_COMPANY_INFO.ADDRESS2                                                       AS ADDRESS2, " +
                                    "                    TRN_COMPANY_INFO.ADDRESS3                                                       AS ADDRESS3, " +
                                    "                    TRN_COMPANY_INFO.ADDRESS4                                                       AS ADDRESS4, " +
                                    "                    TRN_COMPANY_INFO.ADDRESS5                                                       AS ADDRESS5, " +
                                    "                    TRN_COMPANY_INFO.STATE_ID                                                       AS STATE_ID, " +
                                    "                    MST_STATE.STATE_NAME                                                            AS STATE_NAME, " +
                                    "                    TRN_COMPANY_INFO.PIN_CODE                                                       AS PIN_CODE, " +
                                    "                    TRN_COMPANY_INFO.STD                                                            AS STD, " +
                                    "                    TRN_COMPANY_INFO.PHONE                                                          AS PHONE, " +
                                    "                    TRN_COMPANY_INFO.EMAIL                                                          AS EMAIL, " +
                                    "                    TRN_COMPANY_INFO.PERSON_NAME                                                    AS PERSON_NAME, " +
                                    "                    TRN_COMPANY_INFO.DESIGNATION                                                    AS DESIGNATION, " +
                                    "                    TRN_COMPANY_INFO.FATHER_NAME                                                    AS FATHER_NAME, " +
                                    "                 " + cmnService.J_SQLDBFormat(ParamPAddressChange, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                                    "                    TRN_COMPANY_INFO.P_ADDRESS1                                                     AS P_ADDRESS1, " +
                                    "                    TRN_COMPANY_INFO.P_ADDRESS2                                                     AS P_ADDRESS2, " +
                                    "                    TRN_COMPANY_INFO.P_ADDRESS3                                                     AS P_ADDRESS3, " +
                                    "                    TRN_COMPANY_INFO.P_ADDRESS4                                                     AS P_ADDRESS4, " +
                                    "                    TRN_COMPANY_INFO.P_ADDRESS5                                                     AS P_ADDRESS5, " +
                                    "                    TRN_COMPANY_INFO.P_STATE_ID                                                     AS P_STATE_ID, " +
                                    "                    RP_STATE.STATE_NAME                                                             AS RP_STATE_NAME, " +
                                    "                    TRN_COMPANY_INFO.P_PIN_CODE                                                     AS P_PIN_CODE, " +
                                    "                    TRN_COMPANY_INFO.P_PHONE                                                        AS P_PHONE, " +
                                    "                    TRN_COMPANY_INFO.P_STD                                                          AS P_STD, " +
                                    "                    TRN_COMPANY_INFO.P_EMAIL                                                        AS P_EMAIL, " +
                                    "                    TRN_COMPANY_INFO.P_MOBILE                                                       AS P_MOBILE, " +
                                    "                    TRN_COMPANY_INFO.PAO_CODE                                                       AS PAO_CODE, " +
                                    "                    TRN_COMPANY_INFO.PAO_REG_NO                                                     AS PAO_REG_NO, " +
                                    "                    TRN_COMPANY_INFO.DDO_CODE                                                       AS DDO_CODE, " +
                                    "                    TRN_COMPANY_INFO.DDO_REG_NO                                                     AS DDO_REG_NO, " +
                                    "                    TRN_COMPANY_INFO.D_STATE_ID                                                     AS D_STATE_ID, " +
                                    "                    TRN_COMPANY_INFO.AIN_NO                                                         AS AIN_NO,  " +
                                    "                    TRN_COMPANY_INFO.TAN_REG_NO                                                     AS TAN_REG_NO,  " +
                                    "                    TRN_COMPANY_INFO.ALT_STD                                                        AS ALT_STD,  " +
                                    "                    TRN_COMPANY_INFO.ALT_PHONE                                                      AS ALT_PHONE,  " +
                                    "                    TRN_COMPANY_INFO.ALT_EMAIL                                                      AS ALT_EMAIL,  " +
                                    "                    TRN_COMPANY_INFO.P_ALT_STD                                                      AS P_ALT_STD,  " +
                                    "                    TRN_COMPANY_INFO.P_ALT_PHONE                                                    AS P_ALT_PHONE,  " +
                                    "                    TRN_COMPANY_INFO.P_ALT_EMAIL                                                    AS P_ALT_EMAIL,  " +
                                    "                    D_STATE.STATE_NAME                                                              AS D_STATE_NAME,  " +
                                    "                    TRN_COMPANY_INFO.MINISTRY_OTHER                                                 AS ministry_other, " +
                                    "               " + cmnService.J_SQLDBFormat(ParamMinistry, J_SQLColFormat.Case_End) + "       AS MINISTRY, " +
                                    "                    TRN_BASIC_INFO.RECEIPT_NO                                                       AS RECEIPT_NO, " +
                                    "                    TRN_BASIC_INFO.FORM_NO                                                          AS FORM_NO, " +
                                    "                    TRN_BASIC_INFO.QTR                                                              AS QTR, " +
                                    "              " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
                                    "                    MST_ASSESSMENT.ASST_YEAR                                                        AS ASST_YEAR, " +
                                    "                    MST_ASSESSMENT.FA_YEAR                                                          AS FA_YEAR, " +
                                    "                   '" + QtrEnded + "'                                                            AS QTR_ENDED, " +
                                    "                   '" + ChallanExist + "'                                                        AS CHALLAN_EXIST, " +
                                    "                   '" + DeducteeExist + "'                                                       AS DEDUCTEE_EXIST, " +
                                    "                   '" + SalaryExist + "'                                                  AS SALARY_EXIST,  " +
                                    "                    TRN_COMPANY_INFO.P_PAN                                                          AS P_PAN " +
                                    "             FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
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
                                    "             WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + BasicInfoId + " ";

                    #endregion

                    // --------------------------------
                    // Fetch the Challan Details of the
                    // confirm return
                    // --------------------------------

                    #region "Fetch Challan Details of Confirm Return"

                    if (ChallanExist > 0)
                    {
                        string[,] ParamCol = new string[,]  
                        {
                            {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F", "Yes", "T"},                
                            {"TRN_CHALLAN.BOOK_ENTRY    = 0 " , "F", "No", "T"}
                        };

                        // In the challan block, ParamChallanNo picks the number column by
                        // BOOK_ENTRY: 0 gives CHALLAN_NO and 1 gives TRANSFER_VOUCHER_NO. One
                        // output column, CHALLAN_NO, therefore holds either kind of number
                        // depending on the row. Both this array and ParamTdsMode are passed with
                        // J_ElsePart.YES.
                        string[,] ParamChallanNo = new string[,]  
                        {
                            {"TRN_CHALLAN.BOOK_ENTRY = 0 " , "F", "TRN_CHALLAN.CHALLAN_NO", "F"},                
                            {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}
                        };

                        // MODE_OF_TDS_DEPOSIT is B when BOOK_ENTRY is 1 and C when it is not 1.
                        // Any other number, 0 included, therefore gives C. A NULL BOOK_ENTRY
                        // satisfies neither comparison in SQL, so its outcome rests on how
                        // J_SQLDBFormat treats J_ElsePart.YES.
                        string[,] ParamTdsMode = new string[,]  
                        {
                            {"TRN_CHALLAN.BOOK_ENTRY = 1 " ,  "F", "B" , "T"},
                            {"TRN_CHALLAN.BOOK_ENTRY <> 1 " , "F", "C", "T" }
                        };
                        
                        string ChallanSubRptSql = "";

                        // Challan rows are selected by company, ASST_ID, form and quarter, so they
                        // come from whichever TRN_BASIC_INFO rows match the same keys the lookup
                        // used. MST_TRANSACTING_PARTY, joined on COMPANY_ID, supplies name, TAN
                        // and signer fields. As an INNER JOIN, it removes all challan lines for a
                        // company with no party row. LEFT JOINs keep challans lacking a section or
                        // minor head, with null text. Rows are ordered by TRN_CHALLAN.SL_NO.
                        ChallanSubRptSql = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                                                                           AS COMPANY_ID, " +
                                            "       MST_TRANSACTING_PARTY.COMPANY_NAME                                                                         AS COMPANY_NAME, " +
                                            "       MST_TRANSACTING_PARTY.TAN_NO                                                                               AS TAN_NO, " +
                                            "       MST_ASSESSMENT.FA_YEAR                                                                           AS FA_YEAR, " +
                                            "       TRN_CHALLAN.CHALLAN_ID                                                                           AS CHALLAN_ID, " +
                                            "       TRN_BASIC_INFO.FORM_NO                                                                           AS FORM_NO, " +
                                            "       TRN_BASIC_INFO.QTR                                                                               AS QTR, " +
                                            "       TRN_CHALLAN.DEPOSIT_DATE                                                                         AS DEPOSIT_DATE, " +
                                            "       MST_SECTION.SECTION_ID                                                                           AS SECTION_ID, " +
                                            "       MST_SECTION.SECTION_NAME                                                                         AS SECTION_NO, " +
                                            "       MST_SECTION.SECTION_DESCRIPTION                                                                  AS SECTION_DESCRIPTION, " +
                                            "       TRN_CHALLAN.BSR_CODE                                                                             AS BSR_CODE, " +
                                            "       " + cmnService.J_SQLDBFormat(ParamChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + "    AS CHALLAN_NO, " +
                                            "       TRN_CHALLAN.CHEQUE_NO                                                                            AS CHEQUE_NO, " +
                                            "       TRN_CHALLAN.TDS                                                                                  AS TDS, " +
                                            "       TRN_CHALLAN.SURCHARGE                                                                            AS SURCHARGE, " +
                                            "       TRN_CHALLAN.EDUCATION_CESS                                                                       AS EDUCATION_CESS, " +
                                            "       TRN_CHALLAN.INTEREST                                                                             AS INTEREST, " +
                                            "       TRN_CHALLAN.LATE_FEE                                                                             AS LATE_FEE, " +
                                            "       TRN_CHALLAN.OTHERS                                                                               AS OTHERS,  " +
                                            "       TRN_CHALLAN.SL_NO                                                                                AS SL_NO,  " +
                                            "       " + cmnService.J_SQLDBFormat(ParamTdsMode, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS MODE_OF_TDS_DEPOSIT, " +
                                            "       MST_MINOR_HEAD.MINOR_HEAD_CODE                                                                   AS MINOR_HEAD, " +
                                            "       MST_MINOR_HEAD.MINOR_HEAD_DESC                                                                   AS MINOR_HEAD_DETAILS, " +
                                            "       TRN_CHALLAN.TOT_TAX                                                                              AS TOT_TAX, " +
                                            "       MST_TRANSACTING_PARTY.PERSON_NAME                                                                          AS PERSON_NAME, " +
                                            "       MST_TRANSACTING_PARTY.DESIGNATION                                                                          AS DESIGNATION, " +
                                            "       MST_TRANSACTING_PARTY.ADDRESS3                                                                           AS P_ADDRESS3 " +
                                            "FROM   (((((TRN_CHALLAN " +
                                            "              INNER JOIN TRN_BASIC_INFO " +
                                            "                     ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                            "             INNER JOIN MST_TRANSACTING_PARTY " +
                                            "                     ON TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                            "            INNER JOIN MST_ASSESSMENT " +
                                            "                    ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " +
                                            "           LEFT JOIN MST_SECTION " +
                                            "                  ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID) " +
                                            "          LEFT JOIN MST_MINOR_HEAD " +
                                            "                 ON TRN_CHALLAN.MINOR_HEAD_ID = MST_MINOR_HEAD.MINOR_HEAD_ID)  " +
                                            "WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " " +
                                            "AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " " +
                                            "AND    TRN_BASIC_INFO.FORM_NO       ='" + FormNo + "' " +
                                            "AND    TRN_BASIC_INFO.QTR           ='" + Qtr + "' " +
                                            "ORDER BY TRN_CHALLAN.SL_NO ";

                        // OpenSubreport finds the named subreport inside rptcls, and SetDataSource
                        // binds the first table of the DataSet returned by J_ExecSqlReturnDataSet.
                        // The name must match a subreport defined in crITR24QForm1819. This line
                        // runs only when ChallanExist is above zero; with no challans,
                        // crSubRptChallanDetails is left without a data source set by this method.
                        rptcls.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(ChallanSubRptSql).Tables[0]);
                    }
                    #endregion

                    // --------------------------------
                    // Fetch the Deductee Details of the
                    // confirm return
                    // --------------------------------
                    #region "Fetch Deductee Details of Confirm Return"

                    if (DeducteeExist > 0)
                    {
                        // This ParamChallanNo is local to the deductee block and differs from the
                        // challan block's array of the same name. Its outputs are the words
                        // TRANSFER_VOUCHER_NO and CHALLAN_NO, flagged "T" as literal text, and
                        // they fill CHALLAN_NO_TEXT. The actual number comes from
                        // ParamChallanSequence. BOOK_ENTRY 1 gives the transfer-voucher word and 0
                        // the challan word.
                        string[,] ParamChallanNo = new string[,]  
                        {
                            {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F", "TRANSFER_VOUCHER_NO", "T"},                
                            {"TRN_CHALLAN.BOOK_ENTRY = 0 " , "F", "CHALLAN_NO", "T"}
                        };

                        string[,] ParamCategory = new string[,]  
                        {
                            {"='01'" , "T", "Company", "T"},                
                            {"='02'" , "T", "Non-Company", "T"}
                        };

                        // ParamDeducteeCode1 uses the other row shape. Its conditions are
                        // fragments such as ='G', flagged "T" in the second entry. It is passed
                        // after the column name MST_EMPLOYEE.CATEGORY, which the fragments pair
                        // with. G, W, S and O map to labelled texts, such as "S - Senior Citizen",
                        // and an empty category maps to empty text. Only the 24Q query uses it,
                        // for DEDUCTEE_CODE.
                        string[,] ParamDeducteeCode1 = new string[,]  
                        {
                            {"='G'" , "T", "G - General", "T"}, 
                            {"='W'" , "T", "W - Female", "T"},
                            {"='S'" , "T", "S - Senior Citizen", "T"},
                            {"='O'" , "T", "O - Very Senior Citizen", "T"},
                            {"=''" , "T", "", "T"}
                        };


                        string[,] ParamDeducteeCode2 = new string[,]  
                        {
                            {"='A'" , "T", "Lower Deduction", "T"}, 
                            {"='B'" , "T", "No Deduction", "T"},
                            {"='C'" , "T", "Higher Rate", "T"},
                            {"= ''" , "T", "", "T"}
                        };

                        string[,] ParamDeducteeCode3 = new string[,]  
                        {
                            {"='A'" , "T", "Lower Deduction", "T"}, 
                            {"='B'" , "T", "No Deduction", "T"},
                            {"='C'" , "T", "Higher Rate", "T"},
                            {"='T'" , "T", "Transporter", "T"},
                            {"='S'" , "T", "Software Vendor", "T"},
                            {"='Y'" , "T", "Below Threshold limit", "T"},
                            {"= ''" , "T", "", "T"}
                        };

                        string[,] ParamDeducteeCode4 = new string[,]  
                        {
                            {"='A'" , "T", "Lower Collection", "T"}, 
                            {"='B'" , "T", "Any Other Reason", "T"},
                            {"=''" , "T", "", "T"}
                        };

                        // Maps GROSSING_UP_INDICATOR 'Y' to Yes and 'N' to empty text, using the
                        // fragment shape. It is not placed in any SELECT directly; it is only
                        // nested inside the first row of ParamGROSSING_UP_TOTAL below.
                        string[,] ParamGrossingUp = new string[,]
                        {
                            {"='Y'" , "T", "Yes", "T"}, 
                            {"='N'" , "T", "", "T"}                            
                        };

                        // Chooses by form what fills the shared column
                        // GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE. For 27Q it is the Yes/empty
                        // expression built from GROSSING_UP_INDICATOR, for 27EQ it is the
                        // TOT_VALUE_PURCHASE amount, and for 26Q and 24Q it is empty text. The
                        // nested J_SQLDBFormat call runs while this array is built, so its
                        // finished SQL text is stored as the first row's output. Each deductee
                        // query keeps a single form, so its rows fall under one row here; e.g. 24Q
                        // rows get the empty text.
                        string[,] ParamGROSSING_UP_TOTAL = new string[,]
                        {
                            {"TRN_BASIC_INFO.FORM_NO = '27Q'" , "F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, ParamGrossingUp), "F"}, 
                            {"TRN_BASIC_INFO.FORM_NO = '27EQ'" , "F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F"},
                            {"TRN_BASIC_INFO.FORM_NO = '26Q'" , "F", "", "T"},                            
                            {"TRN_BASIC_INFO.FORM_NO = '24Q'" , "F", "", "T"}
                        };

                        // CASH_BOOK_ENTRY 1 and 0 become Y and N. All three deductee queries place
                        // this in their CASH_BOOK_ENTRY output column, so the subreports see
                        // letters rather than the stored numbers.
                        string[,] ParamCashBookEntry = new string[,]
                        {
                            {"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1" , "F", "Y", "T"},
                            {"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0" , "F", "N", "T"}
                        };

                        // Number-valued counterpart of this block's ParamChallanNo. BOOK_ENTRY 0
                        // yields TRN_CHALLAN.CHALLAN_NO and 1 yields TRANSFER_VOUCHER_NO, aliased
                        // CHALLAN_NO in the deductee queries. The 24Q query passes J_ElsePart.YES
                        // with both challan arrays, while the 26Q and 27Q/27EQ queries use the
                        // two-argument call.
                        string[,] ParamChallanSequence = new string[,]  
                        {
                            {"TRN_CHALLAN.BOOK_ENTRY = 0 " , "F", "TRN_CHALLAN.CHALLAN_NO", "F"},                
                            {"TRN_CHALLAN.BOOK_ENTRY = 1 " , "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}
                        };

                        // ---------------------------
                        // 24Q
                        // ---------------------------
                        if (FormNo == "24Q")
                        {
                            // The three form branches are separate if statements, not else-if, but
                            // FormNo can match at most one of them. A form other than 24Q, 26Q,
                            // 27Q or 27EQ therefore reaches none of them and binds no deductee
                            // subreport, even though DeducteeExist was above zero.
                            string DeducteeSubRptSQL = "";

                            // For 24Q, deductees are employees: TRN_DEDUCTEE_DETAILS.party_id
                            // joins MST_EMPLOYEE.employee_id, and DEDUCTEE_CODE is mapped from the
                            // employee's CATEGORY. MST_SECTION is joined twice. The LEFT JOIN on
                            // the challan's section gives SECTION_NO, while the INNER JOIN alias
                            // DD_MST_SECTION on the line's own section gives SECTION_NO_DD. A line
                            // whose section has no MST_SECTION row is therefore dropped. The form
                            // filter is the literal '24Q', matching this branch's condition.
                            DeducteeSubRptSQL = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                 AS COMPANY_ID, " +
                                                "                    MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                                "                    MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " +
                                                "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamChallanSequence, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO, " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO_TEXT, " +
                                                "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                                                "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                                                "                    TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS, " +
                                                "                    TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED, " +
                                                "                    TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED, " +
                                                "                    TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE, " +
                                                "                    MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " +
                                                "                    MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " +
                                                "                    MST_EMPLOYEE.EMPLOYEE_REF                 AS EMPLOYEE_REF, " +
                                                "                    MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " +
                                                "                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
                                                "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                                                "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +
                                                "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                                "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG  AS NON_DEDUCTION_FLAG, " +
                                                "                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                                "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                                                "                    TRN_BASIC_INFO.QTR                        AS QTR, " +
                                                "                   " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, ParamDeducteeCode1) + " AS DEDUCTEE_CODE, " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamGROSSING_UP_TOTAL, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                                                "                    TRN_CHALLAN.TDS                 AS TDS, " +
                                                "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                                "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                                "                    TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                                "                    TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                                "                    MST_TRANSACTING_PARTY.PERSON_NAME         AS PERSON_NAME, " +
                                                "                    MST_TRANSACTING_PARTY.DESIGNATION         AS DESIGNATION, " +
                                                "                    MST_TRANSACTING_PARTY.ADDRESS3          AS P_ADDRESS3, " +
                                                "                    DD_MST_SECTION.SECTION_NO       AS SECTION_NO_DD, " +
                                                "                    TRN_DEDUCTEE_DETAILS.REASON_ID  AS REASON_ID, " +
                                                "                    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO  AS CERTIFICATE_NO, " +
                                                "                    MST_REASON.REASON               AS REASON, " +
                                                "                    MST_REASON.DESCRIPTION          AS REASON_DESCRIPTION " +
                                                "             FROM   (((((((((TRN_CHALLAN " +
                                                "                              INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                                "                                       ON TRN_CHALLAN.challan_id = TRN_DEDUCTEE_DETAILS.challan_id) " +
                                                "                             INNER JOIN MST_SECTION AS DD_MST_SECTION " +
                                                "                                      ON DD_MST_SECTION.section_id =TRN_DEDUCTEE_DETAILS.section_id) " +
                                                "                            INNER JOIN MST_EMPLOYEE " +
                                                "                                     ON TRN_DEDUCTEE_DETAILS.party_id =MST_EMPLOYEE.employee_id) " +
                                                "                           INNER JOIN TRN_BASIC_INFO " +
                                                "                                    ON TRN_BASIC_INFO.basic_info_id = TRN_CHALLAN.basic_info_id) " +
                                                "                          INNER JOIN MST_TRANSACTING_PARTY " +
                                                "                                   ON TRN_BASIC_INFO.company_id = MST_TRANSACTING_PARTY.company_id) " +
                                                "                          INNER JOIN MST_ASSESSMENT " +
                                                "                                  ON TRN_BASIC_INFO.asst_id = MST_ASSESSMENT.asst_id) " +
                                                "                         INNER JOIN MST_CATEGORY " +
                                                "                                 ON MST_CATEGORY.category_id = MST_TRANSACTING_PARTY.d_category_id) " +
                                                "                       LEFT JOIN MST_SECTION " +
                                                "                               ON TRN_CHALLAN.section_id = MST_SECTION.section_id) " +
                                                "                      LEFT JOIN MST_REASON " +
                                                "                              ON TRN_DEDUCTEE_DETAILS.reason_id = MST_REASON.reason_id) " +
                                                "              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + " " +
                                                "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + " " +
                                                "              AND    TRN_BASIC_INFO.FORM_NO             ='24Q' " +
                                                "              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "' " +
                                                "              ORDER BY TRN_CHALLAN.SL_NO,  " +
                                                "                       TRN_CHALLAN.CHALLAN_ID,  " +
                                                "                       TRN_DEDUCTEE_DETAILS.SL_NO, " +
                                                "                       TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";


                            // Rows are ordered by challan SL_NO, then CHALLAN_ID, then deductee
                            // SL_NO and DEDUCTEE_DETAIL_ID. This keeps each challan's employee
                            // lines together and puts ties on equal serial numbers in a fixed
                            // order. The INNER JOIN to MST_CATEGORY through the party's
                            // d_category_id also removes every line if the party has no matching
                            // category. The table goes to crSubRptEmployeeDetails.
                            rptcls.OpenSubreport("crSubRptEmployeeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(DeducteeSubRptSQL).Tables[0]);
                        }


                        // ---------------------------
                        // 26Q
                        // ---------------------------
                        if (FormNo == "26Q")
                        {
                            // For 26Q, the query text is again a local built once. It runs only at
                            // the SetDataSource call below, so nothing reaches the database until
                            // that line.
                            string DeducteeSubRpt26Qsql = "";

                            // For 26Q, deductees come from MST_DEDUCTEE joined on PARTY_ID, and
                            // DEDUCTEE_CODE is read straight from MST_DEDUCTEE instead of being
                            // mapped. QTR_END_DATE is computed in C# by T_ReturnQuarterEndDate
                            // from the current text of cmbCombo4 and cmbCombo2 on this dialog, not
                            // from the method's parameters, and is embedded as a quoted literal.
                            // Those controls must therefore still show the selection being
                            // printed. Rows are ordered only by deductee SL_NO, unlike the 24Q
                            // challan-first order.
                            DeducteeSubRpt26Qsql = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                     AS COMPANY_ID, " +
                                                    "                    MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                                    "                    MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " +
                                                    "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                                                    "                   " + cmnService.J_SQLDBFormat(ParamChallanSequence, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                                    "                   " + cmnService.J_SQLDBFormat(ParamChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                                                    "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                                                    "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                                                    "                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                                                    "                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                                                    "                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                                                    "                    MST_DEDUCTEE.DEDUCTEE_REF                 AS DEDUCTEE_REF, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                                                    "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                                    "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                                    "                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                                    "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                                                    "                    TRN_BASIC_INFO.QTR                        AS QTR, " +
                                                    "                    MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,  " +
                                                    "                   " + cmnService.J_SQLDBFormat(ParamCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,  " +
                                                    "                   " + cmnService.J_SQLDBFormat(ParamGROSSING_UP_TOTAL, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                                                    "                    TRN_CHALLAN.TDS                           AS TDS, " +
                                                    "                    TRN_CHALLAN.SURCHARGE                     AS SURCHARGE, " +
                                                    "                    TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS, " +
                                                    "                    TRN_CHALLAN.OTHERS                        AS OTHERS, " +
                                                    "                    TRN_CHALLAN.INTEREST                      AS INTEREST, " +
                                                    "                    TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS, " +
                                                    "                    TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED, " +
                                                    "                    TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED, " +
                                                    "                    TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE, " +
                                                    "                    MST_TRANSACTING_PARTY.PERSON_NAME                   AS PERSON_NAME, " +
                                                    "                    MST_TRANSACTING_PARTY.DESIGNATION                   AS DESIGNATION, " +
                                                    "                    MST_TRANSACTING_PARTY.ADDRESS3                    AS P_ADDRESS3, " +
                                                    "                   '" + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' AS QTR_END_DATE, " +
                                                    "                    DD_MST_SECTION.SECTION_NO                 AS SECTION_NO_DD,  " +
                                                    "                    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,  " +
                                                    "                    TRN_DEDUCTEE_DETAILS.reason_id            AS REASON_ID,  " +
                                                    "                    MST_REASON.REASON                         AS REASON,  " +
                                                    "                    MST_REASON.description                    AS DESCRIPTION  " +
                                                    "              FROM  (((((((((TRN_CHALLAN LEFT JOIN MST_SECTION " +
                                                    "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID) " +
                                                    "                    INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                                    "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                    "                    INNER JOIN MST_SECTION AS DD_MST_SECTION " +
                                                    "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID) " +
                                                    "                    INNER JOIN MST_DEDUCTEE " +
                                                    "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID) " +
                                                    "                    INNER JOIN TRN_BASIC_INFO " +
                                                    "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                                    "                    INNER JOIN MST_TRANSACTING_PARTY " +
                                                    "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                                    "                    INNER JOIN MST_ASSESSMENT " +
                                                    "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                                                    "                    INNER JOIN MST_CATEGORY " +
                                                    "              ON     MST_CATEGORY.CATEGORY_ID     = MST_TRANSACTING_PARTY.D_CATEGORY_ID) " +
                                                    "                    LEFT JOIN MST_REASON " +
                                                    "              ON TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID) " +
                                                    "              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + " " +
                                                    "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + " " +
                                                    "              AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "' " +
                                                    "              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "' " +
                                                    "              ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";

                            // Bound to crSubRptDeductee_Details_26Q. The same INNER JOINs on
                            // DD_MST_SECTION and MST_CATEGORY as in 24Q decide which lines appear.
                            // MST_REASON is a LEFT JOIN, so lines without a reason stay, with null
                            // REASON and DESCRIPTION.
                            rptcls.OpenSubreport("crSubRptDeductee_Details_26Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(DeducteeSubRpt26Qsql).Tables[0]);
                        }

                        // ---------------------------
                        // 27Q and 27EQ
                        // ---------------------------

                        if (FormNo == "27Q" || FormNo == "27EQ")
                        {
                            // One query serves both 27Q and 27EQ. FormNo in its WHERE clause keeps
                            // only the chosen form's rows, and ParamGROSSING_UP_TOTAL yields the
                            // grossing-up text for 27Q and the purchase value for 27EQ.
                            string DeducteeSubRptSQL = "";

                            // Beyond the 26Q columns, this adds TDS applicability, remittance and
                            // country data. Each comes through a LEFT JOIN from
                            // TRN_DEDUCTEE_DETAILS to MST_TDS_APPLICABILITY, MST_REMITTANCE and
                            // MST_COUNTRY. Lines with no such id, or no matching master row, still
                            // appear with null code or description. QTR_END_DATE again comes from
                            // the two combo boxes, and rows are ordered by deductee SL_NO.
                            DeducteeSubRptSQL = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                                                                AS COMPANY_ID, " +
                                                "                    MST_TRANSACTING_PARTY.COMPANY_NAME                                                         AS COMPANY_NAME, " +
                                                "                    MST_TRANSACTING_PARTY.TAN_NO                                                               AS TAN_NO, " +
                                                "                    TRN_CHALLAN.CHALLAN_ID                                                           AS CHALLAN_ID,  " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamChallanSequence, J_SQLColFormat.Case_End) + "    AS CHALLAN_NO, " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                                                "                    TRN_CHALLAN.BSR_CODE                                                             AS BSR_CODE, " +
                                                "                    TRN_CHALLAN.DEPOSIT_DATE                                                         AS DEPOSIT_DATE, " +
                                                "                    MST_DEDUCTEE.DEDUCTEE_ID                                                         AS DEDUCTEE_ID, " +
                                                "                    MST_DEDUCTEE.DEDUCTEE_NAME                                                       AS DEDUCTEE_NAME, " +
                                                "                    MST_DEDUCTEE.DEDUCTEE_PAN                                                        AS DEDUCTEE_PAN, " +
                                                "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE                                               AS DEDUCTED_DATE, " +
                                                "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE                                                AS PAYMENT_DATE, " +
                                                "                    MST_SECTION.SECTION_NO                                                           AS SECTION_NO, " +
                                                "                    TRN_DEDUCTEE_DETAILS.SL_NO                                                       AS SL_NO, " +
                                                "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT                                              AS PAYMENT_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.RATE                                                        AS RATE, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT                                                  AS TAX_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT                                            AS SURCHARGE_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT                                                 AS CESS_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT                                                AS TOTAL_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT                                        AS TAX_DEPOSITED_AMOUNT, " +
                                                "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG                                          AS NON_DEDUCTION_FLAG, " +
                                                "                    MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR, " +
                                                "                    TRN_BASIC_INFO.FORM_NO                                                           AS FORM_NO, " +
                                                "                    TRN_BASIC_INFO.QTR                                                               AS QTR, " +
                                                "                    MST_DEDUCTEE.DEDUCTEE_CODE                                                       AS DEDUCTEE_CODE,  " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,  " +
                                                "                   " + cmnService.J_SQLDBFormat(ParamGROSSING_UP_TOTAL, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                                                "                    TRN_CHALLAN.TDS                                                                  AS TDS, " +
                                                "                    TRN_CHALLAN.SURCHARGE                                                            AS SURCHARGE, " +
                                                "                    TRN_CHALLAN.EDUCATION_CESS                                                       AS EDUCATION_CESS, " +
                                                "                    TRN_CHALLAN.OTHERS                                                               AS OTHERS, " +
                                                "                    TRN_CHALLAN.INTEREST                                                             AS INTEREST, " +
                                                "                    TRN_CHALLAN.CTRL_TOT_TAX                                                         AS TOTAL_TDS, " +
                                                "                    TRN_CHALLAN.INTEREST_ALLOCATED                                                   AS INTEREST_ALLOCATED, " +
                                                "                    TRN_CHALLAN.OTHERS_ALLOCATED                                                     AS OTHERS_ALLOCATED, " +
                                                "                    TRN_CHALLAN.TOT_TAX                                                              AS TOTAL_ABOVE, " +
                                                "                    MST_TRANSACTING_PARTY.PERSON_NAME                                                          AS PERSON_NAME, " +
                                                "                    MST_TRANSACTING_PARTY.DESIGNATION                                                          AS DESIGNATION, " +
                                                "                    MST_TRANSACTING_PARTY.P_ADDRESS3                                                           AS P_ADDRESS3, " +
                                                "                   '" + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' AS QTR_END_DATE, " +
                                                "                    DD_MST_SECTION.SECTION_NO                                                        AS SECTION_NO_DD,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO                                              AS CERTIFICATE_NO,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.REASON_ID                                                   AS REASON_ID,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID                                        AS TDS_APPLICABILITY_ID,  " +
                                                "                    MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE                                     AS TDS_APPLICABILITY_CODE,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.REMITTANCE_ID                                               AS REMITTANCE_ID,  " +
                                                "                    MST_REMITTANCE.REMITTANCE_DESC                                                   AS REMITTANCE_DESC,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN                                                 AS UNIQUE_ACKN,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.COUNTRY_ID                                                  AS COUNTRY_ID,  " +
                                                "                    MST_COUNTRY.COUNTRY_DESC                                                         AS COUNTRY_DESC,  " +
                                                "                    TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE                                          AS TOT_VALUE_PURCHASE,  " +
                                                "                    MST_REASON.REASON                                                                AS REASON,  " +
                                                "                    MST_REASON.DESCRIPTION                                                           AS DESCRIPTION  " +
                                                "              FROM  ((((((((((((TRN_CHALLAN LEFT JOIN MST_SECTION " +
                                                "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID) " +
                                                "                    INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                                "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                "                    INNER JOIN MST_SECTION as DD_MST_SECTION " +
                                                "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID) " +
                                                "                    INNER JOIN MST_DEDUCTEE " +
                                                "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID) " +
                                                "                    INNER JOIN TRN_BASIC_INFO " +
                                                "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                                "                    INNER JOIN MST_TRANSACTING_PARTY " +
                                                "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                                "                    INNER JOIN MST_ASSESSMENT " +
                                                "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                                                "                    INNER JOIN MST_CATEGORY " +
                                                "              ON     MST_CATEGORY.CATEGORY_ID     = MST_TRANSACTING_PARTY.D_CATEGORY_ID) " +
                                                "                    LEFT JOIN MST_REASON " +
                                                "              ON     TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)  " +
                                                "                    LEFT JOIN MST_TDS_APPLICABILITY " +
                                                "              ON     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)  " +
                                                "                    LEFT JOIN MST_REMITTANCE" +
                                                "              ON     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)  " +
                                                "                    LEFT JOIN MST_COUNTRY" +
                                                "              ON     TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)  " +
                                                "              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + " " +
                                                "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + " " +
                                                "              AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "' " +
                                                "              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "' " +
                                                "              ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";

                            // The SQL is built once, and only the target subreport differs by
                            // form. Exactly one of the two calls below runs, because the enclosing
                            // condition admits only 27Q or 27EQ.
                            if (FormNo == "27Q")
                            {
                                // 27Q rows go to crSubRptDeductee_Details_27Q. The query runs
                                // here, inside the matching branch, so the database is queried
                                // once.
                                rptcls.OpenSubreport("crSubRptDeductee_Details_27Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(DeducteeSubRptSQL).Tables[0]);
                            }
                            else if (FormNo == "27EQ")
                            {
                                // 27EQ rows go to crSubRptDeductee_Details_27EQ. Here
                                // GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE carries the
                                // TOT_VALUE_PURCHASE amount.
                                rptcls.OpenSubreport("crSubRptDeductee_Details_27EQ").SetDataSource(dmlService.J_ExecSqlReturnDataSet(DeducteeSubRptSQL).Tables[0]);
                            }
                        }
                    }

                    #endregion

                    // --------------------------------
                    // Fetch the Deductor Category Details of the
                    // confirm return
                    // --------------------------------

                    #region "pass Category Details and Section Details and Reasons & Remittance to the main report"

                    // --------------------------------------
                    // Pass Deductor Category Details to main 
                    // report 
                    // --------------------------------------

                    string CategoryDetailSql = "";

                    // The reference lists from here on are bound for every found return, whether
                    // or not it has challan or deductee rows. All MST_CATEGORY rows are listed in
                    // CATEGORY_CODE order, with no filter by company or form.
                    CategoryDetailSql = "SELECT CATEGORY_ID          ," +
                                        "           CATEGORY_CODE        ," +
                                        "           CATEGORY_DESCRIPTION      " +
                                        "FROM   MST_CATEGORY    " +
                                        "ORDER BY CATEGORY_CODE  "; ;

                    // crSubRptDeductorCategory receives the whole category list. The deductor's
                    // own category reaches the main report separately, through the header's
                    // D_CATEGORY_ID and CATEGORY_CODE columns.
                    rptcls.OpenSubreport("crSubRptDeductorCategory").SetDataSource(dmlService.J_ExecSqlReturnDataSet(CategoryDetailSql).Tables[0]);
                    
                    // ---------------------------
                    // Pass Section Details to main 
                    // report 
                    // ---------------------------
                    string SectionSql = "";

                    // Sections are limited to those whose FORM_NAME equals the form being printed,
                    // so a 24Q return lists only 24Q sections. ASST_ID and VALID_UPTO_ASST_ID are
                    // selected but not used in the WHERE clause. The only year-based filtering is
                    // the 26Q rule below.
                    SectionSql = "     SELECT  SECTION_ID           ," +
                                "             FORM_NAME            ," +
                                "             SECTION_TYPE         ," +
                                "             SECTION_NAME         ," +
                                "             SECTION_NO           ," +
                                "             SECTION_DESCRIPTION  ," +
                                "             ASST_ID              ," +
                                "             VALID_UPTO_ASST_ID   " +
                                "     FROM   MST_SECTION      " +
                                "     WHERE  FORM_NAME = '" + FormNo + "' ";

                    // no 194I in 26Q  for 2020-2021
                    if (FAYearID > 7 && FormNo == "26Q") 
                    {
                        // The condition compares FAYearID numerically, so it also holds for every
                        // larger key. For example, FAYearID 8 or 12 excludes section 194I for 26Q,
                        // while 7 or below keeps it. Other forms are never affected.
                        SectionSql += "     AND    SECTION_NO <> '194I' ";
                    }


                    // ORDER BY is appended after the optional AND, because SQL needs all WHERE
                    // conditions before it. Each fragment begins with spaces, so the joined pieces
                    // stay separated.
                    SectionSql += "     ORDER BY SECTION_NO ";

                    // Bound to crSubRptSectionDetail after the optional 194I exclusion has been
                    // added to the text.
                    rptcls.OpenSubreport("crSubRptSectionDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SectionSql).Tables[0]);

                    // ---------------------------
                    // Pass Reasons & Remittance to main 
                    // report 
                    // ---------------------------

                    string ReasonSQL = "SELECT REASON_ID             ," +
                                        "             FORM_NO               ," +
                                        "             REASON                ," +
                                        "             DESCRIPTION           ," +
                                        "             CERTIFICATE_REQD      ," +
                                        "             CERTIFICATE_NOT_ALLOWED " +
                                        "      FROM   MST_REASON " +
                                        "      WHERE  FORM_NO = '" + FormNo + "'" +
                                        "      ORDER BY REASON";

                    // Lists MST_REASON rows for this form, ordered by REASON, including
                    // CERTIFICATE_REQD and CERTIFICATE_NOT_ALLOWED, and binds them to
                    // crSubRptRemarksForDeductions. These come from the same table the deductee
                    // queries LEFT JOIN by REASON_ID for each line.
                    rptcls.OpenSubreport("crSubRptRemarksForDeductions").SetDataSource(dmlService.J_ExecSqlReturnDataSet(ReasonSQL).Tables[0]);


                    // Only remittance rows with INACTIVE_FLAG = 0 are listed, ordered by
                    // REMITTANCE_DESC. Other flagged rows are left out of this list. A 27Q/27EQ
                    // deductee line can still show such a row's description through its own LEFT
                    // JOIN, which has no flag filter.
                    string RemittanceSQL = "SELECT REMITTANCE_ID         ," +
                                            "             REMITTANCE_DESC       ," +
                                            "             REMITTANCE_CODE       ," +
                                            "             INACTIVE_FLAG       " +
                                            "      FROM   MST_REMITTANCE " +
                                            "      WHERE  INACTIVE_FLAG = 0" +
                                            "     ORDER BY REMITTANCE_DESC";

                    // crSubRptRemittance is bound for every form, including 24Q and 26Q, whose
                    // deductee queries do not read remittance data.
                    rptcls.OpenSubreport("crSubRptRemittance").SetDataSource(dmlService.J_ExecSqlReturnDataSet(RemittanceSQL).Tables[0]);
                    
                    // The country list is unfiltered and ordered by COUNTRY_DESC. Like the other
                    // reference lists, it is bound whether or not any deductee line refers to a
                    // country.
                    string CountrySQL = "SELECT COUNTRY_ID     ," +
                                        "             COUNTRY_DESC   ," +
                                        "             COUNTRY_CODE   " +
                                        "      FROM   MST_COUNTRY " +
                                        "      ORDER BY COUNTRY_DESC";

                    // Bound to crSubRptCountry. This is the last reference list before the salary
                    // subreport.
                    rptcls.OpenSubreport("crSubRptCountry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(CountrySQL).Tables[0]);


                    #endregion

                    // --------------------------------
                    // Fetch the Salary Details of the
                    // confirm return
                    // --------------------------------

                    #region "Fetch Salary Details of Confirm Return"

                    string[,] ParamHigherRate = new string[,]  
                        {
                            {"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1" , "F", "Yes", "T"},                
                            {"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0" , "F", "No", "T"}
                        };

                    // ParamHigherRate above maps TAX_DEDUCTED_HIGHER_RATE 1 and 0 to Yes and No
                    // and is passed with J_ElsePart.YES. The salary SQL is built in two parts: a
                    // fixed SELECT and FROM here, then one of two WHERE clauses chosen below.
                    string SalaryDetailsSQL = "";

                    // The FROM list names four tables separated by commas with no ON conditions,
                    // so every join condition lives in the appended WHERE. FROM_DATE and TO_DATE
                    // are turned into DDMMYYYY text by J_SQLDBFormat with J_ColumnType.Date.
                    // FAYear is added as the literal FAYEAR column, and the quote doubling done at
                    // the start keeps that literal well formed.
                    SalaryDetailsSQL = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID," +
                                        "                    MST_TRANSACTING_PARTY.COMPANY_NAME," +
                                        "                    MST_TRANSACTING_PARTY.TAN_NO," +
                                        "                    MST_TRANSACTING_PARTY.PAN_NO," +
                                        "                    TRN_BASIC_INFO.QTR," +
                                        "                    TRN_BASIC_INFO.FORM_NO," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_ID," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_NAME," +
                                        "                    MST_EMPLOYEE.EMPLOYEE_PAN," +
                                        "                    MST_EMPLOYEE.CATEGORY," +
                                        "                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                                        "                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                                        "                    TRN_SALARY_DETAILS.SALARY_DETAILS_ID, " +
                                        "                    TRN_SALARY_DETAILS.BASIC_INFO_ID, " +
                                        "                    TRN_SALARY_DETAILS.EMPLOYEE_ID, " +
                                        "                    TRN_SALARY_DETAILS.FROM_DATE, " +
                                        "                    TRN_SALARY_DETAILS.TO_DATE, " +
                                        "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_1, " +
                                        "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_2, " +
                                        "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_3, " +
                                        "                    TRN_SALARY_DETAILS.TS_GS_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_1_DESC, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_1, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_2_DESC, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_2, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.TS_BALANCE, " +
                                        "                    TRN_SALARY_DETAILS.US_16_EA, " +
                                        "                    TRN_SALARY_DETAILS.US_16_TE, " +
                                        "                    TRN_SALARY_DETAILS.US_16_AGGREGATE, " +
                                        "                    TRN_SALARY_DETAILS.INCOME_CHARGEABLE, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_1_DESC, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_1, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_2_DESC, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_2, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_3_DESC, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_3, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_4_DESC, " +
                                        "                    TRN_SALARY_DETAILS.AIS_ITEM_4, " +
                                        "                    TRN_SALARY_DETAILS.AIS_Total, " +
                                        "                    TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_GROSS_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DESC, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_DED_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.TOTAL_INCOME, " +
                                        "                    TRN_SALARY_DETAILS.TAX_TOTAL_INCOME, " +
                                        "                    TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME, " +
                                        "                    TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME, " +
                                        "                    TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE, " +
                                        "                    TRN_SALARY_DETAILS.US_89_LESS, " +
                                        "                    TRN_SALARY_DETAILS.TAX_PAYABLE, " +
                                        "                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, " +
                                        "                    TRN_SALARY_DETAILS.SHORTFALL_TAX, " +
                                        "                    TRN_SALARY_DETAILS.ENTRY_MODE, " +
                                        "                    TRN_SALARY_DETAILS.SL_NO, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_3_DESC, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_3, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_4_DESC, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_4, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_5_DESC, " +
                                        "                    TRN_SALARY_DETAILS.TS_LA_ITEM_5, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.TAXABLE_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL, " +
                                        "                   " + cmnService.J_SQLDBFormat(ParamHigherRate, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE, " +
                                        "                    TRN_SALARY_DETAILS.LANDLORD_1_PAN, " +
                                        "                    TRN_SALARY_DETAILS.LENDER_1_PAN, " +
                                        "                    TRN_SALARY_DETAILS.US_16_IA, " +
                                        "                    TRN_SALARY_DETAILS.AIS_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_5_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_10_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_10A_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_10AA_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_13A_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL, " +
                                        "                    TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_DED_AMOUNT ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_DED_AMOUNT ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80D_DED_AMOUNT ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80E_DED_AMOUNT ,                   " +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80G_DED_AMOUNT ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_SEC80TTA_DED_AMOUNT, " +
                                        "                    TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL ," +
                                        "                    TRN_SALARY_DETAILS.CVIA_DED_TOTAL ," +
                                        "                   '" + FAYear + "'                AS FAYEAR," +
                                        "                    MST_TRANSACTING_PARTY.PERSON_NAME         AS PERSON_NAME," +
                                        "                    MST_TRANSACTING_PARTY.DESIGNATION         AS DESIGNATION,  " +
                                        "                    MST_TRANSACTING_PARTY.ADDRESS3          AS P_ADDRESS3 " +
                                        "              FROM   MST_TRANSACTING_PARTY," +
                                        "                    MST_EMPLOYEE," +
                                        "                    TRN_BASIC_INFO," +
                                        "                    TRN_SALARY_DETAILS";


                    // Real salary rows are fetched only for a 24Q return in Q4 that has salary
                    // lines. Every other case takes the else branch, which keeps the same columns
                    // but returns none.
                    if (FormNo == "24Q" && Qtr == "Q4" && SalaryExist > 0)
                    {
                        // This filter links the four tables, then limits rows by company and
                        // ASST_ID only. Form and quarter are not part of it, so salary lines
                        // attached to any TRN_BASIC_INFO row of that company and year are
                        // returned. They are ordered by TRN_SALARY_DETAILS.SL_NO.
                        SalaryDetailsSQL += "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID " +
                                            "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID " +
                                            "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " +
                                            "             AND    TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " " +
                                            "             AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " " +
                                            "              ORDER BY TRN_SALARY_DETAILS.SL_NO";
                    }
                    else
                    {
                        // 1=2 is never true, so the query returns the full salary column set with
                        // zero rows. The salary subreport is then still bound, to an empty table,
                        // instead of being skipped as the challan and deductee subreports are when
                        // their counts are zero.
                        SalaryDetailsSQL += "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID " +
                                            "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID " +
                                            "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " +
                                            "             AND    1=2";
                    }

                    // crSubRptSalaryDetails is bound on both paths, with real rows or an empty
                    // table. This is the last data source set before the preview.
                    rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SalaryDetailsSQL).Tables[0]);

                    #endregion

                    // rptcls is passed by ref together with the header SQL text. All subreport
                    // data sources have been set on it above, which is why this call comes last.
                    // The header query itself is not executed in this method.
                    rptService.J_PreviewReport(ref rptcls, this, strHeaderSQL);
                }
                else
                    cmnService.J_UserMessage("No return found for the selected parameters.");
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, such as a database error or Substring out of
                // range, is reduced to its Message text for J_UserMessage. Nothing is rethrown, so
                // the caller returns normally and gets no preview.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
