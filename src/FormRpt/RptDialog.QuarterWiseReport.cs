/*
 * Builds one of four Crystal Reports previews from the dialog's current selections: company
 * details, challan details, deductee or employee details, or salary details. The radio buttons
 * rbnSort1 to rbnSort4 choose the report, and rbnSort1_1 to rbnSort1_3 choose the row order. Every
 * branch follows the same path: it assembles a SELECT string from the combo selections with
 * cmnService.J_SQLDBFormat pieces, creates the matching report class in the shared rptcls field,
 * fills some of the report's text objects directly, and hands the query, report and title to
 * rptService.J_PreviewReport.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using PRINONEX.Reports.Transaction;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog
		: System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the selections as cmbCombo1 = company id, cmbCombo2 = assessment id (its item
		/// data) and year text, cmbCombo3 = form number text, cmbCombo4 = quarter text. If none of
		/// rbnSort1 to rbnSort4 is checked, the method does nothing and no report opens.
		/// </summary>
		private void PrintQuarterWiseReport()
		{
			// One try block covers every step, so a failure in any step ends the method with a
			// message and no preview. This includes reading combo item data, the Crystal casts,
			// the scalar queries, the number conversions and the preview itself.
			try
			{
				// Doubling each single quote keeps the text as one SQL string literal once it is
				// placed between quotes below. For example, a form text of 2'6Q would become
				// 2''6Q.
				string strFormNo = cmbCombo3.Text.Replace("'", "''");
				// The quarter text gets the same quote doubling. The raw cmbCombo4.Text, not this
				// copy, is what goes to the quarter start and end date helpers further down.
				string strQuarter = cmbCombo4.Text.Replace("'", "''");

				// PrintQuarterWiseCompanyReport
				if (rbnSort1.Checked)
				{
					// Each row is a test, a flag, a result and a flag. In the rows here, results
					// that are column references carry "F" and results that are display words
					// carry "T". ADDRESS_CHANGE 1 shows as Yes and 0 shows as No.
					string[,] strZerothCol = {
						{"TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T"},
						{"TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T"}
					};
					// Same Yes/No mapping as the row set above, applied to the responsible
					// person's address-change flag, P_ADDRESS_CHANGE.
					string[,] strFirstCol = {
						{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"},
						{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T"}
					};
					// A positive MINISTRY_ID shows the name looked up in MST_MINISTRY. An id of 0
					// shows the free-text MINISTRY_OTHER column instead. A NULL MINISTRY_ID
					// matches neither listed test.
					string[,] strSecondCol = {
						{"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F"},
						{"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F"}
					};
					// The nested parentheses around each join follow the MS Access requirement for
					// chaining several joins, and SQL Server also accepts this form. The two state
					// lookups and TRN_BASIC_INFO are inner joins, so a company row is dropped when
					// its state, responsible-person state or basic info is missing. D_STATE and
					// MST_MINISTRY are left joins, so a missing entry there only leaves their
					// columns empty. Ids are inserted unquoted as integers, while form and quarter
					// are quoted.
					strQueryString = "SELECT "
					                 + "TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, "
					                 + "TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, "
					                 + "TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, "
					                 + "TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, "
					                 + "TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, "
					                 + "TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, "
					                 + "MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, "
					                 + "MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, "
					                 + cmnService.J_SQLDBFormat(strZerothCol, Classes.J_SQLColFormat.Case_End)
					                 + " AS ADDRESS_CHANGE, "
					                 + "TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, "
					                 + "TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, "
					                 + "TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, "
					                 + "TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, "
					                 + "TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, "
					                 + "TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, "
					                 + "MST_STATE.STATE_NAME                   AS STATE_NAME, "
					                 + "TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, "
					                 + "TRN_COMPANY_INFO.STD                   AS STD, "
					                 + "TRN_COMPANY_INFO.PHONE                 AS PHONE, "
					                 + "TRN_COMPANY_INFO.EMAIL                 AS EMAIL, "
					                 + "TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, "
					                 + "TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, "
					                 + "TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, "
					                 + cmnService.J_SQLDBFormat(strFirstCol, Classes.J_SQLColFormat.Case_End)
					                 + " AS P_ADDRESS_CHANGE, "
					                 + "TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, "
					                 + "TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, "
					                 + "TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, "
					                 + "TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, "
					                 + "TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, "
					                 + "TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, "
					                 + "RP_STATE.STATE_NAME                    AS RP_STATE_NAME, "
					                 + "TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, "
					                 + "TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, "
					                 + "TRN_COMPANY_INFO.P_STD                 AS P_STD, "
					                 + "TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, "
					                 + "TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, "
					                 + "TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, "
					                 + "TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, "
					                 + "TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, "
					                 + "TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, "
					                 + "TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, "
					                 + "D_STATE.STATE_NAME                     AS D_STATE_NAME, "
					                 + cmnService.J_SQLDBFormat(strSecondCol, Classes.J_SQLColFormat.Case_End)
					                 + " AS MINISTRY, "
					                 + "TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, "
					                 + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", Classes.J_SQLColFormat.DateFormatDDMMYYYY)
					                 + " AS DATE_OF_FILING, "
					                 + "TRN_COMPANY_INFO.AIN_NO                AS AIN_NO, "
					                 + "TRN_COMPANY_INFO.TAN_REG_NO            AS TAN_REG_NO, "
					                 + "TRN_COMPANY_INFO.ALT_STD               AS ALT_STD, "
					                 + "TRN_COMPANY_INFO.ALT_PHONE             AS ALT_PHONE, "
					                 + "TRN_COMPANY_INFO.ALT_EMAIL             AS ALT_EMAIL, "
					                 + "TRN_COMPANY_INFO.P_ALT_STD             AS P_ALT_STD, "
					                 + "TRN_COMPANY_INFO.P_ALT_PHONE           AS P_ALT_PHONE, "
					                 + "TRN_COMPANY_INFO.P_ALT_EMAIL           AS P_ALT_EMAIL, "
					                 + "TRN_BASIC_INFO.PRN_NO                  AS PRN_NO "
					                 + "FROM    ((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY "
					                 + "ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) "
					                 + "INNER JOIN MST_STATE "
					                 + "ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) "
					                 + "INNER JOIN MST_STATE AS RP_STATE "
					                 + "ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) "
					                 + "LEFT JOIN  MST_STATE AS D_STATE "
					                 + "ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) "
					                 + "LEFT JOIN  MST_MINISTRY "
					                 + "ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) "
					                 + "INNER JOIN TRN_BASIC_INFO "
					                 + "ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) "
					                 + "WHERE   TRN_BASIC_INFO.COMPANY_ID         = "
					                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
					                 + " AND     TRN_BASIC_INFO.ASST_ID            = "
					                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))
					                 + " AND     TRN_BASIC_INFO.FORM_NO            ='" + strFormNo + "'"
					                 + " AND     TRN_BASIC_INFO.QTR                ='" + strQuarter + "' ";

					// rptcls is a field of the form, not a local. Every branch assigns it before
					// it sets text objects and passes it by ref to the preview.
					rptcls = new crQuarterWiseCompanyDetails();

					// Sections[2] is the third section of the report layout. The cast throws if
					// the object named txtFromToDate there is not a TextObject, and the catch at
					// the end reports that error.
					TextObject T = (TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
					// The period line is built from the quarter and year display texts. For
					// example, it reads "From : <start> To : <end>", using whatever the two
					// PrinoNex helpers return.
					T.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " +
					         PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

					// Counts challans for the same company, assessment, form and quarter as the
					// main query. COUNT yields 0 when nothing matches, so this result needs no
					// NULL handling.
					strSQL = "SELECT COUNT(TRN_CHALLAN.CHALLAN_ID) AS COUNT_CHALLAN_ID "
					         + "FROM   TRN_CHALLAN, "
					         + "       TRN_BASIC_INFO "
					         + "WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
					         + "AND    TRN_BASIC_INFO.COMPANY_ID    = "
					         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " AND    TRN_BASIC_INFO.ASST_ID       = "
					         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
					         + " AND    TRN_BASIC_INFO.QTR           ='" + strQuarter + "' ";

					// The summary text objects below all sit in Sections[3], unlike the period
					// text, which is in Sections[2].
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfChallan"];
					// The scalar result is shown as text exactly as returned, with no numeric
					// formatting.
					T.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
						strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT),0) AS SUM_PAYMENT_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID    = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID       = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR           ='" + strQuarter + "' ";
					else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
						strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID    = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID       = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR           ='" + strQuarter + "' ";

					// The sum of PAYMENT_AMOUNT is written to the object named txtTotalTax.
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
					// The format keeps two decimals, so a sum of 1500 shows as 1500.00 and 99.5
					// shows as 99.50. A value that cannot be parsed as a double throws and ends in
					// the catch.
					T.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

					// Counts deductee detail rows for the same statement. Like the challan count,
					// it is 0 rather than NULL when nothing matches.
					strSQL = "SELECT COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID "
					         + "FROM   TRN_DEDUCTEE_DETAILS, "
					         + "       TRN_BASIC_INFO "
					         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
					         + "AND    TRN_BASIC_INFO.COMPANY_ID          = "
					         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
					         + " AND    TRN_BASIC_INFO.ASST_ID             = "
					         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
					         + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";

					// Placed into the Sections[3] summary object as returned, without a decimal
					// format.
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
					// Executes the count built just above, since strSQL was reassigned to it after
					// the payment sum ran.
					T.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// Same per-dialect NULL-to-zero pattern as the payment sum, here applied to
					// TOTAL_AMOUNT for the TDS/TCS total.
					if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
						strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT),0) AS SUM_TOTAL_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID          = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID             = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";
					else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
						strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID          = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID             = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";

					// TOTAL_AMOUNT is the value that reaches txtTotalTDS_TCS.
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS_TCS"];
					// Formatted to two decimals in the same way as the other money totals.
					T.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

					// Third money total: deposited tax, again guarded against a NULL SUM in both
					// dialects.
					if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
						strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT),0) AS SUM_TAX_DEPOSITED_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID          = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID             = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";
					else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
						strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)) AS SUM_TAX_DEPOSITED_AMOUNT "
						         + "FROM   TRN_DEDUCTEE_DETAILS, "
						         + "       TRN_BASIC_INFO "
						         + "WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
						         + "AND    TRN_BASIC_INFO.COMPANY_ID          = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						         + " AND    TRN_BASIC_INFO.ASST_ID             = "
						         + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
						         + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";

					// The deposited-tax sum fills txtTaxDeposited.
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
					// Two-decimal formatting, so a deposited total of 250 becomes 250.00.
					T.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

					// The year shown in the footer is the combo's display text, while every query
					// above uses its item-data id.
					T = (TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYear"];
					// Uses the unescaped combo text because this value only goes into a report
					// text object, never into SQL.
					T.Text = cmbCombo2.Text;

					// A one-row table pairing a report object name with the text to put in it.
					// Here that object is the title.
					string[,] strSpecialValue = {
						{
							"txtReportTitle",
							"Form No. " + cmbCombo3.Text + " - Company Details"
						}
					};

					// Runs the company query through the preview service with the report prepared
					// above and this form as owner.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, strSpecialValue);
				}
				// PrintQuarterWiseChallanReport
				else if (rbnSort2.Checked)
				{
					// A row whose CHALLAN_NO is empty shows its TRANSFER_VOUCHER_NO, and a row
					// whose voucher number is empty shows its CHALLAN_NO. When both are empty the
					// first test matches and the result is empty. When both are filled, neither
					// listed test holds.
					string[,] strZeroThCol = {
						{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
						{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					};
					// A book-entry value of 1 shows BE, a zero total tax shows NIL, and BOOK_ENTRY
					// above 1 shows nothing. A row can meet both of the first two tests, so the
					// BE/NIL outcome for it depends on the rows being tested in the listed order.
					// The trailing spaces inside the tests are part of the condition text.
					string[,] strFifthCol = {
						{"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T"},
						{"TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T"},
						{"TRN_CHALLAN.BOOK_ENTRY > 1", "F", "", "T"}
					};
					// The assessment id picks the layout. Ids up to F2012_13ID list the section of
					// each challan. Ids from F2013_14ID on list its minor head and use a different
					// report class.
					if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) <= Classes.T_FinancialYearID.F2012_13ID)
					{
						// Older layout: the tables are joined with comma-separated FROM entries
						// and equality tests in WHERE. This means a challan whose SECTION_ID has
						// no MST_SECTION row is left out.
						strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID, "
						                 + "MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, "
						                 + "MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO, "
						                 + "MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, "
						                 + "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, "
						                 + "TRN_BASIC_INFO.FORM_NO          AS FORM_NO, "
						                 + "TRN_BASIC_INFO.QTR              AS QTR, "
						                 + "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, "
						                 + "MST_SECTION.SECTION_ID          AS SECTION_ID, "
						                 + "MST_SECTION.SECTION_NO          AS SECTION_NO, "
						                 + "MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, "
						                 + "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, "
						                 + cmnService.J_SQLDBFormat(strZeroThCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO, "
						                 + "TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, "
						                 + "TRN_CHALLAN.TDS                 AS TDS, "
						                 + "TRN_CHALLAN.SURCHARGE           AS SURCHARGE, "
						                 + "TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, "
						                 + "TRN_CHALLAN.OTHERS              AS OTHERS, "
						                 + "TRN_CHALLAN.INTEREST            AS INTEREST, "
						                 + "TRN_CHALLAN.TOT_TAX             AS TOT_TAX, "
						                 + cmnService.J_SQLDBFormat(strFifthCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS REMARKS, "
						                 + "TRN_CHALLAN.SL_NO               AS SL_NO, "
						                 + "TRN_CHALLAN.LATE_FEE            AS LATE_FEE "
						                 + "FROM   MST_SECTION, "
						                 + "       TRN_CHALLAN, "
						                 + "       TRN_BASIC_INFO, "
						                 + "       MST_TRANSACTING_PARTY, "
						                 + "       MST_ASSESSMENT "
						                 + "WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID "
						                 + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID "
						                 + "AND    TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID "
						                 + "AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID "
						                 + "AND    TRN_BASIC_INFO.COMPANY_ID    = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.ASST_ID       = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
						                 + " AND    TRN_BASIC_INFO.QTR           ='" + strQuarter + "' ";

						// Option 1 sorts by deposit date, option 2 by section number, and option 3
						// by challan id alone. CHALLAN_ID is the tie-break in every option. If no
						// option is checked, no ORDER BY is added.
						if (rbnSort1_1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
						else if (rbnSort1_2.Checked) strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
						else if (rbnSort1_3.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";

						// This report class matches the section-based column set of the query
						// above.
						rptcls = new crQuarterWiseChallanReport();

						// Same period line as the company report, written into the page-header
						// text object.
						TextObject T = (TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
						// The start and end dates come from the unescaped quarter and year texts.
						T.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

						// Title text such as "Form No. 26Q - Challan Details".
						string[,] strSpecialValue = {
							{
								"txtReportTitle",
								"Form No. " + cmbCombo3.Text + " - Challan Details"
							}
						};

						// Both challan layouts finish with the same preview call and differ only
						// in query and report class.
						rptService.J_PreviewReport(ref rptcls, this, strQueryString, strSpecialValue);
					}
					else if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) >= Classes.T_FinancialYearID.F2013_14ID)
					{
						// The minor head is left-joined, so a challan without one still appears.
						// J_SQLDBFormat is given NullCheck and the column type for the three
						// minor-head columns, because the left join leaves them NULL in that case.
						// The remaining tables are inner-joined with Access-style nested
						// parentheses.
						strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID          AS COMPANY_ID, "
						                 + "MST_TRANSACTING_PARTY.COMPANY_NAME        AS COMPANY_NAME, "
						                 + "MST_TRANSACTING_PARTY.TAN_NO              AS TAN_NO, "
						                 + "MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, "
						                 + "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, "
						                 + "TRN_BASIC_INFO.FORM_NO          AS FORM_NO, "
						                 + "TRN_BASIC_INFO.QTR              AS QTR, "
						                 + "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, "
						                 + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_ID", Classes.J_ColumnType.Integer, Classes.J_SQLColFormat.NullCheck)
						                 + "  AS MINOR_HEAD_ID, "
						                 + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_CODE", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck)
						                 + " AS MINOR_HEAD_CODE, "
						                 + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_DESC", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck)
						                 + " AS MINOR_HEAD_DESC, "
						                 + "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, "
						                 + cmnService.J_SQLDBFormat(strZeroThCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO, "
						                 + "TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, "
						                 + "TRN_CHALLAN.TDS                 AS TDS, "
						                 + "TRN_CHALLAN.SURCHARGE           AS SURCHARGE, "
						                 + "TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, "
						                 + "TRN_CHALLAN.OTHERS              AS OTHERS, "
						                 + "TRN_CHALLAN.INTEREST            AS INTEREST, "
						                 + "TRN_CHALLAN.TOT_TAX             AS TOT_TAX, "
						                 + cmnService.J_SQLDBFormat(strFifthCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS REMARKS, "
						                 + "TRN_CHALLAN.SL_NO               AS SL_NO, "
						                 + "TRN_CHALLAN.LATE_FEE            AS LATE_FEE "
						                 + "FROM  ((((TRN_CHALLAN LEFT JOIN MST_MINOR_HEAD "
						                 + "ON     TRN_CHALLAN.MINOR_HEAD_ID    = MST_MINOR_HEAD.MINOR_HEAD_ID) "
						                 + "INNER JOIN TRN_BASIC_INFO "
						                 + "ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) "
						                 + "INNER JOIN MST_TRANSACTING_PARTY "
						                 + "ON     TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID) "
						                 + "INNER JOIN MST_ASSESSMENT "
						                 + "ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) "
						                 + "WHERE  TRN_BASIC_INFO.COMPANY_ID    = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.ASST_ID       = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
						                 + " AND    TRN_BASIC_INFO.QTR           ='" + strQuarter + "' ";

						// There is no section column in this layout, so options 2 and 3 both sort
						// by CHALLAN_ID alone. Option 1 still sorts by deposit date first.
						if (rbnSort1_1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
						else if (rbnSort1_2.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";
						else if (rbnSort1_3.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";

						// The 2013-14 report class, which expects the MINOR_HEAD_* columns instead
						// of the section columns.
						rptcls = new crQuarterWiseChallanReport_2013_14();

						// Period header filled in the same way as in the older layout.
						TextObject T = (TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
						// The date range is computed from the combo texts, not from their ids.
						T.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

						// Same title as the older layout, because only the column set changed.
						string[,] strSpecialValue = {
							{
								"txtReportTitle",
								"Form No. " + cmbCombo3.Text + " - Challan Details"
							}
						};

						// Previews the 2013-14 challan report.
						rptService.J_PreviewReport(ref rptcls, this, strQueryString, strSpecialValue);
					}
				}
				// PrintQuarterWiseDeducteeReport
				else if (rbnSort3.Checked)
				{
					// Same challan-number choice as in the challan report, since the deductee rows
					// also list their challan.
					string[,] strZeroThCol = {
						{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
						{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					};
					// CHALLAN_NO_TEXT receives the literal words TRANSFER_VOUCHER_NO or
					// CHALLAN_NO, depending on BOOK_ENTRY. These words name which kind of number
					// the CHALLAN_NO column holds.
					string[,] strFourthCol = {
						{"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T"},
						{"TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T"}
					};
					// These tests begin with the operator and carry no column name. The column is
					// supplied as the first argument where the rows are used, for example
					// MST_DEDUCTEE.DEDUCTEE_CODE. A code of '01' shows Company and '02' shows
					// Non-Company.
					string[,] strSeventhCol = {
						{"='01'", "T", "Company", "T"},
						{"='02'", "T", "Non-Company", "T"}
					};
					// Employee category letters map to labels, and an empty category stays empty.
					// This row set is used only for the 24Q query, which reads
					// MST_EMPLOYEE.CATEGORY.
					string[,] strEigthCol = {
						{"='G'", "T", "G - General", "T"},
						{"='W'", "T", "W - Female", "T"},
						{"='S'", "T", "S - Senior Citizen", "T"},
						{"='O'", "T", "O - Very Senior Citizen", "T"},
						{"=''", "T", "", "T"}
					};
					// Non-deduction reasons for 24Q: only A, B and C are labelled. Note that the
					// empty test here is written "= ''" with a space.
					string[,] strNinthCol = {
						{"='A'", "T", "Lower Deduction", "T"},
						{"='B'", "T", "No Deduction", "T"},
						{"='C'", "T", "Higher Rate", "T"},
						{"= ''", "T", "", "T"}
					};
					// Non-deduction reasons for the non-24Q, non-27EQ forms. These add T, S, Y and
					// Z to the three reasons used for 24Q.
					string[,] strTenthCol = {
						{"='A'", "T", "Lower Deduction", "T"},
						{"='B'", "T", "No Deduction", "T"},
						{"='C'", "T", "Higher Rate", "T"},
						{"='T'", "T", "Transporter", "T"},
						{"='S'", "T", "Software Vendor", "T"},
						{"='Y'", "T", "Below Threshold limit", "T"},
						{"='Z'", "T", "No Deduction-197A(1F)", "T"},
						{"= ''", "T", "", "T"}
					};
					// Collection-side reasons used only when the form text is 27EQ.
					string[,] strEleventhCol = {
						{"='A'", "T", "Lower Collection", "T"},
						{"='B'", "T", "No Collection", "T"},
						{"=''", "T", "", "T"}
					};
					// A grossing-up indicator Y shows Yes and N shows nothing. This row set is not
					// used on its own but inside the 27Q row of the next set.
					string[,] strTwelvethCol = {
						{"='Y'", "T", "Yes", "T"},
						{"='N'", "T", "", "T"}
					};
					// One output column serves several forms. For 27Q it is the grossing-up label,
					// and the inner J_SQLDBFormat call builds that expression first and uses it as
					// the row's result. For 27EQ it is the purchase value, and for 26Q and 24Q it
					// is empty text. The column is therefore named
					// GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE.
					string[,] strCaseSalary = {
						{
							"TRN_BASIC_INFO.FORM_NO = '27Q'", "F",
							cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", Classes.J_SQLColFormat.Case_End,
							                         strTwelvethCol),
							"F"
						},
						{
							"TRN_BASIC_INFO.FORM_NO = '27EQ'", "F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F"
						},
						{"TRN_BASIC_INFO.FORM_NO = '26Q'", "F", "", "T"},
						{"TRN_BASIC_INFO.FORM_NO = '24Q'", "F", "", "T"}
					};
					// A CASH_BOOK_ENTRY of 1 shows Yes and 0 shows nothing.
					string[,] strThricValue = {
						{"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T"},
						{"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "", "T"}
					};
					// 24Q returns are read against MST_EMPLOYEE. Every other form uses
					// MST_DEDUCTEE, and the PARTY_ID join follows that choice.
					if (cmbCombo3.Text == "24Q")
					{
						// The PARTY_ID IN list is whatever J_GenerateDataGridViewSelectedId
						// returns for grdvDescription, so only the parties picked in that grid are
						// reported. MST_CATEGORY adds no columns, but its join test still drops
						// rows whose company has no matching category. FORM_NO is fixed to '24Q',
						// which equals the combo text in this branch.
						strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, "
						                 + "MST_TRANSACTING_PARTY.COMPANY_NAME                       AS COMPANY_NAME, "
						                 + "MST_TRANSACTING_PARTY.TAN_NO                             AS TAN_NO, "
						                 + "TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, "
						                 + cmnService.J_SQLDBFormat(strZeroThCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO, "
						                 + cmnService.J_SQLDBFormat(strFourthCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO_TEXT, "
						                 + "TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, "
						                 + "TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, "
						                 + "MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, "
						                 + "MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, "
						                 + "MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, "
						                 + "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, "
						                 + "MST_SECTION.SECTION_NO                    AS SECTION_NO, "
						                 + "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, "
						                 + "TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, "
						                 + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG",
						                                            Classes.J_SQLColFormat.Case_End, strNinthCol)
						                 + " AS NON_DEDUCTION_FLAG, "
						                 + "MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, "
						                 + "TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, "
						                 + "TRN_BASIC_INFO.QTR                        AS QTR, "
						                 + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", Classes.J_SQLColFormat.Case_End, strEigthCol)
						                 + " AS DEDUCTEE_CODE, "
						                 + cmnService.J_SQLDBFormat(strThricValue, Classes.J_SQLColFormat.Case_End)
						                 + " AS CASH_BOOK_ENTRY, "
						                 + cmnService.J_SQLDBFormat(strCaseSalary, Classes.J_SQLColFormat.Case_End)
						                 + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, "
						                 + "TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, "
						                 + "TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, "
						                 + "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE "
						                 + "FROM   TRN_BASIC_INFO, "
						                 + "       TRN_CHALLAN, "
						                 + "       TRN_DEDUCTEE_DETAILS, "
						                 + "       MST_TRANSACTING_PARTY, "
						                 + "       MST_EMPLOYEE, "
						                 + "       MST_SECTION, "
						                 + "       MST_CATEGORY, "
						                 + "       MST_ASSESSMENT "
						                 + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID "
						                 + "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID "
						                 + "AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID "
						                 + "AND    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID "
						                 + "AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)
						                 + ")"
						                 + " AND    TRN_BASIC_INFO.COMPANY_ID          = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.ASST_ID             = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.FORM_NO             ='24Q'"
						                 + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";

						// Every 24Q order starts with the challan serial number, so rows stay
						// grouped by challan. The options then sort by employee name, payment date
						// or detail serial within each challan.
						if (rbnSort1_1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, MST_EMPLOYEE.EMPLOYEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
						else if (rbnSort1_2.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
						else if (rbnSort1_3.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO";

						// 24Q gets its own report class, matching the employee-based query.
						rptcls = new crQuarterWiseDeducteeReport24Q();
					}
					else
					{
						// The non-24Q query is built in three parts because its NON_DEDUCTION_FLAG
						// mapping depends on the form. The first part ends right before that
						// column.
						strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, "
						                 + "MST_TRANSACTING_PARTY.COMPANY_NAME                       AS COMPANY_NAME, "
						                 + "MST_TRANSACTING_PARTY.TAN_NO                             AS TAN_NO, "
						                 + "TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, "
						                 + cmnService.J_SQLDBFormat(strZeroThCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO, "
						                 + cmnService.J_SQLDBFormat(strFourthCol, Classes.J_SQLColFormat.Case_End)
						                 + " AS CHALLAN_NO_TEXT, "
						                 + "TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, "
						                 + "TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, "
						                 + "MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, "
						                 + "MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, "
						                 + "MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, "
						                 + "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, "
						                 + "MST_SECTION.SECTION_NO                    AS SECTION_NO, "
						                 + "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, "
						                 + "TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, "
						                 + "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, ";
						// 27EQ uses the collection reasons. Every other non-24Q form, including
						// 26Q and 27Q, uses the deduction reasons with T, S, Y and Z.
						if (cmbCombo3.Text == "27EQ")
							strQueryString = strQueryString
							                 + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG",
							                                            Classes.J_SQLColFormat.Case_End, strEleventhCol)
							                 + " AS NON_DEDUCTION_FLAG, ";
						else
							strQueryString = strQueryString
							                 + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG",
							                                            Classes.J_SQLColFormat.Case_End, strTenthCol)
							                 + " AS NON_DEDUCTION_FLAG, ";
						// Continues the select list after the flag column. DEDUCTEE_CODE is
						// labelled here by the '01'/'02' mapping rather than the employee
						// categories used for 24Q.
						strQueryString = strQueryString + "MST_ASSESSMENT.FA_YEAR        AS FA_YEAR, "
						                 + "TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, "
						                 + "TRN_BASIC_INFO.QTR                        AS QTR, "
						                 + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", Classes.J_SQLColFormat.Case_End,
						                                            strSeventhCol)
						                 + " AS DEDUCTEE_CODE, "
						                 + cmnService.J_SQLDBFormat(strThricValue, Classes.J_SQLColFormat.Case_End)
						                 + " AS CASH_BOOK_ENTRY, "
						                 + cmnService.J_SQLDBFormat(strCaseSalary, Classes.J_SQLColFormat.Case_End)
						                 + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, "
						                 + "TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, "
						                 + "TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, "
						                 + "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE "
						                 + "FROM   TRN_BASIC_INFO, "
						                 + "       TRN_CHALLAN, "
						                 + "       TRN_DEDUCTEE_DETAILS, "
						                 + "       MST_TRANSACTING_PARTY, "
						                 + "       MST_DEDUCTEE, "
						                 + "       MST_SECTION, "
						                 + "       MST_CATEGORY, "
						                 + "       MST_ASSESSMENT "
						                 + "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID "
						                 + "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID "
						                 + "AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID "
						                 + "AND    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID "
						                 + "AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID "
						                 + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)
						                 + ")"
						                 + " AND    TRN_BASIC_INFO.COMPANY_ID          = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.ASST_ID             = "
						                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))
						                 + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
						                 + " AND    TRN_BASIC_INFO.QTR                 ='" + strQuarter + "' ";

						// Unlike 24Q, option 2 leads with deposit date and option 3 with challan
						// id. Only option 1 keeps the challan serial number first.
						if (rbnSort1_1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
						else if (rbnSort1_2.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
						else if (rbnSort1_3.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";
						// Any form text other than 26Q or 27Q, 27EQ included, falls through to the
						// 27EQ report class.
						if (cmbCombo3.Text == "26Q")
							rptcls = new crQuarterWiseDeducteeReport26Q();
						else if (cmbCombo3.Text == "27Q")
							rptcls = new crQuarterWiseDeducteeReport27Q();
						else
							rptcls = new crQuarterWiseDeducteeReport27EQ();
					}
					// Runs after either deductee branch has set rptcls, so both the 24Q and
					// non-24Q reports get the period line.
					TextObject T = (TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
					// The same quarter-date helpers are used, with the raw quarter and year texts.
					T.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + PrinoNex.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

					// The title says Employee Details for 24Q and Deductee Details for every other
					// form.
					string[,] strSpecialValue = {
						{
							"txtReportTitle",
							"Form No. " + cmbCombo3.Text + (cmbCombo3.Text == "24Q" ? " - Employee Details" : " - Deductee Details")
						}
					};

					// A single preview call serves all four deductee report classes.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, strSpecialValue);
				}
				else if (rbnSort4.Checked)
				{
					// Employee category labels for the salary report. This row set is passed with
					// J_ElsePart.YES, unlike the deductee mappings.
					string[,] strFifth = {
						{"MST_EMPLOYEE.CATEGORY = 'G'", "F", "G - General", "T"},
						{"MST_EMPLOYEE.CATEGORY = 'W'", "F", "W - Female", "T"},
						{"MST_EMPLOYEE.CATEGORY = 'S'", "F", "S - Senior Citizen", "T"},
						{"MST_EMPLOYEE.CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T"}
					};

					// From F2012_13ID onward the 80CCG amount is shown. For ids from F2010_11ID
					// through F2011_12ID the 80CCF amount is shown. Both appear under the one
					// alias CVIA_SEC80CCF_DED_AMOUNT, so the report reads a single field. Ids
					// below F2010_11ID meet neither listed test. The year constants are placed in
					// the test text as plain numbers.
					string[,] strTwele_valId = {
						{"TRN_BASIC_INFO.ASST_ID >= " + Classes.T_FinancialYearID.F2012_13ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F"},
						{"TRN_BASIC_INFO.ASST_ID >= " + Classes.T_FinancialYearID.F2010_11ID + " AND TRN_BASIC_INFO.ASST_ID <= " + Classes.T_FinancialYearID.F2011_12ID, "F",
						 "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F"}
					};

					// A higher-rate flag of 0 shows No, 1 shows Yes, and an empty value stays
					// empty.
					string[,] strVelventh_col = {
						{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0", "F", "No", "T"},
						{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1", "F", "Yes", "T"},
						{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = ''", "F", "", "T"}
					};
					// Salary rows are filtered by company, assessment and the employees selected
					// in grdvDescription only. The form and quarter selections do not restrict
					// this query. Most columns keep their own names, with no alias. The two period
					// dates are rendered day-month-year by J_SQLDBFormat with the Date column
					// type.
					strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID,"
					                 + "MST_TRANSACTING_PARTY.COMPANY_NAME,"
					                 + "MST_TRANSACTING_PARTY.TAN_NO,"
					                 + "MST_TRANSACTING_PARTY.PAN_NO,"
					                 + "TRN_BASIC_INFO.QTR,"
					                 + "TRN_BASIC_INFO.FORM_NO,"
					                 + "MST_EMPLOYEE.EMPLOYEE_ID,"
					                 + "MST_EMPLOYEE.EMPLOYEE_NAME,"
					                 + "MST_EMPLOYEE.EMPLOYEE_PAN,"
					                 + cmnService.J_SQLDBFormat(strFifth, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES)
					                 + " AS CATEGORY,"
					                 + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date,
					                                            Classes.J_SQLColFormat.DateFormatDDMMYYYY)
					                 + "  AS FROM_DATE,"
					                 + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date,
					                                            Classes.J_SQLColFormat.DateFormatDDMMYYYY)
					                 + "  AS TO_DATE,"
					                 + "TRN_SALARY_DETAILS.TS_BALANCE,"
					                 + "TRN_SALARY_DETAILS.US_16_EA,"
					                 + "TRN_SALARY_DETAILS.US_16_TE,"
					                 + "TRN_SALARY_DETAILS.US_16_AGGREGATE,"
					                 + "TRN_SALARY_DETAILS.INCOME_CHARGEABLE,"
					                 + "TRN_SALARY_DETAILS.AIS_Total,"
					                 + "TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME,"
					                 + "TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT,"
					                 + "TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL,"
					                 + "TRN_SALARY_DETAILS.CVIA_DED_TOTAL,"
					                 + "TRN_SALARY_DETAILS.TOTAL_INCOME,"
					                 + "TRN_SALARY_DETAILS.TAX_TOTAL_INCOME,"
					                 + "TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME,"
					                 + "TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME,"
					                 + "TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE,"
					                 + "TRN_SALARY_DETAILS.US_89_LESS,"
					                 + "TRN_SALARY_DETAILS.TAX_PAYABLE,"
					                 + "TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,"
					                 + "TRN_SALARY_DETAILS.SHORTFALL_TAX,"
					                 + cmnService.J_SQLDBFormat(strTwele_valId, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES)
					                 + " AS CVIA_SEC80CCF_DED_AMOUNT,"
					                 + "TRN_BASIC_INFO.ASST_ID, "
					                 + "TRN_SALARY_DETAILS.TAXABLE_AMOUNT                  AS TAXABLE_AMOUNT, "
					                 + "TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT         AS REPORTED_TAXABLE_AMOUNT, "
					                 + "TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT       AS TOTAL_TAX_DEDUCTED_AMOUNT, "
					                 + "TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL     AS PREVIOUS_TAX_DEDUCTED_TOTAL,"
					                 + cmnService.J_SQLDBFormat(strVelventh_col, Classes.J_SQLColFormat.Case_End,
					                                            Classes.J_ElsePart.YES)
					                 + " AS TAX_DEDUCTED_HIGHER_RATE,"
					                 + "TRN_SALARY_DETAILS.US_16_IA,"
					                 + "TRN_BASIC_INFO.ASST_ID "
					                 + "FROM   MST_TRANSACTING_PARTY,"
					                 + "MST_EMPLOYEE,"
					                 + "TRN_BASIC_INFO,"
					                 + "TRN_SALARY_DETAILS "
					                 + "WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID "
					                 + "AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID "
					                 + "AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID "
					                 + "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)
					                 + ")"
					                 + " AND    TRN_BASIC_INFO.COMPANY_ID    = "
					                 + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
					                 + " AND    TRN_BASIC_INFO.ASST_ID       = "
					                 + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";

					// The options order by employee name, by PAN, or by salary record id. In each
					// case the salary record id breaks ties.
					if (rbnSort1_1.Checked) strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
					else if (rbnSort1_2.Checked) strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_PAN, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
					else if (rbnSort1_3.Checked) strQueryString = strQueryString + " ORDER BY TRN_SALARY_DETAILS.SALARY_DETAILS_ID";

					// The salary layout has no period line. Only the year and the title are filled
					// in.
					rptcls = new crSalaryDetails();

					// In this layout txtFAYear is found in Sections[2], whereas the company report
					// keeps it in Sections[3].
					TextObject T = (TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"];
					// Shows the assessment year as displayed in the combo.
					T.Text = cmbCombo2.Text;

					// The form text still appears in the title even though the query ignores the
					// form.
					string[,] strSpecialValue = {
						{
							"txtReportTitle",
							"Form No. " + cmbCombo3.Text + " - Salary Details"
						}
					};

					// Previews the salary report with the query built above.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, strSpecialValue);
				}
			}
			catch (Exception ex)
			{
				// Only the exception's message text is shown to the user. After that, the method
				// returns normally with no report displayed.
				cmnService.J_UserMessage(ex.Message);
			}
		}
	}
}
