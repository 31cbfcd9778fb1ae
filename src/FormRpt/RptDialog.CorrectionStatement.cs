/*
 * Builds and previews a Crystal Reports correction statement for the batch selected in
 * grdvDescription. Every query is filtered on that batch's id. The code composes a company/batch
 * header query, three count queries and three detail queries (challans, deductees, salary rows),
 * and recomputes one salary total in the database. Detail tables are attached to named subreports
 * only when their counts are positive, and header text objects are filled from grid cells and an
 * assessment lookup. The method assigns the form's strQueryString, rptcls and strSQL fields before
 * rptService.J_PreviewReport uses them.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DGControl;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using PRINONEX.Classes;
using PRINONEX.Reports.Transaction;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		#region Private Section

		/// <summary>
		/// Runs as one fixed sequence: build the header query, which runs the three count queries,
		/// then create the report, build the detail queries, run the salary UPDATE, attach
		/// subreports, set text objects and preview. Moving the UPDATE after the salary fetch would
		/// show stale aggregates.
		/// </summary>
		private void PrintCorrectionStatement()
		{
			// Every database call and report lookup sits inside this block, so any failure ends
			// the method with just a message.
			try
			{
				// Each count query shares its detail query's batch filter and MODE/indicator
				// filter, so a positive count signals that the matching subreport has rows to
				// show.
				string strSQL_CHALLAN_COUNT;
				string strSQL_DEDUCTEE_COUNT;
				string strSQL_SALARY_COUNT;
				string strSQL_CHALLAN_DETAILS;
				string strSQL_DEDUCTEE_DETAILS;
				string strSQL_SALARY_DETAILS;

				// Counts challans in the batch that are flagged for update
				// (CHALLAN_UPDATION_INDICATOR = 1) or carry MODE 'C9'. The FROM and WHERE clauses
				// mirror strSQL_CHALLAN_DETAILS. Because of the join to COR_TRN_COMPANY, each
				// challan is counted once per company row of the batch.
				strSQL_CHALLAN_COUNT = "SELECT  COUNT( COR_TRN_COMPANY.TRN_COMPANY_ID)" +
							"	AS COMPANY_ID " +
							"	FROM " +
							"	((( COR_TRN_CHALLAN " +
							"	LEFT JOIN MST_SECTION " +
							"	ON  COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) " +
							"	INNER JOIN COR_HDR_BATCH " +
							"	ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
							"	INNER JOIN COR_TRN_COMPANY " +
							"	ON	COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) " +
							" WHERE  COR_HDR_BATCH.BATCH_HEADER_ID	" +
							" =	" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
							" AND     (COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 " +
							" OR      COR_TRN_CHALLAN.MODE          = 'C9') ";

				// Counts deductee rows whose MODE is non-empty or whose PAN flag is set, joined
				// through their challan to the batch. A row with MODE '' and
				// PAN_UPDATION_INDICATOR 0 is left out.
				strSQL_DEDUCTEE_COUNT = "SELECT COUNT(COR_TRN_COMPANY.TRN_COMPANY_ID) AS COMPANY_ID " +
							" FROM " +
							" (((COR_TRN_CHALLAN " +
							" INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
							" ON  COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
							" INNER JOIN COR_TRN_COMPANY " +
							" ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
							" LEFT JOIN MST_SECTION " +
							" ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID) " +
							" WHERE COR_TRN_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
							" AND   (COR_TRN_DEDUCTEE_DETAILS.MODE   <> '' " +
							" OR COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1) ";

				// Counts salary rows of the batch with a non-empty MODE or a set PAN flag. The
				// join goes through COR_TRN_COMPANY on BATCH_HEADER_ID rather than through
				// COR_HDR_BATCH.
				strSQL_SALARY_COUNT = "SELECT COUNT(COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID) AS TRN_SALARY_DETAILS_ID " +
							"	FROM COR_TRN_COMPANY, " +
							" COR_TRN_SALARY_DETAILS " +
							" WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = " +
							" COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID " +
							" AND   COR_TRN_COMPANY.BATCH_HEADER_ID" +
							" = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
							" AND    (COR_TRN_SALARY_DETAILS.MODE <> '' " +
							" OR COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1) ";

				// Each of these arrays is passed to cmnService.J_SQLDBFormat with Case_End to
				// produce one computed column of the header query. The first cell of each row is
				// the SQL condition.
				var CaseADDRESS_CHANGE = new string[,] {
																	{ "COR_TRN_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T" },
																	{ "COR_TRN_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T" }
																};

				var CasePAddress = new string[,] {
																{ "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" },
																{ "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T" }
																};

				// Picks the master ministry name when MINISTRY_ID is above zero and the free-text
				// MINISTRY_OTHER when it is zero. No row covers a negative or NULL id.
				var CaseMINISTRY_ID = new string[,] {
															{ "COR_TRN_COMPANY.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" },
															{ "COR_TRN_COMPANY.MINISTRY_ID = 0", "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F" }
														};

				// The header query returns the batch's company rows. It runs the three count
				// queries right now and embeds their results as literal constant columns, so a
				// challan count of 3 becomes "3 AS CHALLAN_COUNT". The address aliases reorder the
				// stored columns: ADDRESS3 is shown as ADDRESS2, ADDRESS5 as ADDRESS3, ADDRESS2 as
				// ADDRESS4 and ADDRESS4 as ADDRESS5, and the P_ columns are mapped the same way.
				// Both state joins are INNER, so a company whose STATE_ID or P_STATE_ID has no
				// MST_STATE match drops out entirely. D_STATE and MST_MINISTRY are LEFT joins, so
				// those names come back NULL instead.
				strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID " +
				"	AS COMPANY_ID, " +
				"	COR_TRN_COMPANY.BATCH_HEADER_ID " +
				"	AS BATCH_HEADER_ID, " +
				"	COR_TRN_COMPANY.COMPANY_NAME " +
				"	AS COMPANY_NAME, " +
				"	COR_TRN_COMPANY.TAN_NO  " +
				"	AS TAN_NO, " +
				"	COR_TRN_COMPANY.PAN_NO  " +
				"	AS PAN_NO, " +
				"	COR_TRN_COMPANY.BRANCH_DIV  " +
				"	AS BRANCH_DIV, " +
				"	COR_TRN_COMPANY.D_CATEGORY_ID  " +
				"	AS D_CATEGORY_ID, " +
				"	MST_CATEGORY.CATEGORY_DESCRIPTION " +
				"	AS CATEGORY_DESCRIPTION, " +
				"	MST_CATEGORY.CATEGORY_CODE " +
				"	AS CATEGORY_CODE, " +
				"" + cmnService.J_SQLDBFormat(CaseADDRESS_CHANGE, J_SQLColFormat.Case_End) +
				"	AS ADDRESS_CHANGE, " +
				"	COR_TRN_COMPANY.ADDRESS1" +
				"	AS ADDRESS1, " +
				"	COR_TRN_COMPANY.ADDRESS3" +
				"	AS ADDRESS2, " +
				"	COR_TRN_COMPANY.ADDRESS5" +
				"	AS ADDRESS3, " +
				"	COR_TRN_COMPANY.ADDRESS2" +
				"	AS ADDRESS4, " +
				"	COR_TRN_COMPANY.ADDRESS4" +
				"	AS ADDRESS5, " +
				"	COR_TRN_COMPANY.STATE_ID " +
				"	AS STATE_ID, " +
				"	MST_STATE.STATE_NAME " +
				"	AS STATE_NAME, " +
				"	COR_TRN_COMPANY.PIN_CODE " +
				"	AS PIN_CODE, " +
				"	COR_TRN_COMPANY.STD " +
				"	AS STD, " +
				"	COR_TRN_COMPANY.PHONE " +
				"	AS PHONE, " +
				"	COR_TRN_COMPANY.EMAIL " +
				"	AS EMAIL, " +
				"	COR_TRN_COMPANY.PERSON_NAME " +
				"	AS PERSON_NAME, " +
				"	COR_TRN_COMPANY.DESIGNATION " +
				"	AS DESIGNATION, " +
				"	COR_TRN_COMPANY.FATHER_NAME " +
				"	AS FATHER_NAME, " +
				"" + cmnService.J_SQLDBFormat(CasePAddress, J_SQLColFormat.Case_End) +
				"	AS P_ADDRESS_CHANGE, " +
				"	COR_TRN_COMPANY.P_ADDRESS1" +
				"	AS P_ADDRESS1, " +
				"	COR_TRN_COMPANY.P_ADDRESS3" +
				"	AS P_ADDRESS2, " +
				"	COR_TRN_COMPANY.P_ADDRESS5" +
				"	AS P_ADDRESS3, " +
				"	COR_TRN_COMPANY.P_ADDRESS2" +
				"	AS P_ADDRESS4, " +
				"	COR_TRN_COMPANY.P_ADDRESS4" +
				"	AS P_ADDRESS5, " +
				"	COR_TRN_COMPANY.P_STATE_ID " +
				"	AS P_STATE_ID, " +
				"	RP_STATE.STATE_NAME " +
				"	AS RP_STATE_NAME, " +
				"	COR_TRN_COMPANY.P_PIN_CODE " +
				"	AS P_PIN_CODE, " +
				"	COR_TRN_COMPANY.P_PHONE " +
				"	AS P_PHONE, " +
				"	COR_TRN_COMPANY.P_STD " +
				"	AS P_STD, " +
				"	COR_TRN_COMPANY.P_EMAIL " +
				"	AS P_EMAIL, " +
				"	COR_TRN_COMPANY.P_MOBILE " +
				"	AS P_MOBILE, " +
				"	COR_TRN_COMPANY.PAO_CODE " +
				"	AS PAO_CODE, " +
				"	COR_TRN_COMPANY.PAO_REG_NO " +
				"	AS PAO_REG_NO, " +
				"	COR_TRN_COMPANY.DDO_CODE " +
				"	AS DDO_CODE, " +
				"	COR_TRN_COMPANY.DDO_REG_NO " +
				"	AS DDO_REG_NO, " +
				"	COR_TRN_COMPANY.D_STATE_ID " +
				"	AS D_STATE_ID, " +
				"	D_STATE.STATE_NAME " +
				"	AS D_STATE_NAME, " +
				"" + cmnService.J_SQLDBFormat(CaseMINISTRY_ID, J_SQLColFormat.Case_End) +
				"	AS MINISTRY, " +
				"	COR_HDR_BATCH.ORIGINAL_RRR_NO " +
				"	AS ORIGINAL_RRR_NO, " +
				"	COR_HDR_BATCH.PREVIOUS_RRR_NO " +
				"	AS PREVIOUS_RRR_NO, " +
				"	COR_HDR_BATCH.FORM_NO " +
				"	AS FORM_NO, " +
				"	COR_HDR_BATCH.QTR " +
				"	AS QTR, " +
				"	COR_HDR_BATCH.RECEIPT_NO " +
				"	AS RECEIPT_NO, " +
				"" + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
				"	AS DATE_OF_FILING, " +
				"" + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_CHALLAN_COUNT)) +
				"	AS CHALLAN_COUNT, " +
				"" + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_DEDUCTEE_COUNT)) + " " +
				"	AS DEDUCTEE_COUNT, " +
				"" + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_SALARY_COUNT)) + " " +
				"	AS SALARY_DETAIL_COUNT " +
				" FROM   ((((((COR_TRN_COMPANY " +
				" INNER JOIN MST_CATEGORY " +
				" ON COR_TRN_COMPANY.D_CATEGORY_ID           = MST_CATEGORY.CATEGORY_ID) " +
				" INNER JOIN MST_STATE  " +
				" ON COR_TRN_COMPANY.STATE_ID                = MST_STATE.STATE_ID) " +
				" INNER JOIN MST_STATE AS RP_STATE" +
				" ON COR_TRN_COMPANY.P_STATE_ID              = RP_STATE.STATE_ID) " +
				" LEFT JOIN  MST_STATE AS D_STATE" +
				" ON COR_TRN_COMPANY.D_STATE_ID              = D_STATE.STATE_ID) " +
				" LEFT JOIN  MST_MINISTRY  " +
				" ON COR_TRN_COMPANY.MINISTRY_ID             = MST_MINISTRY.MINISTRY_ID) " +
				" INNER JOIN COR_HDR_BATCH  " +
				" ON COR_TRN_COMPANY.BATCH_HEADER_ID         = COR_HDR_BATCH.BATCH_HEADER_ID) " +
				"" + " WHERE   COR_HDR_BATCH.BATCH_HEADER_ID  " +
				"" + " = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ";
				// The report object must exist before the subreport and text-object calls below.
				// The field is replaced on every run of this method.
				rptcls = new crCorrectionStatement();


				// Yields TRANSFER_VOUCHER_NO when CHALLAN_NO is empty and CHALLAN_NO when the
				// voucher number is empty. Both conditions test for an empty string, not for NULL.
				var CaseChallanNO = new string[,] {
															{ "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
															{ "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }
													};

				// Marks the remark "BE" for BOOK_ENTRY 1, "NIL" when the challan's total tax is
				// zero, and an empty remark for BOOK_ENTRY above 1.
				var CaseRemarks = new string[,] {
														{ "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" },
														{ "COR_TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" },
														{ "COR_TRN_CHALLAN.BOOK_ENTRY > 1 ", "F", "", "T" }
													};

				// These two conditions are exactly the challan WHERE filter, so every fetched
				// challan meets at least one of them.
				var CaseMODE = new string[,] {
															{ "COR_TRN_CHALLAN.MODE ='C9'", "F", "Add", "T" },
															{ "COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" }
														};

				// Rows come ordered by TRN_CHALLAN_ID. The WHERE clause matches
				// strSQL_CHALLAN_COUNT, so this fetch only runs when that count is positive.
				strSQL_CHALLAN_DETAILS = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID, " +
					"	COR_TRN_CHALLAN.TRN_CHALLAN_ID	AS CHALLAN_ID, " +
		"	COR_TRN_CHALLAN.SL_NO  AS SL_NO, " +
		"	COR_HDR_BATCH.FORM_NO  AS FORM_NO, " +
		"	COR_HDR_BATCH.QTR  AS QTR, " +
				"" + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
		"	AS DEPOSIT_DATE, " +
				"" + cmnService.J_SQLDBFormat(CaseMODE, J_SQLColFormat.Case_End) +
		"	AS CHALLAN_MODE, " +
        "	COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR	AS CHALLAN_UPDATION_INDICATOR, " +
        "	MST_SECTION.SECTION_ID " +
		"	AS SECTION_ID, " +
		"	MST_SECTION.SECTION_NO " +
		"	AS SECTION_NO, " +
		"	MST_SECTION.SECTION_DESCRIPTION " +
		"	AS SECTION_DESCRIPTION, " +
		"	COR_TRN_CHALLAN.BSR_CODE " +
		"	AS BSR_CODE, " +
		"" + cmnService.J_SQLDBFormat(CaseChallanNO, J_SQLColFormat.Case_End) +
		"	AS CHALLAN_NO, " +
		"	COR_TRN_CHALLAN.CHEQUE_NO " +
		"	AS CHEQUE_NO, " +
		"	COR_TRN_CHALLAN.TDS " +
		"	AS TDS, " +
		"	COR_TRN_CHALLAN.SURCHARGE " +
		"	AS SURCHARGE, " +
		"	COR_TRN_CHALLAN.EDUCATION_CESS " +
		"	AS EDUCATION_CESS, " +
		"	COR_TRN_CHALLAN.OTHERS " +
		"	AS OTHERS, " +
		"	COR_TRN_CHALLAN.INTEREST " +
		"	AS INTEREST, " +
		"	COR_TRN_CHALLAN.TOT_TAX " +
		"	AS TOT_TAX, " +
		"" + cmnService.J_SQLDBFormat(CaseRemarks, J_SQLColFormat.Case_End) +
		"	AS REMARKS, " +
		"	COR_TRN_CHALLAN.INTEREST_ALLOCATED " +
		"	AS INTEREST_ALLOCATED, " +
		"	COR_TRN_CHALLAN.OTHERS_ALLOCATED" +
		"	AS OTHERS_ALLOCATED " +
		" FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION " +
		" ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) " +
		" INNER JOIN COR_HDR_BATCH " +
		" ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
		" INNER JOIN COR_TRN_COMPANY " +
		" ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) " +
		" WHERE  COR_HDR_BATCH.BATCH_HEADER_ID" +
		" = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
		" AND    (COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1" +
		" OR     COR_TRN_CHALLAN.MODE  = 'C9') " +
		" ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

				// Same choice as CaseChallanNO. It is kept as its own array for the deductee
				// query.
				var CaseChallanNO2 = new string[,] {
															{ "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
															{ "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }
													};

				// Gives the caption text for the number column: TRANSFER_VOUCHER_NO for BOOK_ENTRY
				// 1 and CHALLAN_NO for BOOK_ENTRY 0.
				var CaseChallanNO2_Text = new string[,] {
															{ "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" },
															{ "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" }
													};

				// Maps single-letter MODE codes to words, with both 'A' and 'O' shown as "Add". A
				// set PAN flag alone is shown as "Update".
				var CaseMODE2 = new string[,] {
															{ "COR_TRN_DEDUCTEE_DETAILS.MODE ='U'", "F", "Update", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.MODE ='D'", "F", "Delete", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.MODE ='A'", "F", "Add", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.MODE ='O'", "F", "Add", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.MODE = '' AND COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 0 ", "T", "", "T" }
													};

				// Shows CASH_BOOK_ENTRY as "Yes" for 1 and "No" for 0.
				var CaseCashBookEntry = new string[,] {
															{ "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" },
															{ "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY    = 0", "F", "No", "T" }
													};

				// Each deductee row carries its challan's number, BSR code and deposit date, and
				// the LEFT join to MST_REASON supplies NON_DEDUCTION_FLAG. Rows come ordered by
				// TRN_DEDUCTEE_DETAIL_ID, and the filter matches strSQL_DEDUCTEE_COUNT.
				strSQL_DEDUCTEE_DETAILS = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID " +
				"	AS COMPANY_ID, " +
				"	COR_TRN_COMPANY.COMPANY_NAME " +
				"	AS COMPANY_NAME, " +
				"	COR_TRN_COMPANY.TAN_NO  " +
				"	AS TAN_NO, " +
				"	COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
				"	AS CHALLAN_ID, " +
				"" + cmnService.J_SQLDBFormat(CaseChallanNO2, J_SQLColFormat.Case_End) +
				"	AS CHALLAN_NO, " +
				"" + cmnService.J_SQLDBFormat(CaseChallanNO2_Text, J_SQLColFormat.Case_End) +
				"	AS CHALLAN_NO_TEXT, " +
				"	COR_TRN_CHALLAN.BSR_CODE " +
				"	AS BSR_CODE, " +
				"	COR_TRN_DEDUCTEE_DETAILS.SL_NO   " +
				"	AS DEDUCTEE_SL_NO, " +
				"" + cmnService.J_SQLDBFormat(CaseMODE2, J_SQLColFormat.Case_End) +
				"	AS MODE, " +
				"" + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
				"	AS DEPOSIT_DATE, " +
				"	COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID  " +
				"	AS TRN_DEDUCTEE_DETAIL_ID, " +
				"	COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  " +
				"	AS DEDUCTEE_NAME, " +
				"	COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  " +
				"	AS DEDUCTEE_PAN, " +
				"" + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
				"	AS DEDUCTED_DATE, " +
				"	MST_SECTION.SECTION_NO " +
				"	AS SECTION_NO, " +
				"	COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT " +
				"	AS PAYMENT_AMOUNT, " +
				"	COR_TRN_DEDUCTEE_DETAILS.RATE " +
				"	AS RATE, " +
				"	COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT " +
				"	AS TAX_AMOUNT, " +
				"	COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT " +
				"	AS SURCHARGE_AMOUNT, " +
				"	COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT " +
				"	AS CESS_AMOUNT, " +
				"	COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT  " +
				"	AS TOTAL_AMOUNT, " +
				"	COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT " +
				"	AS TAX_DEPOSITED_AMOUNT, " +
				"	MST_REASON.REASON " +
				"	AS NON_DEDUCTION_FLAG, " +
				"	COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR " +
				"	AS PAN_UPDATION_INDICATOR, " +
				"" + cmnService.J_SQLDBFormat(CaseCashBookEntry, J_SQLColFormat.Case_End) +
				"	AS CASH_BOOK_ENTRY, " +
				"	COR_HDR_BATCH.FORM_NO " +
				"	AS FORM_NO " +
				" FROM   (((((COR_TRN_CHALLAN INNER JOIN COR_HDR_BATCH " +
				" ON COR_TRN_CHALLAN.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
				" INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
				" ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
				" INNER JOIN COR_TRN_COMPANY " +
				" ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
				" LEFT JOIN MST_SECTION " +
				" ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID) " +
				" LEFT JOIN MST_REASON " +
				" ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID) " +
				" WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
				" AND   (COR_TRN_DEDUCTEE_DETAILS.MODE   <> ''" +
				" OR COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1) " +
				" ORDER BY COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";


				// Expands the one-letter EMPLOYEE_CATEGORY code into a labelled text, for example
				// 'S' becomes "S - Senior Citizen".
				var CaseEMP_CATEGORY = new string[,] {
															{ "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", "F", "G - General", "T" },
															{ "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", "F", "W - Female", "T" },
															{ "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", "F", "S - Senior Citizen", "T" },
															{ "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T" }
													};

				// Salary MODE codes 'D' and 'A' become "Delete" and "Add", and a set PAN flag
				// becomes "PAN Update".
				var CaseMODE3 = new string[,] {
															{ "COR_TRN_SALARY_DETAILS.MODE ='D'", "F", "Delete", "T" },
															{ "COR_TRN_SALARY_DETAILS.MODE ='A'", "F", "Add", "T" },
															{ "COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "PAN Update", "T" },
															{ "COR_TRN_SALARY_DETAILS.MODE ='' AND COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 0", "T", "", "T" }
													};

				// Recomputes TAX_PAYABLE_AGGREGATE as tax plus surcharge plus cess for the selected
				// batch's rows of COR_TRN_SALARY_DETAILS; a row with any term NULL keeps its stored
				// sum. It must stay ahead of the salary detail fetch below so the report shows the
				// refreshed sum. Nothing rolls it back if a later step throws.
				strSQL = "UPDATE COR_TRN_SALARY_DETAILS " +
							" SET TAX_PAYABLE_AGGREGATE = TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME" +
							" WHERE BATCH_HEADER_ID = @P0 AND TAX_TOTAL_INCOME IS NOT NULL AND SCHG_TOTAL_INCOME IS NOT NULL AND ECESS_TOTAL_INCOME IS NOT NULL";

				// The selected id is converted to Int64 and passed to J_ParameterCommand. Its
				// result is run together with the UPDATE text, which refers to the value as @P0.
				dmlService.J_ExecSql(dmlService.J_ParameterCommand(cmnService.J_ReturnInt64Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription))), strSQL);

				// The deduction column depends on the batch's ASST_ID. From F2012_13ID onward it
				// reads the 80CCG amount, and from F2010_11ID through F2011_12ID it reads the
				// 80CCF amount. Both cases land under the alias CVIA_SEC80CCF_DED_AMOUNT.
				var CaseSEC = new string[,] {
															{ "COR_HDR_BATCH.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
															{ "COR_HDR_BATCH.ASST_ID >= " + T_FinancialYearID.F2010_11ID + " AND COR_HDR_BATCH.ASST_ID <= " + T_FinancialYearID.F2011_12ID, "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" }
													};

				// Supplies the matching label in CVIA_SEC80CCF_DED_TEXT: 80CCG from F2012_13ID
				// onward and 80CCF for every ASST_ID below it. The report can then tell which
				// section the shared amount column holds.
				var CaseSEC1 = new string[,] {
															{ "COR_HDR_BATCH.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "Deductions U/s 80CCG :", "T" },
															{ "COR_HDR_BATCH.ASST_ID < " + T_FinancialYearID.F2012_13ID, "F", "Deductions U/s 80CCF :", "T" }
													};

				// Besides the batch id, this query only returns rows when the batch's FORM_NO is
				// '24Q' and its QTR is 'Q4'. It runs after the UPDATE above, so
				// TAX_PAYABLE_AGGREGATE holds the recomputed sum. Rows come ordered by
				// TRN_SALARY_DETAILS_ID.
				strSQL_SALARY_DETAILS = "SELECT COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID  " +
				"	AS TRN_SALARY_DETAILS_ID, " +
				"" + cmnService.J_SQLDBFormat(CaseMODE3, J_SQLColFormat.Case_End) +
				"	AS MODE, " +
				"	COR_TRN_SALARY_DETAILS.SL_NO " +
				"	AS SL_NO, " +
				"	COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME  " +
				"	AS EMPLOYEE_NAME, " +
				"	COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN  " +
				"	AS EMPLOYEE_PAN, " +
				"" + cmnService.J_SQLDBFormat(CaseEMP_CATEGORY, J_SQLColFormat.Case_End, J_ElsePart.YES) +
				"	AS CATEGORY, " +
				"" + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
				"	AS FROM_DATE, " +
				"" + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
				"	AS TO_DATE, " +
				"	COR_TRN_SALARY_DETAILS.TS_BALANCE " +
				"	AS TS_BALANCE, " +
				"	COR_TRN_SALARY_DETAILS.US_16_EA " +
				"	AS US_16_EA, " +
				"	COR_TRN_SALARY_DETAILS.US_16_TE " +
				"	AS US_16_TE, " +
				"	COR_TRN_SALARY_DETAILS.US_16_AGGREGATE  " +
				"	AS US_16_AGGREGATE, " +
				"	COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE " +
				"	AS INCOME_CHARGEABLE, " +
				"	COR_TRN_SALARY_DETAILS.AIS_Total " +
				"	AS AIS_Total, " +
				"	COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME " +
				"	AS GROSS_TOTAL_INCOME, " +
				"	COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT " +
				"	AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
				"	COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL " +
				"	AS CVIA_OTH_DED_TOTAL, " +
				"	COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL " +
				"	AS CVIA_DED_TOTAL, " +
				"	COR_TRN_SALARY_DETAILS.TOTAL_INCOME " +
				"	AS TOTAL_INCOME, " +
				"	COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME " +
				"	AS TAX_TOTAL_INCOME, " +
				"	COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME " +
				"	AS SCHG_TOTAL_INCOME, " +
				"	COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME " +
				"	AS ECESS_TOTAL_INCOME, " +
				"	COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE " +
				"	AS TAX_PAYABLE_AGGREGATE, " +
				"	COR_TRN_SALARY_DETAILS.US_89_LESS " +
				"	AS US_89_LESS, " +
				"	COR_TRN_SALARY_DETAILS.TAX_PAYABLE " +
				"	AS TAX_PAYABLE, " +
				"	COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED " +
				"	AS TOTAL_TDS_DEDUCTED, " +
				"	COR_TRN_SALARY_DETAILS.SHORTFALL_TAX " +
				"	AS SHORTFALL_TAX, " +
				"	COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR " +
				"	AS PAN_UPDATION_INDICATOR, " +
				"" + cmnService.J_SQLDBFormat(CaseSEC, J_SQLColFormat.Case_End, J_ElsePart.YES) +
				"	AS CVIA_SEC80CCF_DED_AMOUNT, " +
				"	COR_HDR_BATCH.ASST_ID, " +
				"" + cmnService.J_SQLDBFormat(CaseSEC1, J_SQLColFormat.Case_End, J_ElsePart.YES) +
				"	AS CVIA_SEC80CCF_DED_TEXT " +
				" FROM   COR_HDR_BATCH, " +
				" COR_TRN_SALARY_DETAILS " +
				" WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID " +
				" AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " +
				" AND    COR_HDR_BATCH.FORM_NO    = '24Q'" +
				" AND    COR_HDR_BATCH.QTR        = 'Q4'" +
				" AND   (COR_TRN_SALARY_DETAILS.MODE    <> ''" +
				" OR     COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1) " +
				" ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";

				// The count queries are run again here rather than reusing the values embedded in
				// strQueryString. A subreport whose count is zero keeps whatever data source the
				// report file defines.
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_CHALLAN_COUNT))) > 0)
				{
					// Only the first table of the returned DataSet is bound. The subreport name
					// must match the one defined in crCorrectionStatement.
					rptcls.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL_CHALLAN_DETAILS).Tables[0]);
				}
				// Same test and binding as the challan subreport, using the deductee count and
				// detail queries.
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_DEDUCTEE_COUNT))) > 0)
				{
					rptcls.OpenSubreport("crSubRptDeducteeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL_DEDUCTEE_DETAILS).Tables[0]);
				}
				// Same test and binding again, for the salary subreport.
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL_SALARY_COUNT))) > 0)
				{
					rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL_SALARY_DETAILS).Tables[0]);
				}

				// The text object is looked up by index in Sections[2] and then by name. If the
				// report layout changes and it is missing, the cast or lookup throws and the catch
				// shows the message. The From and To dates come from T_ReturnQuarterStartDate and
				// T_ReturnQuarterEndDate, each given cells 4 and 2 of the selected grid row.
				TextObject txtDatePH = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDatePH"];
				txtDatePH.Text = "From : " +
					PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 2))
					+ " To : " + PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 2));

				// Looks up FA_YEAR through the batch's ASST_ID in MST_ASSESSMENT. If no row
				// matches, the scalar result converts to an empty string.
				strSQL = "SELECT FA_YEAR " +
						" FROM   COR_HDR_BATCH," +
						" MST_ASSESSMENT " +
						" WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID" +
						" AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

				// This text object is looked up by index in Sections[3], unlike the date text,
				// which sits in Sections[2].
				TextObject txtFAYearPH = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYearPH"];
				txtFAYearPH.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

				// Each row pairs a report text-object name with its text. The form number comes
				// from cell 3 of the selected row, so a value of 24Q gives "Form No. 24Q -
				// Correction Statement".
				string[,] QSConditionAndValue = new string[,] {
																		{"txtReportTitle", "Form No. " + PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription,3) + " - Correction Statement"}
																	};

				// The header query is passed as text and is not run in this method. The rptcls
				// passed in already carries the subreport tables and header texts set above.
				rptService.J_PreviewReport(ref rptcls, this, strQueryString, QSConditionAndValue);


			}
			catch (Exception exc)
			{
				// Any failure, whether in SQL, the report objects or the preview, only shows its
				// message. A salary UPDATE that already ran is not undone.
				cmnService.J_UserMessage(exc.Message);
			}
		}
		#endregion
	}
}
