/*
 * Builds and previews a transaction report for the company selected in cmbCombo1, over deductees
 * when cmbCombo2 reads "Party" and over employees when it reads "Employee". The ids selected in
 * grdvDescription are passed to SelectedGridItemsWithSearchData before any SQL is built. The query
 * is then filtered by strSelectedGridItemsWithSearch, strFormNoSelected, the company id and the
 * two masked dates. The query, a Crystal report instance, the date header texts and a title go to
 * rptService.J_PreviewReport. Afterwards the temporary selected-items table is emptied in its own
 * transaction, and any exception is shown to the user as a message.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using JAYA.VB;
using PRINONEX.Classes;
using VB = Microsoft.VisualBasic;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
	    /// <summary>
	    /// Chooses the query and report by exact comparison of cmbCombo2.Text. Any other text,
	    /// including an empty combo, previews nothing but still clears the temporary table.
	    /// </summary>
	    private void PrintPartyEmployeeWiseDetail()
		{
			try {
				
				// This runs before either branch because both queries read
				// strSelectedGridItemsWithSearch inside an IN(...) list. The temporary table
				// cleared at the end is emptied only after the preview returns.
				SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
				
				if (cmbCombo2.Text == "Party") {
					// Each row pairs a condition on MST_DEDUCTEE.DEDUCTEE_CODE with the label to
					// output. For example, a code of '01' comes out as Company and '02' as
					// Non-Company.
					string[,] arrCaseCondition = {
						{"='01'", "T", "Company", "T"},
						{"='02'", "T", "Non-Company", "T"}
					};
					// Unlike arrCaseCondition, each row here holds a whole condition and a column
					// rather than a literal. A challan with an empty CHALLAN_NO yields its
					// TRANSFER_VOUCHER_NO as PAY_DOC_NO. One with an empty TRANSFER_VOUCHER_NO
					// yields its CHALLAN_NO.
					string[,] arrCaseCondition1 = {
						{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
						{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					};
					// All tables are joined in the WHERE clause, so a detail row without a
					// matching challan, section, deductee, category or assessment row is dropped.
					// Both date bounds are inclusive. Each date passes through J_ConvertMMddyyyy
					// and is wrapped on both sides by J_DateOperator. The company id is the item
					// data of cmbCombo1's selected entry, not its text.
					strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, " + 
					                 "       MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " + 
					                 "       MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " + 
					                 "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + 
					                 "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " + 
					                 "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " + 
					                 "      " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, arrCaseCondition) + 
					                 " AS DEDUCTEE_CODE, " + 
					                 "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " + 
					                 "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " + 
					                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " + 
					                 "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " + 
					                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " + 
					                 "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " + 
					                 "       " + cmnService.J_SQLDBFormat(arrCaseCondition1, J_SQLColFormat.Case_End) + 
					                 " AS PAY_DOC_NO, " + 
					                 "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " +
                        			 "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " + 
					                 "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " + 
					                 "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO " + 
					                 "FROM   TRN_BASIC_INFO, " + 
					                 "       TRN_CHALLAN, " + 
					                 "       TRN_DEDUCTEE_DETAILS, " + 
					                 "       MST_TRANSACTING_PARTY, " + 
					                 "       MST_DEDUCTEE, " + 
					                 "       MST_SECTION, " + 
					                 "       MST_CATEGORY, " + 
					                 "       MST_ASSESSMENT " + 
					                 "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND " + 
					                 "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND " + 
					                 "    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND " + 
					                 "    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID AND " +
					                 "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND " + 
					                 "    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND " + 
					                 "    TRN_BASIC_INFO.COMPANY_ID           = " + 
					                 Convert.ToInt32(VB.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + 
					                 " AND " +
					                 "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + 
					                 dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + 
					                 dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

					// Both sort options group by deductee name. The first option then orders by
					// payment date before section, and the second by section before date.
					// CHALLAN_ID breaks remaining ties. If neither button is checked, no ORDER BY
					// is appended and row order is left to the database.
					if (rbnSort1.Checked) {
						strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + 
						                  "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + 
						                  "            MST_SECTION.SECTION_NO, " + 
						                  "            TRN_CHALLAN.CHALLAN_ID";
					} else if (rbnSort2.Checked) {
						strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + 
						                  "            MST_SECTION.SECTION_NO, " + 
						                  "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + 
						                  "            TRN_CHALLAN.CHALLAN_ID";
					}
					
					// The new report is held in the rptcls field so it can be passed by reference
					// to J_PreviewReport.
					PRINONEX.Reports.Transaction.crPartyEmployeeWiseDetail crPartyEmployeeWiseDetail = new PRINONEX.Reports.Transaction.crPartyEmployeeWiseDetail();
					// The date text objects in Sections[2] receive the masked text exactly as
					// typed. The query instead uses the converted form of the same dates.
					rptcls = crPartyEmployeeWiseDetail;
					((CrystalDecisions.CrystalReports.Engine.TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"]).Text = mskFromDate.Text;
					((CrystalDecisions.CrystalReports.Engine.TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"]).Text = mskToDate.Text;
					// Each row pairs a report object name with the text to place in it. Here it
					// sets only the title.
					string[,] arrRptData = {
						{"txtReportTitle", "Deductee Transactions"}
					};
					// The query string is handed over unexecuted, so the preview service is what
					// runs it and binds the result to the report.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrRptData);
				} else if (cmbCombo2.Text == "Employee") {
					// Maps the single-letter MST_EMPLOYEE.CATEGORY to a display label, for example
					// 'S' to "S - Senior Citizen". An empty category maps to an empty label.
					string[,] arrCaseCondition = {
						{"='W'", "T", "W - Female", "T"},
						{"='S'", "T", "S - Senior Citizen", "T"},
						{"='G'", "T", "G - General", "T"},
						{"='O'", "T", "O - Very Senior Citizen", "T"},
						{"=''", "T", "", "T"}
					};
					// Identical to the party branch, so PAY_DOC_NO is resolved the same way for
					// employees.
					string[,] arrCaseCondition1 = {
						{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
						{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					};
					// Employee columns are aliased to the deductee names DEDUCTEE_ID,
					// DEDUCTEE_CODE, DEDUCTEE_NAME and DEDUCTEE_PAN. Unlike the party query, it
					// returns CESS_AMOUNT and TAX_AMOUNT instead of RATE. Its sort is fixed to
					// name, payment date and challan, whatever sort button is checked.
					strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID, " + 
					                 "       MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME, " + 
					                 "       MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO, " + 
					                 "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + 
					                 "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " + 
					                 "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " + 
					                 "      " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, 
					                 arrCaseCondition) + 
					                 " AS DEDUCTEE_CODE, " + 
					                 "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " + 
					                 "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " + 
					                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " + 
					                 "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " + 
					                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " + 
					                 "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " + 
					                 "       " + cmnService.J_SQLDBFormat(arrCaseCondition1, J_SQLColFormat.Case_End) + 
					                 " AS PAY_DOC_NO, " + 
					                 "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " + 
					                 "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " + 
					                 "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " + 
					                 "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO " + 
					                 "FROM   TRN_BASIC_INFO, " + 
					                 "       TRN_CHALLAN, " + 
					                 "       TRN_DEDUCTEE_DETAILS, " + 
					                 "       MST_TRANSACTING_PARTY, " + 
					                 "       MST_EMPLOYEE, " + 
					                 "       MST_SECTION, " + 
					                 "       MST_CATEGORY, " + 
					                 "       MST_ASSESSMENT " + 
					                 "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND " + 
					                 "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND " + 
					                 "    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND " + 
					                 "    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID AND " +
					                 "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND " + 
					                 "    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND " + 
					                 "    TRN_BASIC_INFO.COMPANY_ID           = " + 
					                 Convert.ToInt32(VB.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + 
					                 " AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + 
					                 dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND " + 
					                 "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + 
					                 dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " " + 
					                 "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " + 
					                 "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + 
					                 "       TRN_CHALLAN.CHALLAN_ID";
					// Uses a separate report class from the party branch, but the same Sections[2]
					// text object names, which must exist in both reports.
					PRINONEX.Reports.Transaction.crEmployeeWiseDetail crEmployeeWiseDetail = new PRINONEX.Reports.Transaction.crEmployeeWiseDetail();
					rptcls = crEmployeeWiseDetail;
					((CrystalDecisions.CrystalReports.Engine.TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"]).Text = mskFromDate.Text;
					((CrystalDecisions.CrystalReports.Engine.TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"]).Text = mskToDate.Text;
					// The only difference from the party branch's report data is the title text.
					string[,] arrRptData = {
						{"txtReportTitle", "Employee Transactions"}
					};
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrRptData);
				}

				// Reached after either branch or when neither applies. If building or previewing
				// the report throws, control jumps to the catch and this delete does not run.
				dmlService.J_BeginTransaction();
				dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
				dmlService.J_Commit();
			} catch (Exception exc) {
				// Only the exception message is shown, and the method returns normally afterwards.
				cmnService.J_UserMessage(exc.Message);
			}
		}
    }
}
