/*
 * Event handlers for a Windows Forms screen that keeps transaction entries for one return,
 * identified by lngBasicInfoID. Two paths run here: one builds a return text file and checks it
 * with a Java validator, and the other brings Excel data in. The Excel path first copies workbook
 * rows into temporary tables and validates them, writing error and new-deductee worksheets back
 * into the workbook. It then copies the validated rows into TRN_TD. The text in lblSearchMode
 * records the step: Entry Mode, then Excel Validation, then Excel Import, then back to Entry Mode.
 * Handlers share form fields such as strSQL, con and strSelectedExcelPath.
 */
namespace PRINONEX.FormTrn
{
	public partial class TrnTD : System.Windows.Forms.Form
	{


		#region "form Events"


			/// <summary>
			/// Outside Edit Mode, this stores the first-column value of the current grid row as the
			/// search id. For example, a row whose first cell holds "42" sets lngSearchId to 42. In
			/// Edit Mode the stored id stays unchanged, so it keeps pointing at the row being
			/// edited.
			/// </summary>
			private void dgcViewDDOEntries_CurrentCellChanged(System.Object sender, System.EventArgs e)
			{
			    if (this.lblMode.Text != "Edit Mode")
                    this.lngSearchId = System.Convert.ToInt64(System.Convert.ToString(dgcViewTDEntries[dgcViewTDEntries.CurrentRowIndex, 0]));
			}

			/// <summary>
			/// Passes a mouse click on this grid to the entries grid's click handler, so both grids
			/// share one selection logic.
			/// </summary>
			private void dgcViewDeductee_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				dgcViewDDOEntries_Click(sender, e);
			}

			/// <summary>
			/// Shows a tooltip for the grid cell under the mouse position while the pointer moves.
			/// </summary>
			private void dgcViewDDOEntries_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				cmnService.J_GridToolTip(this.dgcViewTDEntries, e.X, e.Y);
			}


			private void BtnCancel_Click(System.Object sender, System.EventArgs e)
			{
                // Resets the entry fields, then proposes the next serial number for this return:
                // the largest SL_NO in TRN_TD for lngBasicInfoID plus one. For example, a highest
                // serial of 7 gives 8. The grid is then reloaded for the same return.
                ClearControls();
                txtTDSerialNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", $"BASIC_INFO_ID = {lngBasicInfoID}") + 1);
                LoadGrid(lngBasicInfoID);

            }

			private void btnGenerateTextFile_Click(System.Object eventSender, System.EventArgs eventArgs)
			{
				// The selected year's item data must be at least 1; a lower value is rejected with
				// the message about years before FY 2005-06. The checks run in order, and the
				// first one that fails shows its message and focuses the field that caused it.
				if (Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 1)
				{
                    cmnService.J_UserMessage("File generation for Financial Year prior to FY 2005-06 is not allowed by the department.");
                    btnGenerateTextFile.Select();
				}
				else if (cmbFillingMedium.SelectedIndex <= 0)
				{
                    cmnService.J_UserMessage("Filling Medium - Cannot be Blank");
                    cmbFillingMedium.Select();
				}
				else if (dtService.J_IsBlankDateCheck(ref mskFillingDate, "Filling Date - Cannot be Blank"))
				{
					// J_IsBlankDateCheck takes the date box by reference and is given the message
					// text, so it appears to report a blank date itself; this branch only stops
					// here.
					return;
				}
				else if (!dtService.J_IsDateValid(mskFillingDate))
				{
                    cmnService.J_UserMessage("Incorrect Format of the Date");
					mskFillingDate.Select();
				}
				else if (dtService.J_ConvertToIntYYYYMMDD(mskFillingDate.Text) < dtService.J_ConvertToIntYYYYMMDD(PrinoNex.T_ReturnEndDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))))
				{
                    cmnService.J_UserMessage("Filing Date should be more than " + cmnService.J_Left(dtService.J_ConvertddMMyyyy(PrinoNex.T_ReturnEndDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))), 10));
					mskFillingDate.Select();
				}
				else if (txtFillingPlace.Text.Trim() == "")
				{
                    cmnService.J_UserMessage("Filling Place - Cannot be Blank");
					txtFillingPlace.Select();
				}
				else
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// CreateOutputFile_Folder returns the target path. An empty result means it
					// could not be created, which is handled after the delete below.
					txtTextFilePath.Text = CreateOutputFile_Folder(lblFilerName.Text, cmbFinancialYear.Text, cmbFiler.Text, lngBasicInfoID);
					// Removes any earlier output at the same path so the new file is written from
					// scratch.
					if (System.IO.File.Exists(txtTextFilePath.Text))
						System.IO.File.Delete(txtTextFilePath.Text);

					if (txtTextFilePath.Text == "")
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
                        cmnService.J_UserMessage("Creation of Text File failed", System.Windows.Forms.MessageBoxIcon.Hand);
						btnGenerateTextFile.Select();
					}
					else if (!GenerateTextFile(txtTextFilePath.Text))
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
                        cmnService.J_UserMessage("Generation of Text File failed", System.Windows.Forms.MessageBoxIcon.Warning);
						btnGenerateTextFile.Select();
					}
					else
					{
						// Only after a successful generation are the filing medium id, the filing
						// date and the filing place saved on TRN_BASIC_INFO for this return. The
						// date sits between J_DateOperator delimiters, and quotes in the place
						// text go through J_ReplaceQuote before being placed inside the string
						// literal.
						strSQL = "UPDATE TRN_BASIC_INFO \r\n";
						strSQL = strSQL + "                       SET    AIR_MEDIUM_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFillingMedium, cmbFillingMedium.SelectedIndex) + ",\r\n";
						strSQL = strSQL + "                              FILLING_DATE  = " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFillingDate) + cmnService.J_DateOperator() + ",\r\n";
						strSQL = strSQL + "                              FILLING_PLACE ='" + cmnService.J_ReplaceQuote(txtFillingPlace.Text) + "'\r\n";
						strSQL = strSQL + "                       WHERE  BASIC_INFO_ID = " + lngBasicInfoID;
						dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);

						txtInputFileName.Text = txtTextFilePath.Text;

						// Records the generation against the return with the record count and the
						// total amount, which is passed for two arguments. When this returns
						// false, the handler stops before the success message and before step 2 is
						// shown.
						if (!PrinoNex.T_InsertFileGeneration24GData(lngBasicInfoID, txtTextFilePath.Text, System.Convert.ToString(System.DateTime.Now), System.Convert.ToInt32(txtTotalRecords.Text), System.Convert.ToDouble(txtTotalTransactionAmount.Text), System.Convert.ToDouble(txtTotalTransactionAmount.Text)))
							return;

                        cmnService.J_UserMessage("Text File is successfully generated", System.Windows.Forms.MessageBoxIcon.Asterisk);

						// Copies the generated path to the clipboard; the second argument keeps
						// the text there after the application exits.
						System.Windows.Forms.Clipboard.SetDataObject(txtInputFileName.Text, true);

						// Shows the validation group only once a file exists, so validation cannot
						// begin before generation.
						grpStep2.Visible = true;
						btnValidateTextFile.Select();
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
				}

			}

			/// <summary>
			/// Checks the generated file with the validator jar that matches the selected financial
			/// year. Any exception resets the cursor and shows the exception message.
			/// </summary>
			private void btnValidateTextFile_Click(System.Object eventSender, System.EventArgs eventArgs)
			{

				try
				{
					// txtInputFileName is filled only after a successful generation, so this
					// requires the Generate step to have run first.
					if (!cmnService.J_IsFileExist(txtInputFileName.Text))
					{
                        cmnService.J_UserMessage("No Input File found. Generate Text File first", System.Windows.Forms.MessageBoxIcon.Asterisk);
                        btnGenerateTextFile.Select();
						return;
					}

					string strFVUVersion;
					string pFVUPath;

					// The jar needs a Java runtime. If none is found, the user can launch the
					// bundled installer from the startup folder. The handler returns either way,
					// so validation has to be started again after installation.
					if (!PrinoNex.T_CheckJREInstalled())
					{
                        if (cmnService.J_UserMessage("JAVA RUNTIME ENVIRONMENT (JRE) is not installed.. For Validation JRE is needed.. \nPress <YES> to install (once only) it & then Validate again..\n\n Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
						{
                            string FilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "jre-8u31-windows-i586.exe");
                            System.Diagnostics.Process process = new System.Diagnostics.Process();
                            process.StartInfo.FileName = FilePath;
                            process.Start();
                        }
						return;
					}

					// The validator version comes from the MST_ASSESSMENT row for the selected
					// financial year. The jar is expected at
					// StartupPath\AIR_FVU_VERSION_<version>\FVU.jar, so each year's version needs
					// its own folder.
					strFVUVersion = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT FVU_VERSION_AIR FROM MST_ASSESSMENT WHERE ASST_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)));
					pFVUPath = "AIR_FVU_VERSION_" + strFVUVersion + "\\FVU.jar";

					txtFVUPath.Text = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, pFVUPath);

					// ValidateTextFile runs the jar through a batch file, or offers to install it when
					// it is absent.
					ValidateTextFile(strFVUVersion);
				}
				catch (System.Exception ex)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
                    cmnService.J_UserMessage(ex.Message);
				}
			}
			/// <summary>
			/// Only in Entry Mode does this switch to the Excel validation tab, move the step label
			/// to Excel Validation and clear the entry fields; in any other mode it does nothing.
			/// </summary>
			private void btnAddExcel_Click(System.Object sender, System.EventArgs e)
			{
                if (lblSearchMode.Text == "Entry Mode")
                {

                    tbcTD.SelectedTab = tbpExcelValidate;
                    lblSearchMode.Text = "Excel Validation";
                    ClearControls();
                }
			}

			/// <summary>
			/// An empty result from the file dialog is treated as no selection. The button that
			/// creates a blank template is disabled while a workbook is chosen and enabled again
			/// when none is.
			/// </summary>
			private void btnBrowse_Click(System.Object sender, System.EventArgs e)
			{
				// The Enterprise edition may import only .xlsx files.
				if (PRINONEX.Classes.PRINONEX.T_pEditionType == PRINONEX.Classes.J_EditionType.Enterprise)
					strSelectedExcelPath = cmnService.J_OpenFileDialog("Excel File | *.xlsx", "Excel File | *.xlsx", "Choose the Excel File to import");
				else
					strSelectedExcelPath = cmnService.J_OpenFileDialog("Excel File | *.xls; *.xlsx", "Excel File | *.xls; *.xlsx", "Choose the Excel File to import");
				if (strSelectedExcelPath != "")
				{
					txtExcelPath.Text = strSelectedExcelPath;
					btnCreateBlankExcel.Enabled = false;
				}
				else
				{
					txtExcelPath.Text = strSelectedExcelPath;
					btnCreateBlankExcel.Enabled = true;
				}
			}



			/// <summary>
			/// Runs the whole Excel validation. The steps are: check the file, open an OLE DB
			/// connection, check the sheet layout, copy the data to temporary tables and validate
			/// it, rebuild the error and new-deductee worksheets, then move to import if there are
			/// no errors. Each failed step shows a message, resets the cursor, sets the progress
			/// bar to 0 and returns.
			/// </summary>
			private void btnValidateExcel_Click(System.Object sender, System.EventArgs e)
			{
				try
				{

					if (txtExcelPath.Text.Trim() == "")
					{
                        cmnService.J_UserMessage("Excel file not selected");
						btnSelectExcelPath.Select();
						return;
					}

                    // The extension check ignores case, so .xls, .XLS and .Xlsx all pass; any
                    // other extension stops here.
                    if (System.IO.Path.GetExtension(txtExcelPath.Text).ToUpper() != ".XLS" && System.IO.Path.GetExtension(txtExcelPath.Text).ToUpper() != ".XLSX")
                    {
                        cmnService.J_UserMessage("Selected file should be a Excel file");
                        btnSelectExcelPath.Select();
                        return;
                    }
                    if (!cmnService.J_IsFileExist(txtExcelPath.Text))
					{
                        cmnService.J_UserMessage("Selected Excel file not found");
						btnSelectExcelPath.Select();
						return;
					}

					string strFilePath = txtExcelPath.Text;
					// The path goes by reference into a check for a file that is open or
					// read-only. Worksheets are later deleted and written in this workbook, so it
					// must not be locked.
					if (PrinoNex.T_isFileOpenOrReadOnly(ref strFilePath))
					{
                        cmnService.J_UserMessage("Selected Excel file is open");
						btnSelectExcelPath.Select();
						return;
					}

					// Only a new import asks for confirmation; an incremental import goes straight
					// on.
					if ((rbnNewImport.Checked))
						if (cmnService.J_UserMessage("Proceed Excel Validation??", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
							return;


					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					string con_String = "";
					// The provider follows the extension: Jet 4.0 for .xls and ACE 12.0 for .xlsx.
					// HDR=Yes reads the first row as column names, and IMEX=1 makes the driver
					// read columns with mixed data as text.
					if (System.IO.Path.GetExtension(txtExcelPath.Text.Trim().ToLower()) == ".xls")
					{
                        con_String = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                    }

					else if (System.IO.Path.GetExtension(txtExcelPath.Text.Trim().ToLower()) == ".xlsx")
					{
                        con_String = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";
                    }

					// The connection goes into the form field con, which stays open through the
					// steps below. It is closed at the two end branches, or in the catch block.
					con = new System.Data.OleDb.OleDbConnection(con_String);
					con.Open();
					if (!CheckExcelStructure(txtExcelPath.Text))
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
                        cmnService.J_UserMessage("Selected Excel file is invalid.\nPlease get the latest Excel file.", System.Windows.Forms.MessageBoxIcon.Warning);
						prgBar.Value = 0;
						btnSelectExcelPath.Select();
						return;
					}
					// Temporary tables are created in SQL Server for faster operation..
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();
					lblProgressDisplayMessage.Visible = true;
					lblProgressDisplayMessage.Text = "Process Started";

					prgBar.Value = prgBar.Value + 5;
					this.Refresh();

					// Temporary Tables were not able to creete for Other databases...
					if (PRINONEX.Classes.J_Var.J_pDatabaseType == PRINONEX.Classes.J_DatabaseType.SqlServer)
					{
						if (!CREATE_TEMP_TABLES_SQL())
						{
                            cmnService.J_UserMessage("Temporary Tables Not created", System.Windows.Forms.MessageBoxIcon.Warning);
							this.Cursor = System.Windows.Forms.Cursors.Default;
							prgBar.Value = 0;
							return;
						}
					}


					// INSERTS DATA INTO TRANSACTION ENTRY TEMP FILE A PARTICULAR CELL ANALYSIS IS DONE ON THE EXCEL
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();

					lblProgressDisplayMessage.Visible = true;
					lblProgressDisplayMessage.Text = "Transferring Data";

					if (!GET_DATA_FROM_EXCEL_ACCESS(txtExcelPath.Text))
					{
                        cmnService.J_UserMessage("Excel data could not be imported", System.Windows.Forms.MessageBoxIcon.Warning);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();
					lblProgressDisplayMessage.Visible = true;
					lblProgressDisplayMessage.Text = "Validation Started";

					// VALIDATION PROCESS STARTS - PERFORMS VALIDATION ON DATA STORED IN TEMP FILE
					if (!VALIDATE_DATA())
					{
						PrinoNex.SHRINK_DATABASE();
                        cmnService.J_UserMessage("Data Validation failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}

					// check whether a worksheet is present or not in the current Excel file - Select that Worksheet
					// this worksheet contains or is used for Error Report..
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();

					// Deletes the error and new-deductee worksheets from any earlier run, so
					// results from an older validation never stay in the workbook.
					if (!DELETE_WORKSHEET(txtExcelPath.Text, strErrorWorksheetName))
					{
                        cmnService.J_UserMessage("Error Sheet Deletion failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}

					if (!DELETE_WORKSHEET(txtExcelPath.Text, strNewDeducteeWorkSheetName))
					{
                        cmnService.J_UserMessage("New Deductee Sheet Deletion failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}

					// Creates a New Worksheet if Not found
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();
					lblProgressDisplayMessage.Visible = true;
					lblProgressDisplayMessage.Text = "New Worksheet created";

					if (!CREATE_NEW_WORKSHEET(txtExcelPath.Text))
					{
                        cmnService.J_UserMessage("Error Sheet Creation failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();

					// Create a Excel File with Errors . if any..
					if (!WRITE_ERROR_WORKSHEET(txtExcelPath.Text))
					{
                        cmnService.J_UserMessage("Writing Error Sheet failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}
					prgBar.Value = prgBar.Value + 5;
					this.Refresh();

					// Deletes the Temporary Access tables created as cache
					Delete_TMP_Files(txtExcelPath.Text);
					lblProgressDisplayMessage.Visible = true;
					lblProgressDisplayMessage.Text = "Temporary files deleted";
					lblProgressDisplayMessage.Visible = false;
					// The number of rows in the error validation table decides the outcome. Zero
					// rows leads to deductee master creation and then import; one or more rows
					// counts as a failed validation.
					if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar($"SELECT COUNT(*) FROM {PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR}"))) == 0)
					{
						// When there are no errors, the error worksheet just created is removed
						// again. A failed removal here only resets the cursor and does not stop
						// the run.
						if (!DELETE_WORKSHEET(txtExcelPath.Text, strErrorWorksheetName))
							this.Cursor = System.Windows.Forms.Cursors.Default;
						if (!NEW_TRANSACTION_PARTY_MASTER_CREATED())
						{
                            cmnService.J_UserMessage("Deductee Master list creation failed", System.Windows.Forms.MessageBoxIcon.Hand);
							this.Cursor = System.Windows.Forms.Cursors.Default;
							prgBar.Value = 0;
							return;
						}

						// NEW_TRANSACTION_PARTY_MASTER_CREATED appears to set
						// lngNewDeducteesCreated, since the count is read right after it. Only a
						// positive count adds and fills the new-deductee worksheet.
						if (lngNewDeducteesCreated > 0)
						{
							if (!CREATE_NEW_DEDUCTEE_WORKSHEET(txtExcelPath.Text))
							{
                                cmnService.J_UserMessage("Error Sheet Creation failed", System.Windows.Forms.MessageBoxIcon.Hand);
								this.Cursor = System.Windows.Forms.Cursors.Default;
								prgBar.Value = 0;
								return;
							}
							prgBar.Value = prgBar.Value + 5;
							this.Refresh();

							if (!WRITE_NEW_DEDUCTEE_MASTER_SHEET(txtExcelPath.Text))
							{
                                cmnService.J_UserMessage("Writing Deductee Master Sheet failed", System.Windows.Forms.MessageBoxIcon.Hand);
								this.Cursor = System.Windows.Forms.Cursors.Default;
								prgBar.Value = 0;
								return;
							}
							prgBar.Value = prgBar.Value + 5;
							this.Refresh();
						}
						// Calls PerformStep once for each value from Minimum to Maximum to advance
						// the bar at the end of the run.
						for (var i = prgBar.Minimum; i <= prgBar.Maximum; i++)
						{
							prgBar.PerformStep();
						}
						this.Cursor = System.Windows.Forms.Cursors.Default;
						con.Close();
                        cmnService.J_UserMessage("Excel File Validation is completed \n     Proceed to Import ", System.Windows.Forms.MessageBoxIcon.Asterisk);

					}
					else
					{
						// Error path: shrinks the database, then offers to open the workbook so
						// the user can read the error worksheet. The bar goes back to 0, and the
						// handler returns without switching tabs.
						PrinoNex.SHRINK_DATABASE();
						for (var i = prgBar.Minimum; i <= prgBar.Maximum; i++)
						{
							prgBar.PerformStep();
						}
						this.Cursor = System.Windows.Forms.Cursors.Default;
						con.Close();
						if (cmnService.J_UserMessage("Excel File Validation failed \n Do you want to open the Excel file ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
						{
							if (System.IO.File.Exists(txtExcelPath.Text))
							{
								System.Diagnostics.Process.Start(txtExcelPath.Text);
							}
						}

						prgBar.Value = 0;
						return;
					}


					// Reached only when no validation errors were found. The form switches to the
					// import tab, and the step label and mode label are set for import.
					tbcTD.SelectedTab = tbpExcelImport;
					lblSearchMode.Text = "Excel Import";
					lblMode.Text = "Add Mode";


					// LOAD IMPORT INTERFACE IF NO ERROR - IMPORT CAN HAPPEN DIRECTLY
					if (!LOAD_IMPORT_INTERFACE())
					{
                        cmnService.J_UserMessage("Loading Import Interface failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						prgBar.Value = 0;
						return;
					}
				}
				catch (System.Exception ex)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					prgBar.Value = 0;
					if (con != null)
						con.Close();
					cmnService.J_UserMessage(ex.Message, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}



			/// <summary>
			/// Copies validated data from the temporary tables into the return. The confirmation
			/// text depends on the option: incremental keeps existing data, while a new import
			/// warns that this return's data will be deleted.
			/// </summary>
			private void btnImportExcel_Click(System.Object sender, System.EventArgs e)
			{

				try
				{
					string strIncrementalNewImport = "";
					if ((rbnIncremental.Checked))
						strIncrementalNewImport = "Incremental import";
					else if ((rbnNewImport.Checked))
						strIncrementalNewImport = "All existing data of this return will be deleted";

					if (cmnService.J_UserMessage(strIncrementalNewImport + "\n based on - \n FINANCIAL YEAR \t: " + cmbFinancialYear.Text + " \n Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
						return;


					// IF INCREMENTAL IMPORT IS CHOOSEN THEN NO NEED TO DELETE EXISTING DATA.. THEREFORE
					// NO EXTRA VALIDATION REQUIRED
					prgImportBar.Value = 0;

					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					prgImportBar.Value = prgImportBar.Value + 5;
					this.Refresh();
					PrinoNex.SHRINK_DATABASE();

					// REMOVES DDO DATA
					if (!rbnIncremental.Checked)
					{
						if (!DeleteDDO(lngBasicInfoID))
						{
                            cmnService.J_UserMessage("Import failed", System.Windows.Forms.MessageBoxIcon.Hand);
							this.Cursor = System.Windows.Forms.Cursors.Default;
							return;
						}
					}

					prgImportBar.Value = prgImportBar.Value + 5;
					this.Refresh();

					// INSERT MASTER RECORDS - COMPANY, DEDUCTEE & NAT OF POSTING
					if (!INSERT_MASTER_DATA())
					{
                        cmnService.J_UserMessage("Import failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						return;
					}

					prgImportBar.Value = prgImportBar.Value + 5;
					this.Refresh();

					// INSERT TD ENTRY
					if (!INSERT_DDO_DATA(lngBasicInfoID))
					{
                        cmnService.J_UserMessage("Import failed", System.Windows.Forms.MessageBoxIcon.Hand);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						return;
					}

					prgImportBar.Value = prgImportBar.Value + 5;
					this.Refresh();

					// After a successful import the form returns to entry mode in Add Mode.
					// grpMain is locked, the Proceed button is relabelled Back, Save and Cancel
					// are shown, the returns button is hidden and disabled, and the grid is
					// reloaded for this return.
					this.Cursor = System.Windows.Forms.Cursors.Default;

                    cmnService.J_UserMessage("Import Completed", System.Windows.Forms.MessageBoxIcon.Asterisk);
					tbcTD.SelectedTab = tbpTDEntry;
					lblSearchMode.Text = "Entry Mode";
					lblMode.Text = "Add Mode";
					grpControlSummary.Visible = true;
					BtnProceed.Text = "Back";
					grpMain.Enabled = false;
					BtnSave.Visible = true;
					BtnCancel.Visible = true;
					BtnGenerateReturns.Enabled = false;
                    BtnGenerateReturns.Visible = false;
                    LoadGrid(lngBasicInfoID);
					txtTPName.Select();
				}
				catch (System.Exception ex)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					this.Refresh();
					cmnService.J_UserMessage("Import failed\n" + ex.Message, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}




			/// <summary>
			/// Copies the bundled AIR_EXCEL_V1.XLSX template from the BLANK EXCEL FILE FORMAT
			/// folder under the startup path into a chosen folder. The copy is named &lt;financial
			/// year&gt;-&lt;filer name&gt;.xlsx and then opened.
			/// </summary>
			private void btnCreateBlankExcel_Click(System.Object sender, System.EventArgs e)
			{
				string strFolderPath = "BLANK EXCEL FILE FORMAT";
				string strTemplateFileName = "AIR_EXCEL_V1.XLSX";
				string strNewFileName = cmbFinancialYear.Text + "-" + lblFilerName.Text + ".xlsx";
				string strPath = cmnService.J_OpenFolderDialog("Select Destination Folder");
				// If that name is already taken, the copy gets a _1 suffix instead. Because Copy
				// is called with overwrite set to true, an existing _1 file is replaced.
				if (System.IO.File.Exists(System.IO.Path.Combine(strPath, strNewFileName)))
				{
					strNewFileName = cmbFinancialYear.Text + "-" + lblFilerName.Text + "_1.xlsx";
				}
				System.IO.File.Copy(System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, strFolderPath), strTemplateFileName), System.IO.Path.Combine(strPath, strNewFileName), true);

                cmnService.J_UserMessage("Blank Excel File Created as :\n" + System.IO.Path.Combine(strPath, strNewFileName));
				if (System.IO.File.Exists(System.IO.Path.Combine(strPath, strNewFileName)))
					System.Diagnostics.Process.Start(System.IO.Path.Combine(strPath, strNewFileName));
			}

			private void btnOpenNewDDOFound_Click(System.Object sender, System.EventArgs e)
			{
				// The label holds the count of new deductees found. A count of zero only shows a
				// message; otherwise the workbook, which holds the new-deductee worksheet, is
				// opened.
				if (cmnService.J_ReturnInt64Value(lblNewPartysFound.Text) == 0)
				{
                    cmnService.J_UserMessage("No new DDOs");
				}
				else
				{
                    if (System.IO.File.Exists(txtExcelPath.Text))
                    {
						System.Diagnostics.Process.Start(txtExcelPath.Text);
					}
				}
			}

			/// <summary>
			/// A joint party disables amount, date, code and mode. Both branches reset amount to
			/// 0.00, clear the date and set the joint serial, code and mode lists back to index 0,
			/// so switching the option never keeps earlier values.
			/// </summary>
			private void chkJointParty_CheckedChanged(System.Object sender, System.EventArgs e)
			{
				if ((chkJointParty.Checked))
				{
					grpJointParty.Enabled = true;
					txtTPAmount.Enabled = false;
					txtTPAmount.Text = "0.00";
					mskTPDate.Enabled = false;
					mskTPDate.Text = "";
					cmbJointSerialNo.SelectedIndex = 0;
					cmbTPCode.SelectedIndex = 0;
					cmbTPCode.Enabled = false;
					cmbTPMode.SelectedIndex = 0;
					cmbTPMode.Enabled = false;
				}
				else if ((chkJointParty.Checked == false))
				{
					grpJointParty.Enabled = false;
					txtTPAmount.Enabled = true;
					txtTPAmount.Text = "0.00";
					mskTPDate.Enabled = true;
					mskTPDate.Text = "";
					cmbJointSerialNo.SelectedIndex = 0;
					cmbTPCode.SelectedIndex = 0;
					cmbTPCode.Enabled = true;
					cmbTPMode.SelectedIndex = 0;
					cmbTPMode.Enabled = true;
				}
			}

			/// <summary>
			/// Index 0 or no selection clears both labels. Otherwise the item data is used as a
			/// TD_ID in TRN_TD, and two lookups build one text with the PAN and the name in
			/// lblJointPartyName.
			/// </summary>
			private void cmbJointSerialNo_SelectedIndexChanged(System.Object sender, System.EventArgs e)
			{
				if (cmbJointSerialNo.SelectedIndex <= 0)
				{
					lblJointPartyName.Text = "";
					lblJointPartyPAN.Text = "";
				}
				else
					lblJointPartyName.Text = "PAN : " + System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TRANSACTING_PARTY_PAN FROM TRN_TD WHERE TD_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex))) + "; Name : " + System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TRANSACTING_PARTY_NAME FROM TRN_TD WHERE TD_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex)));
			}




			/// <summary>
			/// An index of -1 (no selection) leaves the district list unchanged. Index 0 maps to
			/// state id 0, so the district query runs with STATE_ID = 0. Any other index uses the
			/// state's item data, and districts are listed by name.
			/// </summary>
			private void cmbTPState_SelectedIndexChanged(System.Object sender, System.EventArgs e)
			{
				if (cmbTPState.SelectedIndex > -1)
				{
					long lngStateId;
					if (cmbTPState.SelectedIndex <= 0)
					{
						lngStateId = 0;
					}
					else
					{
						lngStateId = Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPState, cmbTPState.SelectedIndex);
					}
					strSQL = "SELECT  DISTRICT_ID,\r\n";
					strSQL = strSQL + "                                   DISTRICT_NAME,\r\n";
					strSQL = strSQL + "\t                               DISTRICT_CODE\r\n";
					strSQL = strSQL + "                            FROM   MST_DISTRICT WHERE STATE_ID = " + lngStateId + " ORDER BY DISTRICT_NAME ";
					dmlService.J_PopulateComboBox(strSQL, ref cmbTPDistrict);
				}
			}

			/// <summary>
			/// The picture box and the close button only show and hide the help panel for
			/// transaction codes.
			/// </summary>
			private void pbxTransactionCode_Click(System.Object sender, System.EventArgs e)
			{
				pnlHelpAlertMessage.Visible = true;
			}

			private void btnCloseHelpCode_Click(System.Object sender, System.EventArgs e)
			{
				pnlHelpAlertMessage.Visible = false;
			}

			private void pbxTransactionCode_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				tllTipTransactionCode.SetToolTip(this.pbxTransactionCode, "Click to Open help window");
			}

			private void btnCloseHelpCode_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				tllTipCloseHelpCode.SetToolTip(this.btnCloseHelpCode, "Close help");
			}

			/// <summary>
			/// Shows the code from PAR_AIR_MEDIUM for the selected medium, looked up by the id
			/// stored as the item's data.
			/// </summary>
			private void cmbFillingMedium_SelectedIndexChanged(System.Object sender, System.EventArgs e)
			{
				lblFillingMediumCode.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT AIR_MEDIUM_CODE FROM PAR_AIR_MEDIUM WHERE AIR_MEDIUM_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFillingMedium, cmbFillingMedium.SelectedIndex)));
			}

        

			/// <summary>
			/// Index 0 or no selection clears the code details. Otherwise five separate queries
			/// read the limit amount and the four filer-status columns from the same
			/// PAR_TRANSACTION_CODE row, chosen by the item data.
			/// </summary>
			private void cmbTPCode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
			{
				if (cmbTPCode.SelectedIndex <= 0)
				{
					lblCodeLimitAmount.Text = "";
					lblCodeFilerStatusBank.Text = "";
					lblCodeFilerStatusCompany.Text = "";
					lblCodeFilerStatusGovt.Text = "";
					lblCodeFilerStatusOthers.Text = "";
				}
				else
				{
					lblCodeLimitAmount.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT LIMIT_AMOUNT FROM PAR_TRANSACTION_CODE WHERE TRANSACTION_CODE_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex)));
					lblCodeFilerStatusBank.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILER_STATUS_BANK FROM PAR_TRANSACTION_CODE WHERE TRANSACTION_CODE_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex)));
					lblCodeFilerStatusCompany.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILER_STATUS_COMPANY FROM PAR_TRANSACTION_CODE WHERE TRANSACTION_CODE_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex)));
					lblCodeFilerStatusGovt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILER_STATUS_GOVT FROM PAR_TRANSACTION_CODE WHERE TRANSACTION_CODE_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex)));
					lblCodeFilerStatusOthers.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILER_STATUS_OTHERS FROM PAR_TRANSACTION_CODE WHERE TRANSACTION_CODE_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex)));
				}
			}

        
			#region "Proceed Import"


			/// <summary>
			/// Copies every row of the temporary transaction table into TRN_TD in one INSERT ...
			/// SELECT, with the value of lngBasicInfoID placed in the text as BASIC_INFO_ID.
			/// Columns match by position: PAN goes to TAN_NO, PARTY_NAME to COMPANY_NAME, FLAT_NO,
			/// FLOOR_NO, BUILDING_NAME and BLOCK to ADDRESS1 to ADDRESS4, and TOTAL_TDS_TCS to
			/// TOTAL_TDS_AMOUNT. Adding a column means adding it to both lists at the same
			/// position.
			/// </summary>
			private bool INSERT_DDO_DATA(long BasicInfoID)
			{
				strSQL = "INSERT INTO TRN_TD (";
				strSQL = strSQL + "            SL_NO,";
				strSQL = strSQL + "            BASIC_INFO_ID,";
				strSQL = strSQL + "            COMPANY_ID,";
				strSQL = strSQL + "            TAN_NO,";
				strSQL = strSQL + "            COMPANY_NAME,";
				strSQL = strSQL + "            ADDRESS1,";
				strSQL = strSQL + "            ADDRESS2,";
				strSQL = strSQL + "            ADDRESS3,";
				strSQL = strSQL + "            ADDRESS4,";
				strSQL = strSQL + "            CITY,";
				strSQL = strSQL + "            STATE_ID,";
				strSQL = strSQL + "            PIN_CODE,";
				strSQL = strSQL + "            EMAIL,";
				strSQL = strSQL + "            DDO_CODE,";
				strSQL = strSQL + "            DDO_REG_NO,";
				strSQL = strSQL + "            TAX_AMOUNT,";
				strSQL = strSQL + "            TOTAL_TDS_AMOUNT,";
				strSQL = strSQL + "            NATURE_DEDUCTION_ID,";
				strSQL = strSQL + "            DDO_MAPPING_ID";
				strSQL = strSQL + "            ) SELECT ";
				strSQL = strSQL + "    SERIAL_NO,";
				strSQL = strSQL + "            " + lngBasicInfoID + ",";
				strSQL = strSQL + "            COMPANY_ID,";
				strSQL = strSQL + "             PAN,";
				strSQL = strSQL + "            PARTY_NAME,";
				strSQL = strSQL + "            FLAT_NO,";
				strSQL = strSQL + "            FLOOR_NO,";
				strSQL = strSQL + "            BUILDING_NAME,";
				strSQL = strSQL + "            BLOCK,";
				strSQL = strSQL + "            CITY,";
				strSQL = strSQL + "            STATE_ID,";
				strSQL = strSQL + "            PIN,";
				strSQL = strSQL + "            EMAIL,";
				strSQL = strSQL + "            DDO_CODE,";
				strSQL = strSQL + "            DDO_REG_NO,";
				strSQL = strSQL + "            TAX_AMOUNT,";
				strSQL = strSQL + "            TOTAL_TDS_TCS,";
				strSQL = strSQL + "            NATURE_DEDUCTION_ID,";
				strSQL = strSQL + "            DDO_MAPPING_ID";
				strSQL = strSQL + " FROM        " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " ";

				// The result is the success flag of J_ExecSql, so the caller sees only success or
				// failure.
				if (!dmlService.J_ExecSql(strSQL))
					return false;
				return true;
			}


			#endregion

        #endregion
    }
}
