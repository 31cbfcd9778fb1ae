#pragma warning disable 1591
using PRINONEX.Classes;

namespace PRINONEX.FormRpt 
{
	public partial class RptDialog : System.Windows.Forms.Form {
		void PrintCertForm1624Q() {
			#region == Initialize all the variables ==
			System.Data.DataSet J_objDataSetMaster;
			System.Data.DataSet J_objDataSetDeductedSummary;
			System.Data.DataSet J_objDataSetDeducteeDetails;
			System.Data.DataSet J_objDataSetAnnextureA;
			System.Data.DataSet J_objDataSetAnnextureB;			

			string J_strEmployeePAN                  = "";
			string J_strAnnextureAQuery             = "";
			string J_strAnnextureBQuery             = "";
			string J_strSubreport                   = "";
			string J_strSubReportQuery             = "";
			string J_strSignaturePath               = "";
			string J_strExportPath                  = "";
			string J_strExportPDFFolder             = "";
			string J_strSubTempFolderForForm16      = "";
			string J_strMyDocuments                 = "";
			string J_strStatus                      = "PDF(S) Processed...";
			long J_lngTotalTDSCertificates          = 0;
			long J_lngProducedCertificates          = 0;
			// J_lngProduceStatus first counts the checked grid rows while PANs are filled in. It
			// is then reset to 0 and serves as the position of the current certificate in both
			// arrays.
			long J_lngProduceStatus                 = 0;			
			#endregion
			// Any failure below is shown as a message and skips the clearing of the temp selection
			// table at the end.
			try { //== To catch the Generated Error ==

				#region == Get the Selected Deductee's ID ==

				#region == Consider Certificates for Selected Deductees ==
				bool boolSelectGridSelectAll = true;
				// The selected ids come joined by commas, e.g. "12,15".
				string[] arrSelectedEmployeeId = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
				string[] arrSelectedEmployeePAN = new string[arrSelectedEmployeeId.Length];
				strSelectedGridItemsWithSearch = "";

				// Rows in the temp selection table win only when they outnumber the grid's own
				// selection; then ids and PANs both come from that table. Split gives at least one
				// element, so winning means at least two rows, and the string built below has a
				// trailing comma to remove.
				if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED,J_QueryType.DirectQuery) > arrSelectedEmployeeId.Length) {
					strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED; //== Data From Partial Selected grid from Frmet Report Generation ==
					J_objDataSetMaster = dmlService.J_ExecSqlReturnDataSet(strSQL);
					boolSelectGridSelectAll = false;
					arrSelectedEmployeeId = new string[J_objDataSetMaster.Tables[0].Rows.Count];
					arrSelectedEmployeePAN = new string[J_objDataSetMaster.Tables[0].Rows.Count];
					for (int J_intLoopCounter = 0; J_intLoopCounter <= J_objDataSetMaster.Tables[0].Rows.Count - 1 ; J_intLoopCounter++) {
						strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + System.Convert.ToString(J_objDataSetMaster.Tables[0].Rows[J_intLoopCounter]["ITEM_ID"]) + ",";
						arrSelectedEmployeeId[J_intLoopCounter] = System.Convert.ToString(J_objDataSetMaster.Tables[0].Rows[J_intLoopCounter]["ITEM_ID"]);
						// ITEM_NAME cut to its first 10 characters gives the PAN.
						arrSelectedEmployeePAN[J_intLoopCounter] = cmnService.J_Left(System.Convert.ToString(J_objDataSetMaster.Tables[0].Rows[J_intLoopCounter]["ITEM_NAME"]), 10);
					}
					// Ids 12 and 15 give "12,15,", then "12,15".
					strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1); //== Remove extra ',' ==
				} else {
					strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
				}
				#endregion
				#endregion				
				// Export and printer make one PDF per employee; screen makes one preview for all
				// selected employees.
				if (rbnExport.Checked || rbnPrinter.Checked) {
					#region == Export or Print Report ==
					// With the grid's own selection the PANs come from column 3 of the checked
					// rows, in grid order, and are not cut to 10 characters. They are paired with
					// the ids by position only, so both lists must hold the same rows in the same
					// order.
					if ( boolSelectGridSelectAll ) {
						foreach (System.Windows.Forms.DataGridViewRow objSelectedGridRow in grdvNewDescription.Rows) {
							if (objSelectedGridRow.Cells[0].Value != null && (bool)(objSelectedGridRow.Cells[0].Value) == true) {
								arrSelectedEmployeePAN[J_lngProduceStatus] = objSelectedGridRow.Cells[3].Value.ToString();
								J_lngProduceStatus++;
							}
						}
					}
					
					// From here the counter is the index of the certificate being produced.
					J_lngProduceStatus = 0;
					
					#region == Path for Certificates Exported/Printed ==
					// The company combo text is split on the brackets and the part inside the
					// first pair is used: "Name [ABC]" gives "ABC". Text with no '[' has no
					// element 1, and the exception ends the run.
					string[] J_strArrayCompanyInfo = cmbCombo2.Text.Split('[',']');
					J_strMyDocuments = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					// Relative path "<bracket text>_<cmbCombo1 text>\Form16\Temp", used only when
					// the output folder is My Documents.
					J_strSubTempFolderForForm16 = System.IO.Path.Combine(J_strArrayCompanyInfo[1] + "_" + cmbCombo1.Text, System.IO.Path.Combine("Form16","Temp"));
					// In My Documents the working files are kept apart per company and year. Any
					// other output folder gets a plain Temp subfolder.
					if (J_strMyDocuments == txtOutputFolderPath.Text) {
						J_strExportPDFFolder = System.IO.Path.Combine(txtOutputFolderPath.Text, J_strSubTempFolderForForm16);
					} else {
						J_strExportPDFFolder = System.IO.Path.Combine(txtOutputFolderPath.Text, "Temp");
					}
					// Exported PDFs go to "<bracket text>_<cmbCombo1 text>\Form16" under My
					// Documents, or straight into any other chosen folder.
					if (rbnExport.Checked) {
						J_strSubTempFolderForForm16 = System.IO.Path.Combine(J_strArrayCompanyInfo[1] + "_" + cmbCombo1.Text, "Form16");
						if ( J_strMyDocuments == txtOutputFolderPath.Text) {
							J_strExportPath = System.IO.Path.Combine(txtOutputFolderPath.Text, J_strSubTempFolderForForm16);
						} else {
							J_strExportPath = txtOutputFolderPath.Text;
						}
						// Only that subfolder is offered for replacement; the chosen output folder
						// itself is never deleted here. Replacing deletes the folder with all it
						// holds. Declining ends the run.
						if (J_strExportPath != txtOutputFolderPath.Text && System.IO.Directory.Exists(J_strExportPath)) {
							if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
								return;
							}
							System.IO.Directory.Delete(J_strExportPath, true);
						}
					} else {
						// For the printer the working folder is checked instead; declining keeps
						// it and ends the run.
						if ( System.IO.Directory.Exists(J_strExportPDFFolder)) { //== Check Folder Delete ==
							if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
								return;
							}
							System.IO.Directory.Delete(J_strExportPDFFolder, true);
						}
					}
					#endregion
					// The total shown in the "n/total" status line.
					J_lngTotalTDSCertificates = arrSelectedEmployeeId.Length;
					lblExportPDFStatus.Text = "";
					J_strStatus = "PDF(S) Processed...";
					// CreateDirectory also succeeds when the folder exists, so in export mode an
					// existing working folder is reused.
					System.IO.Directory.CreateDirectory(J_strExportPDFFolder);
					PDFSign J_objPDFSign;
					if (rbnExport.Checked) {
						J_strSignaturePath = txtSignaturePath.Text;
						System.IO.Directory.CreateDirectory(J_strExportPath);
						// The signer is made once for the whole run. When ReturnDSC gives null, no
						// certificate is produced.
						J_objPDFSign = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
						if (J_objPDFSign == null)
							return;
					} else {
						// The printer path copies unsigned PDFs, so it needs no signer.
						J_objPDFSign = null;
					}
					// Each pass makes the certificate of one employee: every query below puts only
					// this id in its IN list.
					foreach (string J_strSelectedEmployeeId in arrSelectedEmployeeId) {
						// The PAN at the same position names the output file.
						J_strEmployeePAN             = arrSelectedEmployeePAN[J_lngProduceStatus];

						#region == Form 16 PartB Columns of Records ==						
						#region == Master Records ==
						// MASTER holds the employee, deductor and salary-detail fields of Form 24Q
						// for the year in cmbCombo1. GetItemData gives the ASST_ID kept with the
						// chosen item. DEDUCTEE totals the deductee rows per employee and year for
						// the company in cmbCombo2. The LEFT JOIN keeps an employee with no such
						// rows, with null totals.
						strQueryString = "SELECT MASTER.COMPANY_ID," + 
										 "       MASTER.ASST_ID," +
										 "       MASTER.COMPANY_NAME," +
										 "       MASTER.TAN_NO," +
										 "       MASTER.PAN_NO," +
										 "       MASTER.ADDRESS1," +
										 "       MASTER.ADDRESS2," +
										 "       MASTER.ADDRESS3," +
										 "       MASTER.ADDRESS4," +
										 "       MASTER.ADDRESS5," +
										 "       MASTER.STATE_NAME," +
										 "       MASTER.PIN_CODE," +
										 "       MASTER.PERSON_NAME," +
										 "       MASTER.FATHER_NAME," +
										 "       MASTER.PERSON_DESIGNATION," +
										 "       MASTER.EMPLOYEE_ID," +
										 "       MASTER.EMPLOYEE_NAME," +
										 "       MASTER.EMPLOYEE_PAN," +
										 "       MASTER.DESIGNATION," +
										 "       MASTER.CIT_TDS_ADDRESS," +
										 "       MASTER.CIT_TDS_CITY," +
										 "       MASTER.CIT_TDS_PINCODE," +
										 "       MASTER.ASST_YEAR," +
										 "       MASTER.FROM_DATE," +
										 "       MASTER.TO_DATE," +
										 "       MASTER.TOTAL_TDS_DEDUCTED," +
										 "       DEDUCTEE.PAYMENT_AMOUNT," +
										 "       DEDUCTEE.TOTAL_AMOUNT," +
										 "       DEDUCTEE.TAX_DEPOSITED_AMOUNT " +
										 "FROM " +
										 "(SELECT MST_TRANSACTING_PARTY.COMPANY_ID," +
										 "     TRN_BASIC_INFO.ASST_ID," +
										 "     MST_TRANSACTING_PARTY.COMPANY_NAME," +
										 "     MST_TRANSACTING_PARTY.TAN_NO," +
										 "     MST_TRANSACTING_PARTY.PAN_NO," +
										 "     MST_TRANSACTING_PARTY.ADDRESS1," +
										 "     MST_TRANSACTING_PARTY.ADDRESS2," +
										 "     MST_TRANSACTING_PARTY.ADDRESS3," +
										 "     MST_TRANSACTING_PARTY.ADDRESS4," +
										 "     MST_TRANSACTING_PARTY.ADDRESS5," +
										 "     MST_STATE.STATE_NAME," +
										 "	   MST_TRANSACTING_PARTY.PIN_CODE," +
										 "     MST_TRANSACTING_PARTY.PERSON_NAME," +
										              cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," +
										              cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.DESIGNATION",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_DESIGNATION," +
										 "     MST_EMPLOYEE.EMPLOYEE_ID," +
										 "     MST_EMPLOYEE.EMPLOYEE_NAME," +
										 "     MST_EMPLOYEE.EMPLOYEE_PAN," +
										 "     MST_EMPLOYEE.EMPLOYEE_REF," +
										              cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_CITY," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_PINCODE," +
										 "     MST_ASSESSMENT.ASST_YEAR," +
								                  cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
										          cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
										 "     TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED " +
										 "FROM    MST_TRANSACTING_PARTY," +
										 "        MST_EMPLOYEE," +
										 "        TRN_BASIC_INFO," +
										 "        MST_STATE," +
										 "        MST_ASSESSMENT," +
										 "        TRN_SALARY_DETAILS " +
										"WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID " + 
										 "AND    TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
										 "AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
										 "AND    MST_TRANSACTING_PARTY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID " +
										 "AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID " +
									    "AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + J_strSelectedEmployeeId + ") " +
										 "AND    MST_ASSESSMENT.ASST_ID  = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
										 "AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
										 "AND    MST_TRANSACTING_PARTY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER  " +
										"LEFT JOIN " +
										 "     (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID," +
										 "		   TRN_BASIC_INFO.ASST_ID                         AS ASST_ID ," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
										 "      FROM   TRN_BASIC_INFO," +
										 "             TRN_DEDUCTEE_DETAILS " +
										 "      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
										 "      AND    TRN_BASIC_INFO.ASST_ID           =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
										 "      AND    TRN_BASIC_INFO.COMPANY_ID        =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "\r\n" +
										 "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + J_strSelectedEmployeeId + ") " +
										 "      AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
										 "      GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID," +
										 "               TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE " +
										 "ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID " +
										 " AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";

						// No ORDER BY is added when none of the sort options is checked.
						if (rbnSort2_1.Checked) {
							strQueryString += " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";
						} else if (rbnSort2_2.Checked) {
							strQueryString += " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";
						} else if (rbnSort2_3.Checked) {
							strQueryString += " ORDER BY MASTER.EMPLOYEE_ID";
						}
						#endregion
						
						#region == Subreport 1 - Deductee Summary Query ==
						// Totals per quarter and receipt number, in quarter order, for the summary
						// subreport.
						J_strSubreport = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID," +
												"		   TRN_BASIC_INFO.QTR                             AS QTR," +
												"           TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO," +
												"           SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," + //== TOTAL_PAID_CREDITED_AMT ==
												"           SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," + //== TOTAL_TAX_DEDUCTED_AMT ==
												"           SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " + //== BOOK_TOTAL_TAX_DEDUCTED_AMT ==
												"      FROM   TRN_BASIC_INFO," +
												"             TRN_DEDUCTEE_DETAILS " +
												"      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
												"       AND    TRN_BASIC_INFO.ASST_ID =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + J_strSelectedEmployeeId + ") " +
												"       AND    TRN_BASIC_INFO.FORM_NO ='24Q' " +
												"       GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
												"                TRN_BASIC_INFO.RECEIPT_NO," +
												"                TRN_BASIC_INFO.QTR," +
												"                TRN_BASIC_INFO.RECEIPT_NO" +
												"       ORDER BY TRN_BASIC_INFO.QTR";
						#endregion

						#region == Subreport 2 - Salary Details Query ==
						// Each row pairs a condition on ASST_ID with the column used for it in the
						// CASE built by J_SQLDBFormat. From F2012_13ID the 80CCG columns are used,
						// from F2010_11ID to F2011_12ID the 80CCF columns, both under the
						// CVIA_SEC80CCF names the report reads. Years in neither range go to the
						// else part that J_ElsePart.YES asks for.
						string[,] arrCaseSec80CCFDedAmount = new string[,] {
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2010_11ID + " AND TRN_BASIC_INFO.ASST_ID <= " + T_FinancialYearID.F2011_12ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" }
						};
						string[,] arrCaseSec80CCFGrossAmount = new string[,] {
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" },
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2010_11ID + " AND TRN_BASIC_INFO.ASST_ID <= " + T_FinancialYearID.F2011_12ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT", "F" }
						};
						// From F2018_19ID the query adds the later columns crCertForm1624Q1819
						// reads, such as REPORTED_TAXABLE_AMOUNT, the SEC10 amounts and
						// REBATE_US_87A_AMOUNT. The same test picks the report class below, so the
						// two must change together. Some columns, such as TOTAL_INCOME and
						// CVIA_OTH_DED_TOTAL, are selected twice. T_ShowColumnsForm16PartB goes
						// into every row as the text column FORM16C.
						if (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= T_FinancialYearID.F2018_19ID) {
							J_strSubReportQuery = "SELECT SALARY_DETAILS_ID," +
														"                EMPLOYEE_ID, " +
														"                TS_GS_SEC_17_1, " +
														"                TS_GS_SEC_17_2, " +
														"                TS_GS_SEC_17_3, " +
														"                TS_GS_TOTAL, " +
														"                TS_LA_ITEM_1_DESC, " +
														"                TS_LA_ITEM_1, " +
														"                TS_LA_ITEM_2_DESC, " +
														"                TS_LA_ITEM_2, " +
														"                TS_LA_ITEM_3_DESC, " +
														"                TS_LA_ITEM_3, " +
														"                TS_LA_ITEM_4_DESC, " +
														"                TS_LA_ITEM_4, " +
														"                TS_LA_ITEM_5_DESC, " +
														"                TS_LA_ITEM_5, " +
														"                TS_LA_TOTAL, " +
														"                TS_BALANCE, " +
														"                US_16_EA, " +
														"                US_16_TE, " +
														"                US_16_AGGREGATE, " +
														"                INCOME_CHARGEABLE, " +
														"                AIS_ITEM_1_DESC, " +
														"                AIS_ITEM_1, " +
														"                AIS_ITEM_2_DESC, " +
														"                AIS_ITEM_2, " +
														"                AIS_ITEM_3_DESC, " +
														"                AIS_ITEM_3, " +
														"                AIS_ITEM_4_DESC, " +
														"                AIS_ITEM_4, " +
														"                AIS_TOTAL, " +
														"                GROSS_TOTAL_INCOME, " +
														"                CVIA_SEC80C_ITEM_1_DESC, " +
														"                CVIA_SEC80C_ITEM_1, " +
														"                CVIA_SEC80C_ITEM_2_DESC, " +
														"                CVIA_SEC80C_ITEM_2, " +
														"                CVIA_SEC80C_ITEM_3_DESC, " +
														"                CVIA_SEC80C_ITEM_3, " +
														"                CVIA_SEC80C_ITEM_4_DESC, " +
														"                CVIA_SEC80C_ITEM_4, " +
														"                CVIA_SEC80C_ITEM_5_DESC, " +
														"                CVIA_SEC80C_ITEM_5, " +
														"                CVIA_SEC80C_ITEM_6_DESC, " +
														"                CVIA_SEC80C_ITEM_6, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DESC, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DESC, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DESC, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DESC, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DESC, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                CVIA_DED_TOTAL, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE, " +
														"                TOTAL_TDS_DEDUCTED, " +
														"                SHORTFALL_TAX, " +
														"                ENTRY_MODE," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFDedAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFGrossAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT," +
														"                TRN_BASIC_INFO.ASST_ID," +
										"                '" + PRINONEX.Classes.PRINONEX.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C," +
														"                REPORTED_TAXABLE_AMOUNT, " +
														"                SEC10_5_AMOUNT, " +
														"                SEC10_10_AMOUNT, " +
														"                SEC10_10A_AMOUNT, " +
														"                SEC10_10AA_AMOUNT, " +
														"                SEC10_13A_AMOUNT, " +
														"                SEC10_TOTAL_AMOUNT, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_1B_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_1B_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_2_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_2_DED_AMOUNT, " +
														"                CVIA_SEC80D_GROSS_AMOUNT, " +
														"                CVIA_SEC80D_DED_AMOUNT, " +
														"                CVIA_SEC80E_GROSS_AMOUNT, " +
														"                CVIA_SEC80E_DED_AMOUNT, " +
														"                CVIA_SEC80G_GROSS_AMOUNT, " +
														"                CVIA_SEC80G_QUAL_AMOUNT, " +
														"                CVIA_SEC80G_DED_AMOUNT, " +
														"                CVIA_SEC80TTA_GROSS_AMOUNT, " +
														"                CVIA_SEC80TTA_QUAL_AMOUNT, " +
														"                CVIA_SEC80TTA_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                REBATE_US_87A_AMOUNT, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                TAX_PAYABLE, " +
														"                CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_DESC, " +
														"                CVIA_OTH_ITEM_6_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_DED_AMOUNT, " +
														"                CVIA_OTH_GROSS_TOTAL , " +
														"                CVIA_OTH_QUAL_TOTAL, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                US_16_IA " +
														" FROM   TRN_SALARY_DETAILS," +
														"                TRN_BASIC_INFO " +
														" WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
														" AND   TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
														" AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
														" AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + J_strSelectedEmployeeId + ") "; //== SubReportID = crSubRptSalaryDetails ==
						} else {
							// Before F2018_19ID: only the columns crCertForm1624Q reads;
							// REBATE_US_87A_AMOUNT is not among them.
							J_strSubReportQuery = "SELECT SALARY_DETAILS_ID," +
														"                EMPLOYEE_ID, " +
														"                TS_GS_SEC_17_1, " +
														"                TS_GS_SEC_17_2, " +
														"                TS_GS_SEC_17_3, " +
														"                TS_GS_TOTAL, " +
														"                TS_LA_ITEM_1_DESC, " +
														"                TS_LA_ITEM_1, " +
														"                TS_LA_ITEM_2_DESC, " +
														"                TS_LA_ITEM_2, " +
														"                TS_LA_ITEM_3_DESC, " +
														"                TS_LA_ITEM_3, " +
														"                TS_LA_ITEM_4_DESC, " +
														"                TS_LA_ITEM_4, " +
														"                TS_LA_ITEM_5_DESC, " +
														"                TS_LA_ITEM_5, " +
														"                TS_LA_TOTAL, " +
														"                TS_BALANCE, " +
														"                US_16_EA, " +
														"                US_16_TE, " +
														"                US_16_AGGREGATE, " +
														"                INCOME_CHARGEABLE, " +
														"                AIS_ITEM_1_DESC, " +
														"                AIS_ITEM_1, " +
														"                AIS_ITEM_2_DESC, " +
														"                AIS_ITEM_2, " +
														"                AIS_ITEM_3_DESC, " +
														"                AIS_ITEM_3, " +
														"                AIS_ITEM_4_DESC, " +
														"                AIS_ITEM_4, " +
														"                AIS_TOTAL, " +
														"                GROSS_TOTAL_INCOME, " +
														"                CVIA_SEC80C_ITEM_1_DESC, " +
														"                CVIA_SEC80C_ITEM_1, " +
														"                CVIA_SEC80C_ITEM_2_DESC, " +
														"                CVIA_SEC80C_ITEM_2, " +
														"                CVIA_SEC80C_ITEM_3_DESC, " +
														"                CVIA_SEC80C_ITEM_3, " +
														"                CVIA_SEC80C_ITEM_4_DESC, " +
														"                CVIA_SEC80C_ITEM_4, " +
														"                CVIA_SEC80C_ITEM_5_DESC, " +
														"                CVIA_SEC80C_ITEM_5, " +
														"                CVIA_SEC80C_ITEM_6_DESC, " +
														"                CVIA_SEC80C_ITEM_6, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DESC, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DESC, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DESC, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DESC, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DESC, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                CVIA_DED_TOTAL, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE, " +
														"                TOTAL_TDS_DEDUCTED, " +
														"                SHORTFALL_TAX, " +
														"                ENTRY_MODE," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFDedAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFGrossAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT," +
														"                TRN_BASIC_INFO.ASST_ID," +
										"                '" + PRINONEX.Classes.PRINONEX.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C," +
														"                US_16_IA " +
														" FROM   TRN_SALARY_DETAILS," +
														"                TRN_BASIC_INFO " +
														" WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
														" AND   TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
														" AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
														" AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + J_strSelectedEmployeeId + ") "; //== SubReport ID = crSubRptSalaryDetails ==
						}
						#endregion
						
						#region == Subreport 3 - Annexture A Details ==
						// Annexure A: challans with BOOK_ENTRY = 1, shown with their transfer
						// voucher number. Ordering uses the stored DEPOSIT_DATE, not its formatted
						// text, and the detail id keeps entry order within a day.
						J_strAnnextureAQuery = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID," +
												"       TRN_BASIC_INFO.QTR," +
												"       TRN_BASIC_INFO.FORM_NO," +
												"       TRN_BASIC_INFO.ASST_ID," +
												"       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID," +
												"       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT," +
												"       TRN_CHALLAN.BSR_CODE," + 
								                          cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
												"       TRN_CHALLAN.TRANSFER_VOUCHER_NO " +
												"FROM   TRN_CHALLAN," +
												"       TRN_DEDUCTEE_DETAILS," +
												"       TRN_BASIC_INFO " +
												"WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
												"AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
												"AND    TRN_CHALLAN.BOOK_ENTRY = 1 " +
												"AND    TRN_BASIC_INFO.FORM_NO ='24Q'  " +
												"AND    TRN_BASIC_INFO.ASST_ID =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + J_strSelectedEmployeeId + ") " +
												"ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
						#endregion

						#region == Subreport 4 - Annexture B Deails ==
						// Annexure B: challans with BOOK_ENTRY = 0, shown with their challan
						// number, in the same order as A.
						J_strAnnextureBQuery = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID," +
												"       TRN_BASIC_INFO.QTR," +
												"       TRN_BASIC_INFO.FORM_NO," +
												"       TRN_BASIC_INFO.ASST_ID," +
												"       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID," +
												"       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT," +
												"       TRN_CHALLAN.BSR_CODE," + 
								                          cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
												"       TRN_CHALLAN.CHALLAN_NO " +
												"FROM   TRN_CHALLAN," +
												"       TRN_DEDUCTEE_DETAILS," +
												"       TRN_BASIC_INFO " +
												"WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
												"AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
												"AND    TRN_CHALLAN.BOOK_ENTRY = 0 " +
												"AND    TRN_BASIC_INFO.FORM_NO ='24Q'  " +
												"AND    TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + J_strSelectedEmployeeId + ") " +
												"ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
						#endregion
						#endregion

						// Must use the same year test as the salary-details query, or the report
						// reads columns the query did not return.
						if (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= T_FinancialYearID.F2018_19ID) {
							rptcls = new PRINONEX.Reports.Certificates.crCertForm1624Q1819();
						} else {
							rptcls = new PRINONEX.Reports.Certificates.crCertForm1624Q();
						}
						// Section 2 of both report classes must hold text objects named txtPlace
						// and txtDate; a missing one throws and ends the run.
						CrystalDecisions.CrystalReports.Engine.TextObject txtPlace = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
						txtPlace.Text = txtTextBox1.Text;
						CrystalDecisions.CrystalReports.Engine.TextObject txtDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
						txtDate.Text = txtTextBox2.Text;

						// Subreport names must match those in the report class.
						J_objDataSetDeductedSummary = dmlService.J_ExecSqlReturnDataSet(J_strSubreport);
						rptcls.OpenSubreport("crSubRptDeductedSummary").SetDataSource(J_objDataSetDeductedSummary.Tables[0]);
						J_objDataSetDeducteeDetails = dmlService.J_ExecSqlReturnDataSet(J_strSubReportQuery);				
						// Applied before binding, so the subreport sees the changed columns.
						if (J_Var.J_pReportEnumIndex == (int)J_Reports.CertForm1624QPartB)
							ApplyForm16PartBOptions(J_objDataSetDeducteeDetails.Tables[0]);
						rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(J_objDataSetDeducteeDetails.Tables[0]);
						J_objDataSetAnnextureA = dmlService.J_ExecSqlReturnDataSet(J_strAnnextureAQuery);
						rptcls.OpenSubreport("crSubRptAnnextureA").SetDataSource(J_objDataSetAnnextureA.Tables[0]);
						J_objDataSetAnnextureB = dmlService.J_ExecSqlReturnDataSet(J_strAnnextureBQuery);
						rptcls.OpenSubreport("crSubRptAnnextureB").SetDataSource(J_objDataSetAnnextureB.Tables[0]);

						// The steps below read "<id>.pdf" from the working folder. On failure the
						// non-recursive Delete needs an empty folder; files of earlier
						// certificates were already deleted after use.
						if (!rptService.J_ExportReport(ref rptcls,this, strQueryString, "pdf", J_strSelectedEmployeeId, J_strExportPDFFolder)) {
							System.IO.Directory.Delete(J_strExportPDFFolder);
							txtOutputFolderPath.Select();
							return;
						} else {
							// Part A is merged in before the page count is read, so signing sees
							// the merged file's pages.
							if (J_Var.J_pReportEnumIndex == (int)J_Reports.CertForm1624QPartB)
								MergeForm16PartA(System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId + ".pdf"), J_strEmployeePAN);
							iTextSharp.text.pdf.PdfReader J_objPDF = new iTextSharp.text.pdf.PdfReader(System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId + ".pdf"));
							int J_lngPages = J_objPDF.NumberOfPages;
							if (rbnExport.Checked) {
								int J_intSuffixCounter = 0;
								// A name already taken gets a counter: a PAN P becomes P_1, then
								// P_2. Cutting back to 10 characters drops the previous suffix
								// instead of adding to it.
								while (cmnService.J_IsFileExist(System.IO.Path.Combine(J_strExportPath, J_strEmployeePAN) + ".pdf")) {
									J_intSuffixCounter++;
									J_strEmployeePAN = J_strEmployeePAN.Substring(0, System.Math.Min(10, J_strEmployeePAN.Length)) + "_" + J_intSuffixCounter;
								}
								// Signs the working file into the export folder under the PAN
								// name. On failure the working file and folder are removed and
								// focus goes to the signature path.
								if (!Create_Signature(J_objPDFSign, System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId + ".pdf"), System.IO.Path.Combine(J_strExportPath, J_strEmployeePAN) + ".pdf", txtSignaturePassword.Text, 400, 10, 100, 50, J_lngPages)) {
									System.IO.File.Delete(System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId) + ".pdf");
									System.IO.Directory.Delete(J_strExportPDFFolder);
									txtSignaturePath.Select();
									return;
								}
							} else {
								// The printer path copies the unsigned PDF into the output folder
								// under the PAN name, with the same counter suffix as export.
								int J_intLoopCounter = 0;
								do {
									if (cmnService.J_IsFileExist(System.IO.Path.Combine(txtOutputFolderPath.Text, J_strEmployeePAN) + ".pdf")) {
										J_intLoopCounter++;
										J_strEmployeePAN = J_strEmployeePAN.Substring(0, System.Math.Min(10, J_strEmployeePAN.Length)) + "_" + J_intLoopCounter;
									}
								} while (cmnService.J_IsFileExist(System.IO.Path.Combine(txtOutputFolderPath.Text, J_strEmployeePAN) + ".pdf"));
								// File.Copy doesn't overwrite; the loop above has made the name
								// free.
								System.IO.File.Copy(System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId) + ".pdf", System.IO.Path.Combine(txtOutputFolderPath.Text, J_strEmployeePAN) + ".pdf");
							}
							// Each working file goes once signed or copied, so the folder is empty
							// for the non-recursive Delete at the end.
							System.IO.File.Delete(System.IO.Path.Combine(J_strExportPDFFolder, J_strSelectedEmployeeId) + ".pdf");
						}

						J_lngProducedCertificates++;
						// e.g. "3/10  PDF(S) Processed...".
						lblExportPDFStatus.Text = System.Convert.ToString(J_lngProducedCertificates) + "/" + System.Convert.ToString(J_lngTotalTDSCertificates) + "  " + J_strStatus;
						lblExportPDFStatus.Visible = true;
						// A new report object is made for each certificate, so each one is closed
						// and disposed here.
						rptcls.Close();
						rptcls.Dispose();
						J_lngProduceStatus++;
					}
					lblExportPDFStatus.Text = "All PDF Exported";
					J_lngProducedCertificates = 0;
					// Non-recursive: succeeds only when every working file has been removed.
					System.IO.Directory.Delete(J_strExportPDFFolder);
					lblExportPDFStatus.Visible = false;
					if ( rbnExport.Checked) {
						// Opens the folder holding the new PDFs.
						System.Diagnostics.Process.Start(J_strExportPath); //== Opened the Export Location ==      
					} else {
						System.Diagnostics.Process.Start(txtOutputFolderPath.Text); //== Opened the Export Location ==      
					}
					#endregion
				} else if (rbnScreen.Checked) {
					#region == Preview the Report ==
					#region == Form 16 PartB Columns of Records ==						
					#region == Master Records ==
					// The preview runs the same queries once for all selected ids. MASTER also
					// returns EMPLOYEE_REF and SALARY_DETAILS_ID. The third sort option orders by
					// SALARY_DETAILS_ID here, but by EMPLOYEE_ID in the per-employee export.
					strQueryString = "SELECT MASTER.COMPANY_ID," + 
										 "       MASTER.ASST_ID," +
										 "       MASTER.COMPANY_NAME," +
										 "       MASTER.TAN_NO," +
										 "       MASTER.PAN_NO," +
										 "       MASTER.ADDRESS1," +
										 "       MASTER.ADDRESS2," +
										 "       MASTER.ADDRESS3," +
										 "       MASTER.ADDRESS4," +
										 "       MASTER.ADDRESS5," +
										 "       MASTER.STATE_NAME," +
										 "       MASTER.PIN_CODE," +
										 "       MASTER.PERSON_NAME," +
										 "       MASTER.FATHER_NAME," +
										 "       MASTER.PERSON_DESIGNATION," +
										 "       MASTER.EMPLOYEE_ID," +
										 "       MASTER.EMPLOYEE_NAME," +
										 "       MASTER.EMPLOYEE_PAN," +
										 "       MASTER.EMPLOYEE_REF," +
										 "       MASTER.DESIGNATION," +
										 "       MASTER.CIT_TDS_ADDRESS," +
										 "       MASTER.CIT_TDS_CITY," +
										 "       MASTER.CIT_TDS_PINCODE," +
										 "       MASTER.ASST_YEAR," +
										 "       MASTER.FROM_DATE," +
										 "       MASTER.TO_DATE," +
										 "       MASTER.TOTAL_TDS_DEDUCTED," +
										 "       DEDUCTEE.PAYMENT_AMOUNT," +
										 "       DEDUCTEE.TOTAL_AMOUNT," +
										 "       DEDUCTEE.TAX_DEPOSITED_AMOUNT," +
										 "       MASTER.SALARY_DETAILS_ID " +
										 "FROM " +
										 "(SELECT MST_TRANSACTING_PARTY.COMPANY_ID," +
										 "     TRN_BASIC_INFO.ASST_ID," +
										 "     MST_TRANSACTING_PARTY.COMPANY_NAME," +
										 "     MST_TRANSACTING_PARTY.TAN_NO," +
										 "     MST_TRANSACTING_PARTY.PAN_NO," +
										 "     MST_TRANSACTING_PARTY.ADDRESS1," +
										 "     MST_TRANSACTING_PARTY.ADDRESS2," +
										 "     MST_TRANSACTING_PARTY.ADDRESS3," +
										 "     MST_TRANSACTING_PARTY.ADDRESS4," +
										 "     MST_TRANSACTING_PARTY.ADDRESS5," +
										 "     MST_STATE.STATE_NAME," +
										 "	   MST_TRANSACTING_PARTY.PIN_CODE," +
										 "     MST_TRANSACTING_PARTY.PERSON_NAME," +
										              cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.FATHER_NAME",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," +
										              cmnService.J_SQLDBFormat("MST_TRANSACTING_PARTY.DESIGNATION",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_DESIGNATION," +
										 "     MST_EMPLOYEE.EMPLOYEE_ID," +
										 "     MST_EMPLOYEE.EMPLOYEE_NAME," +
										 "     MST_EMPLOYEE.EMPLOYEE_PAN," +
										 "     MST_EMPLOYEE.EMPLOYEE_REF," +
										              cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION",J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_ADDRESS," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_CITY," +
										 "     MST_TRANSACTING_PARTY.CIT_TDS_PINCODE," +
										 "     MST_ASSESSMENT.ASST_YEAR," +
								                  cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
										          cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
										 "     TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
										 "     TRN_SALARY_DETAILS.SALARY_DETAILS_ID " +
										 "FROM    MST_TRANSACTING_PARTY," +
										 "        MST_EMPLOYEE," +
										 "        TRN_BASIC_INFO," +
										 "        MST_STATE," +
										 "        MST_ASSESSMENT," +
										 "        TRN_SALARY_DETAILS " +
										"WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID " + 
										 "AND    TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
										 "AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
										 "AND    MST_TRANSACTING_PARTY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID " +
										 "AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID " +
									    "AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") " +
										 "AND    MST_ASSESSMENT.ASST_ID  = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
										 "AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
										 "AND    MST_TRANSACTING_PARTY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER  " +
										"LEFT JOIN " +
										 "     (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID," +
										 "		   TRN_BASIC_INFO.ASST_ID                         AS ASST_ID ," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
										 "           SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
										 "      FROM   TRN_BASIC_INFO," +
										 "             TRN_DEDUCTEE_DETAILS " +
										 "      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
										 "      AND    TRN_BASIC_INFO.ASST_ID           =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
										 "      AND    TRN_BASIC_INFO.COMPANY_ID        =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "\r\n" +
										 "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
										 "      AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
										 "      GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID," +
										 "               TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE " +
										 "ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID " +
										 " AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";
					if (rbnSort2_1.Checked) {
						strQueryString += " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";
					} else if (rbnSort2_2.Checked) {
						strQueryString += " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";
					} else if (rbnSort2_3.Checked) {
						strQueryString += " ORDER BY MASTER.SALARY_DETAILS_ID";
					}
					#endregion
					
					#region == Subreport 1 - Deductee Summary Query ==
					J_strSubreport = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID," +
												"		   TRN_BASIC_INFO.QTR                             AS QTR," +
												"           TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO," +
												"           SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," + //== TOTAL_PAID_CREDITED_AMT ==
												"           SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," + //== TOTAL_TAX_DEDUCTED_AMT ==
												"           SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " + //== BOOK_TOTAL_TAX_DEDUCTED_AMT ==
												"      FROM   TRN_BASIC_INFO," +
												"             TRN_DEDUCTEE_DETAILS " +
												"      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
												"       AND    TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
												"       AND    TRN_BASIC_INFO.FORM_NO ='24Q' " +
												"       GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
												"                TRN_BASIC_INFO.RECEIPT_NO," +
												"                TRN_BASIC_INFO.QTR," +
												"                TRN_BASIC_INFO.RECEIPT_NO" +
												"       ORDER BY TRN_BASIC_INFO.QTR";
					#endregion

					#region == Subreport 2 - Salary Details Query ==
					string[,] arrCaseSec80CCFDedAmount = new string[,] {
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2010_11ID + " AND TRN_BASIC_INFO.ASST_ID <= " + T_FinancialYearID.F2011_12ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" }
						};
					string[,] arrCaseSec80CCFGrossAmount = new string[,] {
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2012_13ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" },
									{ "TRN_BASIC_INFO.ASST_ID >= " + T_FinancialYearID.F2010_11ID + " AND TRN_BASIC_INFO.ASST_ID <= " + T_FinancialYearID.F2011_12ID, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT", "F" }
						};

					if (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= T_FinancialYearID.F2018_19ID) {
						J_strSubReportQuery = "SELECT SALARY_DETAILS_ID," +
														"                EMPLOYEE_ID, " +
														"                TS_GS_SEC_17_1, " +
														"                TS_GS_SEC_17_2, " +
														"                TS_GS_SEC_17_3, " +
														"                TS_GS_TOTAL, " +
														"                TS_LA_ITEM_1_DESC, " +
														"                TS_LA_ITEM_1, " +
														"                TS_LA_ITEM_2_DESC, " +
														"                TS_LA_ITEM_2, " +
														"                TS_LA_ITEM_3_DESC, " +
														"                TS_LA_ITEM_3, " +
														"                TS_LA_ITEM_4_DESC, " +
														"                TS_LA_ITEM_4, " +
														"                TS_LA_ITEM_5_DESC, " +
														"                TS_LA_ITEM_5, " +
														"                TS_LA_TOTAL, " +
														"                TS_BALANCE, " +
														"                US_16_EA, " +
														"                US_16_TE, " +
														"                US_16_AGGREGATE, " +
														"                INCOME_CHARGEABLE, " +
														"                AIS_ITEM_1_DESC, " +
														"                AIS_ITEM_1, " +
														"                AIS_ITEM_2_DESC, " +
														"                AIS_ITEM_2, " +
														"                AIS_ITEM_3_DESC, " +
														"                AIS_ITEM_3, " +
														"                AIS_ITEM_4_DESC, " +
														"                AIS_ITEM_4, " +
														"                AIS_TOTAL, " +
														"                GROSS_TOTAL_INCOME, " +
														"                CVIA_SEC80C_ITEM_1_DESC, " +
														"                CVIA_SEC80C_ITEM_1, " +
														"                CVIA_SEC80C_ITEM_2_DESC, " +
														"                CVIA_SEC80C_ITEM_2, " +
														"                CVIA_SEC80C_ITEM_3_DESC, " +
														"                CVIA_SEC80C_ITEM_3, " +
														"                CVIA_SEC80C_ITEM_4_DESC, " +
														"                CVIA_SEC80C_ITEM_4, " +
														"                CVIA_SEC80C_ITEM_5_DESC, " +
														"                CVIA_SEC80C_ITEM_5, " +
														"                CVIA_SEC80C_ITEM_6_DESC, " +
														"                CVIA_SEC80C_ITEM_6, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DESC, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DESC, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DESC, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DESC, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DESC, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                CVIA_DED_TOTAL, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE, " +
														"                TOTAL_TDS_DEDUCTED, " +
														"                SHORTFALL_TAX, " +
														"                ENTRY_MODE," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFDedAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFGrossAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT," +
														"                TRN_BASIC_INFO.ASST_ID," +
										"                '" + PRINONEX.Classes.PRINONEX.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C," +
														"                REPORTED_TAXABLE_AMOUNT, " +
														"                SEC10_5_AMOUNT, " +
														"                SEC10_10_AMOUNT, " +
														"                SEC10_10A_AMOUNT, " +
														"                SEC10_10AA_AMOUNT, " +
														"                SEC10_13A_AMOUNT, " +
														"                SEC10_TOTAL_AMOUNT, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_1B_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_1B_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_2_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_2_DED_AMOUNT, " +
														"                CVIA_SEC80D_GROSS_AMOUNT, " +
														"                CVIA_SEC80D_DED_AMOUNT, " +
														"                CVIA_SEC80E_GROSS_AMOUNT, " +
														"                CVIA_SEC80E_DED_AMOUNT, " +
														"                CVIA_SEC80G_GROSS_AMOUNT, " +
														"                CVIA_SEC80G_QUAL_AMOUNT, " +
														"                CVIA_SEC80G_DED_AMOUNT, " +
														"                CVIA_SEC80TTA_GROSS_AMOUNT, " +
														"                CVIA_SEC80TTA_QUAL_AMOUNT, " +
														"                CVIA_SEC80TTA_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                REBATE_US_87A_AMOUNT, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                TAX_PAYABLE, " +
														"                CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_DESC, " +
														"                CVIA_OTH_ITEM_6_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_6_DED_AMOUNT, " +
														"                CVIA_OTH_GROSS_TOTAL , " +
														"                CVIA_OTH_QUAL_TOTAL, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                US_16_IA " +
														" FROM   TRN_SALARY_DETAILS," +
														"                TRN_BASIC_INFO " +
														" WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
														" AND   TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
														" AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
														" AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") "; //== SubReport ID = crSubRptSalaryDetails ==
					} else {
						J_strSubReportQuery = "SELECT SALARY_DETAILS_ID," +
														"                EMPLOYEE_ID, " +
														"                TS_GS_SEC_17_1, " +
														"                TS_GS_SEC_17_2, " +
														"                TS_GS_SEC_17_3, " +
														"                TS_GS_TOTAL, " +
														"                TS_LA_ITEM_1_DESC, " +
														"                TS_LA_ITEM_1, " +
														"                TS_LA_ITEM_2_DESC, " +
														"                TS_LA_ITEM_2, " +
														"                TS_LA_ITEM_3_DESC, " +
														"                TS_LA_ITEM_3, " +
														"                TS_LA_ITEM_4_DESC, " +
														"                TS_LA_ITEM_4, " +
														"                TS_LA_ITEM_5_DESC, " +
														"                TS_LA_ITEM_5, " +
														"                TS_LA_TOTAL, " +
														"                TS_BALANCE, " +
														"                US_16_EA, " +
														"                US_16_TE, " +
														"                US_16_AGGREGATE, " +
														"                INCOME_CHARGEABLE, " +
														"                AIS_ITEM_1_DESC, " +
														"                AIS_ITEM_1, " +
														"                AIS_ITEM_2_DESC, " +
														"                AIS_ITEM_2, " +
														"                AIS_ITEM_3_DESC, " +
														"                AIS_ITEM_3, " +
														"                AIS_ITEM_4_DESC, " +
														"                AIS_ITEM_4, " +
														"                AIS_TOTAL, " +
														"                GROSS_TOTAL_INCOME, " +
														"                CVIA_SEC80C_ITEM_1_DESC, " +
														"                CVIA_SEC80C_ITEM_1, " +
														"                CVIA_SEC80C_ITEM_2_DESC, " +
														"                CVIA_SEC80C_ITEM_2, " +
														"                CVIA_SEC80C_ITEM_3_DESC, " +
														"                CVIA_SEC80C_ITEM_3, " +
														"                CVIA_SEC80C_ITEM_4_DESC, " +
														"                CVIA_SEC80C_ITEM_4, " +
														"                CVIA_SEC80C_ITEM_5_DESC, " +
														"                CVIA_SEC80C_ITEM_5, " +
														"                CVIA_SEC80C_ITEM_6_DESC, " +
														"                CVIA_SEC80C_ITEM_6, " +
														"                CVIA_SEC80C_GROSS_TOTAL, " +
														"                CVIA_SEC80C_DED_TOTAL, " +
														"                CVIA_SEC80CCC_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCC_DED_AMOUNT, " +
														"                CVIA_SEC80CCD_GROSS_AMOUNT, " +
														"                CVIA_SEC80CCD_DED_AMOUNT, " +
														"                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DESC, " +
														"                CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_1_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DESC, " +
														"                CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_2_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DESC, " +
														"                CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_3_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DESC, " +
														"                CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_4_DED_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DESC, " +
														"                CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
														"                CVIA_OTH_ITEM_5_DED_AMOUNT, " +
														"                CVIA_OTH_DED_TOTAL, " +
														"                CVIA_DED_TOTAL, " +
														"                TOTAL_INCOME, " +
														"                TAX_TOTAL_INCOME, " +
														"                SCHG_TOTAL_INCOME, " +
														"                ECESS_TOTAL_INCOME, " +
														"                TAX_PAYABLE_AGGREGATE, " +
														"                US_89_LESS, " +
														"                TAX_PAYABLE, " +
														"                TOTAL_TDS_DEDUCTED, " +
														"                SHORTFALL_TAX, " +
														"                ENTRY_MODE," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFDedAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
										cmnService.J_SQLDBFormat(arrCaseSec80CCFGrossAmount, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT," +
														"                TRN_BASIC_INFO.ASST_ID," +
										"                '" + PRINONEX.Classes.PRINONEX.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C," +
														"                US_16_IA " +
														" FROM   TRN_SALARY_DETAILS," +
														"                TRN_BASIC_INFO " +
														" WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
														" AND   TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
														" AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
														" AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") "; //== SubReport ID = crSubRptSalaryDetails ==
					}
					#endregion
					
					#region == Subreport 3 - Annexture A Details ==
					J_strAnnextureAQuery = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID," +
												"       TRN_BASIC_INFO.QTR," +
												"       TRN_BASIC_INFO.FORM_NO," +
												"       TRN_BASIC_INFO.ASST_ID," +
												"       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID," +
												"       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT," +
												"       TRN_CHALLAN.BSR_CODE," + 
								                          cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
												"       TRN_CHALLAN.TRANSFER_VOUCHER_NO " +
												"FROM   TRN_CHALLAN," +
												"       TRN_DEDUCTEE_DETAILS," +
												"       TRN_BASIC_INFO " +
												"WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
												"AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
												"AND    TRN_CHALLAN.BOOK_ENTRY = 1 " +
												"AND    TRN_BASIC_INFO.FORM_NO ='24Q'  " +
												"AND    TRN_BASIC_INFO.ASST_ID =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
												"ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
					#endregion

					#region == Subreport 4 - Annexture B Deails ==
					J_strAnnextureBQuery = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID," +
												"       TRN_BASIC_INFO.QTR," +
												"       TRN_BASIC_INFO.FORM_NO," +
												"       TRN_BASIC_INFO.ASST_ID," +
												"       TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID," +
												"       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT," +
												"       TRN_CHALLAN.BSR_CODE," + 
								                          cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
												"       TRN_CHALLAN.CHALLAN_NO " +
												"FROM   TRN_CHALLAN," +
												"       TRN_DEDUCTEE_DETAILS," +
												"       TRN_BASIC_INFO " +
												"WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
												"AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
												"AND    TRN_CHALLAN.BOOK_ENTRY = 0 " +
												"AND    TRN_BASIC_INFO.FORM_NO ='24Q'  " +
												"AND    TRN_BASIC_INFO.ASST_ID  =  " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "\r\n" +
												"AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
												"ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
					#endregion
					#endregion

					if (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= T_FinancialYearID.F2018_19ID) {
						rptcls = new PRINONEX.Reports.Certificates.crCertForm1624Q1819();
					} else {
						rptcls = new PRINONEX.Reports.Certificates.crCertForm1624Q();
					}
					CrystalDecisions.CrystalReports.Engine.TextObject txtPlace2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
					txtPlace2.Text = txtTextBox1.Text;
					CrystalDecisions.CrystalReports.Engine.TextObject txtDate2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
					txtDate2.Text = txtTextBox2.Text;
					// The preview also fills the Part B header's place and date, so section 2 must
					// hold txtPlacePartB and txtDatePartB as well. The export path leaves them as
					// the report has them.
					CrystalDecisions.CrystalReports.Engine.TextObject txtPartBHeaderPlace = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlacePartB"];
					txtPartBHeaderPlace.Text = txtTextBox1.Text;
					CrystalDecisions.CrystalReports.Engine.TextObject txtPartBHeaderDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDatePartB"];
					txtPartBHeaderDate.Text = txtTextBox2.Text;

					J_objDataSetDeductedSummary = dmlService.J_ExecSqlReturnDataSet(J_strSubreport);
					rptcls.OpenSubreport("crSubRptDeductedSummary").SetDataSource(J_objDataSetDeductedSummary.Tables[0]);
					J_objDataSetDeducteeDetails = dmlService.J_ExecSqlReturnDataSet(J_strSubReportQuery);				
					if (J_Var.J_pReportEnumIndex == (int)J_Reports.CertForm1624QPartB)
						ApplyForm16PartBOptions(J_objDataSetDeducteeDetails.Tables[0]);
					rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(J_objDataSetDeducteeDetails.Tables[0]);
					J_objDataSetAnnextureA = dmlService.J_ExecSqlReturnDataSet(J_strAnnextureAQuery);
					rptcls.OpenSubreport("crSubRptAnnextureA").SetDataSource(J_objDataSetAnnextureA.Tables[0]);
					J_objDataSetAnnextureB = dmlService.J_ExecSqlReturnDataSet(J_strAnnextureBQuery);
					rptcls.OpenSubreport("crSubRptAnnextureB").SetDataSource(J_objDataSetAnnextureB.Tables[0]);

					rptService.J_PreviewReport(ref rptcls,this, strQueryString);
					#endregion
				} 

				// The temp selection table is emptied after each finished run so its rows don't
				// override the grid next time. Runs that return early or throw leave it as is. The
				// existence check covers a table that was never made.
				dmlService.J_BeginTransaction();
				if (dmlService.J_IsDatabaseObjectExist(PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED)) {
					dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
				}
				dmlService.J_Commit();
			} catch (System.Exception e) {
				// Files and folders already made stay as they are.
				cmnService.J_UserMessage(e.Message);
			}
		}

		/// <summary>
		/// Form 16 Part B: the certificate PrintCertForm1624Q makes from the salary details, put out to the
		/// Form16-PartB folder. When a folder of TRACES's Form 16 Part A files is given, each employee's Part A
		/// goes before the Part B (before the signature is applied).
		/// </summary>
		void PrintCertForm1624QPartB() {
			// Part B differs only through the J_Reports.CertForm1624QPartB checks inside
			// PrintCertForm1624Q, so J_pReportEnumIndex must hold that value.
			PrintCertForm1624Q();
		}

		/// <summary>
		/// Part B's two options on the salary details it prints: with chkBox1 a blank or zero sub-total reads 'NIL';
		/// the Tax Relief u/s 87A is printed only with chkBox2.
		/// </summary>
		void ApplyForm16PartBOptions(System.Data.DataTable J_objSalaryDetails) {
			// REBATE_US_87A_AMOUNT is only in the F2018_19ID query, hence the Contains check.
			if (!chkBox2.Checked && J_objSalaryDetails.Columns.Contains("REBATE_US_87A_AMOUNT"))
				J_objSalaryDetails.Columns.Remove("REBATE_US_87A_AMOUNT");
			if (!chkBox1.Checked)
				return;
			// Columns are added and removed inside the loop, so a copy is enumerated; the columns
			// added are not visited.
			foreach (System.Data.DataColumn J_objColumn in new System.Collections.ArrayList(J_objSalaryDetails.Columns)) {
				// Sub-total columns: a name ending in _TOTAL (TS_GS_TOTAL, CVIA_OTH_DED_TOTAL), or
				// TOTAL then _AMOUNT with any segments between (SEC10_TOTAL_AMOUNT,
				// CVIA_SEC80CCE_TOTAL_DED_AMOUNT). TOTAL_INCOME and TOTAL_TDS_DEDUCTED don't
				// match. [0-9]* also takes a repeated column that carries a numeric suffix.
				if (!System.Text.RegularExpressions.Regex.IsMatch(J_objColumn.ColumnName, "_TOTAL[0-9]*$|TOTAL(_[A-Z0-9]+)*_AMOUNT[0-9]*$"))
					continue;
				// A string column takes the numeric one's place so it can hold "NIL". A value
				// J_ReturnDoubleValue reads as 0 becomes "NIL"; any other keeps its text.
				System.Data.DataColumn J_objText = J_objSalaryDetails.Columns.Add(J_objColumn.ColumnName + "_NIL", typeof(string));
				foreach (System.Data.DataRow J_objRow in J_objSalaryDetails.Rows)
					J_objRow[J_objText] = cmnService.J_ReturnDoubleValue(System.Convert.ToString(J_objRow[J_objColumn])) == 0 ? "NIL" : System.Convert.ToString(J_objRow[J_objColumn]);
				// The ordinal is read before removal. The new column takes the old name only after
				// the removal, since column names in a DataTable are unique. It then moves from
				// last place back to the old position.
				int J_intOrdinal = J_objColumn.Ordinal;
				J_objSalaryDetails.Columns.Remove(J_objColumn);
				J_objText.ColumnName = J_objColumn.ColumnName;
				J_objText.SetOrdinal(J_intOrdinal);
			}
		}

		/// <summary>
		/// Puts the Part A from txtCertificatePath whose file name holds the employee's PAN before the Part B file,
		/// in its place. Nothing changes when no folder is given or it holds no file for that PAN.
		/// </summary>
		void MergeForm16PartA(string strPartBFile, string strEmployeePAN) {
			string strPartAFolder = txtCertificatePath.Text.Trim();
			// An empty PAN would make the pattern "**.pdf" and match every PDF in the folder.
			if (strPartAFolder == "" || strEmployeePAN == "" || !System.IO.Directory.Exists(strPartAFolder))
				return;
			// Only the first file GetFiles returns is used, and GetFiles gives no set order.
			string[] arrPartA = System.IO.Directory.GetFiles(strPartAFolder, "*" + strEmployeePAN + "*.pdf");
			if (arrPartA.Length == 0)
				return;
			// The Part B file is one of the merge's inputs, so the result goes to a side file
			// first. File.Move doesn't overwrite, so the old file is deleted before the move.
			string strMergedFile = strPartBFile + ".merged";
			MergePdfFiles(strMergedFile, new string[] { arrPartA[0], strPartBFile });
			System.IO.File.Delete(strPartBFile);
			System.IO.File.Move(strMergedFile, strPartBFile);
		}
	}
}
