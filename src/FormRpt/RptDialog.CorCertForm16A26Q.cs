/*
 * Builds and previews a certificate report for one batch. A main query and five subreport queries
 * are built as SQL text, all keyed on lngBasicInfoID; the subreport queries are also limited to
 * the rows picked in grdvDescription. Header text objects in the report's third section are filled
 * from the form's combo boxes and text boxes, and from two lookups keyed by cmbCombo3. The
 * subreport queries run here, and their tables are bound before rptService.J_PreviewReport
 * receives the report and the main query text. The report object and the query text are the
 * RptDialog members rptcls and strQueryString.
 */
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.Windows.Forms;
using PRINONEX.Classes;
using PRINONEX.Reports;
using PRINONEX.Reports.Certificates;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Fills and shows the certificate for the batch in lngBasicInfoID. The main query is the
        /// only one not limited to the grid selection. Every subreport query is restricted to the
        /// PARTY_ID values that J_GenerateDataGridViewSelectedId builds from grdvDescription.
        /// </summary>
        private void PrintCorCertForm16A26Q()
        {
            // Any exception from building the report, the lookups, the subreport queries or the
            // preview ends up in the catch below. The method never rethrows, so a caller cannot
            // tell a failed print from a successful one.
            try
            {
                // A new report instance on each call means text objects and data sources set on an
                // earlier print are not carried into this one.
                rptcls = new crCertForm16A26Q();

                // The main query chains inner joins from company to state, batch, assessment,
                // challan and deductee details, so a company row with no matching state, batch or
                // challan yields no rows. It groups by every selected table column, which gives
                // one row per deductee per challan, with DEDUCTEE_TOTAL summing that deductee's
                // TAX_DEPOSITED_AMOUNT. For example, two detail lines of 100 and 50 under one
                // challan give a single row of 150. The D_ and ID columns are constant empty
                // strings, so those fields always exist but are blank. Only the address, CIT and
                // signatory columns go through J_SQLDBFormat with NullCheck.
                strQueryString = "SELECT  COR_TRN_COMPANY.COMPANY_ID          AS COMPANY_ID,        " +
                                "COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME,        " +
                                "COR_TRN_COMPANY.TAN_NO              AS TAN_NO,        " +
                                "COR_TRN_COMPANY.PAN_NO              AS PAN_NO,        " +
                                "COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5,        " +
                                "COR_TRN_COMPANY.STATE_ID            AS STATE_ID,        MST_STATE.STATE_NAME                 AS STATE_NAME,        " +
                                "COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE,        " +
                                "COR_TRN_COMPANY.PHONE               AS PHONE,        " +
                                "COR_TRN_COMPANY.STD                 AS STD,        " +
                                "COR_TRN_COMPANY.EMAIL               AS EMAIL,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME,        " +
                                cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION,        " +
                                "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,        " +
                                "MST_ASSESSMENT.START_DATE           AS START_DATE,        " +
                                "MST_ASSESSMENT.END_DATE             AS END_DATE,        ''            AS DEDUCTEE_ID,        " +
                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE,        " +
                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,        " +
                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,        ''               AS D_ADDRESS1,        " +
                                "''  AS D_ADDRESS2,        ''  AS D_ADDRESS3,        ''  AS D_ADDRESS4,        ''  AS D_ADDRESS5,        '' AS D_STATE_ID,        " +
                                "'' AS D_STATE_NAME,        ''               AS D_PIN_CODE,        ''              AS D_MOBILE_NO,        " +
                                "''                  AS D_EMAIL,        " +
                                "COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID,        " +
                                "COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,        " +
                                "COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,        " +
                                "COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE,        " +
                                "COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,        " +
                                "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,        ''       AS PARTY_ID,        " +
                                "SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,        " +
                                "COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY FROM   (((((COR_TRN_COMPANY INNER JOIN MST_STATE               " +
                                "ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)         INNER JOIN COR_HDR_BATCH              " +
                                "ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)         INNER JOIN MST_ASSESSMENT              " +
                                "ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)         INNER JOIN COR_TRN_CHALLAN              " +
                                "ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)         INNER JOIN COR_TRN_DEDUCTEE_DETAILS              " +
                                "ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)         " +
                                "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID          = " +
                                lngBasicInfoID +
                                " GROUP BY COR_TRN_COMPANY.COMPANY_ID,       COR_TRN_COMPANY.COMPANY_NAME,       COR_TRN_COMPANY.TAN_NO,       " +
                                "COR_TRN_COMPANY.PAN_NO,       COR_TRN_COMPANY.ADDRESS1,       COR_TRN_COMPANY.ADDRESS2,       COR_TRN_COMPANY.ADDRESS3,       " +
                                "COR_TRN_COMPANY.ADDRESS4,       COR_TRN_COMPANY.ADDRESS5,       COR_TRN_COMPANY.STATE_ID,       MST_STATE.STATE_NAME,       " +
                                "COR_TRN_COMPANY.PIN_CODE,       COR_TRN_COMPANY.PHONE,       COR_TRN_COMPANY.STD,       COR_TRN_COMPANY.EMAIL,       " +
                                "COR_TRN_COMPANY.CIT_TDS_ADDRESS,       COR_TRN_COMPANY.CIT_TDS_CITY,       COR_TRN_COMPANY.CIT_TDS_PINCODE,       " +
                                "COR_TRN_COMPANY.PERSON_NAME,       COR_TRN_COMPANY.FATHER_NAME,       COR_TRN_COMPANY.DESIGNATION,       " +
                                "MST_ASSESSMENT.ASST_YEAR,       MST_ASSESSMENT.START_DATE,       MST_ASSESSMENT.END_DATE,       " +
                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,       " +
                                "COR_TRN_CHALLAN.TRN_CHALLAN_ID,       " +
                                "COR_TRN_CHALLAN.SECTION_ID,       COR_TRN_CHALLAN.DEPOSIT_DATE,       COR_TRN_CHALLAN.BSR_CODE,       COR_TRN_CHALLAN.CHALLAN_NO,       " +
                                "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,       COR_TRN_CHALLAN.BOOK_ENTRY " +
                                "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE       " ;


                // One row per deductee detail line, with no grouping, joined to its section
                // through WHERE equalities, so a line whose challan section has no MST_SECTION row
                // is dropped. The list of selected ids is spliced into IN (...) as returned by
                // J_GenerateDataGridViewSelectedId. Rows come out in payment-date order.
                string strSubRptSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,              " +
                                      "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              " +
                                      "MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              " +
                                      "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE        " +
                                      "FROM   TRN_BASIC_INFO,              TRN_CHALLAN,              TRN_DEDUCTEE_DETAILS,              MST_SECTION        " +
                                      "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID        " +
                                      "AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " +
                                      lngBasicInfoID +
                                      "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" +
                                      cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      ")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                // Sums per party, section, quarter and receipt number. For example, party lines of
                // 1000/100 and 500/50 in one section give one row with TOTAL_AMOUNT 1500 and
                // TAX_DEPOSITED_AMOUNT 150. There is no ORDER BY, so row order is left to the
                // database.
                string strSubRptChlnDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,                 TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,                 " +
                                      "TRN_BASIC_INFO.QTR                             AS QTR,                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,                 " +
                                      "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT           " +
                                      "FROM   TRN_BASIC_INFO,                 TRN_CHALLAN,                 TRN_DEDUCTEE_DETAILS           " +
                                      "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID           " +
                                      "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " +
                                      lngBasicInfoID +
                                      "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" +
                                      cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      ")           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,                 TRN_CHALLAN.SECTION_ID,                 " +
                                      "TRN_BASIC_INFO.RECEIPT_NO,                 TRN_BASIC_INFO.QTR,                 TRN_BASIC_INFO.RECEIPT_NO";


                // Book-entry challans only (BOOK_ENTRY = 1), with one row per deductee per challan
                // and DEDUCTEE_TOTAL summed over that deductee's lines. The inner join to
                // MST_TRANSACTING_PARTY on COMPANY_ID drops challans whose basic-info company has
                // no transacting-party row. The inner join to MST_DEDUCTEE drops lines whose
                // PARTY_ID has no deductee row. Rows are ordered by deductee id, then section,
                // then deposit date.
                string strSubRptBookEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                      "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                " +
                                      "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                " +
                                      "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                " +
                                      "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                " +
                                      "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO                                     " +
                                      "ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      " +
                                      "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     " +
                                      "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      " +
                                      "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           " +
                                      "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " +
                                      lngBasicInfoID +
                                      "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" +
                                      cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      ")                           " +
                                      "GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 " +
                                      "TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE                                 ";


                // Same payment lines as strSubRptSummaryOfPayment, but also carrying the deductee name, PAN and
                // assessment year. These extra columns let the annexure subreport label each row
                // without the main report's data.
                string strSubRptAnnextureSummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR        FROM   TRN_BASIC_INFO,              TRN_CHALLAN,              TRN_DEDUCTEE_DETAILS,              MST_SECTION,              MST_DEDUCTEE,              MST_ASSESSMENT        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID        AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                // The counterpart of strSubRptBookEntry for challans that are not book entries
                // (BOOK_ENTRY = 0). Apart from that filter, the column list and grouping are kept
                // the same, so both subreports read the same shape of data.
                string strSubRptChallanEntry = "SELECT  MST_TRANSACTING_PARTY.COMPANY_ID           AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_TRANSACTING_PARTY INNER JOIN TRN_BASIC_INFO                                     ON MST_TRANSACTING_PARTY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")                           GROUP BY MST_TRANSACTING_PARTY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                // The quarter period is filled in only when cmbCombo2 holds Q1 to Q4. For any
                // other text, txtStartDate and txtEndDate keep the text they have in the report
                // design. All four branches make the same two calls; the quarter code and the year
                // from cmbCombo1 are passed through to PrinoNex, which works out the dates.
                if (cmbCombo2.Text == "Q1")
                {
                    // Sections[2] is the third section by zero-based index, which is why these
                    // variables carry the sec3 prefix. The cast to TextObject throws
                    // InvalidCastException if the named object is of another kind, and the catch
                    // below reports it.
                    var sec3TxtStart = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    // cmbCombo2 supplies the quarter code and cmbCombo1 the year. The returned
                    // string is written straight into the text object without further formatting.
                    sec3TxtStart.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                    // The end-date object sits in the same third section as the start date, so
                    // both come from one lookup path.
                    var sec3TxtEnd = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    // Called with the same two arguments as the start-date call, so both dates
                    // describe the same quarter and year.
                    sec3TxtEnd.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                }
                else if (cmbCombo2.Text == "Q2")
                {
                    // Same two assignments as the Q1 branch. Only the quarter code in
                    // cmbCombo2.Text differs, and it is what reaches PrinoNex.
                    var sec3TxtStart = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    sec3TxtStart.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                    var sec3TxtEnd = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    sec3TxtEnd.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                }
                else if (cmbCombo2.Text == "Q3")
                {
                    // Same two assignments again, for Q3.
                    var sec3TxtStart = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    sec3TxtStart.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                    var sec3TxtEnd = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    sec3TxtEnd.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                }
                else if (cmbCombo2.Text == "Q4")
                {
                    // Same two assignments again, for Q4. A blank combo or any other text skips
                    // all four branches.
                    var sec3TxtStart = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    sec3TxtStart.Text = PrinoNex.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                    var sec3TxtEnd = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    sec3TxtEnd.Text = PrinoNex.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                }

                // The place field is filled unconditionally, whichever quarter branch ran.
                var sec3TxtPlace = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                // Copied as typed from txtTextBox1, so an empty box prints an empty place.
                sec3TxtPlace.Text = txtTextBox1.Text;

                // The date field is filled from a text box, not from a DateTime control.
                var sec3TxtDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                // The text is not parsed as a date, so the certificate shows exactly what the user
                // typed in txtTextBox2, in whatever format.
                sec3TxtDate.Text = txtTextBox2.Text;

                // The designation is read from MST_TRANSACTING_PARTY for the company chosen in
                // cmbCombo3, not from the COR_TRN_COMPANY.DESIGNATION column of the main query.
                var sec3TxtDesignation = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                // The company id is the item data stored at cmbCombo3's selected index, converted
                // with Convert.ToInt32. If the scalar call returns null or DBNull,
                // Convert.ToString yields an empty string and the field prints blank.
                sec3TxtDesignation.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM MST_TRANSACTING_PARTY WHERE COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex))));

                // The person's name goes into the object named txtFullName, which comes from the
                // same section as the other header fields.
                var sec3TxtPersonName = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                // A second round trip with the same company id as the designation lookup, reading
                // PERSON_NAME. It follows the same blank-on-null rule through Convert.ToString.
                sec3TxtPersonName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM MST_TRANSACTING_PARTY WHERE COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex))));

                // Each subreport is opened by the name it has in the report design and bound to
                // the first table of its own dataset. These queries run here, before the preview,
                // so each must succeed for the report to be shown.
                rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptSummaryOfPayment).Tables[0]);
                // Bound to the per-party, per-section sums from strSubRptChlnDetails.
                rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptChlnDetails).Tables[0]);
                // The book-entry subreport is fed only by rows with BOOK_ENTRY = 1 (strSubRptBookEntry),
                // and the challan subreport below only by rows with BOOK_ENTRY = 0 (strSubRptChallanEntry).
                // Together they split the selected deductees' challans into two disjoint lists, so
                // a challan shows in exactly one of them.
                rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptBookEntry).Tables[0]);
                // Bound to the payment lines that also carry deductee name, PAN and assessment
                // year.
                rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptAnnextureSummaryOfPayment).Tables[0]);
                // Bound to the BOOK_ENTRY = 0 rows. Together with crSubRptBookEntry, this covers
                // both kinds of challan for the selected deductees.
                rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSubRptChallanEntry).Tables[0]);

                // Runs last, after every text object and subreport data source is set. The main
                // query is handed over as text and is not run in this method. Passing rptcls by
                // ref lets J_PreviewReport assign a different report object to the field.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user. The stack trace is not kept, and a
                // partly filled report stays in rptcls until the next call replaces it.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
