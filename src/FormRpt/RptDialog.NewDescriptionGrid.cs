/*
 * Keeps a checkbox grid of report items in step with a temporary selection table and with a
 * section list shown beside the grid. A committed checkbox edit raises CellValueChanged. For two
 * report types it first reloads the checked section list, then adds or removes the row's key in
 * PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED and updates the selected-count label. The
 * select-all checkbox and the search box write to the same table in bulk. They set the shared
 * flags blnExitGrid and blnSelectDeselect so that their own programmatic cell and checkbox changes
 * do not re-run the matching handler logic. A row is keyed by ITEM_ID from cell 1, or, when
 * blnTextGrid is true, by an ITEM_NAME built from cells 1 and 2.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.FormRpt
{
	using global::PRINONEX.Classes;
	using PRINONEX = global::PRINONEX.Classes.PRINONEX;
	using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

	public partial class RptDialog : System.Windows.Forms.Form
		{
		/// <summary>
		/// Runs after every committed cell change in the grid. It does report-specific work on the
		/// section list first, then a toggle pass over the temp selection table.
		/// </summary>
		private void grdvNewDescription_CellValueChanged(System.Object sender, DataGridViewCellEventArgs e)
			{
			// The correction report cases return here, so for them neither the section list nor
			// the temp selection table is touched by a cell change.
			switch (J_Var.J_pReportEnumIndex)
				{
				    case (int)J_Reports.DeducteeWiseQueryReport:
					    {                       
						    // An empty id list means no row is selected, so there is nothing to
						    // list sections for.
						    if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
						    {
							    grpCheckedListBox1.Visible = false;
						    }
						    else
						    {
						        // Index 0 and below count as no company chosen, so the list stays
						        // hidden and the toggle pass below is skipped as well.
						        if (cmbCombo1.SelectedIndex <= 0)
						        {
						            grpCheckedListBox1.Visible = false;
						            return;
						        }
						        // J_IsDateGreater is called with J_ShowMessage.NO; when it returns
						        // false the handler hides the list and returns, skipping the
						        // toggle pass.
						        if (dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO) == false)
						        {
						            grpCheckedListBox1.Visible = false;
						            return;
						        }
							    strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,"; 
							    strSQL = strSQL + "            MST_SECTION.SECTION_NO ";
							    strSQL = strSQL + "     FROM   MST_SECTION,";
							    strSQL = strSQL + "            TRN_BASIC_INFO,";
							    strSQL = strSQL + "            TRN_CHALLAN,";
							    strSQL = strSQL + "            TRN_DEDUCTEE_DETAILS ";
							    strSQL = strSQL + "     WHERE  TRN_CHALLAN.BASIC_INFO_ID          = TRN_BASIC_INFO.BASIC_INFO_ID "; 
							    strSQL = strSQL + "     AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID ";
							    strSQL = strSQL + "     AND    MST_SECTION.SECTION_ID             = TRN_DEDUCTEE_DETAILS.SECTION_ID ";
							    // The date text from the mask is enclosed on both sides by the
							    // same J_DateOperator delimiter to form the date literal.
							    strSQL = strSQL + "     AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator();
							    strSQL = strSQL + "      AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator();
							    // The company id is the item data stored against the chosen combo
							    // entry, not the entry's index.
							    strSQL = strSQL + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " ";						   
							    // The selected grid ids are matched against PARTY_ID here.
							    strSQL = strSQL + "     AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) + ") ";

						        // If the list cannot be filled, the handler returns before the
						        // group is shown and before the temp table is updated.
						        if (PrinoNex.T_PopulateListBox(dmlService.J_pCommand,strSQL,ref clbListBox1) == false) return;
						        
						        grpCheckedListBox1.Visible = true;
						        grpCheckedListBox1.Text = "Select Section No.";
						        grpCheckedListBox1.Location = new Point(737,138);
						        clbListBox1.Visible = true;
						        // Every section found starts out checked.
						        for (int i = 0; i <= clbListBox1.Items.Count - 1; i++)
						        {
						            clbListBox1.SetItemCheckState(i, CheckState.Checked);
						        }
						    }
				            break;
					    }
					case CorrectionStatementIndex:
					    return;
					case CorrectionLogIndex:
					    return;
					case CorrectionStatementQuarterlyIndex:
					    return;
					case ReturnReportCorrectionIndex:
					    return;
				    case (int)J_Reports.DeducteeEntriesWithoutChallan:
					    {
						    // Uses the non-short-circuit &, so all four combos are tested. If any
						    // combo is at index 0 or below, the list is hidden and the handler
						    // returns without the toggle pass.
						    if (cmbCombo1.SelectedIndex > 0 & cmbCombo2.SelectedIndex > 0 & cmbCombo3.SelectedIndex > 0 & cmbCombo4.SelectedIndex > 0)
						    {
						        if (cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == "")
						        {
						            grpCheckedListBox1.Visible = false;
						        }
						        else
							    {
							        strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,"; 
							        strSQL = strSQL + "            MST_SECTION.SECTION_NO ";
							        strSQL = strSQL + "     FROM   TRN_DEDUCTEE_DETAILS ";
							        strSQL = strSQL + "            INNER JOIN MST_SECTION ";
							        strSQL = strSQL + "            ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID ";
							        // Here the selected grid ids are matched against PAYMENT_DATE
							        // formatted as month and four-digit year, so they must be in
							        // that MMYYYY form.
							        strSQL = strSQL + "     WHERE  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMYYYY') IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) + ") ";
							        // CHALLAN_ID = 0 limits the result to deductee rows not tied
							        // to any challan.
							        strSQL = strSQL + "     AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = 0";
							        strSQL = strSQL + "     ORDER BY MST_SECTION.SECTION_ID ";
							 		
							        if (PrinoNex.T_PopulateListBox(dmlService.J_pCommand,strSQL,ref clbListBox1) == false) return;
                                    
							        grpCheckedListBox1.Visible = true;
							        grpCheckedListBox1.Text = "Select Section No.";
							        grpCheckedListBox1.Location = new Point(650,44);
							        clbListBox1.Visible = true;
							        for (int i = 0; i <= clbListBox1.Items.Count - 1; i++)
                                    {
							            clbListBox1.SetItemCheckState(i, CheckState.Checked);
							        }
							    }
							}
						    else
						    {
						        grpCheckedListBox1.Visible = false;
						        return;
							}
						    break;
						}
				    default:
					    break;
				}
                // Other handlers set blnExitGrid to false while they change cells from code. That
                // makes this return happen so those changes do not toggle rows in the temp table.
                if (blnExitGrid == false) return;
                if (grdvNewDescription.RowCount > 0)
                {
                    foreach (DataGridViewRow dgvRow in grdvNewDescription.Rows)
                    {
                        // The test is on the cell's Selected state, not its value, so only rows
                        // whose checkbox cell is currently selected are toggled.
                        if (dgvRow.Cells[0].Selected == true)
                        {
                            if (blnTextGrid == false)
                            {
                                // Toggles by presence: a missing key is inserted and an existing
                                // one is deleted. For example, cell1 = 12, cell2 = ABC and cell3 =
                                // X01 inserts ITEM_ID 12 with ITEM_NAME "X01 - ABC", and the next
                                // change on that row deletes ITEM_ID 12.
                                if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + "", J_QueryType.DirectQuery) == 0)
                                {
                                    strSQL = "INSERT INTO " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + ",'" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "')";
                                    dmlService.J_ExecSql(strSQL);
                                }
                                else
                                {
                                    strSQL = "DELETE FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + "";
                                    dmlService.J_ExecSql(strSQL);
                                }
                            }
                            else
                            {
                                // A text grid has no numeric id, so the row is matched on
                                // ITEM_NAME, built as cell1 + " - " + cell2.
                                if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "'", J_QueryType.DirectQuery) == 0)
                                {
                                    strSQL = "INSERT INTO " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "')";
                                    dmlService.J_ExecSql(strSQL);
                                }
                                else
                                {
                                    strSQL = "DELETE FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "'";
                                    dmlService.J_ExecSql(strSQL);
                                }
                            }
                            
                        }
                    }

                    // The label shows lngSelectedCount when it is positive and is hidden
                    // otherwise.
                    lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
                    if (lngSelectedCount > 0)
                    {
                        lblCertificateShowSelected.Visible = true;
                        lblCertificateShowSelected.Text = lngSelectedCount + " record(s) selected";                        
                    }
                    else
                        lblCertificateShowSelected.Visible = false;
                }
            }
		
		/// <summary>
		/// Commits a checkbox edit at once, so CellValueChanged fires on the click instead of
		/// waiting for the cell to lose focus.
		/// </summary>
		private void grdvNewDescription_CurrentCellDirtyStateChanged(System.Object sender, System.EventArgs e)
			{
			if (grdvNewDescription.IsCurrentCellDirty)
				{
				grdvNewDescription.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
		 			
		private void chkNewSelectDeselect_CheckedChanged(System.Object sender, System.EventArgs e)
			{            
				try
				{
					// With the grid hidden, the handler only clears chkSelectDeselect and stops.
					if (grdvNewDescription.Visible == false)
					{
					chkSelectDeselect.Checked = false;
					return;
					}
					// blnSelectDeselect is false while txtNewSearch_TextChanged unchecks this box
					// from code. The return keeps that uncheck from clearing the selections.
					if (blnSelectDeselect == false) return;
						
					this.Cursor = Cursors.WaitCursor;
					blnDeleteTempGridRecord = true;
					
                    foreach (DataGridViewRow dgvRow in grdvNewDescription.Rows)
                    {
                        if (chkNewSelectDeselect.Checked == true)
                        {
                            // A null cell counts as unchecked, so it is set to true.
                            if (dgvRow.Cells[0].Value == null || (bool)(dgvRow.Cells[0].Value) == false)
                            {
                                dgvRow.Cells[0].Value = true;
                            }
                        }
                        else
                        {
                            if (dgvRow.Cells[0].Value == null || (bool)(dgvRow.Cells[0].Value) == true)
                            {
                                // blnExitGrid is cleared around the assignment so that
                                // CellValueChanged returns before its toggle pass for each
                                // unchecked row. The bulk delete further down then does the table
                                // work in one place.
                                blnExitGrid = false;
                                dgvRow.Cells[0].Value = false;
                                blnExitGrid = true;
                            }
                            strSelectedLabel = "";
                        }
                    }
                    // Reset before the test below, so SelectedGridItemsWithSearchData runs
                    // whenever the grid has rows.
                    blnDeleteTempGridRecord = false;
						
						if (blnDeleteTempGridRecord == false && grdvNewDescription.Rows.Count > 0) SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription));
						
						if (chkNewSelectDeselect.Checked == true)
						{
						    if (grdvNewDescription.RowCount > 0)
						    {
						        foreach (DataGridViewRow dgvRow in grdvNewDescription.Rows)
						        {
						            // Rows with no value in cell 1 are skipped.
						            if (dgvRow.Cells[1].Value != null)
						            {
						                if (blnTextGrid == false)
						                {
						                    // Inserts only keys not already present, so checking
						                    // the box twice never duplicates a row in the temp
						                    // table.
						                    if (dmlService.J_IsRecordExist(PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + "") == false)
                                        {
						                        strSQL = "INSERT INTO " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + ",'" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "')";
						                        dmlService.J_ExecSql(strSQL);
						                    }
						                }
						                else
						                {
						                    if (dmlService.J_IsRecordExist(PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "'") == false)
                                        {
						                        strSQL = "INSERT INTO " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "')";
						                        dmlService.J_ExecSql(strSQL);
						                    }
						                }
						
						            }
						        }
						
						        lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
						        if (lngSelectedCount > 0)
						        {
						            lblCertificateShowSelected.Visible = true;
						            lblCertificateShowSelected.Text = lngSelectedCount + " record(s) selected";
						        }
						        else
						            lblCertificateShowSelected.Visible = false;
						    }
						}
						else
						{
						    // With no search text, unchecking clears the whole table.
						    if (txtNewSearch.Text.Trim() == "")
						    {
						        dmlService.J_ExecSql("DELETE FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
						        lblSelected.Visible = false;
						        lblCertificateShowSelected.Visible = false;
						        lngSelectedCount = 0;
						    }
						    else
						    {
                                // With a search active, only rows visible under the filter are
                                // removed. Selections hidden by the filter stay in the table.
                                foreach (DataGridViewRow dgvRow in grdvNewDescription.Rows)
                                {
                                    if (dgvRow.Cells[1].Value != null)
                                    {
                                        if (blnTextGrid == false)
                                            strSQL = "DELETE FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + "";
                                        else
                                            strSQL = "DELETE FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "'";
                                        dmlService.J_ExecSql(strSQL);
                                    }
                                }
						
						        // Both labels are refreshed here because this path can leave other
						        // selections in place.
						        lngSelectedCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
						        if (lngSelectedCount > 0)
						        {
						            lblSelected.Visible = true;
						            lblSelected.Text = lngSelectedCount + " record(s) selected";
						            lblCertificateShowSelected.Visible = true;
						            lblCertificateShowSelected.Text = lngSelectedCount + " record(s) selected";
						        }
						        else
						        {
						            lblSelected.Visible = false;
							            lblCertificateShowSelected.Visible = false;
						        }						
							}
						}
						this.Cursor = Cursors.Default;
				}
				catch
				{
					// Any exception is swallowed; only the wait cursor is restored.
					this.Cursor = Cursors.Default;
				}		  
			}
		
		private void txtNewSearch_TextChanged(System.Object sender, System.EventArgs e)
			{
			try
				{
					// Select-all is unchecked with blnSelectDeselect off, so its handler returns
					// early and the stored selections survive the new filter.
					if (chkNewSelectDeselect.Checked == true)
					{
					    blnSelectDeselect = false;
					    chkNewSelectDeselect.Checked = false;
					    blnSelectDeselect = true;
					}					
					// Both branches filter the first table's DefaultView on the column at
					// intSearchColumn with a contains match. For example, the text ab gives
					// "<column> like '%ab%'". Each branch returns if no grid data set is loaded.
					if (rptService.J_pGridMultipleColumnStyle == true)
					    {
					        if (rptService.J_pGridDataSet == null) return;
					        DataView tempView = rptService.J_pGridDataSet.Tables[0].DefaultView;
						tempView.RowFilter = rptService.J_pGridDataSet.Tables[0].Columns[intSearchColumn].ColumnName + " like '%" + cmnService.J_ReplaceQuote(txtNewSearch.Text) + "%'";
						grdvNewDescription.DataSource = tempView;
					}
					else
					{
					    if (rptService.J_pGridDataSet == null) return;
					    DataView dv = rptService.J_pGridDataSet.Tables[0].DefaultView;
						dv.RowFilter = rptService.J_pGridDataSet.Tables[0].Columns[intSearchColumn].ColumnName + " like '%" + cmnService.J_ReplaceQuote(txtNewSearch.Text) + "%'";
						grdvNewDescription.DataSource = dv;
						// Only this branch also calls J_SearchOnDataGridView and restores the
						// checkboxes from the temp table.
						rptService.J_SearchOnDataGridView(ref grdvNewDescription,ref cmbSearch,txtNewSearch.Text,enmSearchType);
						
						// check for selected record in the temp grid, if selected then make it checked beforehand
                        foreach (DataGridViewRow dgvRow in grdvNewDescription.Rows)
						{
						    if (dgvRow.Cells[1].Value != null)
						    {
						        if (blnTextGrid == false)
						            strSQL = "SELECT * FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(dgvRow.Cells[1].Value)) + "";
						        else
						            strSQL = "SELECT * FROM " + PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(dgvRow.Cells[2].Value)) + "'";
						        if (dmlService.J_ReturnNoOfRows(strSQL,J_QueryType.DirectQuery) > 0)
						        {
						            // blnExitGrid is cleared so that re-checking a row already in
						            // the table does not make CellValueChanged toggle that row
						            // back out.
						            blnExitGrid = false;
						            dgvRow.Cells[0].Value = true;
						            blnExitGrid = true;
						        }
						    }
						}					
						
					}
				}
			catch (Exception ex)
				{
					// Errors from filtering or from the table queries are shown to the user
					// instead of being thrown.
					cmnService.J_UserMessage(ex.Message);
				}
		}
		
		private void lblCertificateShowSelected_Click(System.Object sender, System.EventArgs e)
			{
		}
	}
}
