/*
 * Builds and previews a correction certificate report for one batch and the deductees chosen in
 * the dialog's grids. It first writes two values into the database, a NAME_PAN key on every
 * deductee detail row and the company's FATHER_NAME from a text box, because the later queries
 * read both. It then builds a main query and five subreport queries. Each query is limited to the
 * batch id taken from grdvDescription1 and to the NAME_PAN list built from grdvDescription. Header
 * text objects are filled from the grid, text boxes and scalar lookups, each subreport is bound to
 * its query result, and the report and main query go to the preview service. Any exception along
 * the way ends the method with a message to the user.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : Form
	{
		/// <summary>
		/// Reuses the form fields strSQL, rptcls, lngBasicInfoID and strQueryString and overwrites
		/// what they held. rptcls gets a new report instance on each call, so text set during an
		/// earlier print is not carried into this one.
		/// </summary>
		private void PrintCorrectionCertForm16A27Q()
		{
			// Inside this block, integer arithmetic overflow throws OverflowException. The catch
			// below turns that into a user message instead of letting a wrapped value through.
			checked
			{
				try
				{
					// There is no WHERE clause, so every row of COR_TRN_DEDUCTEE_DETAILS is
					// rewritten, not only the chosen batch. NAME_PAN is the name followed directly
					// by the PAN; for example, name "AB" and PAN "CD1" give "ABCD1". This must run
					// before the queries below, since all six filter on NAME_PAN IN (...) and
					// group or key rows by it.
					this.strSQL = "UPDATE COR_TRN_DEDUCTEE_DETAILS SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN";
					this.dmlService.J_ExecSql(this.strSQL);
					// The text objects and subreports set below belong to this instance, so it
					// must be created before any of them are touched.
					this.rptcls = new PRINONEX.Reports.Certificates.crCorrectionCertForm16A27Q();
					// The batch header id comes from the selected row of grdvDescription1 and is
					// converted to Int32. It is pasted directly into every query that follows, so
					// it must be set before any of them are built.
					this.lngBasicInfoID = this.cmnService.J_ReturnInt32Value(this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription1));
					// Doubling quotes keeps an apostrophe the user types from ending the SQL
					// literal; input a'b is sent as 'a''b' and stored as a'b. This runs before the
					// main query is built, so its FATHER_NAME column reads the new value.
					this.strSQL = "UPDATE COR_TRN_COMPANY SET FATHER_NAME ='" + this.txtComparisonTextBox2.Text.Replace("'", "''") + "' WHERE BATCH_HEADER_ID = " + this.lngBasicInfoID;
					this.dmlService.J_ExecSql(this.strSQL);
					// Main report rows, one per NAME_PAN per challan. The GROUP BY lists every
					// non-aggregated column, so SUM collapses the matching detail rows. For
					// example, two detail rows on one challan for the same NAME_PAN with
					// TAX_DEPOSITED_AMOUNT 100 and 50 give one row with DEDUCTEE_TOTAL 150. The
					// inner joins drop the batch if its company has no MST_STATE match or it has
					// no MST_ASSESSMENT row. The deductee address and CIT columns are empty
					// literals, and PARTY_ID is 0. Rows are ordered by deductee name, then
					// section, then deposit date.
					this.strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID,        COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME,        COR_TRN_COMPANY.TAN_NO              AS TAN_NO,        COR_TRN_COMPANY.PAN_NO              AS PAN_NO,        COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5,        COR_TRN_COMPANY.STATE_ID            AS STATE_ID,        MST_STATE.STATE_NAME                 AS STATE_NAME,        COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE,        COR_TRN_COMPANY.PHONE               AS PHONE,        COR_TRN_COMPANY.STD                 AS STD,        COR_TRN_COMPANY.EMAIL               AS EMAIL,        '' AS CIT_TDS_ADDRESS,        '' AS CIT_TDS_CITY,        '' AS CIT_TDS_PINCODE,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME,        " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION,        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,        MST_ASSESSMENT.START_DATE           AS START_DATE,        MST_ASSESSMENT.END_DATE             AS END_DATE,        COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE,        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,        ''               AS D_ADDRESS1,        ''               AS D_ADDRESS2,        ''               AS D_ADDRESS3,        ''               AS D_ADDRESS4,        ''               AS D_ADDRESS5,        ''               AS D_STATE_ID,        ''               AS D_STATE_NAME,        ''               AS D_PIN_CODE,        ''               AS D_MOBILE_NO,        ''               AS D_EMAIL,        COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID,        COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,        COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,        COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE,        COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,        COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,        0       AS PARTY_ID,        SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,        COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY FROM   (((((COR_TRN_COMPANY INNER JOIN MST_STATE               ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)         INNER JOIN COR_HDR_BATCH              ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)         INNER JOIN MST_ASSESSMENT              ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)         INNER JOIN COR_TRN_CHALLAN              ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)         INNER JOIN COR_TRN_DEDUCTEE_DETAILS              ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) WHERE  COR_HDR_BATCH.BATCH_HEADER_ID            = " + this.lngBasicInfoID + " AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ") GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,       COR_TRN_COMPANY.COMPANY_NAME,       COR_TRN_COMPANY.TAN_NO,       COR_TRN_COMPANY.PAN_NO,       COR_TRN_COMPANY.ADDRESS1,       COR_TRN_COMPANY.ADDRESS2,       COR_TRN_COMPANY.ADDRESS3,       COR_TRN_COMPANY.ADDRESS4,       COR_TRN_COMPANY.ADDRESS5,       COR_TRN_COMPANY.STATE_ID,       MST_STATE.STATE_NAME,       COR_TRN_COMPANY.PIN_CODE,       COR_TRN_COMPANY.PHONE,       COR_TRN_COMPANY.STD,       COR_TRN_COMPANY.EMAIL,       COR_TRN_COMPANY.PERSON_NAME,       COR_TRN_COMPANY.FATHER_NAME,       COR_TRN_COMPANY.DESIGNATION,       MST_ASSESSMENT.ASST_YEAR,       MST_ASSESSMENT.START_DATE,       MST_ASSESSMENT.END_DATE,       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,       COR_TRN_CHALLAN.TRN_CHALLAN_ID,       COR_TRN_CHALLAN.SECTION_ID,       COR_TRN_CHALLAN.DEPOSIT_DATE,       COR_TRN_CHALLAN.BSR_CODE,       COR_TRN_CHALLAN.CHALLAN_NO,       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,       COR_TRN_CHALLAN.BOOK_ENTRY ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";
					// One row per deductee detail row, with no aggregation, in payment date order.
					// The section is looked up through the detail row's own SECTION_ID, and a
					// detail row with no matching MST_SECTION row is left out by the join
					// condition.
					string strSubRptSummaryOfPayment = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID,              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       AS PARTY_ID,              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO                  AS SECTION_NO,              MST_SECTION.SECTION_NAME                AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE        FROM   COR_HDR_BATCH,              COR_TRN_CHALLAN,              COR_TRN_DEDUCTEE_DETAILS,              MST_SECTION        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = COR_TRN_CHALLAN.BATCH_HEADER_ID        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID     = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID        AND    COR_TRN_DEDUCTEE_DETAILS.SECTION_ID= MST_SECTION.SECTION_ID        AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + this.lngBasicInfoID + "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ")        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
					// Totals per NAME_PAN, challan section, receipt number and quarter.
					// TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT are summed across all challans of that
					// section; for example, 40 and 60 deposited on two challans in one section
					// show as 100. There is no ORDER BY, so row order is left to the database.
					string strSubRptChlnDetails = "SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID,                 COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,                 COR_HDR_BATCH.QTR                                  AS QTR,                 COR_HDR_BATCH.RECEIPT_NO                  AS RECEIPT_NO,                 SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,                 SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT           FROM   COR_HDR_BATCH,                 COR_TRN_CHALLAN,                 COR_TRN_DEDUCTEE_DETAILS           WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID           AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID           AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + this.lngBasicInfoID + "           AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ")           GROUP BY                  COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                 COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                 COR_TRN_CHALLAN.SECTION_ID,                 COR_HDR_BATCH.RECEIPT_NO,                 COR_HDR_BATCH.QTR";
					// Only challans with BOOK_ENTRY = 1. strSubRptChallanEntry takes BOOK_ENTRY = 0, so each
					// challan lands in exactly one of the two subreports. Here PARTY_ID is the
					// literal 0.
					string strSubRptBookEntry = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,                                COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,                                COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,                                COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                0                                   AS PARTY_ID,                                SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                         FROM   (((COR_TRN_COMPANY                                   INNER JOIN COR_HDR_BATCH                                   ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)                                   INNER JOIN COR_TRN_CHALLAN                                   ON  COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID)                                   INNER JOIN COR_TRN_DEDUCTEE_DETAILS                                   ON COR_TRN_CHALLAN.TRN_CHALLAN_ID        =  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)                         WHERE  COR_TRN_CHALLAN.BOOK_ENTRY            = 1                         AND    COR_HDR_BATCH.BATCH_HEADER_ID         = " + this.lngBasicInfoID + "                         AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ")                         GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,                                COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                                COR_TRN_CHALLAN.TRN_CHALLAN_ID,                                COR_TRN_CHALLAN.SECTION_ID,                                COR_TRN_CHALLAN.DEPOSIT_DATE,                                COR_TRN_CHALLAN.BSR_CODE,                                COR_TRN_CHALLAN.CHALLAN_NO,                                COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                                COR_TRN_CHALLAN.BOOK_ENTRY                          ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                                COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";
					// Annexure rows: like strSubRptSummaryOfPayment, plus payee name, PAN and assessment year. The
					// section is joined through the challan's SECTION_ID.
					string strSubRptAnnextureSummaryOfPayment = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID,              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN        AS PARTY_ID,              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO                  AS SECTION_NO,              MST_SECTION.SECTION_NAME                AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  AS DEDUCTEE_NAME,              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN   AS DEDUCTEE_PAN,              MST_ASSESSMENT.ASST_YEAR                AS ASST_YEAR        FROM   COR_HDR_BATCH,              COR_TRN_CHALLAN,              COR_TRN_DEDUCTEE_DETAILS,              MST_SECTION,              MST_ASSESSMENT        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID  = COR_TRN_CHALLAN.BATCH_HEADER_ID        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID        AND    COR_TRN_CHALLAN.SECTION_ID     = MST_SECTION.SECTION_ID        AND    COR_HDR_BATCH.ASST_ID        = MST_ASSESSMENT.ASST_ID        AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + this.lngBasicInfoID + "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ")        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
					// Only challans with BOOK_ENTRY = 0, the complement of strSubRptBookEntry. Unlike strSubRptBookEntry,
					// PARTY_ID carries NAME_PAN.
					string strSubRptChallanEntry = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,                               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,                               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID,                               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                        FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH                                    ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)                                INNER JOIN COR_TRN_CHALLAN                                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS                                    ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0                        AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + this.lngBasicInfoID + "                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + this.J_GenerateDataGridViewConcatItems(this.grdvDescription) + ")                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,                              COR_TRN_CHALLAN.TRN_CHALLAN_ID,                              COR_TRN_CHALLAN.SECTION_ID,                              COR_TRN_CHALLAN.DEPOSIT_DATE,                              COR_TRN_CHALLAN.BSR_CODE,                              COR_TRN_CHALLAN.CHALLAN_NO,                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,                              COR_TRN_CHALLAN.BOOK_ENTRY                        ORDER BY                               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";
					// One variable serves every named field; each cast below rebinds it to a
					// different report object before its Text is set.
					TextObject textObject;
					// The quarter code is read from column 4 of the row selected in
					// grdvDescription1, and the column 2 value is passed along with it to the date
					// helpers. A code other than Q1 to Q4 sets neither date, so the report keeps
					// whatever text its design holds for those fields.
					if (this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4) == "Q1")
					{
						// Report objects are looked up by name in Sections[2]. A name that is not
						// found, or an object that is not a TextObject, throws, and the method
						// ends in the catch.
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						// The start date is computed from the quarter code and the column 2 value
						// of the same selected row.
						textObject.Text = this.PrinoNex.T_ReturnQuarterStartDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						// The end date is computed from the same two grid values as the start
						// date.
						textObject.Text = this.PrinoNex.T_ReturnQuarterEndDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
					}
					else if (this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4) == "Q2")
					{
						// Makes the same calls as the Q1 branch. The helpers receive "Q2" as their
						// first argument, so any difference in the dates comes from what they
						// return.
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterStartDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterEndDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
					}
					else if (this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4) == "Q3")
					{
						// Same pair of lookups as the branches above, with "Q3" passed as the
						// quarter code.
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterStartDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterEndDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
					}
					else if (this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4) == "Q4")
					{
						// Same pair of lookups again, with "Q4" passed as the quarter code.
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterStartDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
						textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
						textObject.Text = this.PrinoNex.T_ReturnQuarterEndDate(this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 4), this.PrinoNex.T_GenerateDataGridViewSelectedItem(this.grdvDescription1, 2));
					}
					// Place and date are copied exactly as typed, with no parsing or format check,
					// so the report shows the text box contents unchanged.
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
					textObject.Text = this.txtTextBox1.Text;
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
					textObject.Text = this.txtTextBox2.Text;
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
					// Reads from the same company row that the FATHER_NAME update wrote to,
					// matched by batch id. Convert.ToString gives an empty string when the scalar
					// is null or DBNull, so a missing row prints blank instead of throwing.
					textObject.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + this.lngBasicInfoID));
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
					// Same lookup as for the designation, on PERSON_NAME. It relies on the same
					// empty-string handling when no row matches.
					textObject.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + this.lngBasicInfoID));
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"];
					// The CIT id is the item data of the entry selected in cmbComparisonCombo1,
					// converted to Int32 and pasted into the query. If the conversion fails, it
					// throws into the catch.
					textObject.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Support.GetItemData(this.cmbComparisonCombo1, this.cmbComparisonCombo1.SelectedIndex))));
					textObject = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"];
					// Uses the same CIT id as the designation lookup, in a second, separate query;
					// the two fields always come from the same MST_CIT_DETAILS row.
					textObject.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Support.GetItemData(this.cmbComparisonCombo1, this.cmbComparisonCombo1.SelectedIndex))));
					// Each subreport query is run here, and the first table of its DataSet is
					// bound to the subreport by name. The name must match the report design, or
					// OpenSubreport throws.
					this.rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubRptSummaryOfPayment).Tables[0]);
					// The per-section totals for each party are bound here. The query has no ORDER
					// BY, so row order within this table is whatever the database returns.
					this.rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubRptChlnDetails).Tables[0]);
					// The book-entry and challan-entry subreports split challans on BOOK_ENTRY = 1
					// and BOOK_ENTRY = 0. A challan with any other value matches neither query.
					this.rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubRptBookEntry).Tables[0]);
					// The annexure table carries payee name, PAN and assessment year on every row,
					// so this subreport needs no lookup into the main report's rows.
					this.rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubRptAnnextureSummaryOfPayment).Tables[0]);
					// The last subreport binding; the preview call below must come after all five
					// are set.
					this.rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubRptChallanEntry).Tables[0]);
					// The report goes in by ref together with the main query text. Of the six
					// queries built here, this is the only one not executed in this method.
					this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString);
				}
				catch (Exception ex)
				{
					// Only the message is shown, and no preview opens. The NAME_PAN and
					// FATHER_NAME updates that already ran are not undone here.
					this.cmnService.J_UserMessage(ex.Message);
				}
			}
		}
	}
}
