/*
 * Checks the report dialog's input for the report named by a J_Reports value before that report
 * runs. It returns true when the input passes and false after showing one message through
 * cmnService.J_UserMessage. Each case tests the dialog's shared controls in a fixed order and
 * stops at the first failure, usually moving focus to the control at fault. The same control
 * stands for different fields in different reports: cmbCombo1 is the financial year for the
 * certificate cases but the company for the challan and quarter-wise cases. A few checks query the
 * database through dmlService or call PrinoNex helpers, and any exception thrown by a check is
 * caught, shown as a message, and returned as false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZALVINOR.VB;
using PRINONEX.Classes;
using DGControl;
using Microsoft.VisualBasic.Compatibility.VB6;
using JResults = System.Windows.Forms.DialogResult;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Validates the dialog for the report given by enmReport and returns true only when every
        /// check for that report passes. Checks run top to bottom inside each case, and the first
        /// failing one shows its message, selects or focuses a control and returns false at once.
        /// Report values with no case here, and the cases with no checks, reach the final return
        /// true. For the combo boxes the pattern is to test blank text first, then require
        /// SelectedIndex above 0. Text typed into a combo that matches no item leaves SelectedIndex
        /// at -1, so it gets the "Invalid" message rather than "Cannot be Blank".
        /// </summary>
        public bool ValidateFields(J_Reports enmReport)
        {
            // The try covers every check, including the database lookups and the Convert calls. A
            // failure in any of them ends in the catch below rather than leaving the dialog.
            try
            {
                // Declared once for the whole switch but only the DeductionsSummary case assigns
                // and reads it, as a count of checked forms.
                int i;
                switch (enmReport)
                {
                    // Listing, Master and Transaction have no input to check, so each breaks
                    // straight to the final return true.
                    case J_Reports.Listing:
                        break;
                    case J_Reports.Master:
                        break;
                    case J_Reports.Transaction:
                        break;
                    // For this certificate cmbCombo1 is the financial year, cmbCombo2 the quarter
                    // and cmbCombo3 the company. A deductee must also be checked in
                    // grdvNewDescription. The next two certificate cases repeat these checks in
                    // the same order and with the same messages.
                    case J_Reports.CertForm16A26Q:
                        // Blank text is tested before the index, so an empty combo gets the
                        // "Cannot be Blank" message rather than "Invalid".
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        // An index of 0 or -1 both fail. Index 0 is refused like an unmatched
                        // entry, so the first item of this list is never accepted as a year.
                        if(cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        // The quarter is only tested for blank text, with no index check, so any
                        // non-empty text passes here.
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo3.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo3.Select();
                            return false;
                        }
                        // An empty string from J_GenerateDataGridViewSelectedId is taken to mean
                        // no row is selected. Focus then goes to the select-all check box, not to
                        // the grid itself.
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same year, quarter, company and deductee checks as the CertForm16A26Q case,
                    // on the same controls.
                    case J_Reports.CertForm16A27Q:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo3.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same four checks again, in the same order, for this certificate.
                    case J_Reports.CertForm27D27EQ:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo3.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Only a deductee selection is needed here, and it is read from
                    // grdvDescription, not from the grdvNewDescription grid the certificates use.
                    case J_Reports.PartyEmployeeWiseDetail:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // A deductee must be checked first. After that the range in cmbCombo3 (from)
                    // and cmbCombo4 (to) is checked as months when rbnSort1 is on, or as quarters
                    // when rbnSort2 is on. With neither button checked, no range check runs and
                    // the case passes.
                    case J_Reports.PartyEmployeeWiseSummary:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        if (rbnSort1.Checked == true)
                        {
                            // Both ends of the month range must be filled before they are
                            // compared. This order means the comparison never runs on a blank
                            // combo.
                            if (cmbCombo3.Text == "")
                            {
                                cmnService.J_UserMessage("FROM MONTH - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }
                            if (cmbCombo4.Text == "")
                            {
                                cmnService.J_UserMessage("TO MONTH - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            // Reads the ItemData of each selected month as a MONTH_ID and fetches
                            // that month's MONTH_ORDER from MST_MONTH, so the ordering comes from
                            // MONTH_ORDER, not from the ids. The check fails when the from month's
                            // order is larger. For example, orders 5 and 3 fail and focus moves to
                            // cmbCombo4, while 3 and 5, or equal orders, pass.
                            if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)))) > Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)))))
                            {
                                cmnService.J_UserMessage("TO MONTH cannot be greater than FROM MONTH");
                                cmbCombo4.Select();
                                return false;
                            }
                        }
                        else if (rbnSort2.Checked == true)
                        {
                            // Quarter mode requires both ends of the quarter range to be filled,
                            // just as month mode does.
                            if (cmbCombo3.Text == "")
                            {
                                cmnService.J_UserMessage("FROM QUARTER - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }
                            if (cmbCombo4.Text == "")
                            {
                                cmnService.J_UserMessage("TO QUARTER - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            // Compares the last character of each quarter's text, taken by
                            // J_Right, as a number. Text ending in 3 for the from quarter and 2
                            // for the to quarter fails, while 2 and 3 pass. If either last
                            // character is not a digit, Convert.ToInt16 throws a FormatException
                            // and the catch shows its message.
                            if (Convert.ToInt16(cmnService.J_Right(cmbCombo3.Text, 1)) > Convert.ToInt16(cmnService.J_Right(cmbCombo4.Text, 1)))
                            {
                                cmnService.J_UserMessage("TO QUARTER cannot be greater than FROM QUARTER");
                                cmbCombo4.Select();
                                return false;
                            }
                        }
                        break;
                    // Here cmbCombo1 is the company, cmbCombo2 the financial year and cmbCombo3
                    // the challan type, which is only tested for blank text. At least one form
                    // must be checked in clbListBox1 and at least one quarter in clbListBox2. A
                    // section in grdvDescription is needed only for the earlier years tested at
                    // the end.
                    case J_Reports.ChallanReport:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Challan Type - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        // CheckedItems.Count is zero when nothing is ticked, so this fails
                        // whenever no form is checked.
                        if (clbListBox1.CheckedItems.Count <= 0)
                        {
                            cmnService.J_UserMessage("Form - Cannot be Blank");
                            clbListBox1.Focus();
                            return false;
                        }
                        if (clbListBox2.CheckedItems.Count <= 0)
                        {
                            cmnService.J_UserMessage("Qtr - Cannot be Blank");
                            // Instead of moving focus, this selects the first entry of the quarter
                            // list. If the list has no items, setting SelectedIndex to 0 throws,
                            // and the catch shows that message instead, still returning false.
                            clbListBox2.SelectedIndex = 0;
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex > 0)
                        {
                            // The ItemData of the selected year is compared with
                            // T_FinancialYearID.F2013_14ID. Only a year whose id is below that
                            // constant must also have a section checked in grdvDescription. A year
                            // id equal to or above it skips the section check.
                            if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < T_FinancialYearID.F2013_14ID)
                            {
                                if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                                {
                                    cmnService.J_UserMessage("Select at least one Section No.");
                                    chkSelectDeselect.Select();
                                    return false;
                                }
                            }
                        }                        
                        break;
                    // Repeats every ChallanReport check in the same order, including the section
                    // check for years below T_FinancialYearID.F2013_14ID.
                    case J_Reports.ChallanWiseQueryReport:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Challan Type - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (clbListBox1.CheckedItems.Count <= 0)
                        {
                            cmnService.J_UserMessage("Form - Cannot be Blank");
                            clbListBox1.Focus();
                            return false;
                        }
                        if (clbListBox2.CheckedItems.Count <= 0)
                        {
                            cmnService.J_UserMessage("Qtr - Cannot be Blank");
                            clbListBox2.SelectedIndex = 0;
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex > 0)
                        {
                            if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < T_FinancialYearID.F2013_14ID)
                            {
                                if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                                {
                                    cmnService.J_UserMessage("Select at least one Section No.");
                                    chkSelectDeselect.Select();
                                    return false;
                                }
                            }
                        }                        
                        break;
                    // In the quarter-wise reports cmbCombo1 is the company and cmbCombo2 the year.
                    // cmbCombo3 holds the form number and cmbCombo4 the quarter, and these two are
                    // checked only for blank text.
                    case J_Reports.QuarterWiseChallanReport:
                        // The company and the year each get a blank test followed by an index
                        // test, as in the challan cases. Only after both pass are the form number
                        // and quarter looked at.
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            // The form number is accepted as any non-empty text. Nothing here
                            // matches it against the list items.
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    // Same six checks as QuarterWiseChallanReport, with no grid selection
                    // required.
                    case J_Reports.QuarterWiseDeducteeReport:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    // Same six checks as the other quarter-wise reports. When rbnSort3 is checked,
                    // at least one party must also be checked in grdvDescription.
                    case J_Reports.QuarterWiseReport:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        // The party grid is consulted only in this sort mode. With rbnSort3 off,
                        // the case passes without any grid selection.
                        if (rbnSort3.Checked == true)
                        {
                            if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                            {
                                cmnService.J_UserMessage("Select at least one Party");
                                chkSelectDeselect.Select();
                                return false;
                            }
                        }
                        break;
                    // The section list is checked only while grpCheckedListBox1 is shown. The
                    // deductee grid check that follows runs in every case, whether the group is
                    // shown or not.
                    case J_Reports.DeducteeWiseQueryReport:
                        if (grpCheckedListBox1.Visible == true)
                        {
                            // Builds a quoted, comma-separated list of the checked section items.
                            // For items A and B checked it is "'A','B',", and the trailing comma
                            // is then cut off. Only its emptiness is tested afterwards, and it is
                            // non-empty as soon as any item is checked, so the test comes down to
                            // whether at least one item is ticked.
                            string strCheckedItems = "";
                            foreach (int intCheckedIndex in clbListBox1.CheckedIndices)
                            {
                                strCheckedItems = strCheckedItems
                                    + "'" + clbListBox1.Items[intCheckedIndex] + "'" + ",";
                            }
                            if (strCheckedItems != "")
                                if (cmnService.J_Right(strCheckedItems, 1) == ",")
                                    strCheckedItems = cmnService.J_Mid(strCheckedItems, 0, strCheckedItems.Length - 1);
                            if (strCheckedItems == "")
                            {
                                cmnService.J_UserMessage("Select at least one Section No.");
                                // Focus goes to the group box that holds the list, not to
                                // clbListBox1 itself.
                                grpCheckedListBox1.Focus();
                                return false;
                            }
                        }
                        // Checked after the section list, so a missing section is reported before
                        // a missing deductee.
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Company and financial year each get a blank test and an index test. Then at
                    // least one form must be ticked in clbListBox1.
                    case J_Reports.DeductionsSummary:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        // Counts the checked indices one by one into i. Two ticked forms give i =
                        // 2 and pass, while none gives 0 and fails.
                        i = 0;
                        foreach (int intCheckedIndex in clbListBox1.CheckedIndices)
                        {
                            i = i + 1;
                        }
                        if (i <= 0)
                        {
                            cmnService.J_UserMessage("Forms Name - Cannot be Blank");
                            // Selects the first form before focusing the list. On an empty list
                            // this assignment throws and the catch reports it.
                            clbListBox1.SelectedIndex = 0;
                            clbListBox1.Focus();
                            return false;
                        }
                        break;
                    // Only the financial year in cmbCombo1 is checked. Every other control is
                    // ignored for this report.
                    case J_Reports.AllDeductionsSummary:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        break;
                    // Only the company in cmbCombo1 is checked, with the usual blank and index
                    // tests.
                    case J_Reports.EmloyeeList:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        break;
                    // The company is optional here, so blank text passes. Non-blank text is
                    // checked against the stored company names, not by SelectedIndex, so typed
                    // text passes whenever it matches a name in MST_TRANSACTING_PARTY.
                    case J_Reports.DeducteeList:
                        if (cmbCombo1.Text != "")
                        {
                            string strCompanyName = cmbCombo1.Text;
                            // When the text is longer than 12 characters, its last 12 characters
                            // are dropped before the name lookup, and the blank before the
                            // "[TAN]" with them, so "NAME [TAN]" is looked up as "NAME". Text of
                            // 12 characters or fewer is looked up whole.
                            if (strCompanyName.Length > 12)
                                strCompanyName = cmnService.J_Left(strCompanyName, strCompanyName.Length - 12).TrimEnd();
                            // The name goes through J_ReplaceQuote before it is placed in the
                            // query text. No matching row gives a null scalar, which
                            // Convert.ToString turns into "", and that is reported as an invalid
                            // company.
                            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM MST_TRANSACTING_PARTY WHERE COMPANY_NAME = '" + cmnService.J_ReplaceQuote(strCompanyName) + "'")) == "")
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }
                        }
                        break;
                    // Only the company in cmbCombo1 is checked, with the usual blank and index
                    // tests.
                    case J_Reports.CompanyDetails:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        break;
                    // At least one company must be checked in grdvDescription. No combo box is
                    // consulted for this report.
                    case J_Reports.FileGenerationLog:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Company Name.");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Here cmbCombo1 is the financial year and cmbCombo2 the company, the reverse
                    // of the challan cases. An employee must be checked in grdvNewDescription.
                    // When rbnExport and rbnSort1 are both checked, a signature path is required
                    // and the password must also pass verification.
                    case J_Reports.CertForm1624Q:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Employee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        // Signature checks apply only to this export mode. Any other combination
                        // of the radio buttons skips them and the case passes.
                        if (rbnExport.Checked == true)
                        {
                            if (rbnSort1.Checked == true)
                            {
                                // The path is tested for empty text before verification, so the
                                // verify call never receives a blank path.
                                if (txtSignaturePath.Text == "")
                                {
                                    cmnService.J_UserMessage("Please select the signature path.");
                                    btnSignaturePath.Select();
                                    return false;
                                }


                                // Path and password are trimmed and handed to
                                // PrinoNex.VERIFY_DIGITAL_SIGNATURE_PASSWORD. A blank password is
                                // not rejected beforehand, so it goes to that call like any other.
                                // A false result moves focus to the password box, and an exception
                                // from the call goes to the catch.
                                if (!PrinoNex.VERIFY_DIGITAL_SIGNATURE_PASSWORD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                {
                                    cmnService.J_UserMessage("Wrong digital signature password");
                                    txtSignaturePassword.Select();
                                    return false;
                                }
                                

                            }
                        }
                        break;
                    // Repeats the CertForm1624Q checks exactly: year, company, employee, and then
                    // the signature path and password in export mode with rbnSort1.
                    case J_Reports.CertForm1624QPartB:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Employee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        if (rbnExport.Checked == true)
                        {
                            if (rbnSort1.Checked == true)
                            {
                                // As in the previous case, an empty path is reported before any
                                // attempt at verification.
                                if (txtSignaturePath.Text == "")
                                {
                                    cmnService.J_UserMessage("Please select the signature path.");
                                    btnSignaturePath.Select();
                                    return false;
                                }

                                // Same trimmed path and password verification as CertForm1624Q,
                                // with focus going to the password box on failure.
                                if (!PrinoNex.VERIFY_DIGITAL_SIGNATURE_PASSWORD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                {
                                    cmnService.J_UserMessage("Wrong digital signature password");
                                    txtSignaturePassword.Select();
                                    return false;
                                }
                            }
                        }
                        break;
                    // A record must be checked in grdvDescription. The status checks then read the
                    // TOTAL_CORRECTION cell of the row holding the current cell, which is not
                    // necessarily a checked row. If no cell is current, reading its RowIndex
                    // throws and the catch reports it.
                    case J_Reports.CorrectionStatement:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        // A statement marked "Cancelled" is refused for this report, and focus
                        // returns to the grid.
                        if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                        {
                            cmnService.J_UserMessage("Correction Statement report not available for Cancelled Statement");
                            grdvDescription.Select();
                            return false;
                        }
                        // When the stored total is "0", UpdateTotalCorrectionBatchWise is called
                        // with the row's BATCH_HEADER_ID parsed as a long. A false result means no
                        // corrections, and a true result returns true straight away. Any other
                        // total breaks to the final return true.
                        if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "0")
                        {
                            if (UpdateTotalCorrectionBatchWise(Convert.ToInt64(grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["BATCH_HEADER_ID"].Value.ToString())) == false)
                            {
                                cmnService.J_UserMessage("No corrections made");
                                grdvDescription.Select();
                                return false;
                            }
                            else
                                return true;
                        }
                        break;
                    // Same record and "Cancelled" checks as CorrectionStatement. Here a total of
                    // "0" fails at once, without calling UpdateTotalCorrectionBatchWise.
                    case J_Reports.CorrectionLog:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                        {
                            cmnService.J_UserMessage("Correction Log report not available for Cancelled Statement");
                            grdvDescription.Select();
                            return false;
                        }
                        if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "0")
                        {
                            cmnService.J_UserMessage("No corrections made");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                    // Needs only one checked record in grdvDescription. The row's TOTAL_CORRECTION
                    // value is not read for this report.
                    case J_Reports.CorCertForm16A26Q:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                    // Same six checks as the quarter-wise reports: company, financial year, form
                    // number and quarter, with no grid selection required.
                    case J_Reports.ITRForm:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Form No. - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        break;
                    // Needs a checked record and refuses a "Cancelled" statement. Unlike
                    // CorrectionStatement and CorrectionLog, a total of "0" is not checked, so it
                    // passes.
                    case J_Reports.CorrectionStatementQuarterly:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                        {
                            cmnService.J_UserMessage("Quarter wise report not available for Cancelled Statement");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                    case J_Reports.CorrectionCertForm16A26Q:
                        // The batch selection is read from grdvDescription1, the second grid.
                        // Focus returns to that grid when no batch is checked.
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Batch");
                            grdvDescription1.Select();
                            return false;
                        }
                        // The correction certificates need a checked batch in grdvDescription1
                        // first. Only then are the deductees in grdvDescription checked, through
                        // this form's own J_GenerateDataGridViewConcatItems.
                        if (J_GenerateDataGridViewConcatItems(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same batch-then-deductee checks as CorrectionCertForm16A26Q, on the same two
                    // grids.
                    case J_Reports.CorrectionCertForm16A27Q:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Batch");
                            grdvDescription1.Select();
                            return false;
                        }
                        if (J_GenerateDataGridViewConcatItems(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Same batch-then-deductee checks as the other two correction certificates.
                    case J_Reports.CorrectionCertForm27D27EQ:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Batch");
                            grdvDescription1.Select();
                            return false;
                        }
                        if (J_GenerateDataGridViewConcatItems(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Deductee");
                            chkSelectDeselect.Select();
                            return false;
                        }
                        break;
                    // Needs only one checked record in grdvDescription, with no status check on
                    // the row.
                    case J_Reports.ReturnReportCorrection:
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            cmnService.J_UserMessage("Select at least one Record");
                            grdvDescription.Select();
                            return false;
                        }
                        break;
                    // Company, financial year, form name and quarter are checked first, since the
                    // lookup below needs all four. Then the database must hold at least one
                    // deductee row without a challan for that return, and at least one record must
                    // be checked in grdvDescription.
                    case J_Reports.DeducteeEntriesWithoutChallan:
                        if (cmbCombo1.Text == "")
                        {
                            cmnService.J_UserMessage("Company - Cannot be Blank");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo1.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Company - Invalid");
                            cmbCombo1.Select();
                            return false;
                        }
                        if (cmbCombo2.Text == "")
                        {
                            cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo2.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Financial Year - Invalid");
                            cmbCombo2.Select();
                            return false;
                        }
                        if (cmbCombo3.Text == "")
                        {
                            cmnService.J_UserMessage("Forms Name - Cannot be Blank");
                            cmbCombo3.Select();
                            return false;
                        }
                        if (cmbCombo4.Text == "")
                        {
                            cmnService.J_UserMessage("Quarter - Cannot be Blank");
                            cmbCombo4.Select();
                            return false;
                        }
                        // T_ReturnBasicInfoId is called with the command, the year's ItemData, the
                        // quarter text, the company's ItemData and the form text, in that order.
                        // Its result is used as BASIC_INFO_ID when counting deductee rows whose
                        // CHALLAN_ID is 0. A count above zero leads to the grid selection check,
                        // and a count of zero leads to the "not found" branch.
                        if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID =" + PrinoNex.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)),cmbCombo4.Text, Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), cmbCombo3.Text) + " AND CHALLAN_ID = 0")) > 0)
                        {
                            if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                            {
                                cmnService.J_UserMessage("Select at least one record");
                                chkSelectDeselect.Select();
                                return false;
                            }
                        }
                        else
                        {
                            // No deductee rows without a challan exist for the chosen return. The
                            // case fails here whatever is selected in the grid, and focus goes
                            // back to the company combo.
                            cmnService.J_UserMessage("Deductees not found!");
                            cmbCombo1.Select();
                            return false;
                        }
                        break;
                }
                // Reached when the chosen case found no fault, and also for any J_Reports value
                // that has no case in the switch.
                return true;
            }
            catch (Exception excp)
            {
                // Whatever was thrown during the checks, its message is shown to the user as-is.
                // The input is then treated as not valid.
                cmnService.J_UserMessage(excp.Message);
                return false;
            }
        }
    }
}
