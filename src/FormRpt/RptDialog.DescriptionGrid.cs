/*
 * Drives the report dialog's description grid: ticking rows, select-all and deselect-all, search
 * filtering, and reloading the grid when the first combo changes. For most reports, ticked rows
 * are copied into the table named by T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, so choices survive a
 * search filter and feed the "record(s) selected" label. The correction reports skip that table
 * and keep a single ticked row in the grid itself. The fields blnExitGrid, blnSelectDeselect and
 * blnTextGrid are shared across the handlers and decide whether a tick change writes to the table.
 * Code that sets a tick itself clears blnExitGrid around the assignment, so
 * grdvDescription_CellValueChanged does not write it a second time. blnTextGrid picks how table
 * rows are keyed: by the numeric ITEM_ID from cell 1, or by an ITEM_NAME text built from two
 * cells.
 */
using DGControl;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog
    {
        /// <summary>
        /// The report enum values are fixed as int constants. J_Var.J_pReportEnumIndex can then be
        /// compared with them directly, and they can serve as case labels in
        /// grdvDescription_CellValueChanged.
        /// </summary>
        private const int CorrectionStatementIndex = (int)J_Reports.CorrectionStatement;
        private const int CorrectionLogIndex = (int)J_Reports.CorrectionLog;
        private const int CorrectionStatementQuarterlyIndex = (int)J_Reports.CorrectionStatementQuarterly;
        private const int ReturnReportCorrectionIndex = (int)J_Reports.ReturnReportCorrection;

        #region "Events"

        #region "DataGridView Events"
        //======================
        private void grdvDescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //this event is used for DataGridView CheckBox Cell to select the only one row
            try
            {
                // The negated test is true when the index equals CorrectionStatementIndex,
                // CorrectionLogIndex or ReturnReportCorrectionIndex. Those reports allow one
                // ticked row at a time.
                if (!(J_Var.J_pReportEnumIndex != CorrectionStatementIndex && J_Var.J_pReportEnumIndex != CorrectionLogIndex) || J_Var.J_pReportEnumIndex == ReturnReportCorrectionIndex)
                {
                    // A RowIndex of -1 means a header cell was clicked, and it leaves every tick
                    // as it is.
                    if (e.RowIndex != -1)
                    {
                        //to deselect selected checkbox
                        foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                        {
                            // Every row whose tick is true or still null is set to false, the
                            // clicked row included. After the steps below, at most one row is
                            // ticked.
                            if (grdvRow.Cells[0].Value == null || Convert.ToBoolean(grdvRow.Cells[0].Value))
                            {
                                grdvRow.Cells[0].Value = false;
                            }
                        }

                        DataGridViewCheckBoxCell grdvCheckBoxCell = (DataGridViewCheckBoxCell)grdvDescription.Rows[e.RowIndex].Cells[0];
                        if (grdvCheckBoxCell.Value == null || Convert.ToBoolean(grdvCheckBoxCell.Value) == false)
                        {
                            // With MultiSelect off, selecting the clicked row drops the highlight
                            // from any row highlighted before.
                            grdvDescription.MultiSelect = false; //DeSelectprevious rows when selecting from checkbox of grid
                            grdvDescription.Rows[e.RowIndex].Selected = true;
                            grdvCheckBoxCell.Value = true;
                        }
                        else
                        {
                            grdvDescription.Rows[e.RowIndex].Selected = false;
                            grdvCheckBoxCell.Value = false;
                        }
                    }
                }
                else if (J_Var.J_pReportEnumIndex == CorrectionStatementQuarterlyIndex)
                {
                    // A header click is ignored here too. Quarter, FinancialYear and FormNo then
                    // keep the values of the last data row clicked.
                    if (e.RowIndex != -1)
                    {
                        //to deselect selected checkbox
                        foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                        {
                            if (grdvRow.Cells[0].Value == null || Convert.ToBoolean(grdvRow.Cells[0].Value))
                            {
                                grdvRow.Cells[0].Value = false;
                            }
                        }

                        DataGridViewCheckBoxCell grdvCheckBoxCell = (DataGridViewCheckBoxCell)grdvDescription.Rows[e.RowIndex].Cells[0];
                        if (grdvCheckBoxCell.Value == null || Convert.ToBoolean(grdvCheckBoxCell.Value) == false)
                        {
                            grdvDescription.MultiSelect = false; //DeSelectprevious rows when selecting from checkbox of grid
                            grdvDescription.Rows[e.RowIndex].Selected = true;
                            grdvCheckBoxCell.Value = true;
                        }
                        else
                        {
                            grdvDescription.Rows[e.RowIndex].Selected = false;
                            grdvCheckBoxCell.Value = false;
                        }


                        // Column layout for this report: cell 2 holds the financial year, cell 3
                        // the form number and cell 4 the quarter.
                        DataGridViewCell grdvcQuarter = grdvDescription.Rows[e.RowIndex].Cells[4];
                        DataGridViewCell grdvcFinYear = grdvDescription.Rows[e.RowIndex].Cells[2];
                        DataGridViewCell grdvcFormNo = grdvDescription.Rows[e.RowIndex].Cells[3];
                        // The third sort option is labelled "Employee" for form 24Q and "Deductee"
                        // for every other form.
                        if (Convert.ToString(grdvcFormNo.Value) == "24Q")
                            rbnSort3.Text = "Employee";
                        else
                            rbnSort3.Text = "Deductee";

                        // Only a Q4 row of form 24Q shows the fourth sort option, and grpSort
                        // grows from 99 to 118 to make room for it.
                        if (Convert.ToString(grdvcQuarter.Value) == "Q4" && Convert.ToString(grdvcFormNo.Value) == "24Q") //means Q4 and 24Q
                        {
                            rbnSort4.Visible = true;
                            rbnSort4.Text = "Salary Details";
                            grpSort.Height = 118;
                        }
                        else
                        {
                            // rbnSort1 is checked before rbnSort4 is hidden, so no hidden option
                            // can stay chosen.
                            rbnSort1.Checked = true;
                            rbnSort4.Visible = false;
                            grpSort.Height = 99;
                        }
                        // The clicked row's values are kept as strings in the dialog's members for
                        // later use outside this handler.
                        Quarter = Convert.ToString(grdvcQuarter.Value);
                        FinancialYear = Convert.ToString(grdvcFinYear.Value);
                        FormNo = Convert.ToString(grdvcFormNo.Value);
                    }
                }
                else
                {
                    // In any other report, a header click empties the selection table and hides
                    // the count label. Unticking chkSelectDeselect raises
                    // chkSelectDeselect_CheckedChanged if it was ticked.
                    if (e.RowIndex < 0) //for deleting the {temp_report_grid_items_selected} table record when clicking sr no. or person name column header
                    {
                        dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                        chkSelectDeselect.Checked = false;
                        lblSelected.Visible = false;
                    }
                    // Set on every click in these reports, so the next value change writes to the
                    // selection table.
                    blnExitGrid = true;
                }
            }
            catch (Exception exErr)
            {
                // Errors are shown as a message to the user and not rethrown.
                cmnService.J_UserMessage(exErr.Message);
            }
        }
        //======================
        private void grdvDescription_KeyDown(object sender, KeyEventArgs e)
        {
            //this event is used for BtnOK Button if User press Enter on DataGridView
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the grid moves focus to the OK button and does not move to the next
                // row.
                BtnOK.Focus();
            }
        }
        //======================
        private void grdvDescription_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The single-row report indexes return before the temp-table sync below. Their
            // selection lives only in the grid ticks, and for
            // CorrectionStatementQuarterlyIndex also in Quarter, FinancialYear and FormNo.
            switch (J_Var.J_pReportEnumIndex)
            {
                // Once parties are ticked, a company is chosen and the date range is valid, this
                // fills clbListBox1 with the distinct sections found in those parties' deductee
                // entries.
                case (int)J_Reports.DeducteeWiseQueryReport:
                    {
                        // An empty string from J_GenerateDataGridViewSelectedId means no row is
                        // ticked. The list group is hidden, and the break still lets the
                        // selection-table step below run.
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            grpCheckedListBox1.Visible = false;
                        }
                        else
                        {
                            if (cmbCombo1.SelectedIndex > 0)
                            {
                                // J_ShowMessage.NO makes a failed date check silent. The group is
                                // hidden and the handler returns.
                                if (dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO))
                                {
                                    strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,MST_SECTION.SECTION_NO " +
                                            "FROM   MST_SECTION,TRN_BASIC_INFO,TRN_CHALLAN,TRN_DEDUCTEE_DETAILS " +
                                            "WHERE  TRN_CHALLAN.BASIC_INFO_ID=TRN_BASIC_INFO.BASIC_INFO_ID " +
                                            "AND    TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                            "AND    MST_SECTION.SECTION_ID=TRN_DEDUCTEE_DETAILS.SECTION_ID " +
                                            "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >=" + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                            "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <=" + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " " +
                                            "AND    TRN_BASIC_INFO.COMPANY_ID=" + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " ";
                                    // The text returned by J_GenerateDataGridViewSelectedId is put
                                    // directly inside IN (...) to match
                                    // TRN_DEDUCTEE_DETAILS.PARTY_ID.
                                    strSQL += "     AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";

                                    // If the list box cannot be filled, the handler returns before
                                    // the selection-table step.
                                    if (PrinoNex.T_PopulateListBox(dmlService.J_pCommand, strSQL, ref clbListBox1) == false) return;


                                    grpCheckedListBox1.Visible = true;
                                    grpCheckedListBox1.Text = "Select Section No.";
                                    // The group box sits at a fixed spot for this report;
                                    // DeducteeEntriesWithoutChallan uses a different one.
                                    grpCheckedListBox1.Location = new Point(737, 138);
                                    clbListBox1.Visible = true;
                                    // Every section found starts ticked, so by default the report
                                    // covers all of them.
                                    for (int Index = 0; Index <= clbListBox1.Items.Count - 1; Index++)
                                    {
                                        clbListBox1.SetItemCheckState(Index, CheckState.Checked);
                                    }
                                }
                                else
                                {
                                    grpCheckedListBox1.Visible = false;
                                    // Each early return in this switch also skips the
                                    // selection-table step below.
                                    return;
                                }
                            }
                            else
                            {
                                grpCheckedListBox1.Visible = false;
                                return;
                            }
                        }
                    }
                    break;
                // The four single-row correction reports leave here and never touch the selection
                // table.
                case CorrectionStatementIndex:
                    return;
                case CorrectionLogIndex:
                    return;
                case CorrectionStatementQuarterlyIndex:
                    return;
                case ReturnReportCorrectionIndex:
                    return;
                // All four combos must have a choice, otherwise the group is hidden and the
                // handler returns. When no row is ticked, the group is hidden but the handler goes
                // on to the selection-table step.
                case (int)J_Reports.DeducteeEntriesWithoutChallan:
                    {
                        if (cmbCombo1.SelectedIndex > 0 && cmbCombo2.SelectedIndex > 0 && cmbCombo3.SelectedIndex > 0 && cmbCombo4.SelectedIndex > 0)
                        {
                            if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                            {
                                grpCheckedListBox1.Visible = false;
                            }
                            else
                            {
                                // The ticked grid values are compared with PAYMENT_DATE formatted
                                // as MMYYYY. Only entries with CHALLAN_ID 0 are counted.
                                strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,MST_SECTION.SECTION_NO " +
                                         "FROM   TRN_DEDUCTEE_DETAILS " +
                                         "INNER JOIN MST_SECTION " +
                                         "ON TRN_DEDUCTEE_DETAILS.SECTION_ID=MST_SECTION.SECTION_ID " +
                                         "WHERE  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMYYYY')  IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
                                         "AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID=0 ";
                                strSQL += "ORDER BY MST_SECTION.SECTION_ID ";
                                // If the list box cannot be filled, the handler returns before the
                                // selection-table step.
                                if (PrinoNex.T_PopulateListBox(dmlService.J_pCommand, strSQL, ref clbListBox1) == false) return;

                                grpCheckedListBox1.Visible = true;
                                grpCheckedListBox1.Text = "Select Section No.";
                                grpCheckedListBox1.Location = new Point(650, 44);
                                clbListBox1.Visible = true;
                                // As in the other report, every section found starts ticked.
                                for (int Index = 0; Index <= clbListBox1.Items.Count - 1; Index++)
                                {
                                    clbListBox1.SetItemCheckState(Index, CheckState.Checked);
                                }
                            }
                        }
                        else
                        {
                            grpCheckedListBox1.Visible = false;
                            return;
                        }
                    }
                    break;
            }

            //the purpose of the following code is to insert or delete TEMP_REPORT_GRID_ITEMS_SELECTED , WHICH MAINTAIN DATAGRIDVIEW SELECTED RECORD

            //TEMP_REPORT_GRID_ITEMS_SELECTED TABLE PROVIDE THE RECORD  WHEN USER CLICKED{'SELECT DESELECT' CHECKBOX & TXTSERACH TEXTBOX


            if (blnExitGrid == false) return;
            // The test at 247 reads whether the checkbox cell is selected (highlighted), not its
            // value. Each such row toggles its entry: the row is inserted when absent and deleted
            // when present. For example, if the cell of the row with ITEM_ID 5 is selected, one
            // event inserts 5 and the next event removes it.
            if (grdvDescription.RowCount > 0)
            {
                foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                {
                    if (grdvRow.Cells[0].Selected == true)
                    {
                        if (blnTextGrid == false)
                        {
                            // A result of zero rows from this lookup on ITEM_ID means the item is
                            // not yet stored.
                            if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value)), J_QueryType.DirectQuery) == 0)
                            {
                                // In ID mode, ITEM_NAME is stored as cell 3, then " - ", then cell
                                // 2. The same order must be used wherever it is looked up.
                                strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value)) + ",'" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "')";
                                dmlService.J_ExecSql(strSQL);
                            }
                            else
                            {
                                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value));
                                dmlService.J_ExecSql(strSQL);
                            }
                        }
                        else
                        {
                            // In text mode there is no numeric key, so the row is matched on
                            // ITEM_NAME built as cell 1, " - ", cell 2. Each part goes through
                            // J_ReplaceQuote.
                            if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "'", J_QueryType.DirectQuery) == 0)
                            {
                                strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "')";
                                dmlService.J_ExecSql(strSQL);
                            }
                            else
                            {
                                strSQL = "DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "'";
                                dmlService.J_ExecSql(strSQL);
                            }
                        }
                    }
                }
                // lngSelectedCount is taken from J_ReturnNoOfRows on a COUNT query. The label is
                // shown only while that value is above zero.
                lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
                if (lngSelectedCount > 0)
                {
                    lblSelected.Visible = true;
                    lblSelected.Text = lngSelectedCount + " record(s) selected";
                }
                else
                    lblSelected.Visible = false;
            }
        }
        //======================
        private void grdvDescription_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            //this event is used to raise the CellChanged Event in DataGridView when user select
            if (grdvDescription.IsCurrentCellDirty)
            {
                // Commits the checkbox edit at once. Without this, CellValueChanged would be
                // raised only when the cell loses focus, not on each click.
                grdvDescription.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        //===================
        private void chkSelectDeselect_CheckedChanged(object sender, System.EventArgs e)
        {

            //this event is used for (SELECT ALL/ DESELECT ALL) attribute
            try
            {
                // With the grid hidden, the checkbox is forced back off and the handler quits. The
                // forced change re-enters this handler and hits the same return.
                if (grdvDescription.Visible == false)
                {
                    chkSelectDeselect.Checked = false;//don’t raise event
                    return;
                }


                // txtSearch_TextChanged clears blnSelectDeselect while it unticks this box, so the
                // handler returns here and the stored selection stays.
                if (blnSelectDeselect == false) return;

                Cursor = Cursors.WaitCursor;
                blnDeleteTempGridRecord = true;

                foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                {
                    if (chkSelectDeselect.Checked)
                    {
                        //SELECT ATTRIBUTE
                        if (grdvRow.Cells[0].Value == null || !Convert.ToBoolean(grdvRow.Cells[0].Value))
                        {

                            // Unlike the deselect branch, blnExitGrid is left as it is here, so
                            // grdvDescription_CellValueChanged may run its table step for each row
                            // ticked.
                            grdvRow.Cells[0].Value = true;
                        }
                    }
                    else
                    {
                        //DESELECT ATTRIBUTE
                        if (grdvRow.Cells[0].Value == null || Convert.ToBoolean(grdvRow.Cells[0].Value))
                        {
                            blnExitGrid = false; //don't raise event grdvDescription_CellValueChanged() because we insert/delete in event 

                            grdvRow.Cells[0].Value = false;

                            //raise event grdvDescription_CellValueChanged() again for later ticks
                            blnExitGrid = true;
                        }
                        // The selected-label text is cleared on each row passed while deselecting.
                        strSelectedLabel = "";
                    }
                }

                blnDeleteTempGridRecord = false;

                // Hands SelectedGridItemsWithSearchData the ticked ids, and only when the grid has
                // rows.
                if (blnDeleteTempGridRecord == false && grdvDescription.Rows.Count > 0) SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                //when datagridview checkbox is checked
                if (chkSelectDeselect.Checked)
                {
                    // Every shown row with a non-null cell 1 is added to the selection table
                    // unless a matching entry exists. J_IsRecordExist keeps the table free of
                    // duplicates when select-all runs twice.
                    if (grdvDescription.RowCount > 0)
                    {
                        foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                        {
                            if (grdvRow.Cells[1].Value == null == false)
                            {
                                if (blnTextGrid == false)
                                {
                                    if (!dmlService.J_IsRecordExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value))))
                                    {
                                        // In ID mode the stored name is cell 3, " - ", cell 2, the
                                        // same format grdvDescription_CellValueChanged uses.
                                        strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value)) + ",'" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "')";
                                        dmlService.J_ExecSql(strSQL);
                                    }
                                }
                                else
                                {
                                    // In text mode the row is matched and stored by cell 1, " - ",
                                    // cell 2.
                                    if (!dmlService.J_IsRecordExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "'"))
                                    {
                                        strSQL = "INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "')";
                                        dmlService.J_ExecSql(strSQL);
                                    }

                                }
                            }
                        }
                        // The label shows the value J_ReturnNoOfRows gives for the COUNT query.
                        lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);

                        if (lngSelectedCount > 0)
                        {
                            lblSelected.Visible = true;
                            lblSelected.Text = lngSelectedCount + " record(s) selected";
                        }
                        else
                            lblSelected.Visible = false;
                    }
                }
                else
                {
                    // With no search text, deselect-all empties the whole table. With a filter
                    // active, only the shown rows are deleted, so rows hidden by the filter stay
                    // chosen. Example: 10 stored and 3 shown gives 7 left.
                    if (txtSearch.Text.Trim() == "")
                    {

                        dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                        lblSelected.Visible = false;
                        lngSelectedCount = 0;
                    }
                    else
                    {
                        foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                        {
                            if (grdvRow.Cells[1].Value == null == false)
                            {
                                // The delete uses the same key as the insert: ITEM_ID in ID mode,
                                // or the "cell 1 - cell 2" name in text mode.
                                if (blnTextGrid == false)
                                    dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value))); 
                                else
                                    dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "'");
                            }
                        }

                        // The label is refreshed from the remaining entries, or hidden when none
                        // are left.
                        lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
                        if (lngSelectedCount > 0)
                        {
                            lblSelected.Visible = true;
                            lblSelected.Text = lngSelectedCount + " record(s) selected";
                        }
                        else
                            lblSelected.Visible = false;
                    }
                }
                // The wait cursor is reset both on success and in the catch. Exceptions in this
                // handler are swallowed with no message.
                Cursor = Cursors.Default;
            }
            catch
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region "Textbox Events"
        //=====================
        private void radio_Checked(object sender, EventArgs e)
        {
            // One handler serves several radio buttons. The two named search radios choose
            // Embedded search; any other sender chooses Incremental.
            RadioButton rbn = (RadioButton)sender;
            if (rbn.Name == "rbnEmbddSearch" || rbn.Name == "rbnNewEmbddSearch")
                enmSearchType = J_SearchType.Embedded;
            else
                enmSearchType = J_SearchType.Incremental;
        }
        //====================
        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Select-all is unticked with blnSelectDeselect held false.
                // chkSelectDeselect_CheckedChanged then returns early and does not clear the
                // stored selection.
                if (chkSelectDeselect.Checked)//deselect all
                {
                    blnSelectDeselect = false;
                    chkSelectDeselect.Checked = false;
                    blnSelectDeselect = true;
                }

                // In single-column style, the grid is bound to the data set's default view,
                // filtered with LIKE '%text%' on column 1. Typing "ab" matches any row whose
                // column 1 contains "ab". This branch does not re-tick rows from the selection
                // table.
                if (rptService.J_pGridMultipleColumnStyle == false)
                {
                    // Nothing is filtered until a grid data set has been loaded.
                    if (rptService.J_pGridDataSet == null) return;

                    DataView dv = rptService.J_pGridDataSet.Tables[0].DefaultView;
                    dv.RowFilter = rptService.J_pGridDataSet.Tables[0].Columns[1].ColumnName + " like '%" + cmnService.J_ReplaceQuote(txtSearch.Text) + "%'";
                    grdvDescription.DataSource = dv;
                }
                else
                {
                    // Multi-column search uses the column and type chosen in cmbSearch and the
                    // search type set by radio_Checked.
                    rptService.J_SearchOnDataGridView(ref grdvDescription, ref cmbSearch, txtSearch.Text, enmSearchType);

                    //select grdv row if record exits in TEMP_REPORT_GRID_ITEMS_SELECTED table
                    foreach (DataGridViewRow grdvRow in grdvDescription.Rows)
                    {
                        if (grdvRow.Cells[1].Value == null == false)
                        {
                            if (blnTextGrid == false)
                                strSQL = "SELECT * FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdvRow.Cells[1].Value));
                            else
                                strSQL = "SELECT * FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(grdvRow.Cells[2].Value)) + "'";
                            if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) > 0)
                            {
                                blnExitGrid = false;
                                grdvRow.Cells[0].Value = true;
                                blnExitGrid = true;
                            }
                        }
                    }

                }
            }
            catch (Exception exErr)
            {
                cmnService.J_UserMessage(exErr.Message);
            }
        }
        //==================
        private void txtSearch_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (character 13) in the search box moves focus into the grid.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                grdvDescription.Focus();
            }
        }
        //=====================
        private void cmbSearch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the search column clears the search text, which raises
            // txtSearch_TextChanged when text was present. Item data 1 to 4 maps to String,
            // Integer, Date and Double; any other value keeps the previous type.
            if (cmbSearch.Items.Count > 0)
            {
                txtSearch.Text = "";
                int intIndex = Support.GetItemData(cmbSearch, cmbSearch.SelectedIndex);
                if (intIndex == 1)
                    rptService.J_pSearchColumnType = J_ColumnType.String;
                else if (intIndex == 2)
                    rptService.J_pSearchColumnType = J_ColumnType.Integer;
                else if (intIndex == 3)
                    rptService.J_pSearchColumnType = J_ColumnType.Date;
                else if (intIndex == 4)
                    rptService.J_pSearchColumnType = J_ColumnType.Double;
            }

            // Each pass of the loop sets J_pSearchColumnName to the selected item's text, so the
            // result equals a single assignment. With no selected item, ToString throws and the
            // message is shown.
            try
            {
                //cmbSearch.Items.Count=grdvDescription.ColumnCount,so it will solve index out of bound exc.
                for (int Index = 0; Index <= grdvDescription.ColumnCount - 1; Index++)
                    rptService.J_pSearchColumnName = cmbSearch.SelectedItem.ToString();
            }
            catch (Exception exErr)
            {
                cmnService.J_UserMessage(exErr.Message);
            }
        }
        #endregion

        #region "ComboBox Events"
        //=====================
        private void cmbCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //this event is used for popliting the DataGridView with Report information

            switch (J_Var.J_pReportEnumIndex)
            {
                // Each listed report reloads the grid through LOADgrdvDescription. A false result
                // stops the handler.
                case (int)J_Reports.CertForm16A26Q:
                    if (LOADgrdvDescription(J_Reports.CertForm16A26Q) == false) return;
                    break;
                case (int)J_Reports.CertForm16A27Q:
                    if (LOADgrdvDescription(J_Reports.CertForm16A27Q) == false) return;
                    break;
                case (int)J_Reports.CertForm27D27EQ:
                    if (LOADgrdvDescription(J_Reports.CertForm27D27EQ) == false) return;
                    break;
                case (int)J_Reports.PartyEmployeeWiseDetail:
                    if (LOADgrdvDescription(J_Reports.PartyEmployeeWiseDetail) == false) return;
                    break;
                case (int)J_Reports.PartyEmployeeWiseSummary:
                    if (LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary) == false) return;
                    break;
                case (int)J_Reports.ChallanReport:
                    if (LOADgrdvDescription(J_Reports.ChallanReport) == false) return;
                    break;
                case (int)J_Reports.ChallanWiseQueryReport:
                    if (LOADgrdvDescription(J_Reports.ChallanWiseQueryReport) == false) return;
                    break;
                case (int)J_Reports.DeducteeWiseQueryReport:
                    if (LOADgrdvDescription(J_Reports.DeducteeWiseQueryReport) == false) return;
                    break;
                case (int)J_Reports.FileGenerationLog:
                    if (LOADgrdvDescription(J_Reports.FileGenerationLog) == false) return;
                    break;
                // After a successful load, this report reruns rbnExport_CheckedChanged with the
                // same sender and arguments.
                case (int)J_Reports.CertForm1624Q:
                    if (LOADgrdvDescription(J_Reports.CertForm1624Q) == false) return;
                    rbnExport_CheckedChanged(sender, e);
                    break;
                case (int)J_Reports.CertForm1624QPartB:
                    // chkBox2 visibility is set whether the load succeeds or fails. It shows only
                    // when the chosen year id is below T_FinancialYearID.F2018_19ID. Only a
                    // successful load also reruns rbnExport_CheckedChanged.
                    if (LOADgrdvDescription(J_Reports.CertForm1624QPartB) == false)
                    {
                        if (Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) < T_FinancialYearID.F2018_19ID)
                            chkBox2.Visible = true;
                        else
                            chkBox2.Visible = false;
                    }
                    else
                    {
                        rbnExport_CheckedChanged(sender, e);

                        if (Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) < T_FinancialYearID.F2018_19ID)
                            chkBox2.Visible = true;
                        else
                            chkBox2.Visible = false;
                    }
                    break;
                case (int)J_Reports.DeducteeEntriesWithoutChallan:
                    if (LOADgrdvDescription(J_Reports.DeducteeEntriesWithoutChallan) == false) return;
                    break;

                case (int)J_Reports.QuarterWiseReport:
                    // The quarter-wise report loads only once combos 3 and 4 both have text, so
                    // picking combo 1 first leaves the grid as it was.
                    if (cmbCombo3.Text != "" && cmbCombo4.Text != "")
                        if (LOADgrdvDescription(J_Reports.QuarterWiseReport) == false) return;
                    break;

            }
        }
        //=====================
        private void cmbCombo1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (character 13) in the combo is sent on as Tab and moves to the next control.
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
        }
        //=======================
        private void cmbCombo1_Leave(System.Object sender, System.EventArgs e)
        {
        }
        #endregion

        #endregion
    }
}
