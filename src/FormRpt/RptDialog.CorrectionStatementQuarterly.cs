/*
 * Builds and previews one of four Crystal Reports for the batch selected in grdvDescription,
 * choosing by which of rbnSort1 to rbnSort4 is checked: company details, challan details, deductee
 * details or salary details. Each branch writes a SQL SELECT into the shared strQueryString field,
 * using cmnService.J_SQLDBFormat to turn string arrays of condition and value rows into derived
 * columns, and filters on the batch id read from the grid. It then creates a report class in the
 * shared rptcls field and writes texts such as the quarter date range, the financial year and a
 * title into named TextObjects. Last, it passes rptcls, the query and the title pairs to
 * rptService.J_PreviewReport. The company branch also runs five scalar queries through dmlService
 * and the shared strSQL field to fill summary counts and totals before the preview.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services;
using System.Management;
using PRINONEX.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using JAYA.VB;
using System.IO.Ports;
using PRINONEX.Reports.Transaction;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
       

        /// <summary>
        /// Reads FormNo, Quarter, FinancialYear and the selected grid row, and returns nothing; its
        /// only visible result is the preview or an error message. The radio buttons are tested in
        /// order rbnSort1 to rbnSort4 and only the first checked one is handled. When none is
        /// checked, no query is built and no report is created.
        /// </summary>
        private void PrintCorrectionStatementQuarterly()
        {
            // One try wraps every branch, so a failure while building SQL, loading the report
            // class, running a scalar query or previewing ends the method through the single catch
            // at the bottom.
            try
            {
                //----------------------
                // Print On Basis Of Company
                //----------------------
                if (rbnSort1.Checked)
                {
                    // Each row holds a condition, a flag, an output and a flag. In this file the
                    // output flag is FLAG_TRUE when the output is literal text such as "Yes" and
                    // FLAG_FALSE when it is a column name, as in the ministry array below. Here
                    // ADDRESS_CHANGE 1 gives "Yes" and 0 gives "No". Note that the flag is read
                    // from COR_HDR_BATCH, while the address fields themselves come from
                    // COR_TRN_COMPANY.
                    string[,] strCaseCompareForChangeAddress = 
                    { 
                        {
                            "COR_HDR_BATCH.ADDRESS_CHANGE = 1", 
                            J_Validations.FLAG_FALSE, 
                            "Yes", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_HDR_BATCH.ADDRESS_CHANGE = 0", 
                            J_Validations.FLAG_FALSE, 
                            "No", 
                            J_Validations.FLAG_TRUE
                        }
                    };


                    // Same shape as the array above, applied to the representative person's flag
                    // P_ADDRESS_CHANGE on the batch header. A value of 1 gives "Yes" and 0 gives
                    // "No". The text returned by J_SQLDBFormat is spliced into the SELECT list as
                    // the P_ADDRESS_CHANGE column.
                    string[,] strCaseCompareForChangeAddressOfRepresentativePerson = 
                    { 
                        {
                            "COR_HDR_BATCH.P_ADDRESS_CHANGE = 1", 
                            J_Validations.FLAG_FALSE, 
                            "Yes", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_HDR_BATCH.P_ADDRESS_CHANGE = 0", 
                            J_Validations.FLAG_FALSE, 
                            "No", 
                            J_Validations.FLAG_TRUE
                        }
                    };


                    // Here both outputs are column names flagged FLAG_FALSE, so the MINISTRY
                    // column carries a column value rather than fixed text. For example,
                    // MINISTRY_ID 5 yields MST_MINISTRY.MINISTRY_NAME of ministry 5, and
                    // MINISTRY_ID 0 yields the free text in COR_TRN_COMPANY.MINISTRY_OTHER.
                    // MST_MINISTRY is LEFT joined in the query below, so a company with no
                    // ministry row is still listed.
                    string[,] strCaseCompareForMinistry = 
                    { 
                        {
                            "COR_TRN_COMPANY.MINISTRY_ID > 0", 
                            J_Validations.FLAG_FALSE, 
                            "MST_MINISTRY.MINISTRY_NAME", 
                            J_Validations.FLAG_FALSE
                        },

                        {
                            "COR_TRN_COMPANY.MINISTRY_ID = 0", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_COMPANY.MINISTRY_OTHER", 
                            J_Validations.FLAG_FALSE
                        }
                    };
                    //===================================================================================
                    //----------------------------------------
                    // Retrieving Data for Correction Statement
                    //----------------------------------------
                    strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID, " +
                    "                    COR_TRN_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " +
                    "                    COR_TRN_COMPANY.TAN_NO                AS TAN_NO, " +
                    "                    COR_TRN_COMPANY.PAN_NO                AS PAN_NO, " +
                    "                    COR_TRN_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " +
                    "                    COR_TRN_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                    "                    MST_CATEGORY.CATEGORY_DESCRIPTION     AS CATEGORY_DESCRIPTION, " +
                    "                    MST_CATEGORY.CATEGORY_CODE            AS CATEGORY_CODE, " +
                    "                    " + cmnService.J_SQLDBFormat(strCaseCompareForChangeAddress, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                    "                    COR_TRN_COMPANY.ADDRESS1              AS ADDRESS1, " +
                    "                    COR_TRN_COMPANY.ADDRESS3              AS ADDRESS2, " +
                    "                    COR_TRN_COMPANY.ADDRESS5              AS ADDRESS3, " +
                    "                    COR_TRN_COMPANY.ADDRESS2              AS ADDRESS4, " +
                    "                    COR_TRN_COMPANY.ADDRESS4              AS ADDRESS5, " +
                    "                    COR_TRN_COMPANY.STATE_ID              AS STATE_ID, " +
                    "                    MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                    "                    COR_TRN_COMPANY.PIN_CODE              AS PIN_CODE, " +
                    "                    COR_TRN_COMPANY.STD                   AS STD, " +
                    "                    COR_TRN_COMPANY.PHONE                 AS PHONE, " +
                    "                    COR_TRN_COMPANY.EMAIL                 AS EMAIL, " +
                    "                    COR_TRN_COMPANY.PERSON_NAME           AS PERSON_NAME, " +
                    "                    COR_TRN_COMPANY.DESIGNATION           AS DESIGNATION, " +
                    "                    COR_TRN_COMPANY.FATHER_NAME           AS FATHER_NAME, " +
                    "                    " + cmnService.J_SQLDBFormat(strCaseCompareForChangeAddressOfRepresentativePerson, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                    "                    COR_TRN_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " +
                    "                    COR_TRN_COMPANY.P_ADDRESS3            AS P_ADDRESS2, " +
                    "                    COR_TRN_COMPANY.P_ADDRESS5            AS P_ADDRESS3, " +
                    "                    COR_TRN_COMPANY.P_ADDRESS2            AS P_ADDRESS4, " +
                    "                    COR_TRN_COMPANY.P_ADDRESS4            AS P_ADDRESS5, " +
                    "                    COR_TRN_COMPANY.P_STATE_ID            AS P_STATE_ID, " +
                    "                    RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " +
                    "                    COR_TRN_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " +
                    "                    COR_TRN_COMPANY.P_PHONE               AS P_PHONE, " +
                    "                    COR_TRN_COMPANY.P_STD                 AS P_STD, " +
                    "                    COR_TRN_COMPANY.P_EMAIL               AS P_EMAIL, " +
                    "                    COR_TRN_COMPANY.P_MOBILE              AS P_MOBILE, " +
                    "                    COR_TRN_COMPANY.PAO_CODE              AS PAO_CODE, " +
                    "                    COR_TRN_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " +
                    "                    COR_TRN_COMPANY.DDO_CODE              AS DDO_CODE, " +
                    "                    COR_TRN_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " +
                    "                    COR_TRN_COMPANY.D_STATE_ID            AS D_STATE_ID, " +
                    "                    D_STATE.STATE_NAME                    AS D_STATE_NAME, " +
                    "                    " + cmnService.J_SQLDBFormat(strCaseCompareForMinistry, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                    "                    COR_HDR_BATCH.RECEIPT_NO              AS RECEIPT_NO, " +
                    "                    " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING " +
                    "             FROM   ((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY " +
                    "                     ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                    "                     INNER JOIN MST_STATE " +
                    "                     ON COR_TRN_COMPANY.STATE_ID      = MST_STATE.STATE_ID) " +
                    "                     INNER JOIN MST_STATE AS RP_STATE " +
                    "                     ON COR_TRN_COMPANY.P_STATE_ID    = RP_STATE.STATE_ID) " +
                    "                     LEFT JOIN  MST_STATE AS D_STATE " +
                    "                     ON COR_TRN_COMPANY.D_STATE_ID    = D_STATE.STATE_ID) " +
                    "                     LEFT JOIN  MST_MINISTRY " +
                    "                     ON COR_TRN_COMPANY.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                    "                    INNER JOIN COR_HDR_BATCH " +
                    "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                    "             WHERE   COR_HDR_BATCH.BATCH_HEADER_ID      = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // In the query above, the address aliases do not follow the stored order:
                    // ADDRESS3 is exposed as ADDRESS2, ADDRESS5 as ADDRESS3, ADDRESS2 as ADDRESS4
                    // and ADDRESS4 as ADDRESS5, with the same pattern for the P_ columns. Because
                    // MST_STATE and RP_STATE are INNER joined, a company whose STATE_ID or
                    // P_STATE_ID has no state row drops out of the result entirely. D_STATE and
                    // MST_MINISTRY are LEFT joined, so a missing match for either only gives NULL
                    // names. The report object must exist before any of its TextObjects are set.
                    rptcls = new crQuarterWiseCompanyDetails();

                    // Report objects are looked up by name in the section at index 2 of this
                    // report class. The explicit TextObject cast throws InvalidCastException if
                    // the named object is of another kind, and that exception reaches the catch
                    // below. The text has to be set on this rptcls instance before it is passed to
                    // J_PreviewReport.
                    TextObject txtFromToDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                    // The range comes from the PrinoNex quarter helpers for Quarter and
                    // FinancialYear, giving text of the form "From : <start> To : <end>".
                    txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(Quarter, FinancialYear);



                    //-----------------------------------------
                    // Setting ReportObjects for Subreports
                    //-----------------------------------------
                    // Setting Number Of Challan Receipts In Subreports

                    strSQL = "SELECT COUNT(COR_TRN_CHALLAN.TRN_CHALLAN_ID) AS COUNT_CHALLAN_ID " +
                              "     FROM   COR_TRN_CHALLAN, " +
                              "            COR_HDR_BATCH " +
                              "     WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                              "     AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // The summary objects for this report sit in the section at index 3, whereas
                    // txtFromToDate sits at index 2.
                    TextObject txtNoOfChallan = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfChallan"];
                    // The challan count does not filter on MODE, unlike the three deductee queries
                    // below, so every challan row of the batch is counted. A batch with no
                    // challans gives COUNT 0, which is shown as "0".
                    txtNoOfChallan.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Setting Total Tax Amount In Subreports Related To Challan Receipts Only

                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_PAYMENT_AMOUNT " +
                              "     FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                              "            COR_HDR_BATCH " +
                              "     WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                              "     AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                              "     AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    TextObject txtTotalTax = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
                    // The scalar is round-tripped through a string and parsed with the current
                    // culture, then printed with two decimals. For example, a sum of 1234.5 is
                    // shown as "1234.50" and a sum of 10 as "10.00".
                    txtTotalTax.Text = string.Format("{0:0.00}", Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // Setting NoOfDeducteeDetail In Subreports Related To Challan Receipts Only

                    strSQL = "SELECT COUNT(COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                              "     FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                              "            COR_HDR_BATCH " +
                              "     WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                              "      AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                              "     AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // This query uses the same MODE <> 'D' filter and batch id as the payment,
                    // total and deposit sums, so the row count and the three totals describe the
                    // same set of deductee rows.
                    TextObject txtNoOfDeducteeRecords = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
                    // COUNT never returns NULL, so this value needs no null handling. An empty
                    // batch shows "0".
                    txtNoOfDeducteeRecords.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Setting TotalTDS_TCS In Subreports Related To Challan Receipts Only

                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_TOTAL_AMOUNT " +
                              "     FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                              "            COR_HDR_BATCH " +
                              "     WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                              "     AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                              "     AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // Sums TOTAL_AMOUNT over the same filtered deductee rows, with the same
                    // NullCheck wrapping as the payment sum.
                    TextObject txtTotalTDS_TCS = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS_TCS"];
                    // Formatted like txtTotalTax, so a total of 57.3 is shown as "57.30".
                    txtTotalTDS_TCS.Text = string.Format("{0:0.00}", Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // Setting Tax Deposited In Subreports Related To Challan Receipts Only

                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_TAX_DEPOSITED_AMOUNT " +
                              "     FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                              "            COR_HDR_BATCH " +
                              "     WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                              "     AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                              "     AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // Sums TAX_DEPOSITED_AMOUNT over the same filtered rows, so it can be compared
                    // directly with txtTotalTDS_TCS on the report.
                    TextObject txtTaxDeposited = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
                    // Uses the same two-decimal, current-culture formatting as the two sums above.
                    txtTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // Setting FinancialAssessmentYear In Subreports Related To Challan Receipts Only

                    TextObject txtFAYear = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYear"];
                    // FinancialYear is copied as it stands, with no formatting, into the txtFAYear
                    // object in the section at index 3.
                    txtFAYear.Text = FinancialYear;
                    // Each row pairs a report object name with the text to put in it. For example,
                    // FormNo "26Q" gives the title "Form No. 26Q - Company Details".
                    string[,] strOtherInfo = 
                    { 
                        { "txtReportTitle", "Form No. " + FormNo + " - Company Details" }
                    };

                    // Last step of the branch: rptcls is passed by ref together with the query
                    // text and the title pairs. Because of ref, the call can replace the report
                    // object held in the field.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strOtherInfo);
                }
                //----------------------
                // Print On Basis Of Challan
                //----------------------
                else if (rbnSort2.Checked)
                {
                    // Chooses which column is shown as CHALLAN_NO. An empty CHALLAN_NO gives
                    // TRANSFER_VOUCHER_NO, and an empty TRANSFER_VOUCHER_NO gives CHALLAN_NO. For
                    // example, CHALLAN_NO '' with voucher 'TV12' shows 'TV12'.
                    string[,] strCaseCompareForBookEntry = 
                    { 
                        {
                            "COR_TRN_CHALLAN.CHALLAN_NO = ''", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", 
                            J_Validations.FLAG_FALSE
                        },

                        {
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.CHALLAN_NO", 
                            J_Validations.FLAG_FALSE
                        }
                    };

                    // Maps each challan to a REMARKS text: BOOK_ENTRY 1 gives "BE", TOT_TAX 0
                    // gives "NIL" and TOT_TAX above 1 gives an empty string. In the query below,
                    // MST_SECTION is LEFT joined so a challan without a section is still listed
                    // with NULL section fields. Company and assessment are INNER joined, so the
                    // batch must have both a company row and a matching MST_ASSESSMENT row for any
                    // challan to appear.
                    string[,] strCaseCompareForRemarks = 
                    { 
                        {
                            "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", 
                            J_Validations.FLAG_FALSE, 
                            "BE", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_TRN_CHALLAN.TOT_TAX    = 0 ", 
                            J_Validations.FLAG_FALSE, 
                            "NIL", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_TRN_CHALLAN.TOT_TAX    > 1 ", 
                            J_Validations.FLAG_FALSE, 
                            "", 
                            J_Validations.FLAG_TRUE
                        }
                    };

                    //-----------------------------------------
                    // Retrieving Data For Quaterwise Challan Report
                    //-----------------------------------------
                    strQueryString = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID  AS COMPANY_ID, " +
                                "                    COR_TRN_COMPANY.COMPANY_NAME    AS COMPANY_NAME, " +
                                "                    COR_TRN_COMPANY.TAN_NO          AS TAN_NO, " +
                                "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID, " +
                                "                    COR_HDR_BATCH.FORM_NO           AS FORM_NO, " +
                                "                    COR_HDR_BATCH.QTR               AS QTR, " +
                                "                    COR_TRN_CHALLAN.DEPOSIT_DATE    AS DEPOSIT_DATE, " +
                                "                    MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                "                    MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                                "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                "                    COR_TRN_CHALLAN.BSR_CODE        AS BSR_CODE, " +
                                "                    " + cmnService.J_SQLDBFormat(strCaseCompareForBookEntry, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                "                    COR_TRN_CHALLAN.CHEQUE_NO       AS CHEQUE_NO, " +
                                "                    COR_TRN_CHALLAN.TDS             AS TDS, " +
                                "                    COR_TRN_CHALLAN.SURCHARGE       AS SURCHARGE, " +
                                "                    COR_TRN_CHALLAN.EDUCATION_CESS  AS EDUCATION_CESS, " +
                                "                    COR_TRN_CHALLAN.OTHERS          AS OTHERS, " +
                                "                    COR_TRN_CHALLAN.INTEREST        AS INTEREST, " +
                                "                    COR_TRN_CHALLAN.TOT_TAX         AS TOT_TAX, " +
                                "                    " + cmnService.J_SQLDBFormat(strCaseCompareForRemarks, J_SQLColFormat.Case_End) + " AS REMARKS, " +
                                "                    COR_TRN_CHALLAN.SL_NO           AS SL_NO, " +
                                "                    COR_TRN_CHALLAN.LATE_FEE        AS LATE_FEE " +
                                "             FROM   ((((COR_TRN_CHALLAN LEFT JOIN MST_SECTION " +
                                "                     ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) " +
                                "                     INNER JOIN COR_HDR_BATCH " +
                                "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
                                "                     INNER JOIN COR_TRN_COMPANY " +
                                "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) " +
                                "                     INNER JOIN MST_ASSESSMENT " +
                                "                     ON COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                                "             WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
                    // The ORDER BY is appended after the WHERE clause, so the batch id stays the
                    // last term of the filter and challans come out in ascending TRN_CHALLAN_ID
                    // order.
                    strQueryString = strQueryString + " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

                    // Replaces whatever report object rptcls held before with the challan report
                    // class.
                    rptcls = new crQuarterWiseChallanReport();

                    // txtFromToDate also sits in the section at index 2 of this report class.
                    TextObject txtFromToDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                    // Uses the same quarter range text as the company report, so Quarter and
                    // FinancialYear must hold valid values before this branch runs.
                    txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(Quarter, FinancialYear);

                    // With FormNo "24Q" the title becomes "Form No. 24Q - Challan Details".
                    string[,] strOtherInfo = 
                    { 
                        { "txtReportTitle", "Form No. " + FormNo + " - Challan Details" }
                    };

                    // Previews the challan report using the query that includes the appended ORDER
                    // BY.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strOtherInfo);
                }
                //----------------------
                // Print On Basis Of Deductee
                //----------------------
                else if (rbnSort3.Checked)
                {
                    // Same emptiness-based choice as the challan report: an empty CHALLAN_NO shows
                    // TRANSFER_VOUCHER_NO, and an empty voucher number shows CHALLAN_NO. Both
                    // deductee queries below expose the result as CHALLAN_NO.
                    string[,] strCaseCompareForBookEntry = 
                    { 
                        {
                            "COR_TRN_CHALLAN.CHALLAN_NO = ''", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", 
                            J_Validations.FLAG_FALSE
                        },

                        {
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.CHALLAN_NO", 
                            J_Validations.FLAG_FALSE
                        }
                    };

                    // CHALLAN_NO_TEXT chooses by the BOOK_ENTRY flag instead: 1 gives
                    // TRANSFER_VOUCHER_NO and 0 gives CHALLAN_NO. So the two columns can differ,
                    // for example when BOOK_ENTRY is 1 but the voucher number is empty.
                    string[,] strCaseCompareForChallanNo = 
                    { 
                        {
                            "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", 
                            J_Validations.FLAG_FALSE
                        },


                        {
                            "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", 
                            J_Validations.FLAG_FALSE, 
                            "COR_TRN_CHALLAN.CHALLAN_NO", 
                            J_Validations.FLAG_FALSE
                        }
                    };

                    string[,] strCaseCompareForDeducteeCode = 
                    { 
                        {
                            "='01'",
                            J_Validations.FLAG_TRUE, 
                            "Company", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "='02'", 
                            J_Validations.FLAG_TRUE, 
                            "Non-Company", 
                            J_Validations.FLAG_TRUE
                        }
                    };

                    // Uses the same fragment form as the deductee code array: 'Y' gives "Yes" and
                    // 'N' gives an empty string. It is used only inside the 27Q row of the next
                    // array.
                    string[,] strCaseCompareForGrossing = 
                    { 
                        {
                            "='Y'", 
                            J_Validations.FLAG_TRUE, 
                            "Yes", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "='N'", 
                            J_Validations.FLAG_TRUE, 
                            "", 
                            J_Validations.FLAG_TRUE
                        }
                    };

                    // Picks a different source for one column per form. For 27Q it is the
                    // grossing-up text; for 27EQ it is TOT_VALUE_PURCHASE; for 26Q and 24Q it is
                    // empty text. The 27Q output is built by calling J_SQLDBFormat on
                    // GROSSING_UP_INDICATOR while the array is being initialised, so that nested
                    // text is fixed before either query is assembled. The trailing comma after the
                    // last row is valid C# and adds no row.
                    string[,] strCaseCompareForGrossingUpOrPurchase = 
                    { 
                        // For Form No. 27Q
                        {
                            "COR_HDR_BATCH.FORM_NO = '27Q'", 
                            J_Validations.FLAG_FALSE,
                            cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, strCaseCompareForGrossing), 
                            J_Validations.FLAG_FALSE
                        },

                        // For Form No. 27EQ
                        {
                            "COR_HDR_BATCH.FORM_NO = '27EQ'", 
                            J_Validations.FLAG_FALSE,
                            "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", 
                            J_Validations.FLAG_FALSE
                        },

                        // For Form No. 26Q
                        {
                            "COR_HDR_BATCH.FORM_NO = '26Q'", 
                            J_Validations.FLAG_FALSE,
                            "", 
                            J_Validations.FLAG_TRUE
                        },

                        // For Form No. 24Q
                        {
                            "COR_HDR_BATCH.FORM_NO = '24Q'", 
                            J_Validations.FLAG_FALSE,
                            "", 
                            J_Validations.FLAG_TRUE
                        },
                    };

                    // A CASH_BOOK_ENTRY value of 1 shows "Yes" and 0 shows an empty string. Both
                    // deductee queries use this array.
                    string[,] strCaseCompareForCashBookEntry = 
                    { 
                        {
                            "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", 
                            J_Validations.FLAG_FALSE,
                            "Yes", 
                            J_Validations.FLAG_TRUE
                        },
                        {
                            "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", 
                            J_Validations.FLAG_FALSE,
                            "", 
                            J_Validations.FLAG_TRUE
                        }
                    };

                    // For 24Q, DEDUCTEE_CODE is the fixed text 'DEDUCTEE_CODE' rather than a
                    // mapped code, and DEDUCTEE_ID is always '0'. Only deductee rows linked to a
                    // challan of the batch through TRN_CHALLAN_ID appear, and rows with MODE 'D'
                    // are excluded. MST_SECTION and MST_REASON are LEFT joined, so a deductee
                    // without a reason is still listed with a NULL NON_DEDUCTION_FLAG. The INNER
                    // joins to company, category and assessment must all match for any row to
                    // appear. Rows are ordered by challan and then by deductee detail id.
                    if (FormNo == "24Q")
                    {
                        //-----------------------------------------
                        // Retrieving Data For Quaterwise Deductee Report For 24Q
                        //-----------------------------------------
                        strQueryString = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                    AS COMPANY_ID, " +
                        "                    COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                        "                    COR_TRN_COMPANY.TAN_NO                        AS TAN_NO, " +
                        "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                    AS CHALLAN_ID, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForBookEntry, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                        "                    COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, " +
                        "                    COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                        "                    COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                        "                    '0'                                           AS DEDUCTEE_ID, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +
                        "                    MST_SECTION.SECTION_NO                        AS SECTION_NO, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                        "                    MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG, " +
                        "                    MST_ASSESSMENT.FA_YEAR                        AS FA_YEAR, " +
                        "                    COR_HDR_BATCH.FORM_NO                         AS FORM_NO, " +
                        "                    COR_HDR_BATCH.QTR                             AS QTR, " +
                        "                    'DEDUCTEE_CODE'                               AS DEDUCTEE_CODE, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForGrossingUpOrPurchase, J_SQLColFormat.Case_End) + "  AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO " +
                        "             FROM   (((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN " +
                        "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
                        "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                        "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                        "                     INNER JOIN COR_TRN_COMPANY " +
                        "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                        "                     LEFT JOIN MST_SECTION " +
                        "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID) " +
                        "                     INNER JOIN MST_CATEGORY " +
                        "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID) " +
                        "                     INNER JOIN MST_ASSESSMENT " +
                        "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) " +
                        "                     LEFT JOIN MST_REASON " +
                        "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID) " +
                        "             WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D' " +
                        "             AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" +
                        "             ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                        // 24Q gets its own report class, chosen before the text objects are looked
                        // up.
                        rptcls = new crQuarterWiseDeducteeReport24Q();

                        // This lookup depends on crQuarterWiseDeducteeReport24Q also having
                        // txtFromToDate in the section at index 2.
                        TextObject txtFromToDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                        // Uses the same From/To text built from Quarter and FinancialYear as the
                        // other branches.
                        txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(Quarter, FinancialYear);

                        // 24Q is titled "Employee Details", whereas the other forms use "Deductee
                        // Details".
                        string[,] strOtherInfo = 
                        { 
                            { "txtReportTitle", "Form No. " + FormNo + " - Employee Details" }
                        };

                        // Previews the 24Q deductee report with the query built above.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, strOtherInfo);
                    }
                    else
                    {
                        //-----------------------------------------
                        // Retrieving Data For Quaterwise Deductee Report
                        //-----------------------------------------
                        strQueryString = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                AS COMPANY_ID, " +
                        "                    COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                        "                    COR_TRN_COMPANY.TAN_NO                        AS TAN_NO, " +
                        "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForBookEntry, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                        "                    COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, " +
                        "                    COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                        "                    COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                        "                    '0'                                           AS DEDUCTEE_ID, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +
                        "                    MST_SECTION.SECTION_NO                        AS SECTION_NO, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                        "                     MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG,";

                        // This continues the SELECT list, because the first part ends with a comma
                        // after NON_DEDUCTION_FLAG, so the appended text must begin with a column.
                        // Compared with the 24Q query, only DEDUCTEE_CODE differs: it maps '01'
                        // and '02' to "Company" and "Non-Company". The joins, the MODE <> 'D'
                        // filter and the ordering are the same.
                        strQueryString = strQueryString + " MST_ASSESSMENT.FA_YEAR             AS FA_YEAR, " +
                        "                    COR_HDR_BATCH.FORM_NO                         AS FORM_NO, " +
                        "                    COR_HDR_BATCH.QTR                             AS QTR, " +
                        "                    " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE", J_SQLColFormat.Case_End, strCaseCompareForDeducteeCode) + " AS DEDUCTEE_CODE, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, " +
                        "                    " + cmnService.J_SQLDBFormat(strCaseCompareForGrossingUpOrPurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO " +
                        "             FROM   (((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN " +
                        "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
                        "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                        "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                        "                     INNER JOIN COR_TRN_COMPANY " +
                        "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                        "                     LEFT JOIN MST_SECTION " +
                        "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = MST_SECTION.SECTION_ID) " +
                        "                     INNER JOIN MST_CATEGORY " +
                        "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID) " +
                        "                     INNER JOIN MST_ASSESSMENT " +
                        "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) " +
                        "                     LEFT JOIN MST_REASON " +
                        "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID) " +
                        "             WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D' " +
                        "             AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" +
                        "             ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID, " +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";
                        // C# string == is an exact, case-sensitive comparison. Any FormNo other
                        // than "26Q" or "27Q" reaching this point falls through to the 27EQ
                        // report; for example "26q" in lowercase would also get the 27EQ report.
                        if (FormNo == "26Q")
                        {
                            rptcls = new crQuarterWiseDeducteeReport26Q();
                        }
                        else if (FormNo == "27Q")
                        {
                            rptcls = new crQuarterWiseDeducteeReport27Q();
                        }
                        else
                        {
                            // Fallback class for every form not matched above, including "27EQ".
                            rptcls = new crQuarterWiseDeducteeReport27EQ();
                        }

                        // The lookup runs after the class is chosen, so each of the three deductee
                        // report classes needs txtFromToDate in the section at index 2.
                        TextObject txtFromToDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                        // Gives the same range text whichever of the three classes was chosen.
                        txtFromToDate.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(Quarter, FinancialYear);

                        // For example, FormNo "27EQ" gives the title "Form No. 27EQ - Deductee
                        // Details".
                        string[,] strOtherInfo = 
                        { 
                            { "txtReportTitle", "Form No. " + FormNo + " - Deductee Details" }
                        };

                        // Previews whichever of the three deductee report classes was assigned to
                        // rptcls above.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, strOtherInfo);
                    }
                }
                //----------------------
                // Print On Basis Of Salary
                //----------------------//
                else if (rbnSort4.Checked)
                {
                    string[,] strCaseCompareForEmployeeCategory = 
                    { 
                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", 
                            J_Validations.FLAG_FALSE,
                            "G - General", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", 
                            J_Validations.FLAG_FALSE,
                            "W - Female", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", 
                            J_Validations.FLAG_FALSE,
                            "S - Senior Citizen", 
                            J_Validations.FLAG_TRUE
                        },

                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", 
                            J_Validations.FLAG_FALSE,
                            "O - Very Senior Citizen", 
                            J_Validations.FLAG_TRUE
                        }
                    };

                    // Picks a deduction column by ASST_ID: 8 or above reads
                    // CVIA_SEC80CCG_DED_AMOUNT, and 6 to 7 reads CVIA_SEC80CCF_DED_AMOUNT. For
                    // example, ASST_ID 9 shows the 80CCG amount and ASST_ID 6 shows the 80CCF
                    // amount. Both cases come out under the single alias CVIA_SEC80CCF_DED_AMOUNT,
                    // so the report reads one column either way.
                    string[,] strCaseCompareForSec80CCFOr80CCG = 
                    { 
                        {
                            "COR_HDR_BATCH.ASST_ID >= 8",
                            J_Validations.FLAG_FALSE,
                            "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT",
                            J_Validations.FLAG_FALSE
                        },

                        {
                            "COR_HDR_BATCH.ASST_ID >= 6 AND COR_HDR_BATCH.ASST_ID <= 7",
                            J_Validations.FLAG_FALSE,
                            "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", 
                            J_Validations.FLAG_FALSE
                        }
                    };

                    // The comma-separated FROM list with the batch id equalities in WHERE acts as
                    // an inner join, so salary rows appear only when the batch has a company row.
                    // Rows with MODE 'D' are left out and the rest are ordered by
                    // TRN_SALARY_DETAILS_ID. Most columns have no alias and keep their stored
                    // names; EMPLOYEE_ID is always '0'. FROM_DATE and TO_DATE are formatted
                    // day-month-year through J_SQLDBFormat with J_ColumnType.Date.
                    strQueryString = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID," +
                    "                    COR_TRN_COMPANY.COMPANY_NAME," +
                    "                    COR_TRN_COMPANY.TAN_NO," +
                    "                    COR_TRN_COMPANY.PAN_NO," +
                    "                    COR_HDR_BATCH.QTR," +
                    "                    COR_HDR_BATCH.FORM_NO," +
                    "                    '0' AS EMPLOYEE_ID," +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME," +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN," +
                    "                    " + cmnService.J_SQLDBFormat(strCaseCompareForEmployeeCategory, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CATEGORY," +
                    "                    " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                    "                    " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                    "                    COR_TRN_SALARY_DETAILS.TS_BALANCE," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_EA," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_TE," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                    "                    COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                    "                    COR_TRN_SALARY_DETAILS.AIS_Total," +
                    "                    COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                    "                    COR_TRN_SALARY_DETAILS.TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                    "                    COR_TRN_SALARY_DETAILS.US_89_LESS," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE," +
                    "                    COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                    "                    COR_TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                    "                    " + cmnService.J_SQLDBFormat(strCaseCompareForSec80CCFOr80CCG, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
                    "                    COR_HDR_BATCH.ASST_ID " +
                    "             FROM   COR_TRN_COMPANY," +
                    "                    COR_HDR_BATCH," +
                    "                    COR_TRN_SALARY_DETAILS" +
                    "              WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                    "             AND    COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID " +
                    "             AND    COR_TRN_SALARY_DETAILS.MODE  <>'D'" +
                    "             AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" +
                    "              ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";

                    // No quarter range is written for the salary report; only the financial year
                    // and the title are set.
                    rptcls = new crSalaryDetails();

                    // In this report class txtFAYear sits in the section at index 2, whereas the
                    // company report holds its txtFAYear at index 3. Section indices belong to
                    // each report class and are not shared between them.
                    TextObject txtFAYear = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"];
                    // FinancialYear is copied as it stands, with no formatting.
                    txtFAYear.Text = FinancialYear;

                    // For example, FormNo "24Q" gives the title "Form No. 24Q - Salary Details".
                    string[,] strOtherInfo = 
                    { 
                        { "txtReportTitle", "Form No. " + FormNo + " - Salary Details" }
                    };

                    // Previews the salary report using the query ordered by salary detail id.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strOtherInfo);
                }

            }
            catch (Exception oEx)
            {
                // Only the exception message is shown; nothing is rethrown. rptcls and
                // strQueryString keep whatever was assigned to them before the failure.
                cmnService.J_UserMessage(oEx.Message);
            }
        }
    }
}
