/*
 * Builds and previews one of two query reports from the dialog's current selections. The grid's
 * selected ids are gathered first. cmbCombo2 then chooses a Party branch (deductee tables, forms
 * 26Q/27Q/27EQ) or an Employee branch (employee tables, form 24Q). Each branch joins the
 * transaction and master tables into one SQL string, adds optional amount filters and an ordering,
 * and writes the chosen filters into text objects on a Crystal report. It then hands the report
 * and query to rptService. The temporary grid-selection table is emptied at the end, and any
 * exception becomes a user message.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using CrystalDecisions.CrystalReports.Engine;

using PRINONEX.Reports.Transaction;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog:Form
	{
		/// <summary>
		/// Reads and overwrites the form-level fields strQueryString, strFormNoSelected and rptcls,
		/// so after a call they hold this report's last query, its unquoted form list and its
		/// report object.
		/// </summary>
		private void PrintDeducteeWiseQueryReport()
		{
			
			try
			{
				// Must run before the query is built, because both branches splice
				// strSelectedGridItemsWithSearch into the PARTY_ID IN(...) clause.
				SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
				// The match is on exact text, so any value other than "Party" or "Employee" builds
				// no report. Even then, execution still falls through to the temp-table cleanup
				// below.
				if (cmbCombo2.Text == "Party")
				{
					string strSectionNoSelected = "";
					// Each checked section item is quoted for SQL and any quote inside it is
					// doubled. Checking 194C and 194J gives "'194C','194J',".
					foreach (int SelectedIndex in clbListBox1.CheckedIndices)
					{
						strSectionNoSelected = strSectionNoSelected + 
						"'" + Convert.ToString(clbListBox1.Items[SelectedIndex]).Replace("'", "''") + "',";
					}

					// The trailing comma is dropped by keeping the first Length - 1 characters, so
					// "'194C','194J'," becomes "'194C','194J'". An empty list is left as it is.
					if (strSectionNoSelected != "")
						if (cmnService.J_Right(strSectionNoSelected, 1) ==  ",") 
							strSectionNoSelected = cmnService.J_Mid(strSectionNoSelected, 0, strSectionNoSelected.Length - 1);
					
					// The form list is built from up to three checkboxes in a fixed order. With
					// chkBox1 and chkBox3 checked it becomes "'26Q','27EQ',", and the trim below
					// turns that into "'26Q','27EQ'".
					strFormNoSelected = "";
					if (chkBox1.Checked)
					{
						strFormNoSelected = "'26Q'" + ",";
					}
					if (chkBox2.Checked)
					{
						strFormNoSelected = strFormNoSelected + "'27Q'" + ",";
					}
					if (chkBox3.Checked)
					{
						strFormNoSelected = strFormNoSelected + "'27EQ'" + ",";
					}
					
					// When no checkbox is ticked, the placeholder 'NONE' keeps the FORM_NO IN(...)
					// list from being empty.
					if (strFormNoSelected == "")
					{
						strFormNoSelected = "'NONE'";
					}
					
					// No emptiness test is needed here, because the string is never empty at this
					// point.
					if (cmnService.J_Right(strFormNoSelected, 1) ==  ",") 
						strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

					// These rows are passed to J_SQLDBFormat with Case_End, and the result becomes
					// the DEDUCTEE_CODE column. Each row pairs a comparison on
					// MST_DEDUCTEE.DEDUCTEE_CODE ('01' or '02') with the text Company or
					// Non-Company.
					string[,] strDeducteeCode = {
					                            	{"='01'", "T", "Company", "T"},
					                            	{"='02'", "T", "Non-Company", "T"}
					                            };
					
					// These rows feed the PAY_DOC_NO column. One row pairs an empty CHALLAN_NO
					// with TRANSFER_VOUCHER_NO, and the other pairs an empty TRANSFER_VOUCHER_NO
					// with CHALLAN_NO.
					string[,] strPaymentProofDocNo = {
					                                 	{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}, 
					                                 	{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					                                 };

					// The joins are written in the WHERE clause. The company id is the item data
					// of the selected cmbCombo1 entry. Both date bounds are inclusive and wrapped
					// in J_DateOperator. The string ends with a space so that the optional AND
					// clauses below can be appended directly.
					strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID,       MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME,       MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO,       MST_CATEGORY.CATEGORY_CODE + ' - ' +                MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY,       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID," +
					"      " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, strDeducteeCode) + " AS DEDUCTEE_CODE,       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE,       MST_SECTION.SECTION_NO                    AS SECTION_NO,       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,       " + cmnService.J_SQLDBFormat(strPaymentProofDocNo, J_SQLColFormat.Case_End) +
						" AS PAY_DOC_NO,       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE,       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_TRANSACTING_PARTY,       MST_DEDUCTEE,       MST_SECTION,       MST_CATEGORY,       MST_ASSESSMENT WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND    MST_SECTION.SECTION_NO             IN(" + strSectionNoSelected + ") AND    TRN_BASIC_INFO.FORM_NO             IN(" + strFormNoSelected + ") AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      IN(" + strSelectedGridItemsWithSearch + ") AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
					
					if (cmbComparisonCombo1.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					else if (cmbComparisonCombo1.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					else if (cmbComparisonCombo1.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					
					// This is the second filter, applied to TOTAL_AMOUNT with the same matching
					// and conversion rules. It is labelled TDS Amount on the report.
					if (cmbComparisonCombo2.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					else if (cmbComparisonCombo2.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					else if (cmbComparisonCombo2.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					
					// In the Party branch the third comparison filters on RATE.
					if (cmbComparisonCombo3.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.RATE  =  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					else if (cmbComparisonCombo3.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.RATE  >  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					else if (cmbComparisonCombo3.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.RATE  <  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					
					// ORDER BY is appended after every filter because SQL needs it last. The two
					// sort options differ only in whether payment date or section number comes
					// second. With neither button checked, no ordering is added.
					if (rbnSort1.Checked)
					{
						strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," + 
						"            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," + 
						"            MST_SECTION.SECTION_NO," + 
						"            TRN_CHALLAN.CHALLAN_ID";
					}
					else if (rbnSort2.Checked)
					{
						strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," + 
						"            MST_SECTION.SECTION_NO," + 
						"            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," + 
						"            TRN_CHALLAN.CHALLAN_ID";
					}
					
					// The new report is stored in the shared rptcls field, which is later passed
					// by ref to the preview call.
					crDeducteeWiseQueryReport objrptParam = new crDeducteeWiseQueryReport();
					rptcls = objrptParam;
					// The filter labels are looked up by name in the report definition's section
					// at index 2. Each one is cast to TextObject before its text is set.
					var reportObjects = rptcls.ReportDefinition.Sections[2].ReportObjects;
					CrystalDecisions.CrystalReports.Engine.TextObject txtFromDateObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtFromDate"]);
					txtFromDateObject.Text = mskFromDate.Text;
					
					CrystalDecisions.CrystalReports.Engine.TextObject txtToDateObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtToDate"]);
					txtToDateObject.Text = mskToDate.Text;
					
					// The quotes are removed only for display, so "'26Q','27EQ'" shows as "Form
					// No. : 26Q,27EQ". With no form checked, the label shows NONE.
					strFormNoSelected = strFormNoSelected.Replace("'","");
					CrystalDecisions.CrystalReports.Engine.TextObject txtFormSelectedObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtFormSelected"]);
					txtFormSelectedObject.Text = "Form No. : " + strFormNoSelected;
					
					// This is display only, after the query has already used the quoted list.
					// "'194C','194J'" is shown as "194C,194J".
					strSectionNoSelected = strSectionNoSelected.Replace("'", "");
					CrystalDecisions.CrystalReports.Engine.TextObject txtSectionNoSelectedObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtSectionNoSelected"]);
					txtSectionNoSelectedObject.Text = "Section No. selected: " + strSectionNoSelected;
					
					// Each filter label is filled only when its value textbox is enabled.
					// Otherwise the report's own default text for that object is kept.
					if (txtComparisonTextBox1.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtAmountPaidFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtAmountPaidFilter"]);
						txtAmountPaidFilterObject.Text = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
					}
					if (txtComparisonTextBox2.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtTDSAmountFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtTDSAmountFilter"]);
						txtTDSAmountFilterObject.Text = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
					}
					if (txtComparisonTextBox3.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtRateFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtRateFilter"]);
						txtRateFilterObject.Text = "Rate : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
					}
					
					// Each row pairs a report text object name with the text to show in it, here
					// the report title.
					string[,] strReportTitle = {
					                           	{"txtReportTitle", "Deductee Wise Query Report"}
					                           };
					
					// Receives the report by ref along with the finished query and the title
					// pairs.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportTitle);
				}
				else if (cmbCombo2.Text == "Employee")
				{
					// The section list is built exactly as in the Party branch.
					string strSectionNoSelected = "";
					foreach (int SelectedIndex in clbListBox1.CheckedIndices)
					{
						strSectionNoSelected = strSectionNoSelected + 
						"'" + Convert.ToString(clbListBox1.Items[SelectedIndex]).Replace("'", "''") + "',";
					}

					if (strSectionNoSelected != "")
						if (cmnService.J_Right(strSectionNoSelected, 1) ==  ",") 
							strSectionNoSelected = cmnService.J_Mid(strSectionNoSelected, 0, strSectionNoSelected.Length - 1);
					
					// The Employee report is always limited to form 24Q. No checkbox is read in
					// this branch.
					strFormNoSelected = "'24Q'";

					// These rows map MST_EMPLOYEE.CATEGORY codes W, S, G and O to descriptive
					// labels, and map an empty code to empty text. The result is exposed under the
					// same DEDUCTEE_CODE alias the Party query uses.
					string[,] strCategory = {
					                        	{"='W'", "T", "W - Female", "T"}, 
					                        	{"='S'", "T", "S - Senior Citizen", "T"}, 
					                        	{"='G'", "T", "G - General", "T"}, 
					                        	{"='O'", "T", "O - Very Senior Citizen", "T"}, 
					                        	{"=''", "T", "", "T"}
					                        };

					string[,] strPaymentProofDocNo = {
					                                 	{"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}, 
					                                 	{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
					                                 };
					
					// This query has the same join shape as the Party query, but it uses
					// MST_EMPLOYEE in place of MST_DEDUCTEE. It selects CESS_AMOUNT, TAX_AMOUNT
					// and FORM_NO, and it leaves out RATE.
					strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID                    AS COMPANY_ID,       MST_TRANSACTING_PARTY.COMPANY_NAME                  AS COMPANY_NAME,       MST_TRANSACTING_PARTY.TAN_NO                        AS TAN_NO,       MST_CATEGORY.CATEGORY_CODE + ' - ' +                MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY,       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID," +
						"      " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, strCategory) + " AS DEDUCTEE_CODE,       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN,       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE,       MST_SECTION.SECTION_NO                    AS SECTION_NO,       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,       " + cmnService.J_SQLDBFormat(strPaymentProofDocNo, J_SQLColFormat.Case_End) +
						" AS PAY_DOC_NO,       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE,       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_TRANSACTING_PARTY,       MST_EMPLOYEE,       MST_SECTION,       MST_CATEGORY,       MST_ASSESSMENT WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND    MST_TRANSACTING_PARTY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND    MST_CATEGORY.CATEGORY_ID           = MST_TRANSACTING_PARTY.D_CATEGORY_ID AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND    MST_SECTION.SECTION_NO            IN(" + strSectionNoSelected + ") AND    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
					
					if (cmbComparisonCombo1.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					else if (cmbComparisonCombo1.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					else if (cmbComparisonCombo1.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox1.Text);
					
					if (cmbComparisonCombo2.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					else if (cmbComparisonCombo2.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					else if (cmbComparisonCombo2.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox2.Text);
					
					// In the Employee branch the third comparison filters CESS_AMOUNT rather than
					// RATE.
					if (cmbComparisonCombo3.Text == "Equal to")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  =  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					else if (cmbComparisonCombo3.Text == "Greater Than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  >  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					else if (cmbComparisonCombo3.Text == "Less than")
						strQueryString += "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  <  " + Convert.ToDouble(txtComparisonTextBox3.Text);
					
					// Both sort options add the same ordering here: employee name, payment date,
					// then challan id.
					if (rbnSort1.Checked)
					{
						strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," + 
						"            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," + 
						"            TRN_CHALLAN.CHALLAN_ID";
					}
					else if (rbnSort2.Checked)
					{
						strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," + 
						"            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," + 
						"            TRN_CHALLAN.CHALLAN_ID";
					}
					
					// The Employee report uses the same text object names and the same section
					// index as the Party report, so the label code below matches the Party branch.
					crEmployeeWiseQueryReport objrptParam = new crEmployeeWiseQueryReport();
					rptcls = objrptParam;
					var reportObjects = rptcls.ReportDefinition.Sections[2].ReportObjects;
					CrystalDecisions.CrystalReports.Engine.TextObject txtFromDateObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtFromDate"]);
					txtFromDateObject.Text = mskFromDate.Text;
					
					CrystalDecisions.CrystalReports.Engine.TextObject txtToDateObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtToDate"]);
					txtToDateObject.Text = mskToDate.Text;
					
					// The form label always shows "Form No. : 24Q".
					strFormNoSelected = strFormNoSelected.Replace("'", "");
					CrystalDecisions.CrystalReports.Engine.TextObject txtFormSelectedObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtFormSelected"]);
					txtFormSelectedObject.Text = "Form No. : " + strFormNoSelected;
					
					strSectionNoSelected = strSectionNoSelected.Replace("'", "");
					CrystalDecisions.CrystalReports.Engine.TextObject txtSectionNoSelectedObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtSectionNoSelected"]);
					txtSectionNoSelectedObject.Text = "Section No. selected: " + strSectionNoSelected;
					
					if (txtComparisonTextBox1.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtAmountPaidFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtAmountPaidFilter"]);
						txtAmountPaidFilterObject.Text = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
					}
					if (txtComparisonTextBox2.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtTDSAmountFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtTDSAmountFilter"]);
						txtTDSAmountFilterObject.Text = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
					}
					// The cess filter is written into the object named txtRateFilter with a "Cess
					// :" prefix.
					if (txtComparisonTextBox3.Enabled == true)
					{
						CrystalDecisions.CrystalReports.Engine.TextObject txtRateFilterObject = ((CrystalDecisions.CrystalReports.Engine.TextObject) reportObjects["txtRateFilter"]);
						txtRateFilterObject.Text = "Cess : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
					}
					
					string[,] strReportTitle = {
					                           	{"txtReportTitle", "Employee Wise Query Report"}
					                           };
					
					// Previews the employee report through the same call and shared rptcls field
					// as the Party branch.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportTitle);
				}
				
				// The temporary selection table is emptied inside a begin/commit pair after either
				// branch. An exception thrown earlier in the try block skips this cleanup.
				dmlService.J_BeginTransaction();
				dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
				dmlService.J_Commit();
			}
			catch (Exception excep)
			{
				// Every failure in building or previewing, such as bad numeric input or a missing
				// report object, shows only its message text, and no report appears.
				cmnService.J_UserMessage(excep.Message);
			}
		}
	}
}
