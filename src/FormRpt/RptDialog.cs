/*
 * A report-options dialog: on load it looks up the report chosen in J_Var.J_pReportEnumIndex and
 * prepares the fields for it, and on OK it validates the inputs and runs the matching print
 * routine. The Form 16 (24Q) certificate cases prefill a party address and today's date from the
 * database. The certificate cases stop early in the trial build unless cmbCombo2 reads "Q1". Load
 * and each OK that reaches the end both empty the temporary selected-grid-items table. A finished
 * OK also clears every row's checkbox in grdvDescription, so each report starts with no selection
 * carried over.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ZALVINOR.VB;
using PRINONEX.Classes;
using PRINONEX.Reports.Certificates;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Linq;
using System.Threading;


namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {

        /// <summary>
        /// Service helpers start as null and are created in the constructor, so the Load and OK
        /// handlers can rely on them being set.
        /// </summary>
        DMLService dmlService = null;
        CommonService cmnService = null;
        DateService dtService = null;
        ReportService rptService = null;
        /// <summary>
        /// Helper used in the OK handler to read a value from the selected grid rows for the
        /// correction reports.
        /// </summary>
        PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        ZALVINOR.VB.JVBCommon mainVB = new ZALVINOR.VB.JVBCommon();

        /// <summary>
        /// Crystal Reports report object kept at form level for the print routines.
        /// </summary>
        ReportClass rptcls;

        /// <summary>
        /// Scratch SQL text that is reused: each Load branch overwrites it before it runs a query,
        /// so no earlier value carries over.
        /// </summary>
        string strSQL = string.Empty;
        string strQueryString = string.Empty;
        string strQueryStringGroup = string.Empty;
        string strFormNoSelected = "";
        /// <summary>
        /// Context from the last worked company, financial year, form and quarter is kept per
        /// dialog instance. It starts empty or zero.
        /// </summary>
        long lngBasicInfoID = 0;
        int intLastWorkedFinancialYearID = 0;
        string strLastWorkedFinancialYear = "";
        int intLastWorkedCompanyID = 0;
        string strLastWorkedCompanyName = "";
        string strLastWorkedFormNo = "";
        string strLastWorkedQtr = "";
        string Quarter = "";
        string FinancialYear = "";
        string FormNo = "";
        string strSelectedLabel = "";

        /// <summary>
        /// Bookmark and grid-exit flags plus a running count of selected grid rows.
        /// </summary>
        bool blnBookmarkFound = false;
        bool blnExitGrid = true;
        long lngSelectedCount = 0;

        /// <summary>
        /// Raised only while the OK handler unticks the grid checkboxes after a report, and lowered
        /// again right after.
        /// </summary>
        bool blnDeleteTempGridRecord = false;
        int intRecordCount = 0;
        bool blnSelectDeselect = true;
        /// <summary>
        /// Search mode for the grid filter box. The constructor sets it to Incremental.
        /// </summary>
        PRINONEX.Classes.J_SearchType enmSearchType;
        /// <summary>
        /// Progress thread handle. The OK handler replaces it on every click, and some
        /// validation-failure paths abort it.
        /// </summary>
        Thread ThreadProgress;
        /// <summary>
        /// Year and company captions that Load copies into cmbCombo1 and cmbCombo2 for the 24Q
        /// certificates, but only when they are non-empty.
        /// </summary>
        string strPopulateFAYEAR = "";
        string strPopulateCompanyName = "";
        string strSelectedGridItemsWithSearch = "";
        string strSelectedSections = "";

        ToolTip ToolTip = new ToolTip();

        bool blnTextGrid = false;

        /// <summary>
        /// Grid column used for searching, 3 by default.
        /// </summary>
        int intSearchColumn = 3;

        /// <summary>
        /// Designer container for the components that the form owns.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls for month and date ranges, combos, checkboxes, sort options, grids, PDF export
        /// and certificate merging. Which ones are used depends on the selected report.
        /// </summary>
        Label lblFromMonth;
        Label lblToMonth;
        GroupBox grpMonth;
        GroupBox grpFromToDate;
        Label label4;
        Label label3;
        Label label5;
        GroupBox grpAsOnDate;
        internal Panel Panel2;
        Label lblComboTitle1;
        ComboBox cmbCombo1;
        Label lblComboTitle2;
        ComboBox cmbCombo2;
        Label lblComboTitle3;
        ComboBox cmbCombo3;
        GroupBox grpCombo;
        CheckBox chkBox1;
        CheckBox chkBox2;
        CheckBox chkBox3;
        GroupBox grpCheckBox;
        RadioButton rbnScreen;
        RadioButton rbnPrinter;
        RadioButton rbnExport;
        GroupBox grpPrint;
        Label lblGridViewTitle;
        Label label2;
        TextBox txtSearch;
        CheckBox chkSelectDeselect;
        Panel plnComboSearchOn;
        Label label1;
        ComboBox cmbSearch;
        Panel plnRadio;
        RadioButton rbnIncrSearch;
        RadioButton rbnEmbddSearch;
        Panel plnDetails;
        GroupBox grpSort;
        RadioButton rbnSort2;
        RadioButton rbnSort1;
        MaskedTextBox mskAsOnDate;
        MaskedTextBox mskToDate;
        MaskedTextBox mskFromDate;
        MaskedTextBox mskFromMonth;
        MaskedTextBox mskToMonth;
        Label label8;
        Label label6;
        Label label7;
        Label label10;
        Label label9;
        GroupBox grpSort1;
        RadioButton rbnSort1_2;
        RadioButton rbnSort1_1;
        RadioButton rbnSort1_3;
        GroupBox grpTextBox;
        TextBox txtTextBox1;
        Label lblTextBoxTitle1;
        GroupBox grpLabel1;
        Label lblCaptionName2;
        Label lblCaptionName1;
        Label lblCaptionName3;
        RadioButton rbnSort3;
        RadioButton rbnSort4;
        Label lblTitle;
        internal Panel panel3;
        Button BtnExit;
        Button BtnOK;
        GroupBox grpLabel2;
        Label lblCaptionName6;
        Label lblCaptionName5;
        Label lblCaptionName4;
        GroupBox grpSort2;
        RadioButton rbnSort2_3;
        RadioButton rbnSort2_2;
        RadioButton rbnSort2_1;
        TextBox txtTextBox2;
        Label lblTextBoxTitle2;
        ComboBox cmbCombo4;
        Label lblComboTitle4;
        RadioButton rbnSort5;
        GroupBox grpCheckedListBox1;
        CheckedListBox clbListBox1;
        GroupBox grpCheckedListBox2;
        CheckedListBox clbListBox2;
        GroupBox grpComparisonBox;
        TextBox txtComparisonTextBox3;
        TextBox txtComparisonTextBox2;
        TextBox txtComparisonTextBox1;
        Label lblComparisonBoxTitle3;
        ComboBox cmbComparisonCombo3;
        ComboBox cmbComparisonCombo2;
        ComboBox cmbComparisonCombo1;
        Label lblComparisonBoxTitle2;
        Label lblComparisonBoxTitle1;
        GroupBox grpProgressBar;
        ProgressBar prgBar;
        DataGridView grdvDescription;
        Panel plnDetails1;
        DataGridView grdvDescription1;
        Label lblGridViewTitle1;
        GroupBox grpExportToPDF;
        Button btnSignaturePath;
        Button btnOutputFolderPath;
        Label lblPassword;
        TextBox txtSignaturePassword;
        Label lblSignaturePath;
        Label lblOutputFolderPath;
        TextBox txtSignaturePath;
        TextBox txtOutputFolderPath;
        Label lblExportPDFStatus;
        Label lblSelected;
        GroupBox grpMergeCertificate;
        Button btnCertificatePath;
        Label lblForm16APartACertificatePath;
        TextBox txtCertificatePath;
        Panel pnlNewGrid;
        Label lblCertificateShowSelected;
        Label lblCertificateExportPDFStatus;
        Panel panel4;
        RadioButton rbnNewIncrSearch;
        RadioButton rbnNewEmbddSearch;
        Panel panel5;
        Label label13;
        ComboBox comboBox1;
        CheckBox chkNewSelectDeselect;
        TextBox txtNewSearch;
        Label lblSearch;
        Label lblNewGridTitle;
        DataGridView grdvNewDescription;
        CachedcrITR26QForm cachedcrITR26QForm1;
        GroupBox grpCheckBox1;
        CheckBox chkBox6;
        CheckBox chkBox5;
        CheckBox chkBox4;
        PictureBox pctVideoDemo;

        public RptDialog()
        {
            // The designer controls must exist before anything else touches them.
            InitializeComponent();

            dmlService = new DMLService();
            cmnService = new CommonService();
            dtService = new DateService();
            rptService = new ReportService();
            // Grid searches begin in incremental mode until the user picks otherwise.
            enmSearchType = PRINONEX.Classes.J_SearchType.Incremental;

        }

        // OPEN FORM IN FULL SIZE

        private void RptDialog_Load(System.Object sender, System.EventArgs e)
        {

            // A full collection is forced before the dialog is maximised and populated.
            System.GC.Collect();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // Any selection rows left from an earlier run are wiped, so the grid starts with
            // nothing marked as selected.
            dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);

            // The "selected" caption stays hidden until rows are picked.
            lblSelected.Visible = false;


            // The report index is a global int set before the dialog opens, and it is compared
            // against J_Reports values cast to int. Reports with no case here get no load-time
            // setup.
            switch (PRINONEX.Classes.J_Var.J_pReportEnumIndex)
            {
                // Form 16 (24Q) certificate: set up the bookmark layout, restore the preset year
                // and company, then prefill the address and the current date.
                case (int)J_Reports.CertForm1624Q:
                    ReportTitleWiseBookMark(J_Reports.CertForm1624Q);
                    // The year and company captions are applied before the address query, because
                    // that query reads cmbCombo2's selected index. If the caption matches no item,
                    // the query uses whatever index was already selected.
                    if (strPopulateFAYEAR != "")
                        cmbCombo1.Text = strPopulateFAYEAR;
                    if (strPopulateCompanyName != "")
                        cmbCombo2.Text = strPopulateCompanyName;

                    // Builds a lookup of ADDRESS3 for the selected company, with the company id of
                    // the current cmbCombo2 entry appended into the WHERE clause.
                    strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";
                    // Convert.ToString turns a null or DBNull scalar into an empty string, so a
                    // company with no address leaves the box blank.
                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    // Today's date comes from the database rather than the client clock. Each
                    // engine is asked differently, and for any other database type txtTextBox2 is
                    // left unchanged.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        // Under Access the date comes back formatted as day/month/year, for
                        // example 05/09/2024-style text.
                        strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                        txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        // Under SQL Server the date comes from the server through
                        // J_ReturnServerDate.
                        txtTextBox2.Text = J_ReturnServerDate();
                    }
                    break;
                // Part B of the same certificate uses the same steps: bookmark layout, preset
                // captions, address lookup and server date.
                case (int)J_Reports.CertForm1624QPartB:
                    ReportTitleWiseBookMark(J_Reports.CertForm1624QPartB);
                    if (strPopulateFAYEAR != "")
                        cmbCombo1.Text = strPopulateFAYEAR;
                    if (strPopulateCompanyName != "")
                        cmbCombo2.Text = strPopulateCompanyName;

                    strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";
                    txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                        txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        txtTextBox2.Text = J_ReturnServerDate();
                    }
                    break;
                // These reports only need the bookmark layout at load time. Their other fields
                // keep their designer defaults.
                case (int)J_Reports.QuarterWiseReport:
                    ReportTitleWiseBookMark(J_Reports.QuarterWiseReport);
                    break;
                case (int)J_Reports.ITRForm:
                    ReportTitleWiseBookMark(J_Reports.ITRForm);
                    break;
                case (int)J_Reports.CertForm16A26Q:
                    ReportTitleWiseBookMark(J_Reports.CertForm16A26Q);
                    break;
                case (int)J_Reports.CertForm16A27Q:
                    ReportTitleWiseBookMark(J_Reports.CertForm16A27Q);
                    break;
                case (int)J_Reports.CertForm27D27EQ:
                    ReportTitleWiseBookMark(J_Reports.CertForm27D27EQ);
                    break;
                case (int)J_Reports.DeducteeEntriesWithoutChallan:
                    ReportTitleWiseBookMark(J_Reports.DeducteeEntriesWithoutChallan);
                    break;
            }
        }
        /// <summary>
        /// The Activated event does nothing, so re-focusing the dialog never refreshes its fields.
        /// </summary>
        private void RptDialog_Activated(System.Object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Dispatches on the report index. Each case validates the inputs through ValidateFields,
        /// returns early with the cursor restored on failure, and otherwise calls that report's
        /// print routine. Only a completed dispatch reaches the cleanup at the end, so an early
        /// return leaves the grid ticks and the temporary selection table untouched.
        /// </summary>
        private void BtnOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The wait cursor shows for the whole synchronous print. Every exit path puts it back
            // to Default.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // A fresh thread object is created on each click, and the failure paths below abort
            // it.
            ThreadProgress = new Thread(ThreadTask);
            this.Refresh();
            switch (PRINONEX.Classes.J_Var.J_pReportEnumIndex)
            {
                // The bookmark report has no print action here and falls straight through to the
                // cleanup.
                case (int)J_Reports.TitleWiseBookMark:
                    break;

                case (int)J_Reports.EmloyeeList:
                    // When validation fails for the employee list, the main window's status-bar
                    // progress bar is set to 100 and then to 0. It ends back at 0 before the
                    // return.
                    if (!ValidateFields(J_Reports.EmloyeeList))
                    {
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 100;
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 0;
                        ThreadProgress.Abort();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    this.Refresh();
                    PrintEmployeeList();
                    break;

                case (int)J_Reports.DeducteeList:
                    // On failure only the cursor is reset. Neither the progress bar nor the thread
                    // is touched.
                    if (!ValidateFields(J_Reports.DeducteeList))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    // Each report adds 10 to the dialog's own progress bar before printing; the
                    // bar goes back to 0 once the report is done.
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintDeducteeList();

                    break;

                case (int)J_Reports.CompanyList:
                    if (!ValidateFields(J_Reports.CompanyList))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    // The first sort radio picks the single-company list, and any other choice
                    // prints every company.
                    if (rbnSort1.Checked == true) //Company List
                        PrintCompanyList();
                    else //All Company List
                        PrintAllCompanyList();
                    break;

                case (int)J_Reports.CompanyDetails:
                    if (!ValidateFields(J_Reports.CompanyDetails))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCompanyDetails();
                    break;

                case (int)J_Reports.CertForm16A26Q:
                    // Version type 1 is the trial build. It allows these certificates only when
                    // cmbCombo2 reads exactly "Q1", so "Q2" or an empty text is refused before
                    // validation runs.
                    if (PRINONEX.Classes.PRINONEX.T_pVersionType == 1)
                    {
                        if (cmbCombo2.Text != "Q1")
                        {
                            ThreadProgress.Abort();
                            // The trial notice opens non-modally with Show, so the handler returns
                            // right away without waiting for it to close.
                            FormTrn.TrnTrialMessageBox TrnMessageForm = new FormTrn.TrnTrialMessageBox();
                            TrnMessageForm.StartPosition = FormStartPosition.CenterScreen;
                            TrnMessageForm.lblMessage2.Text = "Certificates can only be generated for the first quarter using the Trial Version.";
                            TrnMessageForm.Show();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }

                    // Validation runs only after the trial check passes.
                    if (!(ValidateFields(J_Reports.CertForm16A26Q)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCertForm16A26Q();
                    break;

                case (int)J_Reports.CertForm16A27Q:
                    // Same trial rule as the 26Q certificate. This path also leaves the main
                    // status-bar progress at 0 before it aborts the thread.
                    if (PRINONEX.Classes.PRINONEX.T_pVersionType == 1)
                    {
                        if (cmbCombo2.Text != "Q1")
                        {
                            FormTrn.TrnTrialMessageBox TrnMessageForm = new FormTrn.TrnTrialMessageBox();
                            TrnMessageForm.StartPosition = FormStartPosition.CenterScreen;
                            TrnMessageForm.lblMessage2.Text = "Certificates can only be generated for the first quarter using the Trial Version.";
                            TrnMessageForm.Show();
                            ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 100;
                            ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 0;
                            ThreadProgress.Abort();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }
                    if (!(ValidateFields(J_Reports.CertForm16A27Q)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCertForm16A27Q();
                    break;

                case (int)J_Reports.CertForm27D27EQ:
                    // The 27EQ certificate repeats the trial check on the quarter combo, with the
                    // same status-bar reset and abort.
                    if (PRINONEX.Classes.PRINONEX.T_pVersionType == 1)
                    {
                        if (cmbCombo2.Text != "Q1")
                        {
                            FormTrn.TrnTrialMessageBox TrnMessageForm = new FormTrn.TrnTrialMessageBox();
                            TrnMessageForm.StartPosition = FormStartPosition.CenterScreen;
                            TrnMessageForm.lblMessage2.Text = "Certificates can only be generated for the first quarter using the Trial Version.";
                            TrnMessageForm.Show();
                            ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 100;
                            ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 0;
                            ThreadProgress.Abort();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }
                    if (!(ValidateFields(J_Reports.CertForm27D27EQ)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCertForm27D27EQ();
                    break;

                case (int)J_Reports.PartyEmployeeWiseDetail:
                    // The party and employee detail and summary reports, the challan reports and
                    // the quarter-wise reports all follow the same pattern: validate, add 10 to
                    // prgBar, refresh, print.
                    if (!(ValidateFields(J_Reports.PartyEmployeeWiseDetail)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintPartyEmployeeWiseDetail();
                    break;

                case (int)J_Reports.PartyEmployeeWiseSummary:
                    if (!(ValidateFields(J_Reports.PartyEmployeeWiseSummary)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintPartyEmployeeWiseSummary();
                    break;

                case (int)J_Reports.ChallanReport:
                    if (!(ValidateFields(J_Reports.ChallanReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintChallanReport();

                    break;

                case (int)J_Reports.QuarterWiseChallanReport:
                    if (!(ValidateFields(J_Reports.QuarterWiseChallanReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintQuarterWiseChallanReport();
                    break;

                case (int)J_Reports.QuarterWiseDeducteeReport:
                    if (!(ValidateFields(J_Reports.QuarterWiseDeducteeReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintQuarterWiseDeducteeReport();

                    break;

                case (int)J_Reports.QuarterWiseReport:
                    if (!(ValidateFields(J_Reports.QuarterWiseReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintQuarterWiseReport();
                    break;

                //Challan View Starts from here
                case (int)J_Reports.ChallanWiseQueryReport:
                    // Query reports for challans and deductees and the deduction summaries use the
                    // same validate-then-print pattern.
                    if (!(ValidateFields(J_Reports.ChallanWiseQueryReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintChallanWiseQueryReport();
                    break;

                case (int)J_Reports.DeducteeWiseQueryReport:
                    if (!(ValidateFields(J_Reports.DeducteeWiseQueryReport)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintDeducteeWiseQueryReport();
                    break;

                case (int)J_Reports.DeductionsSummary:
                    if (!(ValidateFields(J_Reports.DeductionsSummary)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintDeductionSummaryReport();
                    break;

                case (int)J_Reports.AllDeductionsSummary:
                    if (!(ValidateFields(J_Reports.AllDeductionsSummary)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintAllDeductionSummaryReport();
                    break;
                case (int)J_Reports.FileGenerationLog:
                    if (!(ValidateFields(J_Reports.FileGenerationLog)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintFileGenerationLog();
                    break;

                // STP View Starts from here
                case (int)J_Reports.CertForm1624Q:
                    // On a validation failure both 24Q certificate cases reset the main status-bar
                    // progress to 0 and abort the thread. On success they print without touching
                    // prgBar.
                    if (!(ValidateFields(J_Reports.CertForm1624Q)))
                    {
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 100;
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 0;
                        ThreadProgress.Abort();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    this.Refresh();
                    PrintCertForm1624Q();
                    break;
                case (int)J_Reports.CertForm1624QPartB:
                    if (!(ValidateFields(J_Reports.CertForm1624QPartB)))
                    {
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 100;
                        ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar]).Value = 0;
                        ThreadProgress.Abort();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    this.Refresh();
                    PrintCertForm1624QPartB();
                    break;
                // Correction statements print directly after validation, and prgBar does not move
                // for them.
                case (int)J_Reports.CorrectionStatement:
                    if (!(ValidateFields(J_Reports.CorrectionStatement)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    PrintCorrectionStatement();
                    break;

                case (int)J_Reports.CorrectionLog:
                    if (!(ValidateFields(J_Reports.CorrectionLog)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    // Column 8 of the selected grid rows is read as a count. Zero means no
                    // corrections exist, so a message is shown instead of the log.
                    if (Convert.ToInt32(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 8)) == 0)
                    {
                        cmnService.J_UserMessage("No Corrections has been made");
                    }
                    else
                        PrintCorrectionLog();
                    break;

                case (int)J_Reports.CorCertForm16A26Q:
                    if (!(ValidateFields(J_Reports.CorCertForm16A26Q)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    // The corrected 26Q certificate uses the same zero check on column 8 before
                    // printing.
                    if (Convert.ToInt32(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 8)) == 0)
                    {
                        cmnService.J_UserMessage("No Corrections has been made");
                    }
                    else
                        PrintCorCertForm16A26Q();
                    break;

                case (int)J_Reports.ITRForm:
                    if (!(ValidateFields(J_Reports.ITRForm)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    // Repaint so the wait cursor and any validation feedback show before the long
                    // print starts.
                    this.Refresh();

                    // The IDs come from the VB6 ItemData attached to the selected combo entries.
                    // Here cmbCombo1 holds the company and cmbCombo2 the year, cmbCombo3 the form
                    // number and cmbCombo4 the quarter. The ITR layout fixes which combo holds
                    // which value.
                    PrintITReturnQForm(CompanyID: Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)),
                                     FAYearID: Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)),
                                     FormNo: cmbCombo3.Text, Qtr: cmbCombo4.Text, FAYear: cmbCombo2.Text);
                    break;

                case (int)J_Reports.CorrectionStatementQuarterly:
                    if (!(ValidateFields(J_Reports.CorrectionStatementQuarterly)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    PrintCorrectionStatementQuarterly();
                    break;
                // The correction certificates for 26Q, 27Q and 27EQ add 10 to prgBar before
                // printing, as the regular reports do.
                case (int)J_Reports.CorrectionCertForm16A26Q:
                    if (!(ValidateFields(J_Reports.CorrectionCertForm16A26Q)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCorrectionCertForm16A26Q();
                    break;
                case (int)J_Reports.CorrectionCertForm16A27Q:
                    if (!(ValidateFields(J_Reports.CorrectionCertForm16A27Q)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCorrectionCertForm16A27Q();
                    break;
                case (int)J_Reports.CorrectionCertForm27D27EQ:
                    if (!(ValidateFields(J_Reports.CorrectionCertForm27D27EQ)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    prgBar.Value = prgBar.Value + 10;
                    this.Refresh();
                    PrintCorrectionCertForm27D27EQ();
                    break;
                case (int)J_Reports.ReturnReportCorrection:
                    if (!(ValidateFields(J_Reports.ReturnReportCorrection)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    // Return-report corrections and deductee entries without a challan print
                    // straight after validation, with no progress step.
                    PrintCorrectionReturnReports();
                    break;
                case (int)J_Reports.DeducteeEntriesWithoutChallan:
                    if (!(ValidateFields(J_Reports.DeducteeEntriesWithoutChallan)))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    PrintDeducteeEntriesWithoutChallan();
                    break;
                //Admin View
                case (int)J_Reports.EmployeesSDNotFound:
                    // This admin report prints without calling ValidateFields.
                    PrintEmployeesSDNotFound();
                    break;

            }
            // Cleanup after any completed dispatch: prgBar goes back to 0 whatever steps were
            // added.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            prgBar.Value = 0;
            // The flag stays raised only while the loop below unticks the rows, then it is
            // cleared.
            blnDeleteTempGridRecord = true;
            // Every row's first cell, the selection checkbox, is set to false, and the
            // selected-rows caption text is emptied.
            foreach (DataGridViewRow row in grdvDescription.Rows)
            {
                row.Cells[0].Value = false;
                strSelectedLabel = "";

            }
            // The temporary selection table is emptied again, so the next report starts with no
            // stored picks.
            blnDeleteTempGridRecord = false;
            lblSelected.Visible = false;
            dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
        }

        /// <summary>
        /// Exit forces a collection, disposes the data service, then closes and disposes the form.
        /// dmlService must not be used after this point.
        /// </summary>
        private void BtnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            System.GC.Collect();
            dmlService.Dispose();
            Close();
            this.Dispose();
        }

        //METHOD TO DECEND KEY FUNCTIONALITY ON PRESSING ENTER


        private void mskFromDate_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // KeyChar 13 is Enter. Sending a Tab moves focus to the next control, so Enter steps
            // through the date fields.
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// The to-date box uses the same Enter-to-Tab move.
        /// </summary>
        private void mskToDate_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// The as-on date box uses the same Enter-to-Tab move.
        /// </summary>
        private void mskAsOnDate_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// The from-month box uses the same Enter-to-Tab move, so month entry can go on from the
        /// keyboard.
        /// </summary>
        private void mskFromMonth_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// The to-month box uses the same Enter-to-Tab move. Any other key is left for the masked
        /// box to handle as usual.
        /// </summary>
        private void mskToMonth_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }
    }
}
