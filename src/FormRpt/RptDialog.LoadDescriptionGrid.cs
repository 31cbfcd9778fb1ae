/*
 * Rebuilds the report dialog's selection grid for the report named by a J_Reports value, after
 * emptying the temporary table of previously selected grid items. Each report case first checks
 * the dialog's combo boxes, date masks, check boxes or checked list boxes. On a missing or invalid
 * input it hides the grid or disables printing and returns false. When the inputs pass, the case
 * builds a SQL string from the selected item data and texts and hands it, with a column-layout
 * array, to rptService.J_PopulateGridView, which fills grdvDescription or grdvNewDescription
 * together with cmbSearch. The form fields strSQL, lngBasicInfoID, strFormNoSelected and
 * blnExitGrid carry state between these steps, and blnExitGrid is held false for the whole of each
 * grid fill.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PRINONEX.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;
using static Microsoft.VisualBasic.Compatibility.VB6.Support;
using MsVbCore = Microsoft.VisualBasic.CompilerServices;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Returns false when a case rejects its inputs, when the DeducteeEntriesWithoutChallan
        /// lookups find nothing, when the BSR code combo cannot be filled, or when any exception is
        /// raised. Otherwise it returns true, including for report values no case handles and for
        /// inputs that match no inner branch. What each cmbCombo and clbListBox stands for changes
        /// from report to report, so read each case's query to see which control supplies company,
        /// year or form.
        /// </summary>
        public bool LOADgrdvDescription(J_Reports enmReport)
        {
            // Every database call and conversion below runs inside this try, so a failing query or
            // a Convert on unexpected item data ends in the catch at the bottom.
            try
            {
                // The temporary selected-items table is emptied before any validation, so a call
                // that later returns false still leaves that table empty.
                dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                // Both selection labels are hidden up front, and nothing in this method shows them
                // again.
                lblSelected.Visible = false;
                lblCertificateShowSelected.Visible = false;
                // The report is stored as its integer enum value in shared J_Var state before
                // validation, so the stored index follows the latest request even when the case
                // then returns false.
                J_Var.J_pReportEnumIndex = (int)enmReport;

                switch (enmReport)
                {
                    case J_Reports.CertForm16A26Q:
                        // Passes only when cmbCombo1 and cmbCombo3 are past their first item and
                        // cmbCombo2 has any selected item, including index 0. An index of -1 on
                        // cmbCombo2, or 0 or -1 on either of the others, fails. For example,
                        // indices 1, 0 and 2 pass, while 1, 0 and 0 fail on cmbCombo3.
                        if (!(cmbCombo1.SelectedIndex > 0 && cmbCombo2.SelectedIndex >= 0) || (cmbCombo3.SelectedIndex <= 0))
                        {
                            // On failure, output is forced to the screen option and the print
                            // group is disabled, so printing cannot be chosen until a later call
                            // with complete inputs enables it again.
                            rbnScreen.Checked = true;
                            grpPrint.Enabled = false;
                            return false;
                        }

                        grpPrint.Enabled = true;

                        // The basic-info key is looked up from cmbCombo1's item data, cmbCombo2's
                        // displayed text, cmbCombo3's item data and the literal form number. The
                        // same three selections therefore give a different key for each
                        // certificate form. The value is kept in the form field lngBasicInfoID and
                        // embedded in the query below.
                        lngBasicInfoID = PrinoNex.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), cmbCombo2.Text, Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), "26Q");
                        // Each row of seven strings describes one query column, in the same order
                        // as the SELECT list. Here the ID and combined-details columns carry width
                        // 0 and F in the sixth position, while name and PAN carry 500 and 100 with
                        // T and fill. J_PopulateGridView reads this layout, so adding a column to
                        // the query needs a matching row.
                        string[,] strParameters16A26Q = {{"Deductee ID", "0", "", "R", "", "F", ""}, {"Deductee Name", "500", "S", "", "", "T", "fill"}, {"Deductee PAN", "100", "S", "", "", "T", "fill"}, {"Deductee Details", "0", "", "", "", "F", ""}};
                        // DISTINCT collapses a deductee with several detail rows under the same
                        // basic-info key into one grid row. The fourth column joins name and PAN
                        // with a space. Ordering by name and then ID keeps two deductees with the
                        // same name in a stable order.
                        strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";
                        
                        // blnExitGrid is cleared only around the fill and set again once the grid
                        // and the select-all box are reset; the exception path does not set it
                        // back.
                        blnExitGrid = false;
                        // The last argument is CertForm27D27EQ for this case and every other
                        // certificate case, whatever enmReport holds, so all of them share
                        // whatever behaviour J_PopulateGridView ties to that value.
                        rptService.J_PopulateGridView(grdvNewDescription, strSQL, strParameters16A26Q, ref cmbSearch, true, J_Reports.CertForm27D27EQ);
                        // Unticking the select-all box after the fill means the box starts
                        // unticked for the newly loaded rows.
                        chkSelectDeselect.Checked = false;
                        blnExitGrid = true;
                        break;

                    // Form 27Q follows the same steps as the 26Q case above; only the form literal
                    // passed to the basic-info lookup and the name of the layout array differ.
                    case J_Reports.CertForm16A27Q:
                        if (!(cmbCombo1.SelectedIndex > 0 && cmbCombo2.SelectedIndex >= 0) || (cmbCombo3.SelectedIndex <= 0))
                        {
                            rbnScreen.Checked = true;
                            grpPrint.Enabled = false;
                            return false;
                        }

                        grpPrint.Enabled = true;

                        lngBasicInfoID = PrinoNex.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), cmbCombo2.Text, Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), "27Q");
                        string[,] strParameters16A27Q = { { "Deductee ID", "0", "", "R", "", "F", "" }, { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" }, { "Deductee Details", "0", "", "", "", "F", "" } };
                        strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";

                        blnExitGrid = false;
                        rptService.J_PopulateGridView(grdvNewDescription, strSQL, strParameters16A27Q, ref cmbSearch, true, J_Reports.CertForm27D27EQ);
                        chkSelectDeselect.Checked = false;
                        blnExitGrid = true;
                        break;

                    // The 27EQ case repeats the same checks and query. It differs in the form
                    // literal and in its grid headings, which read Name and PAN rather than
                    // Deductee Name and Deductee PAN.
                    case J_Reports.CertForm27D27EQ:
                        if (!(cmbCombo1.SelectedIndex > 0 && cmbCombo2.SelectedIndex >= 0) || (cmbCombo3.SelectedIndex <= 0))
                        {
                            rbnScreen.Checked = true;
                            grpPrint.Enabled = false;
                            return false;
                        }

                        grpPrint.Enabled = true;

                        lngBasicInfoID = PrinoNex.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), cmbCombo2.Text, Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), "27EQ");
                        string[,] strParameters27D27EQ = { { "Deductee ID", "0", "", "R", "", "F", "" }, { "Name", "500", "S", "", "", "T", "fill" }, { "PAN", "100", "S", "", "", "T", "fill" }, { "Deductee Details", "0", "", "", "", "F", "" } };
                        strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,        MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";

                        blnExitGrid = false;
                        rptService.J_PopulateGridView(grdvNewDescription, strSQL, strParameters27D27EQ, ref cmbSearch, true, J_Reports.CertForm27D27EQ);
                        chkSelectDeselect.Checked = false;
                        blnExitGrid = true;
                        break;

                    // The detail report validates in a fixed order: blank start date, invalid
                    // start date, blank end date, invalid end date, then the J_IsDateGreater
                    // comparison of the two. The first failure hides the grid and returns false.
                    // Validity is tested only after the blank check, so an empty mask never
                    // reaches J_IsDateValid.
                    case J_Reports.PartyEmployeeWiseDetail:
                        if (dtService.J_IsBlankDateCheck(ref mskFromDate, J_ShowMessage.NO))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!(dtService.J_IsDateValid(mskFromDate)))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (dtService.J_IsBlankDateCheck(ref mskToDate, J_ShowMessage.NO))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!(dtService.J_IsDateValid(mskToDate)))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        // Both dates must also pass T_CheckSameFAYear, so a range spanning two
                        // financial years is rejected before any query runs.
                        if (!(PrinoNex.T_CheckSameFAYear(mskFromDate.Text, mskToDate.Text)))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        // cmbCombo1 needs non-empty text and also a selection past the first item;
                        // text alone does not pass the second test.
                        if (cmbCombo1.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!(cmbCombo1.SelectedIndex > 0))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        // cmbCombo2's text picks the Party or Employee branch below. A blank text
                        // returns false. Any other non-blank text matches neither branch, leaves
                        // the grid as it was, and still returns true.
                        if (cmbCombo2.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (cmbCombo2.Text == "Party")
                        {
                            // The IN list of form numbers is built from the three check boxes.
                            // With chkBox1 and chkBox3 ticked it grows to '26Q','27EQ', with a
                            // trailing comma, which the J_Right and J_Mid step then removes to
                            // give '26Q','27EQ'.
                            strFormNoSelected = "";
                            if (chkBox1.Checked)
                                strFormNoSelected = "'26Q',";
                            if (chkBox2.Checked)
                                strFormNoSelected = strFormNoSelected + "'27Q',";
                            if (chkBox3.Checked)
                                strFormNoSelected = strFormNoSelected + "'27EQ',";

                            // With no box ticked, the IN clause would have nothing inside its
                            // parentheses, so a single quoted literal is put there instead.
                            if (strFormNoSelected == "")
                            {
                                strFormNoSelected = "'ZALVINOR'";
                            }

                            // The last character is removed only when it is a comma, so the single
                            // literal set just above passes through unchanged.
                            if (cmnService.J_Right(strFormNoSelected, 1) == ",")
                                strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

                            string[,] strPartyParameters = {{"Deductee ID", "0", "", "R", "", "F", ""}, {"Deductee Name", "500", "S", "", "", "T", "fill"}, {"Deductee PAN", "100", "S", "", "", "T", "fill"} };
                            // Payment dates are bounded inclusively on both sides by the two
                            // masked dates. Each date is converted by J_ConvertMMddyyyy and
                            // wrapped front and back in the delimiter from J_DateOperator. The
                            // company filter uses cmbCombo1's item data, not its text. Rows reach
                            // the deductee master only through a challan, so deductee details with
                            // no matching challan are not listed.
                            strSQL = " SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID, " + "        MST_DEDUCTEE.DEDUCTEE_NAME, " + "        MST_DEDUCTEE.DEDUCTEE_PAN " + " FROM   TRN_BASIC_INFO, " + "        TRN_CHALLAN, " + "        TRN_DEDUCTEE_DETAILS, " + "        MST_DEDUCTEE  " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID  " + " AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID  " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID  " + " AND    TRN_BASIC_INFO.FORM_NO IN " + "         (" + strFormNoSelected + ")  " + " AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "  " + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "  " + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "  " + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + "          MST_DEDUCTEE.DEDUCTEE_PAN";

                            blnExitGrid = false;
                            // The grid is made visible before it is filled, undoing the hide
                            // applied by any earlier failed call.
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strPartyParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
                        }
                        else if (cmbCombo2.Text == "Employee")
                        {
                            // The employee branch ignores the three form check boxes and always
                            // filters on form 24Q.
                            strFormNoSelected = "'24Q'";

                            string[,] strEmployeeParameters = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"} };
                            // Uses the same joins, company filter and inclusive payment-date range
                            // as the party query, but matches PARTY_ID to the employee master and
                            // orders rows by employee name and then ID.
                            strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID, " + "       MST_EMPLOYEE.EMPLOYEE_NAME, " + "       MST_EMPLOYEE.EMPLOYEE_PAN" + " FROM   TRN_BASIC_INFO, " + "       TRN_CHALLAN, " + "       TRN_DEDUCTEE_DETAILS, " + "       MST_EMPLOYEE " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " + " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " + " AND    TRN_BASIC_INFO.FORM_NO IN        " 
                                        + "        (" + strFormNoSelected + ")" + " AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "" + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "" + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "" + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " + "        MST_EMPLOYEE.EMPLOYEE_ID";

                            blnExitGrid = false;
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strEmployeeParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
                        }
                        break;

                    // The summary report needs no date masks. Its period comes from the sort radio
                    // buttons and the cmbCombo3 and cmbCombo4 selections. Its year comes from
                    // cmbCombo2's item data, which the queries use as ASST_ID.
                    case J_Reports.PartyEmployeeWiseSummary:

                        if (cmbCombo1.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!(cmbCombo1.SelectedIndex > 0))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (cmbCombo2.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        // The period filter starts empty. It stays empty when no sort button is
                        // checked, when rbnSort3 is checked, or when either range combo is at
                        // index 0 or below. In those cases every matching row for the year is
                        // listed with no date or quarter restriction.
                        string strPeriodFilter = "";

                        if (rbnSort1.Checked)
                        {
                            if (cmbCombo3.SelectedIndex > 0 && cmbCombo4.SelectedIndex > 0)
                            {
                                // Each end of the month range takes its calendar year from
                                // cmbCombo2's text. A month item data of 3 or less uses J_Left 2
                                // joined to J_Right 2; above 3 it uses J_Left 4. If those return
                                // leading and trailing characters, a text of 2012-13 gives 2013
                                // for item data 1 to 3 and 2012 for 4 upward.
                                int intFromYear = 0, intToYear = 0;
                                if (!(Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) > 3))
                                    intFromYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + 
                                                   cmnService.J_Right(cmbCombo2.Text, 2));
                                else
                                    intFromYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                                // The end month gets its year by the same rule, tested on
                                // cmbCombo4's item data. A text whose selected characters are not
                                // digits makes Convert.ToInt16 throw, which lands in the catch and
                                // returns false.
                                if (!(Convert.ToInt32(GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) > 3))
                                    intToYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + 
                                                 cmnService.J_Right(cmbCombo2.Text, 2));
                                else
                                    intToYear = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                                // The end of the range depends on whether cmbCombo4's text is a
                                // MONTH_DESC row in MST_MONTH. If it is not, the last day is taken
                                // for month 4 of intToYear, whatever cmbCombo4's item data holds.
                                // If it is, that item data is used. The start date always comes
                                // from cmbCombo3's item data and intFromYear.
                                if (!(dmlService.J_IsRecordExist("MST_MONTH", "MONTH_DESC ='" + cmbCombo4.Text.Replace("'", "''") + "'")))
                                    strPeriodFilter = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetFirstDayOfMonth(Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFromYear))) + cmnService.J_DateOperator() + "  AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetLastDayOfMonth(4, intToYear))) + cmnService.J_DateOperator() + " ";
                                else
                                    strPeriodFilter = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetFirstDayOfMonth(Convert.ToInt32(GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFromYear))) + cmnService.J_DateOperator() + "  AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(PrinoNex.GetLastDayOfMonth(Convert.ToInt32(GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intToYear))) + cmnService.J_DateOperator() + " ";
                            }
                        }
                        else if (rbnSort2.Checked)
                        {
                            // For quarter sorting, the filter is an IN list on TRN_BASIC_INFO.QTR
                            // built from the text of the two combos, with cmbCombo3 as the first
                            // quarter and cmbCombo4 as the last.
                            string strQStr = "";

                            if(cmbCombo3.SelectedIndex > 0 && cmbCombo4.SelectedIndex > 0)
                            {
                                // These four tests seed the list with cmbCombo3's own quarter.
                                // That seed is what remains when cmbCombo4's text is not Q1 to Q4,
                                // or when the pair has no branch below that replaces it.
                                if (cmbCombo3.Text == "Q1")
                                    strQStr = "'Q1',";

                                if (cmbCombo3.Text == "Q2")
                                    strQStr = "'Q2',";

                                if (cmbCombo3.Text == "Q3")
                                    strQStr = "'Q3',";

                                if (cmbCombo3.Text == "Q4")
                                    strQStr = "'Q4',";

                                // cmbCombo4's quarter then chooses the range. Q1 gives 'Q1'
                                // whatever cmbCombo3 holds. For Q2, a start of Q1 appends Q2 to
                                // the seeded Q1 to give 'Q1','Q2', and a start of Q3 or Q4 keeps
                                // only the seed. For Q3 and Q4 each earlier start is written out
                                // in full, so Q2 to Q4 gives 'Q2','Q3','Q4'. A start after the
                                // end, such as Q4 to Q3, keeps just the seeded 'Q4'.
                                if (cmbCombo4.Text == "Q1")
                                {
                                    strQStr = "'Q1',";
                                }
                                else if (cmbCombo4.Text == "Q2")
                                {
                                    if (cmbCombo3.Text == "Q1")
                                        strQStr = strQStr + "'Q2',";
                                    else if (cmbCombo3.Text == "Q2")
                                        strQStr = "'Q2',";
                                }
                                else if (cmbCombo4.Text == "Q3")
                                {
                                    if (cmbCombo3.Text == "Q1")
                                        strQStr = "'Q1','Q2','Q3',";

                                    if (cmbCombo3.Text == "Q2")
                                        strQStr = "'Q2','Q3',";

                                    if (cmbCombo3.Text == "Q3")
                                        strQStr = "'Q3',";
                                }
                                else if (cmbCombo4.Text == "Q4")
                                {
                                    if (cmbCombo3.Text == "Q1")
                                        strQStr = "'Q1','Q2','Q3','Q4',";

                                    if (cmbCombo3.Text == "Q2")
                                        strQStr = "'Q2','Q3','Q4',";

                                    if (cmbCombo3.Text == "Q3")
                                        strQStr = "'Q3','Q4',";

                                    if (cmbCombo3.Text == "Q4")
                                        strQStr = "'Q4',";
                                }

                                // A trailing comma, when present, is stripped before the list goes
                                // inside parentheses, so Q2 to Q4 becomes IN ('Q2','Q3','Q4').
                                if (cmnService.J_Right(strQStr, 1) == ",")
                                    strQStr = cmnService.J_Mid(strQStr, 0, strQStr.Length - 1);

                                strPeriodFilter = " AND TRN_BASIC_INFO.QTR IN (" + strQStr + ")";
                            }
                        }
                        else if (rbnSort3.Checked)
                        {
                            // The all-year option leaves the filter empty, the same as when no
                            // sort button is checked.
                            strPeriodFilter = "";
                        }

                        // rbnSort1_1 selects the party listing and rbnSort1_2 the employee
                        // listing. With neither checked, no grid is filled and the method still
                        // returns true.
                        if (rbnSort1_1.Checked)
                        {
                            // The form IN list is built exactly as in the detail report, including
                            // the replacement literal used when no box is ticked.
                            strFormNoSelected = "";
                            if (chkBox1.Checked)
                                strFormNoSelected = "'26Q',";
                            if (chkBox2.Checked)
                                strFormNoSelected = strFormNoSelected + "'27Q',";
                            if (chkBox3.Checked)
                                strFormNoSelected = strFormNoSelected + "'27EQ',";

                            if (strFormNoSelected == "")
                            {
                                strFormNoSelected = "'ZALVINOR'";
                            }

                            if (cmnService.J_Right(strFormNoSelected, 1) == ",")
                                strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

                            string[,] strPartyParameters = {{"Deductee ID", "0", "", "R", "", "F", ""}, {"Deductee Name", "500", "S", "", "", "T", "fill"}, {"Deductee PAN", "100", "S", "", "", "T", "fill"} };
                            // Filters on company from cmbCombo1's item data and on ASST_ID from
                            // cmbCombo2's item data, then appends whatever period filter was built
                            // above. An empty filter simply adds nothing to the WHERE clause.
                            strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID, " + "        MST_DEDUCTEE.DEDUCTEE_NAME, " + "        MST_DEDUCTEE.DEDUCTEE_PAN " + " FROM   TRN_BASIC_INFO, " + "        TRN_CHALLAN, " + "        TRN_DEDUCTEE_DETAILS, " + "        MST_DEDUCTEE  " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID  " + " AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID  " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID  " + " AND    TRN_BASIC_INFO.FORM_NO IN " + "        (" + strFormNoSelected + ")  " + " AND    TRN_BASIC_INFO.COMPANY_ID     = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "  " + " AND    TRN_BASIC_INFO.ASST_ID        = " + Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "  " + strPeriodFilter + "  " + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + "          MST_DEDUCTEE.DEDUCTEE_PAN";

                            blnExitGrid = false;
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strPartyParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
                        }
                        else if (rbnSort1_2.Checked)
                        {
                            // As in the detail report, employees always use form 24Q, whatever the
                            // check boxes hold.
                            strFormNoSelected = "'24Q'";

                            string[,] strEmployeeParameters = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"} };
                            // Besides the challan joins, this query requires the employee master's
                            // company to equal the basic-info company, and it orders by employee
                            // name and then PAN.
                            strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID, " + "       MST_EMPLOYEE.EMPLOYEE_NAME, " + "       MST_EMPLOYEE.EMPLOYEE_PAN" + " FROM   TRN_BASIC_INFO, " + "       TRN_CHALLAN, " + "       TRN_DEDUCTEE_DETAILS, " + "       MST_EMPLOYEE " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID " + " AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID " + " AND    MST_EMPLOYEE.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID "
                                        + " AND    TRN_BASIC_INFO.FORM_NO IN     " + "        (" + strFormNoSelected + ")" + " AND    TRN_BASIC_INFO.COMPANY_ID     = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "" + " AND    TRN_BASIC_INFO.ASST_ID        = " + Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "  " + strPeriodFilter + "" + "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " + "       MST_EMPLOYEE.EMPLOYEE_PAN";

                            blnExitGrid = false;
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strEmployeeParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
                        }
                        break;

                    // The challan report needs text and a selection past the first item in
                    // cmbCombo1, text in cmbCombo2, and at least one ticked entry in each of the
                    // two checked list boxes, which supply form numbers and quarters.
                    case J_Reports.ChallanReport:
                        if (cmbCombo1.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }
                        
                        if (!(cmbCombo1.SelectedIndex > 0))
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (cmbCombo2.Text == "")
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (clbListBox1.CheckedItems.Count == 0)
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        if (clbListBox2.CheckedItems.Count == 0)
                        {
                            grdvDescription.Visible = false;
                            return false;
                        }

                        string strSelectedFormNo = "";

                        // Each checked form is quoted and comma-joined in list order. With 26Q and
                        // 27Q checked, the loop yields '26Q','27Q', and the trailing comma is then
                        // dropped.
                        foreach (int intFormNoIndex in clbListBox1.CheckedIndices)
                        {
                            strSelectedFormNo = strSelectedFormNo + "'" + clbListBox1.Items[intFormNoIndex] + "',";
                        }

                        if (cmnService.J_Right(strSelectedFormNo, 1) == ",")
                            strSelectedFormNo = cmnService.J_Mid(strSelectedFormNo, 0, strSelectedFormNo.Length - 1);

                        string strSelectedQtr = "";

                        // Quarters are joined the same way, so Q1 and Q3 checked give the IN list
                        // 'Q1','Q3'.
                        foreach (int intQtrIndex in clbListBox2.CheckedIndices)
                        {
                            strSelectedQtr = strSelectedQtr + "'" + clbListBox2.Items[intQtrIndex] + "',";
                        }
                        
                        if (cmnService.J_Right(strSelectedQtr, 1) == ",")
                            strSelectedQtr = cmnService.J_Mid(strSelectedQtr, 0, strSelectedQtr.Length - 1);

                        // The three layout rows describe section ID, number and description, and
                        // only the ID is hidden.
                        string[,] strChallanReportParameters = {{"Section ID", "0", "", "R", "", "F", ""}, {"Section No", "500", "S", "", "", "T", "fill"}, {"Section Description", "100", "S", "", "", "T", "fill"} };
                        // Lists each section that has at least one challan under a basic-info
                        // record for the chosen company, year, quarters and forms. DISTINCT keeps
                        // one row per section, sorted by section number.
                        strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strSelectedQtr + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" + strSelectedFormNo + ")     ORDER BY MST_SECTION.SECTION_NO";

						// The section grid is shown and filled only when cmbCombo2's item data is
						// below T_FinancialYearID.F2013_14ID. For that ID and above, the whole
						// details panel, its title, the search controls, the select-all box and
						// the grid are hidden, and the query built above is not run.
						if(Convert.ToInt32(GetItemData( cmbCombo2,cmbCombo2.SelectedIndex)) < T_FinancialYearID.F2013_14ID)
						{
                            this.plnDetails.Visible = true;
                            this.lblGridViewTitle.Visible = true;
                            this.rbnIncrSearch.Visible = true;
                            this.rbnEmbddSearch.Visible = true;
                            this.chkSelectDeselect.Visible = true;
                            this.label2.Visible = true;
                            this.txtSearch.Visible = true;
							this.grdvDescription.Visible = true;
							blnExitGrid = false;
							// The grid is filled only after the surrounding panel and search
							// controls are made visible, since the other branch may have hidden
							// them on an earlier call.
							rptService.J_PopulateGridView(this.grdvDescription, strSQL, strChallanReportParameters, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
						}
						else
						{
                            this.plnDetails.Visible = false;
                            this.lblGridViewTitle.Visible = false;
                            this.rbnIncrSearch.Visible = false;
                            this.rbnEmbddSearch.Visible = false;
                            this.chkSelectDeselect.Visible = false;
                            this.label2.Visible = false;
                            this.txtSearch.Visible = false;
							this.grdvDescription.Visible = false;
						}
                        break;

                    // The challan-wise query report applies the same input checks and builds the
                    // same form and quarter lists as the challan report. It differs in the grid
                    // widths, in passing false as the fifth argument to J_PopulateGridView, and in
                    // also filling a BSR code combo.
                    case J_Reports.ChallanWiseQueryReport:
						if(cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(cmbCombo1.SelectedIndex<=0)
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(clbListBox1.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(clbListBox2.CheckedItems.Count == 0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						string frmno="";
						foreach(int ctr in clbListBox1.CheckedIndices)
						{
							frmno = frmno + "'" + clbListBox1.Items[ctr]  + "',";
						}
						
						if(cmnService.J_Right(frmno,1) == ",")
							frmno = cmnService.J_Mid(frmno, 0, frmno.Length - 1);

						string strQTR="";
						foreach(int ctr in clbListBox2.CheckedIndices)
						{
							strQTR = strQTR + "'" + clbListBox2.Items[ctr] + "',";
						}

						if(cmnService.J_Right(strQTR,1) == ",")
							strQTR = cmnService.J_Mid(strQTR, 0, strQTR.Length - 1);

						// Section number here has width 90 with no fill, and only the description
						// fills spare width.
						string[,] strParameter = {{"Section ID","0","", "R","","F",""},{"Section No","90","S", "","","T", ""},{"Section Description","200","S","","","T", "fill"} };
                        strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(GetItemData(this.cmbCombo1,this.cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(GetItemData(this.cmbCombo2, this.cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strQTR + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" +frmno + ")     ORDER BY MST_SECTION.SECTION_NO";
						
						// The same year threshold decides whether the section grid and its
						// controls are shown and filled or are all hidden.
						if(Convert.ToInt32(GetItemData(this.cmbCombo2,this.cmbCombo2.SelectedIndex)) < T_FinancialYearID.F2013_14ID)
						{
                            this.plnDetails.Visible = true;
                            this.lblGridViewTitle.Visible = true;
                            this.rbnIncrSearch.Visible = true;
                            this.rbnEmbddSearch.Visible = true;
                            this.chkSelectDeselect.Visible = true;
                            this.label2.Visible = true;
                            this.txtSearch.Visible = true;
							this.grdvDescription.Visible = true;
							blnExitGrid = false;
							rptService.J_PopulateGridView(grdvDescription, strSQL, strParameter,ref cmbSearch,false);
                            this.chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
						}
						else
						{
                            this.plnDetails.Visible = false;
                            this.lblGridViewTitle.Visible = false;
                            this.rbnIncrSearch.Visible = false;
                            this.rbnEmbddSearch.Visible = false;
                            this.chkSelectDeselect.Visible = false;
                            this.label2.Visible = false;
                            this.txtSearch.Visible = false;
							this.grdvDescription.Visible = false;
						}
						
						// strSQL is reused for a second query, run whichever way the year
						// threshold went. It lists each distinct non-empty BSR code from challans
						// matching the same company, year, quarters and forms. The code is
						// selected twice, so the result has two columns, both holding the code,
						// for J_PopulateComboBox.
						strSQL = "SELECT DISTINCT TRN_CHALLAN.BSR_CODE,TRN_CHALLAN.BSR_CODE      FROM TRN_CHALLAN,          TRN_BASIC_INFO     WHERE TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID     AND  TRN_BASIC_INFO.COMPANY_ID  = " + Convert.ToInt32(GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + "      AND  TRN_BASIC_INFO.ASST_ID     = " + Convert.ToInt32(GetItemData(cmbCombo2,cmbCombo2.SelectedIndex)) + "     AND  TRN_BASIC_INFO.QTR         IN (" + strQTR + ")     AND  TRN_BASIC_INFO.FORM_NO     IN (" +  frmno + ")     AND  TRN_CHALLAN.BSR_CODE <>''     ORDER BY TRN_CHALLAN.BSR_CODE";

						// The combo is filled with ALL passed as an extra argument. If
						// J_PopulateComboBox reports failure, the method returns false, even
						// though the section grid may already have been filled.
						if(!( dmlService.J_PopulateComboBox(strSQL,ref this.cmbComparisonCombo1, "ALL"))) 
							return false;

						// The caption is set only when cmbCombo1's index is above 2; at lower
						// indices it keeps whatever text it had.
						if(cmbCombo1.SelectedIndex > 2 ) 
							this.lblComparisonBoxTitle1.Text = "BSR Code";
						break;


		// The deductee-wise query report uses the same date, company and Party or Employee checks,
		// and the same party query, as the party-employee detail report.
		case J_Reports.DeducteeWiseQueryReport:
						if(dtService.J_IsBlankDateCheck(ref mskFromDate, J_ShowMessage.NO )) 
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(!(dtService.J_IsDateValid(mskFromDate)))
						{
							grdvDescription.Visible = false;
							return false;
						}

						if(dtService.J_IsBlankDateCheck(ref mskToDate, J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(!(dtService.J_IsDateValid(mskToDate)))
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(!dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO))
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(!(PrinoNex.T_CheckSameFAYear( mskFromDate.Text, mskToDate.Text)))
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(cmbCombo1.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(!(cmbCombo1.SelectedIndex > 0))
						{
							grdvDescription.Visible = false;
							return false;
						}
						if(cmbCombo2.Text == "")
						{
							grdvDescription.Visible = false;
							return false;
						}

						if(cmbCombo2.Text == "Party")
						{
							strFormNoSelected = "";
							if(chkBox1.Checked) 
								strFormNoSelected = "'26Q',";
							if(chkBox2.Checked) 
								strFormNoSelected = strFormNoSelected + "'27Q',";
							if(chkBox3.Checked) 
								strFormNoSelected = strFormNoSelected + "'27EQ',";

							if(strFormNoSelected == "")
							{
								strFormNoSelected = "'ZALVINOR'";
							}

							if(cmnService.J_Right(strFormNoSelected, 1) == ",")
								strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

							string[,] strPartyParameters = {{"Deductee ID", "0", "", "R", "", "F", ""}, {"Deductee Name", "500", "S", "", "", "T", "fill"}, {"Deductee PAN", "100", "S", "", "", "T", "fill"} };
							// Same inclusive payment-date range, company filter and challan joins
							// as the detail report's party query, ordered by deductee name and
							// then PAN.
							strSQL = " SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID, " + "        MST_DEDUCTEE.DEDUCTEE_NAME, " + "        MST_DEDUCTEE.DEDUCTEE_PAN " + " FROM   TRN_BASIC_INFO, " + "        TRN_CHALLAN, " + "        TRN_DEDUCTEE_DETAILS, " + "        MST_DEDUCTEE  " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID  " + " AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID  " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID  " + " AND    TRN_BASIC_INFO.FORM_NO IN " + "         (" + strFormNoSelected + ")  " + " AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "  " + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "  " + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "  " + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + "          MST_DEDUCTEE.DEDUCTEE_PAN";

                            blnExitGrid = false;
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strPartyParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
						}
						else if(cmbCombo2.Text == "Employee")
						{
							strFormNoSelected = "'24Q'";

							string[,] strEmployeeParameters = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"} };
							// Besides the challan joins, MST_EMPLOYEE.COMPANY_ID must equal the
							// basic-info company, so an employee is listed only under the company
							// recorded for them in the master.
							strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID, " + "       MST_EMPLOYEE.EMPLOYEE_NAME, " + "       MST_EMPLOYEE.EMPLOYEE_PAN" + " FROM   TRN_BASIC_INFO, " + "       TRN_CHALLAN, " + "       TRN_DEDUCTEE_DETAILS, " + "       MST_EMPLOYEE " + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " + " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " + " AND    TRN_BASIC_INFO.COMPANY_ID          = MST_EMPLOYEE.COMPANY_ID " + " AND    TRN_BASIC_INFO.FORM_NO IN        " 
                                        + "        (" + strFormNoSelected + ")" + " AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "" + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "" + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + "" + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " + "        MST_EMPLOYEE.EMPLOYEE_ID";

                            blnExitGrid = false;
                            grdvDescription.Visible = true;
                            rptService.J_PopulateGridView(grdvDescription, strSQL, strEmployeeParameters, ref cmbSearch, true);
                            chkSelectDeselect.Checked = false;
                            blnExitGrid = true;
                        }
						break;

		// The file generation log checks only that cmbCombo1 has text. Its query does not use
		// cmbCombo1, so the company list depends only on the checked forms and quarters.
		case J_Reports.FileGenerationLog:
						if(cmbCombo1.Text == "")
						{
							grdvDescription.Visible=false;
							return false;
						}

						if(clbListBox1.CheckedItems.Count==0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						if(clbListBox2.CheckedItems.Count==0)
						{
							grdvDescription.Visible = false;
							return false;
						}

						string strFileGenFormNo="";
						// Forms and quarters are quoted and comma-joined as in the challan cases,
						// with the trailing comma removed.
						foreach(int ctr in clbListBox1.CheckedIndices)
						{
							strFileGenFormNo = strFileGenFormNo + "'" + clbListBox1.Items[ctr] + "',";
						}
						

						if(cmnService.J_Right(strFileGenFormNo,1) == ",")
							strFileGenFormNo = cmnService.J_Mid(strFileGenFormNo, 0, strFileGenFormNo.Length - 1);

						string strFileGenQTR="";
						foreach(int ctr in clbListBox2.CheckedIndices)
						{
							strFileGenQTR = strFileGenQTR + "'" + clbListBox2.Items[ctr] + "',";
						}
						
						if(cmnService.J_Right(strFileGenQTR,1) == ",")
							strFileGenQTR = cmnService.J_Mid(strFileGenQTR, 0, strFileGenQTR.Length - 1);

						// Four columns: a hidden company ID, then PAN, name and TAN, with only the
						// name filling spare width.
						string[,] strFileGenParameters = {{"Company ID", "0", "", "R", "", "F", ""}, {"Company PAN", "100", "S", "", "", "T", ""}, {"Company Name", "500", "S", "", "", "T", "fill"}, {"Company TAN", "100", "S", "", "", "T", ""} };
                        // A company appears once, through DISTINCT, if it has any basic-info
                        // record in the chosen quarters and forms across all years; companies are
                        // sorted by name.
                        strSQL = "SELECT DISTINCT MST_TRANSACTING_PARTY.COMPANY_ID,       MST_TRANSACTING_PARTY.PAN_NO,       MST_TRANSACTING_PARTY.COMPANY_NAME,       MST_TRANSACTING_PARTY.TAN_NO FROM   TRN_BASIC_INFO,       MST_TRANSACTING_PARTY WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID AND    TRN_BASIC_INFO.QTR        IN (" + strFileGenQTR + ") AND    TRN_BASIC_INFO.FORM_NO    IN (" + strFileGenFormNo + ") ORDER BY  MST_TRANSACTING_PARTY.COMPANY_NAME";
						
						blnExitGrid=false;
						this.grdvDescription.Visible=true;
						rptService.J_PopulateGridView(this.grdvDescription,strSQL,strFileGenParameters,ref cmbSearch,true);
						this.chkSelectDeselect.Checked = false;
						blnExitGrid=true;
						break;

		// In the Form 16 cases, cmbCombo1 carries the year and cmbCombo2 the company, the reverse
		// of the other reports. Both must be past their first item; otherwise screen output is
		// forced and printing disabled, as in the certificate cases above.
		case J_Reports.CertForm1624Q:
					if(cmbCombo1.SelectedIndex <= 0 || !(cmbCombo2.SelectedIndex>0))
					{
						rbnScreen.Checked = true;					
						grpPrint.Enabled = false;
						return false;
					}
					grpPrint.Enabled = true;
                    
					// For edition types 7 and 8, the employee group condition is built from
					// cmbCombo3's item data, or cleared when no group past the first item is
					// chosen. Other editions leave strQueryStringGroup as it was.
					if(PRINONEX.Classes.PRINONEX.T_pEditionType == 8 || PRINONEX.Classes.PRINONEX.T_pEditionType == 7)
					{
                    
						if(cmbCombo3.SelectedIndex>0)
						{
							strQueryStringGroup=" AND MST_EMPLOYEE.EMPLOYEE_GROUP_ID = " +  Convert.ToInt32(GetItemData(cmbCombo3,cmbCombo3.SelectedIndex)) + " ";
						}
						else
							strQueryStringGroup="";
					}

					string[,] strParameters = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"}, {"Deductee Details", "0", "", "", "", "F", ""} };
					// Employees are drawn from salary details of form 24Q, quarter Q4, for the
					// company in cmbCombo2 and the year in cmbCombo1. There is no DISTINCT, so the
					// grid gets one row per salary-details row joined to its employee.
					strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN,             MST_EMPLOYEE.EMPLOYEE_NAME + ' ' + MST_EMPLOYEE.EMPLOYEE_PAN  AS EMPLOYEE_DETAILS      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Convert.ToInt32(GetItemData(cmbCombo2,cmbCombo2.SelectedIndex)) + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + "     ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";

					blnExitGrid=false;
					// Fills grdvNewDescription with CertForm27D27EQ as the last argument, like the
					// certificate cases.
					rptService.J_PopulateGridView(grdvNewDescription,strSQL,strParameters,ref cmbSearch,true, J_Reports.CertForm27D27EQ);
					blnExitGrid=true;
					break;

		// Part B repeats the Form 16 checks, the edition-dependent group condition and the 24Q Q4
		// query, and unticks the select-all box after the fill.
		case J_Reports.CertForm1624QPartB:
					if(cmbCombo1.SelectedIndex <= 0 || !(cmbCombo2.SelectedIndex>0))
					{
						rbnScreen.Checked = true;					
						grpPrint.Enabled = false;
						return false;
					}
					grpPrint.Enabled = true;
                    
					if(PRINONEX.Classes.PRINONEX.T_pEditionType == 8 || PRINONEX.Classes.PRINONEX.T_pEditionType == 7)
					{
                    
						if(cmbCombo3.SelectedIndex>0)
						{
							strQueryStringGroup=" AND MST_EMPLOYEE.EMPLOYEE_GROUP_ID = " +  Convert.ToInt32(GetItemData(cmbCombo3,cmbCombo3.SelectedIndex)) + " ";
						}
						else
							strQueryStringGroup="";
					}

					string[,] strParameters1 = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"}, {"Deductee Details", "0", "", "", "", "F", ""} };
					strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN,              MST_EMPLOYEE.EMPLOYEE_NAME + ' ' + MST_EMPLOYEE.EMPLOYEE_PAN  AS EMPLOYEE_DETAILS      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Convert.ToInt32(GetItemData(cmbCombo2,cmbCombo2.SelectedIndex)) + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + "      ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";

					blnExitGrid = false;
					rptService.J_PopulateGridView(grdvNewDescription, strSQL, strParameters1, ref cmbSearch, true, J_Reports.CertForm27D27EQ);
					this.chkSelectDeselect.Checked = false;
					blnExitGrid=true;
                    
					break;

		// All four combos must be past their first item; otherwise the details panel and the first
		// checked-list group are hidden and false is returned.
		case J_Reports.DeducteeEntriesWithoutChallan:
					if(cmbCombo1.SelectedIndex > 0 && cmbCombo2.SelectedIndex > 0 && cmbCombo3.SelectedIndex > 0 && cmbCombo4.SelectedIndex > 0)
					{
						// This lookup passes cmbCombo2's item data, cmbCombo4's text, cmbCombo1's
						// item data and cmbCombo3's text as the form number. These go into the
						// positions the certificate cases fill from cmbCombo1, cmbCombo2,
						// cmbCombo3 and a literal form. A key of 0 means no basic-info record
						// matched, and the same controls are hidden.
						lngBasicInfoID = PrinoNex.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), cmbCombo4.Text, Convert.ToInt32(GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), cmbCombo3.Text);
						if(lngBasicInfoID == 0)
						{
							plnDetails.Visible = false;
							grpCheckedListBox1.Visible = false;
							return false;
						}

						// Counts the detail rows under that key whose CHALLAN_ID is 0. If there
						// are none, the panel is hidden and false is returned, so the grid is
						// shown only when at least one entry lacks a challan.
						if(Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID =" + lngBasicInfoID + " AND CHALLAN_ID = 0")) == 0)
						{
							plnDetails.Visible = false;
							grpCheckedListBox1.Visible = false;
							return false;
						}

						// Two columns: a hidden month key and a visible month label that fills the
						// grid.
						string[,] strParameters2 = {{"MonthYear", "0", "", "", "", "F", ""}, {"Months", "500", "S", "", "", "T", "fill"} };

						// Uses FORMAT and the & operator, Access SQL style, to turn each payment
						// date into a key and a label. A payment in June 2013 gives the key 062013
						// and a label of the abbreviated month name, two spaces and 2013. DISTINCT
						// leaves one row per month that has entries without a challan.
						strSQL = " SELECT DISTINCT FORMAT(PAYMENT_DATE,'MMYYYY')                             AS MMYYYY,         FORMAT(PAYMENT_DATE,'mmm')&'  ' & FORMAT(PAYMENT_DATE,'YYYY') AS MON_YYYY   FROM   TRN_DEDUCTEE_DETAILS  WHERE  BASIC_INFO_ID = " + lngBasicInfoID + "  AND    CHALLAN_ID    = 0  ORDER BY FORMAT(PAYMENT_DATE,'MMYYYY') ";
                        
						// This report has no year threshold. When such entries exist, the panel,
						// its title, the search controls, the select-all box and the grid are all
						// shown before the fill.
						this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;
                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.chkSelectDeselect.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;
						this.grdvDescription.Visible = true;
						blnExitGrid = false;
						// Uses the three-argument overload, with no search combo or flag. The
						// layout's first row also lacks the R marker that the ID columns of the
						// other cases carry.
						rptService.J_PopulateGridView(this.grdvDescription,strSQL,strParameters2);
						this.chkSelectDeselect.Checked = false;
						blnExitGrid = true;
					}
					else
					{
						plnDetails.Visible = false;
						grpCheckedListBox1.Visible = false;
						return false;
					}
					break;

			// The quarter-wise report has no input checks of its own. rbnSort3 lists parties or
			// employees with deduction entries, and rbnSort4 lists employees with Q4 salary
			// details. With neither checked, nothing is filled and true is returned.
			case J_Reports.QuarterWiseReport:
					if(rbnSort3.Checked)
					{
						string[,] strParameters3 = {{"Party ID", "0", "", "R", "", "F", ""}, {"Party Name", "500", "S", "", "", "T", "fill"}, {"Party PAN", "100", "S", "", "", "T", "fill"} };
						string strPartyEmployee = "";
						// The form text decides the master table: 24Q gives the word EMPLOYEE and
						// any other form gives DEDUCTEE. That word is spliced into table and
						// column names, so 26Q yields MST_DEDUCTEE.DEDUCTEE_ID and 24Q yields
						// MST_EMPLOYEE.EMPLOYEE_ID.
						if(cmbCombo3.Text == "24Q")
						{
							strPartyEmployee = "EMPLOYEE";
						}
						else
						{
							strPartyEmployee = "DEDUCTEE";
						}

                        // Form and quarter come from the combo texts with each single quote
                        // doubled; company comes from cmbCombo1's item data and year from
                        // cmbCombo2's. The join goes straight from deductee details to basic info,
                        // not through challans.
                        strSQL = "SELECT DISTINCT MST_" + strPartyEmployee + "." + strPartyEmployee + "_ID,             MST_" + strPartyEmployee + "." + strPartyEmployee + "_NAME,             MST_" + strPartyEmployee + "." + strPartyEmployee + "_PAN      FROM    TRN_BASIC_INFO,             MST_" + strPartyEmployee + ",             TRN_DEDUCTEE_DETAILS      WHERE   TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_" + strPartyEmployee + "." + strPartyEmployee + "_ID      AND     TRN_BASIC_INFO.FORM_NO             ='"+ cmbCombo3.Text.Replace("'", "''") + "'      AND     TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "'      AND     TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + "      AND     TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(GetItemData(cmbCombo2,cmbCombo2.SelectedIndex)) + "      ORDER BY MST_" + strPartyEmployee + "." + strPartyEmployee + "_NAME,             MST_" + strPartyEmployee + "." + strPartyEmployee + "_ID";
						
						blnExitGrid = false;
						rptService.J_PopulateGridView(this.grdvDescription,strSQL,strParameters3,ref cmbSearch,true);
						this.chkSelectDeselect.Checked = false;
						// Setting the box false and then true makes the final assignment a change
						// whatever the prior state. CheckedChanged is therefore raised for the
						// ticked state, and the box ends ticked.
						this.chkSelectDeselect.Checked = true;
						blnExitGrid = true;
					}

					else if(rbnSort4.Checked)
					{
						string[,] strParameters3 = {{"Employee ID", "0", "", "R", "", "F", ""}, {"Employee Name", "500", "S", "", "", "T", "fill"}, {"Employee PAN", "100", "S", "", "", "T", "fill"} };

						// Ignores cmbCombo3 and cmbCombo4 and lists employees from form 24Q,
						// quarter Q4, salary details for the chosen company and year, again ending
						// with the select-all box ticked.
						strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Convert.ToInt32(GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(GetItemData(cmbCombo2,cmbCombo2.SelectedIndex)) + "      ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";

						blnExitGrid = false;
						rptService.J_PopulateGridView(this.grdvDescription,strSQL,strParameters3,ref cmbSearch,true);
						this.chkSelectDeselect.Checked = false;
						this.chkSelectDeselect.Checked = true;
						blnExitGrid = true;
					}
					break;
        }
        // Reached by every case that did not return early and by report values with no case, so
        // true here means no check failed, not that a grid was filled.
        return true;
			
	}
	catch(Exception ex)
	{
		// Any exception, whether from a query, an item-data conversion or the grid fill, is
		// reported by its message text through J_UserMessage, and the method returns false.
		cmnService.J_UserMessage(ex.Message);
		return false;
	}
	
}

    }
}
