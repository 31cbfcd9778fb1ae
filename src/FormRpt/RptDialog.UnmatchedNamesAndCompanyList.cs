/*
 * Builds and previews two report listings. PrintUnmatchedNames lists deductee or employee PANs
 * whose invalid-PAN record carries a non-empty verified name, and PrintAllCompanyList lists every
 * transacting party. Each method sets the shared strQueryString and rptcls fields and passes them,
 * with a title pair, to rptService.J_PreviewReport. PrintUnmatchedNames picks one of three table
 * families from its Regular argument. It then fills the header text objects of the report with
 * single-value lookups run through dmlService.J_ExecSqlReturnScalar. The lookups must run after
 * rptcls is replaced, because they write into that report definition.
 */
using System;
using System.Windows.Forms;

using PRINONEX.Classes;

using PRINONEX.Reports.Listing;
using PRINONEX.Reports.Transaction;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// BasicInfoBatchID means a TRN_BASIC_INFO.BASIC_INFO_ID when Regular is null or "TRUE",
        /// and a COR_HDR_BATCH.BATCH_HEADER_ID for any other non-null Regular. Passing the wrong
        /// kind of id makes every header lookup find no row.
        /// </summary>
        public void PrintUnmatchedNames(Int64 BasicInfoBatchID, String Regular)
        {
            // Any exception from the queries or the report objects ends up in the catch below, so
            // a failure in any header lookup means no preview appears for that call.
            try
            {
                // A new report instance is created on each call and stored in the shared rptcls
                // field. All the TextObject writes below go into this instance, and
                // J_PreviewReport receives it by ref.
                rptcls = new crUnmatchedNames();
                // Reused for each header field. Each cast fetches a named object from section
                // index 2 of the report definition, so that section must hold objects with exactly
                // these names.
                TextObject txtReportObj;

                // Regular works as a three-way switch. A null value selects the Excel-import temp
                // tables. "TRUE" in any letter case selects the regular-return tables, since
                // ToUpper is applied first. Any other string, such as "false" or "", falls to the
                // correction-return branch. Each branch sets strQueryString and all seven header
                // fields, txtCompany, txtTAN, txtPAN, txtFY, txtAY, txtFormNo and txtType.
                if (Regular == null)
                {
                    //Excel file import
                    strQueryString =
                        "SELECT DISTINCT " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME               AS VERIFIED_NAME \r\n" +
                        "          FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ", \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ", \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " \r\n" +
                        "          WHERE  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                        "          AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO \r\n" +
                        "          AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         <> '' \r\n" +
                        "          ORDER BY " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // In the Excel-import branch the detail query reads only temp tables and does
                    // not filter on BasicInfoBatchID. The header lookups from here on still go
                    // through TRN_BASIC_INFO by that id, so the header and the detail rows can
                    // come from different sources.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.COMPANY_NAME AS COMPANY_NAME \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Convert.ToString turns a null or DBNull scalar into an empty string, so a
                    // missing TRN_BASIC_INFO row leaves the header field blank instead of failing.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // The company name comes from MST_TRANSACTING_PARTY, reached through
                    // TRN_BASIC_INFO.COMPANY_ID for the given BASIC_INFO_ID.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));                    

                    // Runs the same join as the company lookup, but returns TAN_NO instead of the
                    // name.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.TAN_NO AS TAN_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Every header field in this branch takes its own round trip to the database,
                    // one scalar per field.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    // Puts the deductor TAN into the txtTAN header object.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));;

                    // Runs the same join again to fetch the party's PAN_NO.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.PAN_NO AS PAN_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts the deductor PAN into txtPAN. It is separate from the per-row PAN
                    // column that the detail query supplies.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    // If the join finds no row, the field shows an empty string.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The financial year comes through TRN_BASIC_INFO.ASST_ID joined to
                    // MST_ASSESSMENT instead of the company master.
                    strSQL =
                        "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Shows FA_YEAR in txtFY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    // Converted to text, so the field takes whatever textual form the database
                    // value has.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Uses the same ASST_ID join to fetch ASST_YEAR for the txtAY field.
                    strSQL =
                        "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Shows ASST_YEAR in txtAY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    // Writes the assessment year into the report header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // FORM_NO is read straight from TRN_BASIC_INFO, with no join.
                    strSQL =
                        "SELECT FORM_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO \r\n" +
                        "     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts the form number into txtFormNo.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    // Sets txtFormNo for the Excel-import case.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // txtType is the only header field that takes a fixed string rather than a
                    // lookup, and it labels which of the three branches built the report.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // The label for the Excel-import branch. The other branches write "Regular
                    // return" and "Correction return".
                    txtReportObj.Text = "Excel import";
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    //Regular return
                    //Form 24Q
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                        "SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")

                        strQueryString =
                        "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, \r\n" +
                        "                MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, \r\n" +
                        "                " + cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, \r\n" +
                        "                TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME \r\n" +
                        "          FROM   TRN_DEDUCTEE_DETAILS, \r\n" +
                        "                TRN_CHALLAN, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ", \r\n" +
                        "                MST_EMPLOYEE \r\n" +
                        "          WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                        "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID \r\n" +
                        "          AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID \r\n" +
                        "          AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME    <> '' \r\n" +
                        "          AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " \r\n" +
                        "          UNION \r\n" +
                        "          SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, \r\n" +
                        "                MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, \r\n" +
                        "                'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, \r\n" +
                        "                ''                             AS CHALLAN_NO, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME \r\n" +
                        "          FROM   TRN_SALARY_DETAILS, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ", \r\n" +
                        "                MST_EMPLOYEE \r\n" +
                        "          WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                        "          AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID \r\n" +
                        "          AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME    <> '' \r\n" +
                        "          AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " \r\n" +
                        "          ORDER BY PAN, SL_NO, CHALLAN_NO";

                    else

                    strQueryString=
                        "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, \r\n" +
                        "                    MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, \r\n" +
                        "                    TRN_CHALLAN.SL_NO              AS SL_NO, \r\n" +
                        "                    TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, \r\n" +
                        "                " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME \r\n" +
                        "              FROM   TRN_DEDUCTEE_DETAILS, \r\n" +
                        "                    TRN_CHALLAN, \r\n" +
                        "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ", \r\n" +
                        "                    MST_DEDUCTEE \r\n" +
                        "              WHERE  MST_DEDUCTEE.DEDUCTEE_PAN          = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                        "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID \r\n" +
                        "              AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID \r\n" +
                        "              AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     <> '' \r\n" +
                        "              AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " \r\n" +
                        "              ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";

                    // The unbraced if/else just above governs only the strQueryString assignment.
                    // If the batch's FORM_NO is "24Q", it is a UNION of challan-linked deductee
                    // rows and salary-detail rows, both joined to MST_EMPLOYEE. The salary rows
                    // get an empty CHALLAN_NO and an SL_NO prefixed with 'SD Srl No : '. Both
                    // serial numbers pass through J_SQLDBFormat with ConvertToString, so the
                    // prefix can be joined and the two halves line up. Any other form number uses
                    // MST_DEDUCTEE. The header lookups from here on run in both cases.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.COMPANY_NAME AS COMPANY_NAME \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Same company-name lookup as the Excel branch, keyed by BASIC_INFO_ID.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // An empty result leaves txtCompany blank.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Fetches TAN_NO through the same TRN_BASIC_INFO to MST_TRANSACTING_PARTY
                    // join.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.TAN_NO AS TAN_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts the TAN into the header.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    // Writes the deductor TAN into txtTAN.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Fetches the deductor PAN_NO through the same join.
                    strSQL =
                        "SELECT MST_TRANSACTING_PARTY.PAN_NO AS PAN_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_TRANSACTING_PARTY  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts the deductor PAN into txtPAN.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    // Writes the deductor PAN into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Looks up the financial year through ASST_ID in MST_ASSESSMENT.
                    strSQL =
                        "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts FA_YEAR into txtFY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    // Writes the financial year into txtFY.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Looks up the assessment year through the same ASST_ID join.
                    strSQL =
                        "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR \r\n" +
                        "     FROM   TRN_BASIC_INFO, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts ASST_YEAR into txtAY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    // Writes the assessment year into txtAY.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // This reads the same FORM_NO that decided the 24Q query choice above, so the
                    // header matches the query that was built.
                    strSQL =
                        "SELECT FORM_NO \r\n" +
                        "     FROM   TRN_BASIC_INFO \r\n" +
                        "     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Puts the form number into txtFormNo.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    // Writes the form number into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Sets the label that marks this as the regular-return branch.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // Sets the fixed text for txtType in the regular-return case.
                    txtReportObj.Text = "Regular return";
                }
                else
                {
                    //Correction return
                    //Form 24Q
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                        "SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")

                        strQueryString =
                    "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, \r\n" +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, \r\n" +
                    "                    'SD Srl No : ' + " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, \r\n" +
                    "                    ''                                            AS CHALLAN_NO, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME \r\n" +
                    "              FROM   COR_TRN_SALARY_DETAILS, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " \r\n" +
                    "              WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                    "              AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME        <> '' \r\n" +
                    "              AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " \r\n" +
                    "              UNION \r\n" +
                    "              SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, \r\n" +
                    "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, \r\n" +
                    "                   " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, \r\n" +
                    "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME \r\n" +
                    "              FROM   COR_TRN_DEDUCTEE_DETAILS, \r\n" +
                    "                    COR_TRN_CHALLAN, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " \r\n" +
                    "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                    "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID \r\n" +
                    "              AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           <> '' \r\n" +
                    "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " \r\n" +
                    "              ORDER BY PAN, SL_NO";


                    else
                        strQueryString =
                    "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, \r\n" +
                    "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, \r\n" +
                    "                    COR_TRN_CHALLAN.SL_NO                           AS SL_NO, \r\n" +
                    "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME \r\n" +
                    "              FROM   COR_TRN_DEDUCTEE_DETAILS, \r\n" +
                    "                    COR_TRN_CHALLAN, \r\n" +
                    "                    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " \r\n" +
                    "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN \r\n" +
                    "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID \r\n" +
                    "              AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           <> '' \r\n" +
                    "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " \r\n" +
                    "              ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";

                    // In the correction branch the 24Q test reads COR_HDR_BATCH. The 24Q query is
                    // a UNION of COR_TRN_SALARY_DETAILS rows, which carry their own name and PAN
                    // and no challan, and COR_TRN_DEDUCTEE_DETAILS rows joined to COR_TRN_CHALLAN,
                    // sorted by PAN then SL_NO. Other forms use only the deductee half. Company,
                    // TAN and PAN come from COR_TRN_COMPANY linked by BATCH_HEADER_ID, not from
                    // the transacting-party master.
                    strSQL =
                        "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME \r\n" +
                        "     FROM   COR_HDR_BATCH, \r\n" +
                        "            COR_TRN_COMPANY  \r\n" +
                        "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID \r\n" +
                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts the correction batch's company name into txtCompany.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // Convert.ToString gives an empty string when no row matches the batch.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Fetches the TAN from COR_TRN_COMPANY for the batch header.
                    strSQL =
                        "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO \r\n" +
                        "     FROM   COR_HDR_BATCH, \r\n" +
                        "            COR_TRN_COMPANY  \r\n" +
                        "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID \r\n" +
                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts the TAN into txtTAN.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    // Writes the TAN into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Fetches the PAN from COR_TRN_COMPANY for the batch header.
                    strSQL =
                        "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO \r\n" +
                        "     FROM   COR_HDR_BATCH, \r\n" +
                        "            COR_TRN_COMPANY  \r\n" +
                        "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID \r\n" +
                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts the PAN into txtPAN.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    // Writes the PAN into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The years still come from MST_ASSESSMENT, here through
                    // COR_HDR_BATCH.ASST_ID.
                    strSQL =
                        "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR \r\n" +
                        "     FROM   COR_HDR_BATCH, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts FA_YEAR into txtFY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    // Writes the financial year into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Fetches ASST_YEAR through the same COR_HDR_BATCH.ASST_ID join.
                    strSQL =
                        "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR \r\n" +
                        "     FROM   COR_HDR_BATCH, \r\n" +
                        "            MST_ASSESSMENT  \r\n" +
                        "     WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID \r\n" +
                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts the assessment year into txtAY.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    // Writes the assessment year into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Repeats the FORM_NO read used for the 24Q decision, this time for display.
                    strSQL =
                        "SELECT FORM_NO \r\n" +
                        "     FROM   COR_HDR_BATCH \r\n" +
                        "     WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Puts the form number into txtFormNo.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    // Writes the form number into the header.
                    txtReportObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Sets the label that marks the correction-return branch.
                    txtReportObj = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // Sets the fixed text for txtType in the correction case.
                    txtReportObj.Text = "Correction return";
                }

                // Each row of this two-dimensional array pairs a report text object name with its
                // text. This call supplies one pair, which sets the report title.
                String[,] txtContent = new String[,] { 
                    {"txtReportTitle", "Unmatched Name(s)" 
                } };

                // The owner form differs by branch. The Excel-import case passes
                // PRINONEX.Classes.PRINONEX.T_pCurrentForm, and the regular and correction cases
                // pass this dialog.
                if (Regular == null)
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, txtContent);
                else
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, txtContent);
            }
            catch (Exception e)
            {
                // The error is reported through J_UserMessage and not rethrown, so callers get no
                // signal that the preview failed.
                cmnService.J_UserMessage(e.Message);
            }
        }

        /// <summary>
        /// Takes no arguments and lists every transacting party. It has no try/catch of its own, so
        /// any exception from building or previewing the report reaches the caller.
        /// </summary>
        public void PrintAllCompanyList()
        {
            // The LEFT JOIN keeps parties whose D_CATEGORY_ID matches no MST_CATEGORY row; they
            // appear with a null CATEGORY_CODE. Office and personal phone numbers are built as
            // STD, a hyphen, then the number. Rows are sorted by company name.
            strQueryString =
                "SELECT MST_TRANSACTING_PARTY.TAN_NO                                  AS TAN_NO, \r\n" +
                "                MST_TRANSACTING_PARTY.PAN_NO                                  AS PAN_NO, \r\n" +
                "                MST_TRANSACTING_PARTY.COMPANY_NAME                            AS COMPANY_NAME, \r\n" +
                "                MST_TRANSACTING_PARTY.PERSON_NAME                             AS PERSON_NAME, \r\n" +
                "                MST_TRANSACTING_PARTY.GSTN                                    AS GSTN, \r\n" +
                "                MST_TRANSACTING_PARTY.EMAIL                                   AS EMAIL, \r\n" +
                "                MST_TRANSACTING_PARTY.STD + '-' + MST_TRANSACTING_PARTY.PHONE           AS PHONE_NO, \r\n" +
                "                MST_TRANSACTING_PARTY.P_STD + '-' + MST_TRANSACTING_PARTY.P_PHONE       AS P_PHONE_NO, \r\n" +
                "                MST_TRANSACTING_PARTY.P_MOBILE                                AS P_MOBILE_NO, \r\n" +
                "                MST_TRANSACTING_PARTY.AIN_NO                                  AS AIN_NO, \r\n" +
                "                MST_CATEGORY.CATEGORY_CODE                          AS CATEGORY_CODE \r\n" +
                "          FROM  MST_TRANSACTING_PARTY \r\n" +
                "    LEFT JOIN  MST_CATEGORY \r\n" +
                "                ON  MST_TRANSACTING_PARTY.D_CATEGORY_ID   =   MST_CATEGORY.CATEGORY_ID \r\n" +
                "          ORDER BY  MST_TRANSACTING_PARTY.COMPANY_NAME";


            // Replaces the shared rptcls with the company-list report before the preview call.
            rptcls = new crAllCompanyList();

            // A single title pair, in the same name-and-text shape that PrintUnmatchedNames uses.
            String[,] txtContent = new String[,] { 
                {"txtReportTitle", "All Company List (Deductors)" 
            } };

            // This dialog is always the owner here, unlike the Excel-import case in
            // PrintUnmatchedNames.
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, txtContent);
        }
    }
}
