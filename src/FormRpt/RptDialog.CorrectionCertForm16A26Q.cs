/*
 * Builds and previews a Crystal Reports certificate for one correction batch and the deductees
 * chosen on the dialog. The method first writes to the database: it rebuilds the NAME_PAN key on
 * every deductee-detail row and stores the typed father's name on the batch's company row. It then
 * builds six SQL strings that share the same batch id and the same NAME_PAN list from
 * grdvDescription. The quarter dates, the signatory and the CIT text objects are filled on the
 * report. Five of the queries feed subreports, and the main query string goes to the preview
 * service, which binds the main report.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Reports.Certificates;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region Methods

        #region PrintCorrectionCertForm16A26Q
        /// <summary>
        /// Reads grid selections, text boxes and a combo on the form. It uses the shared fields
        /// strSQL, strQueryString, rptcls and lngBasicInfoID. The steps must run in order: both
        /// UPDATEs come before any SELECT, because the SELECTs read NAME_PAN and FATHER_NAME back
        /// from the tables.
        /// </summary>
        private void PrintCorrectionCertForm16A26Q()
        {
            // Any exception from SQL, a report object lookup or a subreport ends the method at the
            // message box. An UPDATE that already ran stays applied.
            try
            {
                // The UPDATE has no WHERE clause, so it rewrites NAME_PAN on every row in the
                // table, not only rows in this batch. The joined value is the key that every IN
                // filter below matches against. For example, a name of "ABC" and a PAN of "XYZ1"
                // give "ABCXYZ1".
                strSQL = @"UPDATE COR_TRN_DEDUCTEE_DETAILS SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN";

                dmlService.J_ExecSql(strSQL);

                // A new report instance is created on each call. All text objects and subreports
                // below are set on this instance before it is previewed.
                rptcls = new crCorrectionCertForm16A26Q();

                // The id comes from the selected row of grdvDescription1. It is concatenated into
                // every query as a number, so it filters the company, challans and deductees to
                // one batch header.
                lngBasicInfoID = cmnService.J_ReturnInt32Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1));

                // Single quotes are doubled so the typed text stays inside the SQL literal. For
                // example, O'Neil is sent as O''Neil. This must run before the main query, which
                // reads FATHER_NAME back through the null-check formatting.
                strSQL = @"UPDATE COR_TRN_COMPANY SET FATHER_NAME ='" + txtComparisonTextBox2.Text.Replace("'", "''") + @"' WHERE BATCH_HEADER_ID = " + lngBasicInfoID;
                dmlService.J_ExecSql(strSQL);

                // The main query produces one row per company, deductee and challan combination,
                // and DEDUCTEE_TOTAL sums TAX_DEPOSITED_AMOUNT within that group. The CIT and
                // deductee address columns are returned as empty literals, and PARTY_ID is the
                // constant 0. The ADDRESS2 to ADDRESS5, PERSON_NAME, FATHER_NAME and DESIGNATION
                // columns go through J_SQLDBFormat with NullCheck. The joins are nested in
                // parentheses one level per join. Rows are ordered by deductee name, then section,
                // then deposit date. This string is not run here; it goes to the preview call at
                // the end.
                strQueryString = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID,
        COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME,
        COR_TRN_COMPANY.TAN_NO              AS TAN_NO,
        COR_TRN_COMPANY.PAN_NO              AS PAN_NO,
        COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS2,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS3,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS4,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS5,
        COR_TRN_COMPANY.STATE_ID            AS STATE_ID,
        MST_STATE.STATE_NAME                 AS STATE_NAME,
        COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE,
        COR_TRN_COMPANY.PHONE               AS PHONE,
        COR_TRN_COMPANY.STD                 AS STD,
        COR_TRN_COMPANY.EMAIL               AS EMAIL,
        '' AS CIT_TDS_ADDRESS,
        '' AS CIT_TDS_CITY,
        '' AS CIT_TDS_PINCODE,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS PERSON_NAME,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS FATHER_NAME,
        " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS DESIGNATION,
        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,
        MST_ASSESSMENT.START_DATE           AS START_DATE,
        MST_ASSESSMENT.END_DATE             AS END_DATE,
        COR_TRN_DEDUCTEE_DETAILS.NAME_PAN               AS DEDUCTEE_ID,
        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE,
        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,
        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,
        ''               AS D_ADDRESS1,
        ''               AS D_ADDRESS2,
        ''               AS D_ADDRESS3,
        ''               AS D_ADDRESS4,
        ''               AS D_ADDRESS5,
        ''               AS D_STATE_ID,
        ''               AS D_STATE_NAME,
        ''               AS D_PIN_CODE,
        ''               AS D_MOBILE_NO,
        ''               AS D_EMAIL,
        COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID,
        COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
        COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,
        COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE,
        COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,
        COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,
        0       AS PARTY_ID,
        SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
        COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY

FROM   (((((COR_TRN_COMPANY 
 INNER JOIN MST_STATE               ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)
 INNER JOIN COR_HDR_BATCH              ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)
 INNER JOIN MST_ASSESSMENT              ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)
 INNER JOIN COR_TRN_CHALLAN              ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)
 INNER JOIN COR_TRN_DEDUCTEE_DETAILS              ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) 
WHERE  COR_HDR_BATCH.BATCH_HEADER_ID            = " + lngBasicInfoID + @"
AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @") 
GROUP BY    COR_TRN_COMPANY.TRN_COMPANY_ID,
       COR_TRN_COMPANY.COMPANY_NAME,
       COR_TRN_COMPANY.TAN_NO,
       COR_TRN_COMPANY.PAN_NO,
       COR_TRN_COMPANY.ADDRESS1,
       COR_TRN_COMPANY.ADDRESS2,
       COR_TRN_COMPANY.ADDRESS3,
       COR_TRN_COMPANY.ADDRESS4,
       COR_TRN_COMPANY.ADDRESS5,
       COR_TRN_COMPANY.STATE_ID,
       MST_STATE.STATE_NAME,
       COR_TRN_COMPANY.PIN_CODE,
       COR_TRN_COMPANY.PHONE,
       COR_TRN_COMPANY.STD,
       COR_TRN_COMPANY.EMAIL,
       COR_TRN_COMPANY.PERSON_NAME,
       COR_TRN_COMPANY.FATHER_NAME,
       COR_TRN_COMPANY.DESIGNATION,
       MST_ASSESSMENT.ASST_YEAR,
       MST_ASSESSMENT.START_DATE,
       MST_ASSESSMENT.END_DATE,
       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,
       COR_TRN_CHALLAN.TRN_CHALLAN_ID,
       COR_TRN_CHALLAN.SECTION_ID,
       COR_TRN_CHALLAN.DEPOSIT_DATE,
       COR_TRN_CHALLAN.BSR_CODE,
       COR_TRN_CHALLAN.CHALLAN_NO,
       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
       COR_TRN_CHALLAN.BOOK_ENTRY
ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,
       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // This query feeds the summary-of-payment subreport. It returns one row per
                // deductee-detail line, without grouping. It joins MST_SECTION on the detail row's
                // own SECTION_ID, so the section text follows the deductee line rather than the
                // challan. Rows are sorted by payment date.
                string strSubRptSummaryOfPayment;
                strSubRptSummaryOfPayment = @"SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID,
              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       AS PARTY_ID,
              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
              MST_SECTION.SECTION_NO                  AS SECTION_NO,
              MST_SECTION.SECTION_NAME                AS SECTION_NAME,
              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,
              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE
        FROM   COR_HDR_BATCH,
              COR_TRN_CHALLAN,
              COR_TRN_DEDUCTEE_DETAILS,
              MST_SECTION
        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = COR_TRN_CHALLAN.BATCH_HEADER_ID
        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID     = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID
        AND    COR_TRN_DEDUCTEE_DETAILS.SECTION_ID= MST_SECTION.SECTION_ID
        AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + lngBasicInfoID + @"
        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @")
        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // This query feeds the challan-details subreport. It sums TOTAL_AMOUNT and
                // TAX_DEPOSITED_AMOUNT per NAME_PAN, challan section, receipt number and quarter.
                // For example, two lines of 1000 and 500 for the same key and section collapse
                // into one row of 1500. The query has no ORDER BY, so row order is left to the
                // database.
                string strSubRptChlnDetails;
                strSubRptChlnDetails = @"SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID,
                 COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,
                 COR_HDR_BATCH.QTR                                  AS QTR,
                 COR_HDR_BATCH.RECEIPT_NO                           AS RECEIPT_NO,
                 SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                 SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT  
           FROM   COR_HDR_BATCH,
                 COR_TRN_CHALLAN,
                 COR_TRN_DEDUCTEE_DETAILS
           WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID
           AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID
           AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBasicInfoID + @"
           AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @")
           GROUP BY 
                  COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                 COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                 COR_TRN_CHALLAN.SECTION_ID,
                 COR_HDR_BATCH.RECEIPT_NO,
                 COR_HDR_BATCH.QTR";

                // This query feeds the book-entry subreport. Only challans with BOOK_ENTRY = 1 are
                // included. DEDUCTEE_ID carries NAME_PAN, while PARTY_ID is the constant 0.
                // DEDUCTEE_TOTAL is summed per challan and deductee key, and rows are ordered by
                // key, section and deposit date.
                string strSubRptBookEntry;
                strSubRptBookEntry = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,
                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,
                               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,
                               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
                               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,
                               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
                               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,
                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,
                               0                                   AS PARTY_ID,
                               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
                               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY
                        FROM   (((COR_TRN_COMPANY
                                  INNER JOIN COR_HDR_BATCH
                                  ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)
                                  INNER JOIN COR_TRN_CHALLAN
                                  ON  COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID)
                                  INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                  ON COR_TRN_CHALLAN.TRN_CHALLAN_ID        =  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY            = 1
                        AND    COR_HDR_BATCH.BATCH_HEADER_ID         = " + lngBasicInfoID + @"
                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @") 
                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,
                                COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                                COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                COR_TRN_CHALLAN.SECTION_ID,
                                COR_TRN_CHALLAN.DEPOSIT_DATE,
                                COR_TRN_CHALLAN.BSR_CODE,
                                COR_TRN_CHALLAN.CHALLAN_NO,
                                COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
                                COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                                COR_TRN_CHALLAN.BOOK_ENTRY
                         ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                                COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // This query feeds the annexure subreport. Unlike the summary query, it joins
                // MST_SECTION on the challan's SECTION_ID. It also adds the deductee name, PAN and
                // the batch's assessment year through MST_ASSESSMENT. Rows are ungrouped and
                // sorted by payment date.
                string strSubRptAnnextureSummaryOfPayment;
                strSubRptAnnextureSummaryOfPayment = @"SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID,
             COR_TRN_DEDUCTEE_DETAILS.NAME_PAN        AS PARTY_ID,
             COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
             COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
             MST_SECTION.SECTION_NO                  AS SECTION_NO,
             MST_SECTION.SECTION_NAME                AS SECTION_NAME,
             MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,
             COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,
             COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  AS DEDUCTEE_NAME,
             COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN   AS DEDUCTEE_PAN,
             MST_ASSESSMENT.ASST_YEAR                AS ASST_YEAR
       FROM   COR_HDR_BATCH,
             COR_TRN_CHALLAN,
             COR_TRN_DEDUCTEE_DETAILS,
             MST_SECTION,
             MST_ASSESSMENT
       WHERE  COR_HDR_BATCH.BATCH_HEADER_ID  = COR_TRN_CHALLAN.BATCH_HEADER_ID
       AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID
       AND    COR_TRN_CHALLAN.SECTION_ID     = MST_SECTION.SECTION_ID
       AND    COR_HDR_BATCH.ASST_ID        = MST_ASSESSMENT.ASST_ID
       AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + lngBasicInfoID + @"
       AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @")
       ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // This query feeds the challan-entry subreport. It is the BOOK_ENTRY = 0
                // counterpart of the book-entry query, so a challan whose flag is neither 0 nor 1
                // appears in neither subreport. Here PARTY_ID carries NAME_PAN instead of 0. Rows
                // are ordered by section and deposit date only.
                string strSubRptChallanEntry;
                strSubRptChallanEntry = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,
                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,
                              COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,
                              COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
                              COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,
                              COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
                              COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,
                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,
                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID,
                              SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
                              COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY 
                       FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH 
                                   ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) 
                                INNER JOIN COR_TRN_CHALLAN 
                                    ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) 
                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS 
                                    ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                       WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0
                       AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID + @"
                       AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + @")
                       GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,
                             COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                             COR_TRN_CHALLAN.SECTION_ID,
                             COR_TRN_CHALLAN.DEPOSIT_DATE,
                             COR_TRN_CHALLAN.BSR_CODE,
                             COR_TRN_CHALLAN.CHALLAN_NO,
                             COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
                             COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                             COR_TRN_CHALLAN.BOOK_ENTRY
                       ORDER BY 
                              COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Column 4 of the selected batch row holds the quarter code, and column 2 is
                // passed with it to compute the dates. If the code is not Q1 to Q4, no branch runs
                // and txtStartDate and txtEndDate keep their design-time text. Sections[2] and the
                // object names must exist in the report design. Otherwise the lookup or the cast
                // throws and the catch shows the message.
                if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q1")
                {
                    CrystalDecisions.CrystalReports.Engine.TextObject txt;
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                }
                else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q2")
                {
                    // The Q2 branch takes the same steps as Q1. The quarter-specific dates come
                    // from the helper calls, not from this branch.
                    CrystalDecisions.CrystalReports.Engine.TextObject txt;
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));


                }
                else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q3")
                {
                    // The Q3 branch sets the same two text objects, passing the same two grid
                    // columns.
                    CrystalDecisions.CrystalReports.Engine.TextObject txt;
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                }
                else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q4")
                {
                    // The Q4 branch is the last code that is matched. Any other value skips the
                    // date text entirely.
                    CrystalDecisions.CrystalReports.Engine.TextObject txt;
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txt.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                }


                // Place and date are copied from the text boxes exactly as typed, with no format
                // or empty check, so a blank box prints blank.
                CrystalDecisions.CrystalReports.Engine.TextObject txt2;
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                txt2.Text = txtTextBox1.Text;
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                txt2.Text = txtTextBox2.Text;
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                // Designation and person name are read by separate scalar queries for the batch's
                // company row. If the scalar result is null or DBNull, Convert.ToString yields an
                // empty string, so the text object is cleared rather than failing.
                txt2.Text =Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                txt2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"];
                // The CIT id is the item data stored with the selected combo entry. The same id
                // drives both the designation and the address lookups, so both text objects
                // describe the same CIT row.
                txt2.Text =Convert.ToString( dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Support.GetItemData(cmbComparisonCombo1,cmbComparisonCombo1.SelectedIndex))));
                txt2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"];
                txt2.Text =Convert.ToString( dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Support.GetItemData(cmbComparisonCombo1,cmbComparisonCombo1.SelectedIndex))));

                // Each subreport name must match one embedded in the report design. Each query
                // runs at this point, and only the first table of the returned DataSet is bound.
                rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptSummaryOfPayment).Tables[0]);

                rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptChlnDetails).Tables[0]);

                rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptBookEntry).Tables[0]);

                rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptAnnextureSummaryOfPayment).Tables[0]);

                rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptChallanEntry).Tables[0]);



                // The main query is handed over as text rather than as data, so the service runs
                // it and binds the main report. The report is passed by ref, so the service may
                // replace the instance this method filled.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);

            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The two UPDATEs at the start are not
                // undone, so NAME_PAN and FATHER_NAME keep their new values even when no report
                // appears.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion



        #endregion

    }
}
