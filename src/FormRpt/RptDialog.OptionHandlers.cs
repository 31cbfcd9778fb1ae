/*
 * Rebuilds the report dialog's option controls and preview grid whenever the user changes a combo
 * box, check box, list box, date, sort button or comparison value. Every handler first branches on
 * the shared J_Var.J_pReportEnumIndex, so one control can act differently for each report. Layout
 * changes such as visibility, captions, heights and locations are applied before
 * LOADgrdvDescription is called with the matching J_Reports value, so the grid is built against
 * the current settings. A false result from LOADgrdvDescription ends the handler early and skips
 * any later steps in that case. Several handlers also read or fill database-backed combos through
 * dmlService and cmnService, and copy a company address column into txtTextBox1.
 */
using DGControl;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PRINONEX.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : Form
	{
        #region logic(s)

        /// <summary>
        /// Runs when the second combo changes. In most cases the only work is reloading the grid
        /// for the active report. Some reports first show or hide option groups, or refill
        /// cmbCombo3, so that LOADgrdvDescription sees the updated controls. Reports with no case
        /// here ignore the change completely.
        /// </summary>
        private void cmbCombo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                // For the three 16A/27D certificate forms this handler only reloads the grid. The
                // export refresh and the address lookup for those forms are done in
                // cmbCombo3_SelectedIndexChanged.
                case J_ReportEnum.REPORT_CERT_FORM16A26Q:
                    if (!LOADgrdvDescription(J_Reports.CertForm16A26Q))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CERT_FORM16A27Q:
                    if (!LOADgrdvDescription(J_Reports.CertForm16A27Q))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CERT_FORM27D27EQ:
                    if (!LOADgrdvDescription(J_Reports.CertForm27D27EQ))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_DETAIL:
                    // The check is an exact, case-sensitive match on the displayed text. Only
                    // "Party" shows the check box and sort groups; any other text, including an
                    // empty one, hides both before the grid is reloaded.
                    if (cmbCombo2.Text == "Party")
                    {
                        this.grpCheckBox.Visible = true;
                        this.grpSort.Visible = true;
                    }
                    else
                    {
                        this.grpCheckBox.Visible = false;
                        this.grpSort.Visible = false;
                    }
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_SUMMARY:
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CHALLAN_QUERY:
                    // The item data (ASST_ID) of the selected financial year decides whether the
                    // fourth sort option is offered; from 2013-14 on it is hidden. rbnSort1 is selected in both
                    // branches, so a hidden rbnSort4 never stays the active choice.
                    if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, cmbCombo2.SelectedIndex)) >= T_FinancialYearID.F2013_14ID)
                    {
                        this.rbnSort4.Visible = false;
                        this.rbnSort1.Select();
                    }
                    else
                    {
                        this.rbnSort4.Visible = true;
                        this.rbnSort1.Select();
                    }

                    // The grid is reloaded only after the sort buttons have been made visible or
                    // hidden and rbnSort1 has been selected.
                    if (!LOADgrdvDescription(J_Reports.ChallanReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CHALLAN_WISE_QUERY:
                    // Same rule as the challan query: a year from 2013-14 on hides rbnSort4, and
                    // rbnSort1 is always reselected so no hidden option remains chosen.
                    if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, cmbCombo2.SelectedIndex)) >= T_FinancialYearID.F2013_14ID)
                    {
                        this.rbnSort4.Visible = false;
                        this.rbnSort1.Select();
                    }
                    else
                    {
                        this.rbnSort4.Visible = true;
                        this.rbnSort1.Select();
                    }

                    if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    // For the deductee-wise query, "Party" relabels the third comparison box as
                    // "Rate", shows the check box and sort groups with their first two buttons,
                    // and sets grpSort to height 71. Any other text relabels the same box as
                    // "Cess" and hides both groups, leaving grpSort's height unchanged.
                    if (cmbCombo2.Text == "Party")
                    {
                        lblComparisonBoxTitle3.Text = "Rate";
                        grpCheckBox.Visible = true;
                        grpSort.Visible = true;
                        rbnSort1.Visible = true;
                        rbnSort2.Visible = true;
                        grpSort.Height = 71;
                    }
                    else
                    {
                        lblComparisonBoxTitle3.Text = "Cess";
                        grpCheckBox.Visible = false;
                        grpSort.Visible = false;
                    }
                    if (!LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CERT_FORM1624Q:
                    // A SelectedIndex of 0 or -1 skips the group setup entirely, so cmbCombo3 and
                    // its label keep whatever state an earlier selection left them in.
                    if (cmbCombo2.SelectedIndex > 0)
                    {
                        // The employee group selector is handled only for the TRACES and STATUTORY
                        // editions. In any other edition cmbCombo3 is neither filled nor hidden
                        // here.
                        if (PRINONEX.Classes.PRINONEX.T_pEditionType == (int)J_EDITION.TRACES || PRINONEX.Classes.PRINONEX.T_pEditionType == (int)J_EDITION.STATUTORY)
                        {
                            // The group combo appears only when both counts are positive: the
                            // company has at least one row in MST_EMPLOYEE_GROUP and at least one
                            // employee has EMPLOYEE_GROUP_ID > 0. For example, a company with two
                            // groups but no employee assigned to either fails the second count, so
                            // the combo is cleared and hidden.
                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_EMPLOYEE_GROUP WHERE COMPANY_ID = " + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex)))) > 0)
                            {
                                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_EMPLOYEE WHERE EMPLOYEE_GROUP_ID > 0 AND COMPANY_ID = " + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex)))) > 0)
                                {
                                    // grpCombo is 130 high while the group row is shown and 100
                                    // high when it is hidden. Each branch sets the height together
                                    // with the visibility of lblComboTitle3 and cmbCombo3.
                                    grpCombo.Height = 130;
                                    lblComboTitle3.Visible = true;
                                    cmbCombo3.Visible = true;
                                    lblComboTitle3.Text = "Group Name";
                                    // Here the company id is read through VB6.GetItemData, while
                                    // the two count queries above use
                                    // cmnService.J_GetComboBoxItemId on the same selected index.
                                    strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                                    dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, PRINONEX.Classes.PRINONEX.T_AllEmployeesGroupSelectionCertificates);
                                }
                                else
                                {
                                    // The condition 1 = 2 matches no rows, so running the normal
                                    // populate routine empties cmbCombo3 before it is hidden. This
                                    // stops a group list from an earlier company staying loaded.
                                    strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE 1 = 2";
                                    dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3);
                                    lblComboTitle3.Visible = false;
                                    cmbCombo3.Visible = false;
                                    grpCombo.Height = 100;
                                }
                            }
                            else
                            {
                                strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE 1 = 2";
                                dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3);
                                lblComboTitle3.Visible = false;
                                cmbCombo3.Visible = false;
                                grpCombo.Height = 100;
                            }
                        }
                    }

                    // If the grid fails to load, the return also skips the export-option refresh
                    // and the address lookup below, so txtTextBox1 keeps its previous text.
                    if (!LOADgrdvDescription(J_Reports.CertForm1624Q))
                    {
                        return;
                    }
                    // The export radio-button handler is called directly with this handler's
                    // sender and event arguments, so the export options are re-evaluated for the
                    // newly chosen company.
                    rbnExport_CheckedChanged(sender, e);
                    // Reads ADDRESS3 of the company selected in cmbCombo2 and puts it into
                    // txtTextBox1. Convert.ToString turns a null result into an empty string.
                    strSQL = @"SELECT MST_TRANSACTING_PARTY.ADDRESS3
                                   FROM   MST_TRANSACTING_PARTY
                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";

                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    break;
                // Part B follows the same group-selector, grid, export and address steps as the
                // 24Q certificate. The only difference is that it passes
                // J_Reports.CertForm1624QPartB.
                case J_ReportEnum.REPORT_CERT_FORM1624Q_PARTB:
                    if (cmbCombo2.SelectedIndex > 0)
                    {
                        if (PRINONEX.Classes.PRINONEX.T_pEditionType == (int)J_EDITION.TRACES || PRINONEX.Classes.PRINONEX.T_pEditionType == (int)J_EDITION.STATUTORY)
                        {
                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_EMPLOYEE_GROUP WHERE COMPANY_ID = " + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex)))) > 0)
                            {
                                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_EMPLOYEE WHERE EMPLOYEE_GROUP_ID > 0 AND COMPANY_ID = " + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex)))) > 0)
                                {
                                    grpCombo.Height = 130;
                                    lblComboTitle3.Visible = true;
                                    cmbCombo3.Visible = true;
                                    lblComboTitle3.Text = "Group Name";
                                    strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                                    dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, PRINONEX.Classes.PRINONEX.T_AllEmployeesGroupSelectionCertificates);
                                }
                                else
                                {
                                    strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE 1 = 2";
                                    dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3);
                                    lblComboTitle3.Visible = false;
                                    cmbCombo3.Visible = false;
                                    grpCombo.Height = 100;
                                }
                            }
                            else
                            {
                                strSQL = "SELECT EMPLOYEE_GROUP_ID, EMPLOYEE_GROUP_DESC FROM MST_EMPLOYEE_GROUP WHERE 1 = 2";
                                dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3);
                                lblComboTitle3.Visible = false;
                                cmbCombo3.Visible = false;
                                grpCombo.Height = 100;
                            }
                        }
                    }

                    if (!LOADgrdvDescription(J_Reports.CertForm1624QPartB))
                    {
                        return;
                    }
                    rbnExport_CheckedChanged(sender, e);
                    strSQL = @"SELECT MST_TRANSACTING_PARTY.ADDRESS3
                                   FROM   MST_TRANSACTING_PARTY
                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";

                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_ENTRIES_WITHOUT_CHALLAN:
                    if (!LOADgrdvDescription(J_Reports.DeducteeEntriesWithoutChallan))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_QUARTER_WISE:
                    // For the quarter-wise report the grid is loaded only when both cmbCombo3 and
                    // cmbCombo4 have text. If either is empty, the change is ignored.
                    if (cmbCombo3.Text != "" && cmbCombo4.Text != "")
                    {
                        if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
                        {
                            return;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// A carriage return (character 13) sends a Tab keystroke, which moves focus to the next
        /// control. e.Handled is not set, so the Enter key still reaches the combo.
        /// </summary>
        private void cmbCombo2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void cmbCombo2_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when the third combo changes. For the 16A/27D certificate forms, this handler
        /// reloads the grid, refreshes the export options and looks up the address. For the
        /// quarter-wise report it relabels and resizes the sort buttons before loading the grid.
        /// </summary>
        private void cmbCombo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_CERT_FORM16A26Q:
                    if (!LOADgrdvDescription(J_Reports.CertForm16A26Q))
                    {
                        return;
                    }

                    rbnExport_CheckedChanged(sender, e);
                    // For these certificate forms the id of cmbCombo3's selected item is used as
                    // COMPANY_ID, not cmbCombo2's. The matching company's ADDRESS3 is then copied
                    // into txtTextBox1.
                    strSQL = @"SELECT MST_TRANSACTING_PARTY.ADDRESS3
                                   FROM   MST_TRANSACTING_PARTY
                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";

                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    break;
                case J_ReportEnum.REPORT_CERT_FORM16A27Q:
                    if (!LOADgrdvDescription(J_Reports.CertForm16A27Q))
                    {
                        return;
                    }

                    rbnExport_CheckedChanged(sender, e);
                    strSQL = @"SELECT MST_TRANSACTING_PARTY.ADDRESS3
                                   FROM   MST_TRANSACTING_PARTY
                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";

                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    break;
                case J_ReportEnum.REPORT_CERT_FORM27D27EQ:
                    if (!LOADgrdvDescription(J_Reports.CertForm27D27EQ))
                    {
                        return;
                    }
                    rbnExport_CheckedChanged(sender, e);

                    strSQL = @"SELECT MST_TRANSACTING_PARTY.ADDRESS3
                                   FROM   MST_TRANSACTING_PARTY
                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";

                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    break;
                case J_ReportEnum.REPORT_QUARTER_WISE:
                    // The caption of the third sort button follows the form type in cmbCombo3.
                    // "24Q" gives "Employee", "27EQ" gives "Collectee", and any other text,
                    // including an empty one, gives "Deductee".
                    if (cmbCombo3.Text == "24Q")
                    {
                        rbnSort3.Text = "Employee";
                    }
                    else if (cmbCombo3.Text == "27EQ")
                    {
                        rbnSort3.Text = "Collectee";
                    }
                    else
                    {
                        rbnSort3.Text = "Deductee";
                    }

                    // The fourth sort button, "Salary Details", is offered only for form 24Q in
                    // quarter Q4, with grpSort enlarged to 121 to fit it. For example, 24Q with Q3
                    // takes the else branch: the height becomes 99 and the button is hidden.
                    if (cmbCombo3.Text == "24Q" && cmbCombo4.Text == "Q4")
                    {
                        grpSort.Height = 121;
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";
                    }
                    else
                    {
                        grpSort.Height = 99;
                        rbnSort4.Visible = false;
                        // If the button being hidden was the checked one, rbnSort1 is checked
                        // instead so that the hidden option does not stay the active sort.
                        if(rbnSort4.Checked==true)
                            rbnSort1.Checked = true;
                    }

                    if (cmbCombo3.Text != "" && cmbCombo4.Text != "")
                    {
                        if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
                        {
                            return;
                        }
                    }
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_ENTRIES_WITHOUT_CHALLAN:
                    if (!LOADgrdvDescription(J_Reports.DeducteeEntriesWithoutChallan))
                    {
                        return;
                    }
                    break;
            }
        }
        /// <summary>
        /// Applies the same 24Q/Q4 rule to the fourth sort button as the cmbCombo3 handler, because
        /// either combo can complete or change the pair. The rbnSort3 caption is set only in the
        /// cmbCombo3 handler, so it is not updated here.
        /// </summary>
        private void cmbCombo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_QUARTER_WISE:
                    if (cmbCombo3.Text == "24Q" && cmbCombo4.Text == "Q4")
                    {
                        grpSort.Height = 121;
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";
                    }
                    else
                    {
                        grpSort.Height = 99;
                        rbnSort4.Visible = false;
                        if (rbnSort4.Checked == true)
                            rbnSort1.Checked = true;
                    }

                    if (cmbCombo3.Text != "" && cmbCombo4.Text != "")
                    {
                        if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
                        {
                            return;
                        }
                    }
                    break;
                // The deductee-entries-without-challan report reloads its grid on a change to
                // cmbCombo4, just as it does for cmbCombo2 and cmbCombo3.
                case J_ReportEnum.REPORT_DEDUCTEE_ENTRIES_WITHOUT_CHALLAN:
                    if (!LOADgrdvDescription(J_Reports.DeducteeEntriesWithoutChallan))
                    {
                        return;
                    }
                    break;
            }
        }
        /// <summary>
        /// Enter is converted to Tab in the same way as for cmbCombo2.
        /// </summary>
        private void cmbCombo3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void cmbCombo3_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enter in the first text box moves focus on with a Tab keystroke. The key itself is not
        /// suppressed.
        /// </summary>
        private void txtTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void txtTextBox1_Leave(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_GROUP_DETAILS_LIST:
                    break;
                default:
                    break;

            }
        }
        /// <summary>
        /// Toggling a check box reloads the grid for the two party/employee-wise reports and the
        /// deductee-wise query. For other reports the change does nothing here.
        /// </summary>
        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_DETAIL:
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_SUMMARY:
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (!LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport))
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// TextChanged fires on every edit of the masked date, so for these two reports the grid is
        /// reloaded once for each character typed or deleted.
        /// </summary>
        private void mskDate_TextChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_DETAIL:
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (!LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport))
                    {
                        return;
                    }
                    break;
            }
        }
        /// <summary>
        /// For the party/employee-wise summary, the check box group is shown only while rbnSort1_1
        /// is checked. The grid is reloaded on every change of this button group.
        /// </summary>
        private void rbnSort1_123_CheckedChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_SUMMARY:
                    if (this.rbnSort1_1.Checked == true)
                        this.grpCheckBox.Visible = true;
                    else
                        this.grpCheckBox.Visible = false;
                    if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary))
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handles the main sort buttons. For the two summary reports, these buttons choose between
        /// a month range, a quarter range or no range, and that choice sets the visibility of
        /// cmbCombo3 and cmbCombo4. For the quarter-wise report they configure the secondary sort
        /// group. For the two 24Q certificates they show or hide the digital signature fields.
        /// </summary>
        private void rbnSort12345_CheckedChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_PARTY_EMPLOYEE_WISE_QUERY_SUMMARY:
                    if (this.rbnSort1.Checked == true)
                    {
                        grpCombo.Height = 165;
                        lblComboTitle3.Visible = true;
                        cmbCombo3.Visible = true;
                        lblComboTitle4.Visible = true;
                        cmbCombo4.Visible = true;

                        // Both range combos are filled with the same month list, ordered by
                        // MONTH_ORDER rather than by MONTH_ID. They are given different numeric
                        // arguments, 1 and 12, along with J_ComboBoxSelectedIndex.YES. If either
                        // fill fails, the handler stops before the grid is touched.
                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";

                        if (dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, 1, J_ComboBoxSelectedIndex.YES) == false)
                        {
                            return;
                        }

                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo4, 12, J_ComboBoxSelectedIndex.YES) == false)
                        {
                            return;
                        }
                    }
                    else if (this.rbnSort2.Checked == true)
                    {
                        grpCombo.Height = 165;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        // The quarter range uses a fixed Q1 to Q4 list for both combos. The
                        // populate calls are given arguments 1 and 4, and their results are not
                        // checked.
                        string[] arrItems = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrItems, ref this.cmbCombo3, 1);

                        string[] arrItems1 = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrItems1, ref this.cmbCombo4, 4);
                    }
                    else if (this.rbnSort3.Checked == true)
                    {
                        // With rbnSort3, grpCombo shrinks to 87 and both range combos and their
                        // labels are hidden. Among the summary branches, this is the only one that
                        // reloads the grid.
                        grpCombo.Height = 87;
                        this.lblComboTitle3.Visible = false;
                        this.cmbCombo3.Visible = false;
                        this.lblComboTitle4.Visible = false;
                        this.cmbCombo4.Visible = false;
                        if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary))
                        {
                            return;
                        }
                    }
                    break;
                // The deductee-wise summary uses the same month and quarter layout as the
                // party/employee-wise summary. However, none of its branches reload the grid in
                // this handler.
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY_SUMMARY:
                    if (this.rbnSort1.Checked == true)
                    {
                        grpCombo.Height = 165;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, 1, J_ComboBoxSelectedIndex.YES) == false)
                        {
                            return;
                        }

                        strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
                        if (dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo4, 12, J_ComboBoxSelectedIndex.YES) == false)
                        {
                            return;
                        }
                    }
                    else if (this.rbnSort2.Checked == true)
                    {
                        grpCombo.Height = 165;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        string[] arrItems = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrItems, ref this.cmbCombo3, 1);

                        string[] arrItems1 = { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrItems1, ref this.cmbCombo4, 4);
                    }
                    else if (this.rbnSort3.Checked == true)
                    {
                        grpCombo.Height = 87;
                        this.lblComboTitle3.Visible = false;
                        this.cmbCombo3.Visible = false;
                        this.lblComboTitle4.Visible = false;
                        this.cmbCombo4.Visible = false;
                    }
                    break;
                case J_ReportEnum.REPORT_QUARTER_WISE:
                    // plnDetails is hidden first and shown again only by the rbnSort3 and rbnSort4
                    // branches. Choosing the first or second sort therefore leaves it hidden.
                    plnDetails.Visible = false;
                    if (this.rbnSort1.Checked == true)
                    {
                        // With rbnSort1 the secondary sort group is hidden and the grid is not
                        // reloaded.
                        this.grpSort1.Visible = false; 
                    }
                    else if (this.rbnSort2.Checked == true)
                    {
                        this.grpSort1.Visible = true; 
                        this.rbnSort1_1.Visible = true;
                        this.rbnSort1_2.Visible = true;
                        this.rbnSort1_3.Visible = true;
                        // Each branch that shows grpSort1 places it at (550, 42) with height 99.
                        // Only the group caption and the three button captions differ between
                        // branches.
                        this.grpSort1.Location = new Point(550, 42);
                        this.grpSort1.Height = 99;
                        this.grpSort1.Text = "Sort order";
                        this.rbnSort1_1.Text = "Date";
                        this.rbnSort1_2.Text = "Section";
                        this.rbnSort1_3.Text = "As Entered";
                        // rbnSort1_3, "As Entered", is checked every time one of these sorts is
                        // chosen. Any sub-sort picked earlier is therefore reset.
                        rbnSort1_3.Checked = true;
                    }
                    else if (this.rbnSort3.Checked == true)
                    {
                        this.grpSort1.Visible = true; 
                        this.rbnSort1_1.Visible = true;
                        this.rbnSort1_2.Visible = true;
                        this.rbnSort1_3.Visible = true;
                        this.grpSort1.Location = new Point(550, 42);
                        this.grpSort1.Height = 99;
                        this.grpSort1.Text = "Sort order within Challan";
                        this.rbnSort1_1.Text = "Name";
                        this.rbnSort1_2.Text = "Date";
                        this.rbnSort1_3.Text = "As Entered";
                        rbnSort1_3.Checked = true;
                        plnDetails.Visible = true;
                        // Only the third and fourth sort choices reload the quarter-wise grid from
                        // this handler.
                        if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
                        {
                            return;
                        }
                    }
                    else if (this.rbnSort4.Checked == true)
                    {
                        this.grpSort1.Visible = true; 
                        this.rbnSort1_1.Visible = true;
                        this.rbnSort1_2.Visible = true;
                        this.rbnSort1_3.Visible = true;
                        this.grpSort1.Location = new Point(550, 42);
                        this.grpSort1.Height = 99;
                        this.grpSort1.Text = "Sort order";
                        this.rbnSort1_1.Text = "Name";
                        this.rbnSort1_2.Text = "PAN";
                        this.rbnSort1_3.Text = "As Entered";
                        rbnSort1_3.Checked = true;
                        plnDetails.Visible = true;
                        if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
                        {
                            return;
                        }
                    }

                    break;
                case J_ReportEnum.REPORT_CERT_FORM1624Q_PARTB:
                    // For Part B, rbnSort1 shows the signature path, browse button and password,
                    // and fills in a default output folder. rbnSort2 hides only the signature
                    // controls.
                    if (rbnSort1.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        txtSignaturePassword.Visible = true;
                        lblPassword.Visible = true;

                        // The output folder is built under the user's Documents folder from the
                        // text between the first '[' and ']' of the company entry, joined to
                        // cmbCombo1's text. For example, "Sample [S01]" with "FY" gives
                        // Documents\S01_FY\Form16-PartB. The company text must contain a '[' or
                        // indexing arrCompanyParts[1] throws.
                        string myDocPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        txtOutputFolderPath.Text = Path.Combine(myDocPath, Path.Combine((arrCompanyParts[1] + "_" + cmbCombo1.Text), "Form16-PartB"));

                        // The export group is retitled and relabelled as signature details, then
                        // shown. Its location is fixed at y = 80 for this report.
                        this.grpExportToPDF.Text = "Digital Signature Details";
                        this.grpExportToPDF.Visible = true;
                        this.lblOutputFolderPath.Text = "Save to folder";
                        this.lblSignaturePath.Text = "Signature Path (P12 file)";
                        this.lblPassword.Text = "Password";
                        this.grpExportToPDF.Location = new Point(325, 80);
                    }
                    else if (rbnSort2.Checked == true)
                    {
                        // Hiding the signature controls leaves grpExportToPDF visible and keeps
                        // both its caption and the folder path already in txtOutputFolderPath.
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        txtSignaturePassword.Visible = false;
                        lblPassword.Visible = false;
                    }
                    break;
                // The 24Q certificate uses the same steps as Part B. The folder name built here
                // also ends in "Form16-PartB", and the export group is placed at y = 92 instead of
                // 80.
                case J_ReportEnum.REPORT_CERT_FORM1624Q:
                    if (rbnSort1.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        txtSignaturePassword.Visible = true;
                        lblPassword.Visible = true;

                        string myDocPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        txtOutputFolderPath.Text = Path.Combine(myDocPath, Path.Combine((arrCompanyParts[1] + "_" + cmbCombo1.Text), "Form16-PartB"));
                        
                        this.grpExportToPDF.Text = "Digital Signature Details";
                        this.grpExportToPDF.Visible = true;
                        this.lblOutputFolderPath.Text = "Save to folder";
                        this.lblSignaturePath.Text = "Signature Path (P12 file)";
                        this.lblPassword.Text = "Password";
                        this.grpExportToPDF.Location = new Point(325, 92);
                    }
                    else if (rbnSort2.Checked == true)
                    {
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        txtSignaturePassword.Visible = false;
                        lblPassword.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Checking or selecting items in the first list reloads the grid for the challan query,
        /// the challan-wise query and the file generation log.
        /// </summary>
        private void clbListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_CHALLAN_QUERY:
                    if (!LOADgrdvDescription(J_Reports.ChallanReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CHALLAN_WISE_QUERY:
                    if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_FILE_GENERATION_LOG:
                    if (!LOADgrdvDescription(J_Reports.FileGenerationLog))
                    {
                        return;
                    }
                    break;
            }
        }
        /// <summary>
        /// The second list triggers the same reloads as the first for the same three reports.
        /// </summary>
        private void clbListBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_CHALLAN_QUERY:
                    if (!LOADgrdvDescription(J_Reports.ChallanReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_CHALLAN_WISE_QUERY:
                    if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport))
                    {
                        return;
                    }
                    break;
                case J_ReportEnum.REPORT_FILE_GENERATION_LOG:
                    if (!LOADgrdvDescription(J_Reports.FileGenerationLog))
                    {
                        return;
                    }
                    break;
            }
        }
        private void cmbComparisonCombo1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void cmbComparisonCombo1_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// For the deductee-wise query, a comparison choice at index 2 or higher enables the value
        /// box, and index 0 or 1 disables and clears it. For example, picking index 2 makes the box
        /// editable with "0.00", while going back to index 1 greys it out and empties it.
        /// </summary>
        private void cmbComparisonCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (cmbComparisonCombo1.SelectedIndex > 1)
                    {
                        txtComparisonTextBox1.Enabled = true;
                        txtComparisonTextBox1.BackColor = Color.White;
                        // The value is reset to "0.00" on every enabling choice. A number typed
                        // earlier is overwritten even when the user switches between two choices
                        // that both enable the box.
                        txtComparisonTextBox1.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox1.Enabled = false;
                        txtComparisonTextBox1.BackColor = Color.LightGray;
                        txtComparisonTextBox1.Text = "";
                    }
                    break;
            }
        }
        private void cmbComparisonCombo2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        /// <summary>
        /// SelectedItem is null when the typed text matches no list item or nothing is selected. In
        /// that case the text is reported in a message and focus is sent back to the combo.
        /// </summary>
        private void cmbComparisonCombo2_Leave(object sender, EventArgs e)
        {
            if (cmbComparisonCombo2.SelectedItem == null)
            {
                cmnService.J_UserMessage("Data does not exist : " + cmbComparisonCombo2.Text);
                cmbComparisonCombo2.Focus();
                return;
            }
        }
        /// <summary>
        /// The second comparison combo applies the same index rule to txtComparisonTextBox2 for
        /// both the challan-wise and the deductee-wise query.
        /// </summary>
        private void cmbComparisonCombo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_CHALLAN_WISE_QUERY:
                    if (cmbComparisonCombo2.SelectedIndex > 1)
                    {
                        txtComparisonTextBox2.Enabled = true;
                        txtComparisonTextBox2.BackColor = Color.White;
                        txtComparisonTextBox2.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox2.Enabled = false;
                        txtComparisonTextBox2.BackColor = Color.LightGray;
                        txtComparisonTextBox2.Text = "";
                    }

                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (cmbComparisonCombo2.SelectedIndex > 1)
                    {
                        txtComparisonTextBox2.Enabled = true;
                        txtComparisonTextBox2.BackColor = Color.White;
                        txtComparisonTextBox2.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox2.Enabled = false;
                        txtComparisonTextBox2.BackColor = Color.LightGray;
                        txtComparisonTextBox2.Text = "";
                    }
                    break;
            }
        }
        private void cmbComparisonCombo3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void cmbComparisonCombo3_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The third comparison combo applies the same index rule to txtComparisonTextBox3, but
        /// only for the deductee-wise query.
        /// </summary>
        private void cmbComparisonCombo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (cmbComparisonCombo3.SelectedIndex > 1)
                    {
                        txtComparisonTextBox3.Enabled = true;
                        txtComparisonTextBox3.BackColor = Color.White;
                        txtComparisonTextBox3.Text = "0.00";
                    }
                    else
                    {
                        txtComparisonTextBox3.Enabled = false;
                        txtComparisonTextBox3.BackColor = Color.LightGray;
                        txtComparisonTextBox3.Text = "";
                    }
                    break;
            }
        }
        /// <summary>
        /// The value box for comparison 2 is validated only for the challan-wise and deductee-wise
        /// queries. In every other report, keys pass through unchecked.
        /// </summary>
        private void txtComparisonTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_CHALLAN_WISE_QUERY:
                    if (Convert.ToInt64(e.KeyChar) == 13)
                    {
                        SendKeys.Send("{tab}");
                    }

                    // An Enter key first sends a Tab and then still goes through validation. Any
                    // key that gTextBoxValidation rejects is dropped by setting e.Handled, using
                    // the "N,18,2" format string.
                    if (mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,18,2", txtComparisonTextBox2, "") == false)
                    {
                        e.Handled = true;
                    }
                    break;
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (Convert.ToInt64(e.KeyChar) == 13)
                    {
                        SendKeys.Send("{tab}");
                    }

                    if (mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,18,2", txtComparisonTextBox2, "") == false)
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Boxes 1 and 3 are validated only for the deductee-wise query, with the "N,12,2" format
        /// string. Unlike box 2, they have no Enter-to-Tab step.
        /// </summary>
        private void txtComparisonTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtComparisonTextBox1, "") == false)
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }
        private void txtComparisonTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {
                case J_ReportEnum.REPORT_DEDUCTEE_WISE_QUERY:
                    if (mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtComparisonTextBox3, "") == false)
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        #endregion
    }
}
