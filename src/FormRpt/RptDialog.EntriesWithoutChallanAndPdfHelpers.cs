/*
 * Builds SQL for two Crystal reports: deductee entries that have no challan, and employees who
 * have 24Q deductions but no salary details. It shows each through rptService, using the report
 * object held in rptcls. It also holds helpers that sign a PDF with a certificate, merge PDFs with
 * iTextSharp, read the server date as text, fill in missing tax credits, open a demo video and
 * dispose the form. The report builders and helpers share the form fields strSQL, strQueryString
 * and rptcls, so whichever method runs last replaces their contents. ReturnDSC must supply a
 * PDFSign holding a certificate before Create_Signature is called, because the signer name is read
 * from that certificate. Most methods catch their own exceptions and show the message instead of
 * throwing.
 */
#pragma warning disable 0618

using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using PRINONEX.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography.X509Certificates;
using PRINONEX.Reports.Transaction;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists deductee rows of the current return (lngBasicInfoID) that have no challan, for the
		/// months checked in grdvDescription and the sections checked in clbListBox1. The sort
		/// radio button decides which of three report layouts and titles is used before the data
		/// set is previewed.
		/// </summary>
		public void PrintDeducteeEntriesWithoutChallan()
		{
			try
			{
				string strGroupOrder =  string.Empty;
				string strFormNo =  string.Empty;
				string strTitle = "Deductee Entries Without Challan";
				string sectionStr = string.Empty;

				this.Cursor = Cursors.WaitCursor;
                
                // Each checked section becomes a quoted SQL literal with any single quote doubled,
                // so items A and B'X give 'A','B''X', with a trailing comma.
                foreach (int i in this.clbListBox1.CheckedIndices)
					{
						sectionStr = sectionStr + "'" + Convert.ToString(this.clbListBox1.Items[i]).Replace("'", "''") + "',";
                    }

				// The list stays empty when nothing is checked, and then the section filter below
				// is never added. Otherwise the trailing comma is cut so the list fits inside
				// IN(...).
				if (sectionStr != "" )
					if (cmnService.J_Right(sectionStr, 1) == ",") sectionStr = cmnService.J_Mid(sectionStr, 0, sectionStr.Length - 1);

                // If no sort option is checked, strGroupOrder stays empty and no report class is assigned
                // below, so rptcls keeps whatever report it held before.
                if (this.rbnSort1.Checked)  strGroupOrder = "Month Section";
				else if (this.rbnSort2.Checked) strGroupOrder = "Month";
				else if (this.rbnSort3.Checked) strGroupOrder = "Month Section Deductee";

				// Only 24Q reads parties from the employee master. Every other form, including an
				// unrecognised combo text (strFormNo stays empty), reads from the deductee master.
				if (this.cmbCombo3.Text == "24Q")
				{
					strFormNo =  "24Q";
				}
				else if ((this.cmbCombo3.Text == "26Q") || (this.cmbCombo3.Text == "27Q") || (this.cmbCombo3.Text == "27EQ"))
				{
					strFormNo =  "";
				} 

				// These names are spliced into the SELECT list and an INNER JOIN, so deductee rows
				// whose PARTY_ID has no match in the chosen master table drop out of the report.
				string partyTable, partyNameCol, partyPanCol, partyIdCol;
				partyTable = "";
				partyNameCol = "";
				partyPanCol = "";
				partyIdCol = "";

				if (strFormNo == "24Q")
				{
					partyTable = "MST_EMPLOYEE";
					partyNameCol = "EMPLOYEE_NAME";
					partyPanCol = "EMPLOYEE_PAN";
					partyIdCol = "EMPLOYEE_ID";
				}
				else
				{
					partyTable = "MST_DEDUCTEE";
					partyNameCol = "DEDUCTEE_NAME";
					partyPanCol = "DEDUCTEE_PAN";
					partyIdCol = "DEDUCTEE_ID";
				}

				// The title picked here reaches the report through the txtReportTitle formula
				// field further down.
				if (strGroupOrder == "Month Section")
				{
					this.rptcls = new crDeducteeWithoutChallanSectionWise();
					strTitle = "Deductee Entries Without Challan [Section Wise]";
				}
				else if (strGroupOrder == "Month")
				{
					this.rptcls = new crDeducteeWithoutChallanMonthWise();
					strTitle = "Deductee Entries Without Challan [Month Wise]";
				}
				else if (strGroupOrder == "Month Section Deductee")
				{
					this.rptcls = new crDeducteeWithoutChallanDeducteeWise();
					strTitle = "Deductee Entries Without Challan [Deductee Wise]";
				}

				// Month codes are FORMAT(...,'MMYYYY') text, a two-digit month followed by a
				// four-digit year, so the grid selection must yield strings in that form to match.
				// Section and reason use LEFT JOINs and stay null when missing, while basic info,
				// company and assessment are inner joins, so a row lacking any of those three is
				// left out. CHALLAN_ID = 0 is what marks an entry as having no challan here.
				strSQL = @"SELECT MST_TRANSACTING_PARTY.COMPANY_NAME,
                                  MST_TRANSACTING_PARTY.TAN_NO,
                                  MST_TRANSACTING_PARTY.PAN_NO,
                                  TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,
                                  TRN_DEDUCTEE_DETAILS.CHALLAN_ID,
                                  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID,
                                  TRN_DEDUCTEE_DETAILS.PARTY_ID, " + partyTable + "." + partyIdCol + ", " + partyTable + "." + partyNameCol + ", " + partyTable + "." + partyPanCol + @",  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMYYYY') AS PAYMENT_DATE_MMYYYY,
                                  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMM') & '  ' &  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'YYYY') AS PAYMENT_DATE_MONYYYY,
                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,
                                  TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE,
                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                  TRN_DEDUCTEE_DETAILS.RATE,
                                  TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,
                                  TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,
                                  TRN_DEDUCTEE_DETAILS.SECTION_ID,
                                  MST_SECTION.SECTION_NAME,
                                  MST_SECTION.SECTION_NO,
                                  MST_SECTION.SECTION_DESCRIPTION,
                                  TRN_DEDUCTEE_DETAILS.REASON_ID,
                                  MST_REASON.REASON,
                                  MST_REASON.DESCRIPTION
                       FROM ((((((TRN_DEDUCTEE_DETAILS
                                  INNER JOIN " + partyTable + @"  ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = " + partyTable + "." + partyIdCol + @" )  LEFT JOIN MST_SECTION
                                  ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID)
                                  LEFT JOIN MST_REASON
                                  ON TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)
                                  INNER JOIN TRN_BASIC_INFO
                                  ON  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)
                                  INNER JOIN MST_TRANSACTING_PARTY
                                  ON  TRN_BASIC_INFO.COMPANY_ID          = MST_TRANSACTING_PARTY.COMPANY_ID)
                                  INNER JOIN MST_ASSESSMENT
                                  ON  TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID)
                       WHERE      CHALLAN_ID = 0 
                       AND        FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMYYYY') IN(" + cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")";

				// The section filter tests MST_SECTION.SECTION_NO. After the LEFT JOIN, rows with
				// no section have a null number and fall out as soon as any section is checked.
				if (sectionStr != "") strSQL += " AND  MST_SECTION.SECTION_NO            IN(" + sectionStr + ") ";
				// Only the return that the four combos chose (its id from LOADgrdvDescription).
				strSQL += " AND TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = @P0 ";
				// Rows arrive one month code at a time, and within a month in SECTION_ID order.
				strSQL += @" ORDER BY FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'MMYYYY'), 
                                          MST_SECTION.SECTION_ID ";

				CrystalDecisions.CrystalReports.Engine.TextObject lblText;
				// All three report classes must have txtQuarter and txtFAYear in section index 2,
				// or the cast or lookup throws and the catch shows why, with no preview.
				lblText = (CrystalDecisions.CrystalReports.Engine.TextObject) this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtQuarter" ];
				// The quarter label takes cmbCombo4's text and the FA year label takes
				// cmbCombo2's.
				lblText.Text = this.cmbCombo4.Text;

				lblText = (CrystalDecisions.CrystalReports.Engine.TextObject) this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear" ];
				lblText.Text = this.cmbCombo2.Text;

				// Each row pairs a formula field name with its value. Only the report title is
				// passed.
				string[,] arrFormulaField =
				{
					{"txtReportTitle",strTitle}
				            
				};

				// The wait cursor is switched back before the preview opens.
				this.Cursor = Cursors.Default;    
				// J_ParameterCommand(lngBasicInfoID) supplies the value for @P0. The filled data
				// set, not the SQL text, is handed to the preview together with the title formula.
				this.rptService.J_PreviewReport(ref this.rptcls, this, dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParameterCommand(lngBasicInfoID), this.strSQL), arrFormulaField);
			}
			catch (Exception exp)
			{
				// A failure at any step, including a missing report object, a query error or a
				// preview error, ends up here as a message and is not rethrown.
				cmnService.J_UserMessage(exp.Message);
			}
		}

		/// <summary>
		/// Lists the current company's employees who have deductee rows in 24Q returns for the
		/// current financial year but no salary-detail rows there. The two sets of counts come from
		/// two grouped subqueries left-joined to MST_EMPLOYEE. Employees are kept when the salary
		/// count, after J_SQLDBFormat's NullCheck wrapping, equals 0 and the deduction count is
		/// above 0.
		/// </summary>
		public void PrintEmployeesSDNotFound()
		{
			try
			{
				// The default query groups and joins both subqueries by EMPLOYEE_PAN, so employee
				// rows that share a PAN share totals. For example, two such rows with 3 and 2
				// deductee records each show 5, and one salary row for either of them removes both
				// from the list.
				strQueryString = @"SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,
		                                MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN,
		                                MST_EMPLOYEE.EMPLOYEE_NAME                  AS EMPLOYEE_NAME,
                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS PAYMENT_AMOUNT,
                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TAX_AMOUNT,
                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_DEDUCTEE_RECORDS,
                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_TDS_DEDUCTEDS,
                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_SD_RECORDS
                                FROM  ((MST_EMPLOYEE 
                                LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                      AS EMPLOYEE_PAN, 
                                                  COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS TOTAL_DEDUCTEE_RECORDS,
		                                          SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, 
		                                          SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT 
	                                           FROM ((TRN_DEDUCTEE_DETAILS 
	                                           INNER JOIN TRN_BASIC_INFO 
	                                                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID)
		                                       INNER JOIN MST_EMPLOYEE
		                                              ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_DEDUCTEE_DETAILS.PARTY_ID)     
		                                       WHERE  TRN_BASIC_INFO.ASST_ID          = " + PRINONEX.Classes.PRINONEX.T_pFinancialYearId + @"
		                                       AND    TRN_BASIC_INFO.FORM_NO          = '24Q'
		                                       AND    TRN_BASIC_INFO.COMPANY_ID       = " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"		   
		                                       GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS DEDUCTIONS  
                                      ON DEDUCTIONS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)	
                                LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN, 
                                                  COUNT(TRN_SALARY_DETAILS.SALARY_DETAILS_ID) AS TOTAL_SD_RECORDS,
		                                          SUM(TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED)  AS TOTAL_TDS_DEDUCTED
                                           FROM ((TRN_SALARY_DETAILS
		                                   INNER JOIN TRN_BASIC_INFO 
		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID)
		                                   INNER JOIN MST_EMPLOYEE
		                                          ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_SALARY_DETAILS.EMPLOYEE_ID)
		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + PRINONEX.Classes.PRINONEX.T_pFinancialYearId + @"
		                                   AND    TRN_BASIC_INFO.FORM_NO          ='24Q'
		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"	
		                                   GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS SALARY_DETAILS
                                      ON SALARY_DETAILS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)        
                                WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"
                                AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";

				strQueryString += "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";
				strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";

				// When chkBox1 is checked, the query is replaced by one grouped and joined on
				// employee id. In the same example the two rows then show 3 and 2, and each one's
				// salary rows count only for itself.
				if (this.chkBox1.Checked)
				{
					strQueryString = @"SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,
		                                MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN,
		                                MST_EMPLOYEE.EMPLOYEE_NAME                  AS EMPLOYEE_NAME,
		                                " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS PAYMENT_AMOUNT,
                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TAX_AMOUNT,
                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_DEDUCTEE_RECORDS,
                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_TDS_DEDUCTEDS,
                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TOTAL_SD_RECORDS                                        
                                FROM   ((MST_EMPLOYEE 
                                LEFT JOIN (SELECT PARTY_ID, 
                                                  COUNT(*)            AS TOTAL_DEDUCTEE_RECORDS,
		                                          SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT, 
		                                          SUM(TAX_AMOUNT)     AS TAX_AMOUNT 
	                                           FROM   TRN_DEDUCTEE_DETAILS 
	                                           INNER JOIN TRN_BASIC_INFO 
	                                                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID
		                                       WHERE  TRN_BASIC_INFO.ASST_ID          = " + PRINONEX.Classes.PRINONEX.T_pFinancialYearId + @"
		                                       AND    TRN_BASIC_INFO.FORM_NO          = '24Q'
		                                       AND    TRN_BASIC_INFO.COMPANY_ID       = " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"	
		                                       GROUP BY PARTY_ID) AS DEDUCTIONS  
                                      ON DEDUCTIONS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)	
                                LEFT JOIN (SELECT EMPLOYEE_ID, 
                                                  COUNT(*)                AS TOTAL_SD_RECORDS,
		                                          SUM(TOTAL_TDS_DEDUCTED) AS TOTAL_TDS_DEDUCTED
                                           FROM   TRN_SALARY_DETAILS
		                                   INNER JOIN TRN_BASIC_INFO 
		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID
		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + PRINONEX.Classes.PRINONEX.T_pFinancialYearId + @"
		                                   AND    TRN_BASIC_INFO.FORM_NO          = '24Q'
		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"	
		                                   GROUP BY EMPLOYEE_ID) AS SALARY_DETAILS
                                      ON SALARY_DETAILS.EMPLOYEE_ID = MST_EMPLOYEE.EMPLOYEE_ID)                  
                                WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + PRINONEX.Classes.PRINONEX.T_pCompanyId + @"
                                AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";

					strQueryString += "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";
					strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";
				}

				CrystalDecisions.CrystalReports.Engine.TextObject lblText;
				// This report always uses crEmployeesSDNotFound. Its section 1 must hold a
				// txtReportTitle text object, or the cast or the lookup throws.
				this.rptcls = new crEmployeesSDNotFound();

				lblText = (CrystalDecisions.CrystalReports.Engine.TextObject) this.rptcls.ReportDefinition.Sections[1].ReportObjects["txtReportTitle" ];
				// The printed heading is cmbCombo1's text, then " FA Year : ", then cmbCombo2's
				// text.
				lblText.Text = cmbCombo1.Text + " FA Year : " + cmbCombo2.Text;

				string[,] arrFormulaField =
				{
					{ "txtReportTitle", "Employee(s) - Missing in Salary Details"}
				};

				// Unlike the challan report, this preview is given the SQL text itself rather than
				// a filled data set.
				this.rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, arrFormulaField);
			}
			catch (Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}
        
		/// <summary>
		/// Builds a comma-separated list of quoted values from the grid rows whose first cell holds
		/// true. Each value joins the text of cells 1 and 2, so checked rows (AB, 12) and (CD, 34)
		/// give 'AB12','CD34'. The result is empty when the grid has no rows or none is checked.
		/// Checked rows need non-null values in cells 1 and 2, because calling ToString on a null
		/// value throws.
		/// </summary>
		public string J_GenerateDataGridViewConcatItems(DataGridView dataGridView)
		{
			string CheckedDataGridList = "";
			if (dataGridView.RowCount > 0)
			{
				foreach (DataGridViewRow Row in dataGridView.Rows)
					if ((Row.Cells[0].Value != null) && ((bool) Row.Cells[0].Value))
						CheckedDataGridList = CheckedDataGridList + ",'" + Row.Cells[1].Value.ToString() + Row.Cells[2].Value.ToString() + "'";

				// Each item is written with a leading comma, so the first character is cut off
				// here.
				if (CheckedDataGridList.Length > 0)
					CheckedDataGridList = cmnService.J_Mid(CheckedDataGridList,1, CheckedDataGridList.Length - 1);
			}

			return CheckedDataGridList;
		}

		/// <summary>
		/// Loads SourcePath into the given signer and places a visible signature on page LastPage
		/// inside the box given by x, y, width and height. The signature text carries the signer's
		/// certificate name, the current time and the signer's SigningReason, which is not set in
		/// this method. The signed bytes go to SignedFilePath. It returns true on success, or false
		/// after showing the error. PDFSign must already hold a certificate, because reading its
		/// name from a null certificate throws and leads to false.
		/// </summary>
		private bool Create_Signature(PDFSign PDFSign,string SourcePath, string SignedFilePath, string strPassword, int x , int y, int width, int height, int LastPage)
		{
			try
			{
				PDFSign.LoadPDFDocument(SourcePath);
				PDFSign.SignaturePage = LastPage;
				PDFSign.SignedBy = "Digitally signed by the " + PDFSign.DigitalSignatureCertificate.GetNameInfo(X509NameType.SimpleName, false);
				// System.Drawing.Rectangle takes x, y, width and height, so width and height
				// size the signature box; they are not a second corner.
				PDFSign.SignaturePosition = new System.Drawing.Rectangle(x, y, width, height);
				// The stamp uses the local clock in year.month.day order with a 24-hour time to
				// the minute.
				PDFSign.SignatureText = PDFSign.SignedBy + "\n Date:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm") + "\nReason:" + PDFSign.SigningReason;
				// File.WriteAllBytes creates SignedFilePath or overwrites it, so signing onto the
				// source path replaces the unsigned file.
				File.WriteAllBytes(SignedFilePath, PDFSign.ApplyDigitalSignature());
				return true;
			}
			catch (Exception exp) 
			{
				cmnService.J_UserMessage(exp.Message, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Returns a signer holding a certificate, or null. With a PFX path, the certificate is
		/// read from that file using strPassword. With an empty path, it is picked from the Windows
		/// certificate store. Every failure, whether no certificate, an unreadable file or another
		/// exception, shows a message and returns null, so callers must check for null before
		/// signing.
		/// </summary>
		private PDFSign ReturnDSC(string strPFXFilePath, string strPassword)
		{
			try
			{
				PDFSign PDFSign = new PDFSign("serial number");

				if (strPFXFilePath != "")
				{
					// A missing or unreadable PFX file makes File.ReadAllBytes throw, which the
					// catch below turns into a null result.
					PDFSign.DigitalSignatureCertificate = PDFSign.LoadCertificate(File.ReadAllBytes(strPFXFilePath), strPassword);

					if (PDFSign.DigitalSignatureCertificate == null)
					{
						cmnService.J_UserMessage("No Digital Signature found !!");
						return null;
					}
				}
				else
				{
					// Store selection passes in the prompt texts. A null result, such as when no
					// certificate is chosen, is reported as none found.
					PDFSign.DigitalSignatureCertificate = PDFSign.LoadCertificate(false, "", "Digital certificates", "Select the digital certificate", 0);
					if (PDFSign.DigitalSignatureCertificate == null)
					{
						cmnService.J_UserMessage("No Digital Signature found in Windows Store !!");
						return null;
					}
				}

				return PDFSign;
			}
			catch (Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
				return null;
			}
		}
		
		/// <summary>
		/// Appends every page of each source file, in array order, to destinationFile.
		/// FileMode.Create creates that file or truncates an existing one. Interactive form fields
		/// are copied from each source that has them. An error in any source shows a message and
		/// abandons the merge.
		/// </summary>
		public void MergePdfFiles(string destinationFile, string[] sourceFiles)
		{
			try
			{
				Document document = new Document();
				PdfCopy writer = new PdfCopy(document, new FileStream(destinationFile, FileMode.Create));
				if (writer == null)
				{
					return;
				}

				document.Open();
				foreach (string fileName in sourceFiles)
				{
					iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(fileName);
					// Named link targets are resolved into direct destinations before the pages
					// are copied.
					reader.ConsolidateNamedDestinations();

					// PdfReader numbers pages from 1, so the loop runs to NumberOfPages inclusive.
					for (int i = 1; i <= reader.NumberOfPages; i++)
					{
						iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, i);
						writer.AddPage(page);
					}

					PrAcroForm form = reader.AcroForm;
					if (form != null)
					{
						writer.CopyAcroForm(reader);
					}

					// Each reader is closed once its pages and form are copied.
					reader.Close();
				}
				writer.Close();
				document.Close();
			}
			catch(Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}

		/// <summary>
		/// Returns the database server's current date as dd/MM/yyyy text. SQL Server style 103
		/// gives that layout, and Access builds it with FORMAT. Any other database type falls back
		/// to the SQL Server query. The query is written to the shared strSQL field, so calling
		/// this between building a report query and running it replaces that query.
		/// </summary>
		public string J_ReturnServerDate()
		{
			if (PRINONEX.Classes.J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
				this.strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";
			else if (PRINONEX.Classes.J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
				this.strSQL = "SELECT FORMAT(DATE(),'dd/MM/yyyy')";
			else
				this.strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";

			return cmnService.J_NullToText(dmlService.J_ExecSqlReturnScalar(strSQL));
		}

		private void grpCombo_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Fills in TAX_CREDIT_AMOUNT on 24Q salary rows of the listed employees for the assessment
		/// year whose item data is stored in cmbCombo1. strEmployeeIds is spliced into IN(...) and
		/// must be a non-empty, comma-separated id list. Because the loop sits inside the try, an
		/// error on one row stops the remaining rows, while updates already written stay in place.
		/// </summary>
		private void UpdateTaxCreditAmount(string strEmployeeIds)
		{
			double IncomeTaxAmt = 0;
			double CessAmt = 0;
			double TaxCreditAmt = 0;
			double SurchargeAmt = 0;
			string category = String.Empty;

			try
			{
				strSQL = @"SELECT TRN_SALARY_DETAILS.SALARY_DETAILS_ID,
                                  TRN_BASIC_INFO.ASST_ID,
                                  TRN_SALARY_DETAILS.TOTAL_INCOME,                                  
                                  TRN_SALARY_DETAILS.TAX_CREDIT_AMOUNT,
                                  MST_EMPLOYEE.CATEGORY
                            FROM  (((TRN_SALARY_DETAILS
                            INNER JOIN  TRN_BASIC_INFO
                            ON TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)
                            INNER JOIN MST_EMPLOYEE
                            ON MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID)
                            INNER JOIN  MST_ASSESSMENT
                            ON MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID) 
                            WHERE MST_EMPLOYEE.EMPLOYEE_ID IN (" + strEmployeeIds + @")
                            AND    MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(Support.GetItemData(this.cmbCombo1, this.cmbCombo1.SelectedIndex)) + @"
                            AND    TRN_BASIC_INFO.FORM_NO       ='24Q' ";

				DataSet DS = dmlService.J_ExecSqlReturnDataSet(strSQL);

				foreach (DataRow row in DS.Tables[0].Rows)
				{
					// Only rows whose stored credit is zero or empty are recalculated, so credits
					// already entered are never overwritten.
					if (cmnService.J_ReturnDoubleValue(row["TAX_CREDIT_AMOUNT"].ToString()) == 0)
					{
						// An employee with no category is calculated as category G.
						if (string.IsNullOrEmpty(row["CATEGORY"].ToString()))
						    category = "G";
						else
						    category = row["CATEGORY"].ToString();

						// Each row's own ASST_ID and TOTAL_INCOME feed the calculation. Only the
						// tax credit output is used afterwards.
						int intAsstId = System.Convert.ToInt32(row["ASST_ID"].ToString());
						double dblTotalIncome = cmnService.J_ReturnDoubleValue(row["TOTAL_INCOME"].ToString());

						PrinoNex.CalculateIncomeTaxAmount(intAsstId, category, dblTotalIncome, out CessAmt, out SurchargeAmt, out TaxCreditAmt, out IncomeTaxAmt);

						// A credit of zero or less writes nothing. The row keeps a zero credit, so
						// a later run tries it again.
						if (TaxCreditAmt > 0)
						{
							strSQL = @"UPDATE TRN_SALARY_DETAILS
                                      SET TAX_CREDIT_AMOUNT = " + TaxCreditAmt + @"
                                    WHERE SALARY_DETAILS_ID = " + Convert.ToInt32(row["SALARY_DETAILS_ID"].ToString());

							dmlService.J_ExecSql(strSQL);
						}
					} 
				}
			}
			catch (Exception exp)
			{
				cmnService.J_UserMessage(exp.Message);
			}
		}
		/// <summary>
		/// Opens the demo video in the default browser, but only while the current report index is
		/// CertForm1624QPartB. For every other report a click does nothing.
		/// </summary>
		private void pctVideoDemo_Click(object sender, EventArgs e)
		{
			int I = PRINONEX.Classes.J_Var.J_pReportEnumIndex;
            if (I == (int)J_Reports.CertForm1624QPartB)
                System.Diagnostics.Process.Start("https://www.youtube.com/watch?v=rXQTehsQh9k");
        }

		/// <summary>
		/// Designer components are released only on an explicit dispose, where disposing is true.
		/// The base form is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
