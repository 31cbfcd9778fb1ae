namespace PRINONEX.FormTrn
{
    partial class TrnTD
    {
        // Creates the controls that TrnTD.cs declares, lays them out and wires their handlers.
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSearchMode = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbFiler = new System.Windows.Forms.ComboBox();
            this.tbcTD = new System.Windows.Forms.TabControl();
            this.tbpHomeScreen = new System.Windows.Forms.TabPage();
            this.tbpTDEntry = new System.Windows.Forms.TabPage();
            this.tbpExcelValidate = new System.Windows.Forms.TabPage();
            this.tbpExcelImport = new System.Windows.Forms.TabPage();
            this.grpFilerInfo = new System.Windows.Forms.GroupBox();
            this.label75 = new System.Windows.Forms.Label();
            this.lblFilerName = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.lblFilerTAN = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblFilerPAN = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.lblFilerState = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblFilerDistrict = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblFilerStatus = new System.Windows.Forms.Label();
            this.lblFilerStatusCode = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblFilerResponsiblePerson = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFilerId = new System.Windows.Forms.Label();
            this.grpControlSummary = new System.Windows.Forms.GroupBox();
            this.lblLabel1 = new System.Windows.Forms.Label();
            this.txtTotalRecords = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTotalTransactionAmount = new System.Windows.Forms.Label();
            this.btnPredictDefaults = new System.Windows.Forms.Button();
            this.btnBulkPANVerification = new System.Windows.Forms.Button();
            this.grpFillingStatus = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbFillingMedium = new System.Windows.Forms.ComboBox();
            this.lblFillingMediumCode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mskFillingDate = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFillingPlace = new System.Windows.Forms.TextBox();
            this.grpGenerateReturns = new System.Windows.Forms.GroupBox();
            this.lblHeadingGenerateMessage = new System.Windows.Forms.Label();
            this.lblGenerateTDSMessage = new System.Windows.Forms.Label();
            this.lblGenerateTDSMessage1 = new System.Windows.Forms.Label();
            this.grpStep1 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.btnOutputFolderChange = new System.Windows.Forms.Button();
            this.txtTextFilePath = new System.Windows.Forms.TextBox();
            this.txtAssessmentYear = new System.Windows.Forms.TextBox();
            this.pnlAlertIcon = new System.Windows.Forms.Panel();
            this.pbxAlertImage2 = new System.Windows.Forms.PictureBox();
            this.btnGenerateTextFile = new System.Windows.Forms.Button();
            this.btnQuitGenerateReturns = new System.Windows.Forms.Button();
            this.grpStep2 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtInputFileName = new System.Windows.Forms.TextBox();
            this.txtFVUPath = new System.Windows.Forms.TextBox();
            this.btnValidateTextFile = new System.Windows.Forms.Button();
            this.btnFVU27A = new System.Windows.Forms.Button();
            this.btnPrint27A = new System.Windows.Forms.Button();
            this.lblStep2ProcessDescription = new System.Windows.Forms.Label();
            this.grpLastGenerationStatus = new System.Windows.Forms.GroupBox();
            this.lblLastGenerationStatus = new System.Windows.Forms.Label();
            this.btnViewStatus = new System.Windows.Forms.Button();
            this.btnOpenOutputFolder = new System.Windows.Forms.Button();
            this.lnkUploadAadhaar = new System.Windows.Forms.LinkLabel();
            this.mskViewCSIFileDownloadFrom = new System.Windows.Forms.MaskedTextBox();
            this.mskViewCSIFileDownloadTo = new System.Windows.Forms.MaskedTextBox();
            this.pnlDDOEntry = new System.Windows.Forms.Panel();
            this.lblDeducteeSrlNo = new System.Windows.Forms.Label();
            this.txtTDSerialNo = new System.Windows.Forms.Label();
            this.lblEnterDetails = new System.Windows.Forms.Label();
            this.chkJointParty = new System.Windows.Forms.CheckBox();
            this.lblTPName = new System.Windows.Forms.Label();
            this.txtTPName = new System.Windows.Forms.TextBox();
            this.lblTAN = new System.Windows.Forms.Label();
            this.txtTPPAN = new System.Windows.Forms.TextBox();
            this.chkGovt = new System.Windows.Forms.CheckBox();
            this.chkForm6061 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTPFlatNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTPFloorNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTPBuildingName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTPBlock = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTPRoad = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTPCity = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbTPState = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbTPDistrict = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTPPIN = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPaymentDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mskTPDate = new System.Windows.Forms.MaskedTextBox();
            this.lblTPMode = new System.Windows.Forms.Label();
            this.cmbTPMode = new System.Windows.Forms.ComboBox();
            this.lblTDS = new System.Windows.Forms.Label();
            this.txtTPAmount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTPCode = new System.Windows.Forms.ComboBox();
            this.pbxTransactionCode = new System.Windows.Forms.PictureBox();
            this.lblCodeLimitAmount = new System.Windows.Forms.Label();
            this.lblCodeFilerStatusBank = new System.Windows.Forms.Label();
            this.lblCodeFilerStatusCompany = new System.Windows.Forms.Label();
            this.lblCodeFilerStatusGovt = new System.Windows.Forms.Label();
            this.lblCodeFilerStatusOthers = new System.Windows.Forms.Label();
            this.grpJointParty = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbJointSerialNo = new System.Windows.Forms.ComboBox();
            this.lblJointPartyName = new System.Windows.Forms.Label();
            this.lblJointPartyPAN = new System.Windows.Forms.Label();
            this.lblSerialNoStatus = new System.Windows.Forms.Label();
            this.pnlLine1 = new System.Windows.Forms.Panel();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.pnlHelpAlertMessage = new System.Windows.Forms.Panel();
            this.lblHelpTransactionCode = new System.Windows.Forms.Label();
            this.btnCloseHelpCode = new System.Windows.Forms.Button();
            this.pnlChallanDisplay = new System.Windows.Forms.Panel();
            this.lblMessageLabel = new System.Windows.Forms.Label();
            this.dgcViewTDEntries = new DGControl.DGControl();
            this.lstTPHelp = new System.Windows.Forms.ListBox();
            this.grpImportType = new System.Windows.Forms.GroupBox();
            this.rbnNewImport = new System.Windows.Forms.RadioButton();
            this.rbnIncremental = new System.Windows.Forms.RadioButton();
            this.lblNoteAdd = new System.Windows.Forms.Label();
            this.grpExcelPath = new System.Windows.Forms.GroupBox();
            this.label107 = new System.Windows.Forms.Label();
            this.txtExcelPath = new System.Windows.Forms.TextBox();
            this.btnSelectExcelPath = new System.Windows.Forms.Button();
            this.chkColorCodingExcelsheet = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProgressDisplayMessage = new System.Windows.Forms.Label();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.grpExcelValidateButtons = new System.Windows.Forms.GroupBox();
            this.btnValidateExcel = new System.Windows.Forms.Button();
            this.btnCreateBlankExcel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnImportExcel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.prgImportBar = new System.Windows.Forms.ProgressBar();
            this.grpExcelImportSummary = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.lblExcelImportNoRecords = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblExcelImportTotalTaxAmt = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.lblNewPartysFound = new System.Windows.Forms.Label();
            this.btnOpenNewDDOFound = new System.Windows.Forms.Button();
            this.dgcViewDDO = new DGControl.DGControl();
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.btnAddExcel = new System.Windows.Forms.Button();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.BtnGenerateReturns = new System.Windows.Forms.Button();
            this.BtnProceed = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.tbcTD.SuspendLayout();
            this.tbpHomeScreen.SuspendLayout();
            this.tbpTDEntry.SuspendLayout();
            this.tbpExcelValidate.SuspendLayout();
            this.tbpExcelImport.SuspendLayout();
            this.grpFilerInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpControlSummary.SuspendLayout();
            this.grpFillingStatus.SuspendLayout();
            this.grpGenerateReturns.SuspendLayout();
            this.grpStep1.SuspendLayout();
            this.pnlAlertIcon.SuspendLayout();
            this.grpStep2.SuspendLayout();
            this.grpLastGenerationStatus.SuspendLayout();
            this.pnlDDOEntry.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpJointParty.SuspendLayout();
            this.pnlLine1.SuspendLayout();
            this.pnlHelpAlertMessage.SuspendLayout();
            this.pnlChallanDisplay.SuspendLayout();
            this.grpImportType.SuspendLayout();
            this.grpExcelPath.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpExcelValidateButtons.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpExcelImportSummary.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpButton.SuspendLayout();
            this.pnlLine.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlTitle
            //
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Size = new System.Drawing.Size(1000, 34);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblSearchMode);
            this.pnlTitle.Controls.Add(this.lblMode);
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(8, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Transaction";
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            //
            // lblSearchMode
            //
            this.lblSearchMode.Location = new System.Drawing.Point(560, 9);
            this.lblSearchMode.Size = new System.Drawing.Size(200, 17);
            this.lblSearchMode.Name = "lblSearchMode";
            this.lblSearchMode.Text = "Basic Information";
            this.lblSearchMode.ForeColor = System.Drawing.Color.White;
            this.lblSearchMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblMode
            //
            this.lblMode.Location = new System.Drawing.Point(770, 9);
            this.lblMode.Size = new System.Drawing.Size(220, 17);
            this.lblMode.Name = "lblMode";
            this.lblMode.Text = "View Mode";
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // grpMain
            //
            this.grpMain.Location = new System.Drawing.Point(8, 38);
            this.grpMain.Size = new System.Drawing.Size(984, 48);
            this.grpMain.Name = "grpMain";
            this.grpMain.Text = "";
            this.grpMain.Controls.Add(this.label1);
            this.grpMain.Controls.Add(this.cmbFinancialYear);
            this.grpMain.Controls.Add(this.label5);
            this.grpMain.Controls.Add(this.cmbFiler);
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Text = "Financial Year";
            this.label1.AutoSize = true;
            //
            // cmbFinancialYear
            //
            this.cmbFinancialYear.Location = new System.Drawing.Point(100, 15);
            this.cmbFinancialYear.Size = new System.Drawing.Size(140, 21);
            this.cmbFinancialYear.Name = "cmbFinancialYear";
            this.cmbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinancialYear.TabIndex = 0;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(270, 19);
            this.label5.Name = "label5";
            this.label5.Text = "Filer";
            this.label5.AutoSize = true;
            //
            // cmbFiler
            //
            this.cmbFiler.Location = new System.Drawing.Point(310, 15);
            this.cmbFiler.Size = new System.Drawing.Size(420, 21);
            this.cmbFiler.Name = "cmbFiler";
            this.cmbFiler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiler.TabIndex = 1;
            //
            // tbcTD
            //
            this.tbcTD.Location = new System.Drawing.Point(8, 90);
            this.tbcTD.Size = new System.Drawing.Size(984, 512);
            this.tbcTD.Name = "tbcTD";
            this.tbcTD.Visible = false;
            this.tbcTD.Controls.Add(this.tbpHomeScreen);
            this.tbcTD.Controls.Add(this.tbpTDEntry);
            this.tbcTD.Controls.Add(this.tbpExcelValidate);
            this.tbcTD.Controls.Add(this.tbpExcelImport);
            //
            // tbpHomeScreen
            //
            this.tbpHomeScreen.Name = "tbpHomeScreen";
            this.tbpHomeScreen.Text = "Home";
            this.tbpHomeScreen.Controls.Add(this.grpFilerInfo);
            this.tbpHomeScreen.Controls.Add(this.grpControlSummary);
            this.tbpHomeScreen.Controls.Add(this.grpFillingStatus);
            this.tbpHomeScreen.Controls.Add(this.grpGenerateReturns);
            //
            // tbpTDEntry
            //
            this.tbpTDEntry.Name = "tbpTDEntry";
            this.tbpTDEntry.Text = "Transaction Entry";
            this.tbpTDEntry.Controls.Add(this.pnlHelpAlertMessage);
            this.tbpTDEntry.Controls.Add(this.lstTPHelp);
            this.tbpTDEntry.Controls.Add(this.pnlDDOEntry);
            this.tbpTDEntry.Controls.Add(this.pnlChallanDisplay);
            //
            // tbpExcelValidate
            //
            this.tbpExcelValidate.Name = "tbpExcelValidate";
            this.tbpExcelValidate.Text = "Excel Validation";
            this.tbpExcelValidate.Controls.Add(this.grpImportType);
            this.tbpExcelValidate.Controls.Add(this.grpExcelPath);
            this.tbpExcelValidate.Controls.Add(this.groupBox1);
            this.tbpExcelValidate.Controls.Add(this.grpExcelValidateButtons);
            //
            // tbpExcelImport
            //
            this.tbpExcelImport.Name = "tbpExcelImport";
            this.tbpExcelImport.Text = "Excel Import";
            this.tbpExcelImport.Controls.Add(this.groupBox2);
            this.tbpExcelImport.Controls.Add(this.groupBox3);
            this.tbpExcelImport.Controls.Add(this.grpExcelImportSummary);
            this.tbpExcelImport.Controls.Add(this.dgcViewDDO);
            //
            // grpFilerInfo
            //
            this.grpFilerInfo.Location = new System.Drawing.Point(6, 4);
            this.grpFilerInfo.Size = new System.Drawing.Size(560, 150);
            this.grpFilerInfo.Name = "grpFilerInfo";
            this.grpFilerInfo.Text = "Filer";
            this.grpFilerInfo.Controls.Add(this.label75);
            this.grpFilerInfo.Controls.Add(this.lblFilerName);
            this.grpFilerInfo.Controls.Add(this.label78);
            this.grpFilerInfo.Controls.Add(this.lblFilerTAN);
            this.grpFilerInfo.Controls.Add(this.label26);
            this.grpFilerInfo.Controls.Add(this.lblFilerPAN);
            this.grpFilerInfo.Controls.Add(this.label80);
            this.grpFilerInfo.Controls.Add(this.lblFilerState);
            this.grpFilerInfo.Controls.Add(this.label6);
            this.grpFilerInfo.Controls.Add(this.lblFilerDistrict);
            this.grpFilerInfo.Controls.Add(this.label16);
            this.grpFilerInfo.Controls.Add(this.lblFilerStatus);
            this.grpFilerInfo.Controls.Add(this.lblFilerStatusCode);
            this.grpFilerInfo.Controls.Add(this.label12);
            this.grpFilerInfo.Controls.Add(this.lblFilerResponsiblePerson);
            this.grpFilerInfo.Controls.Add(this.panel1);
            this.grpFilerInfo.Controls.Add(this.lblFilerId);
            //
            // label75
            //
            this.label75.Location = new System.Drawing.Point(10, 20);
            this.label75.Name = "label75";
            this.label75.Text = "Name";
            this.label75.AutoSize = true;
            //
            // lblFilerName
            //
            this.lblFilerName.Location = new System.Drawing.Point(130, 20);
            this.lblFilerName.Size = new System.Drawing.Size(420, 17);
            this.lblFilerName.Name = "lblFilerName";
            this.lblFilerName.Text = "";
            //
            // label78
            //
            this.label78.Location = new System.Drawing.Point(10, 40);
            this.label78.Name = "label78";
            this.label78.Text = "TAN";
            this.label78.AutoSize = true;
            //
            // lblFilerTAN
            //
            this.lblFilerTAN.Location = new System.Drawing.Point(130, 40);
            this.lblFilerTAN.Size = new System.Drawing.Size(120, 17);
            this.lblFilerTAN.Name = "lblFilerTAN";
            this.lblFilerTAN.Text = "";
            //
            // label26
            //
            this.label26.Location = new System.Drawing.Point(270, 40);
            this.label26.Name = "label26";
            this.label26.Text = "PAN";
            this.label26.AutoSize = true;
            //
            // lblFilerPAN
            //
            this.lblFilerPAN.Location = new System.Drawing.Point(320, 40);
            this.lblFilerPAN.Size = new System.Drawing.Size(120, 17);
            this.lblFilerPAN.Name = "lblFilerPAN";
            this.lblFilerPAN.Text = "";
            //
            // label80
            //
            this.label80.Location = new System.Drawing.Point(10, 60);
            this.label80.Name = "label80";
            this.label80.Text = "State";
            this.label80.AutoSize = true;
            //
            // lblFilerState
            //
            this.lblFilerState.Location = new System.Drawing.Point(130, 60);
            this.lblFilerState.Size = new System.Drawing.Size(140, 17);
            this.lblFilerState.Name = "lblFilerState";
            this.lblFilerState.Text = "";
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(270, 60);
            this.label6.Name = "label6";
            this.label6.Text = "District";
            this.label6.AutoSize = true;
            //
            // lblFilerDistrict
            //
            this.lblFilerDistrict.Location = new System.Drawing.Point(320, 60);
            this.lblFilerDistrict.Size = new System.Drawing.Size(200, 17);
            this.lblFilerDistrict.Name = "lblFilerDistrict";
            this.lblFilerDistrict.Text = "";
            //
            // label16
            //
            this.label16.Location = new System.Drawing.Point(10, 80);
            this.label16.Name = "label16";
            this.label16.Text = "Status";
            this.label16.AutoSize = true;
            //
            // lblFilerStatus
            //
            this.lblFilerStatus.Location = new System.Drawing.Point(130, 80);
            this.lblFilerStatus.Size = new System.Drawing.Size(140, 17);
            this.lblFilerStatus.Name = "lblFilerStatus";
            this.lblFilerStatus.Text = "";
            //
            // lblFilerStatusCode
            //
            this.lblFilerStatusCode.Location = new System.Drawing.Point(270, 80);
            this.lblFilerStatusCode.Size = new System.Drawing.Size(30, 17);
            this.lblFilerStatusCode.Name = "lblFilerStatusCode";
            this.lblFilerStatusCode.Text = "";
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(10, 100);
            this.label12.Name = "label12";
            this.label12.Text = "Responsible Person";
            this.label12.AutoSize = true;
            //
            // lblFilerResponsiblePerson
            //
            this.lblFilerResponsiblePerson.Location = new System.Drawing.Point(130, 100);
            this.lblFilerResponsiblePerson.Size = new System.Drawing.Size(300, 17);
            this.lblFilerResponsiblePerson.Name = "lblFilerResponsiblePerson";
            this.lblFilerResponsiblePerson.Text = "";
            //
            // panel1
            //
            this.panel1.Location = new System.Drawing.Point(10, 122);
            this.panel1.Size = new System.Drawing.Size(540, 2);
            this.panel1.Name = "panel1";
            this.panel1.BackColor = System.Drawing.Color.Gray;
            //
            // lblFilerId
            //
            this.lblFilerId.Location = new System.Drawing.Point(10, 128);
            this.lblFilerId.Size = new System.Drawing.Size(60, 17);
            this.lblFilerId.Name = "lblFilerId";
            this.lblFilerId.Text = "";
            this.lblFilerId.Visible = false;
            //
            // grpControlSummary
            //
            this.grpControlSummary.Location = new System.Drawing.Point(572, 4);
            this.grpControlSummary.Size = new System.Drawing.Size(398, 150);
            this.grpControlSummary.Name = "grpControlSummary";
            this.grpControlSummary.Text = "Control Summary";
            this.grpControlSummary.Visible = false;
            this.grpControlSummary.Controls.Add(this.lblLabel1);
            this.grpControlSummary.Controls.Add(this.txtTotalRecords);
            this.grpControlSummary.Controls.Add(this.label30);
            this.grpControlSummary.Controls.Add(this.txtTotalTransactionAmount);
            this.grpControlSummary.Controls.Add(this.btnPredictDefaults);
            this.grpControlSummary.Controls.Add(this.btnBulkPANVerification);
            //
            // lblLabel1
            //
            this.lblLabel1.Location = new System.Drawing.Point(10, 24);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Text = "Total Records";
            this.lblLabel1.AutoSize = true;
            //
            // txtTotalRecords
            //
            this.txtTotalRecords.Location = new System.Drawing.Point(200, 24);
            this.txtTotalRecords.Size = new System.Drawing.Size(150, 17);
            this.txtTotalRecords.Name = "txtTotalRecords";
            this.txtTotalRecords.Text = "0";
            this.txtTotalRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label30
            //
            this.label30.Location = new System.Drawing.Point(10, 48);
            this.label30.Name = "label30";
            this.label30.Text = "Total Transaction Amount";
            this.label30.AutoSize = true;
            //
            // txtTotalTransactionAmount
            //
            this.txtTotalTransactionAmount.Location = new System.Drawing.Point(200, 48);
            this.txtTotalTransactionAmount.Size = new System.Drawing.Size(150, 17);
            this.txtTotalTransactionAmount.Name = "txtTotalTransactionAmount";
            this.txtTotalTransactionAmount.Text = "0.00";
            this.txtTotalTransactionAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnPredictDefaults
            //
            this.btnPredictDefaults.Location = new System.Drawing.Point(10, 110);
            this.btnPredictDefaults.Size = new System.Drawing.Size(180, 26);
            this.btnPredictDefaults.Name = "btnPredictDefaults";
            this.btnPredictDefaults.Text = "Predict Defaults";
            this.btnPredictDefaults.Visible = false;
            //
            // btnBulkPANVerification
            //
            this.btnBulkPANVerification.Location = new System.Drawing.Point(200, 110);
            this.btnBulkPANVerification.Size = new System.Drawing.Size(180, 26);
            this.btnBulkPANVerification.Name = "btnBulkPANVerification";
            this.btnBulkPANVerification.Text = "Bulk PAN Verification";
            this.btnBulkPANVerification.Visible = false;
            //
            // grpFillingStatus
            //
            this.grpFillingStatus.Location = new System.Drawing.Point(6, 158);
            this.grpFillingStatus.Size = new System.Drawing.Size(964, 52);
            this.grpFillingStatus.Name = "grpFillingStatus";
            this.grpFillingStatus.Text = "Filing Details";
            this.grpFillingStatus.Visible = false;
            this.grpFillingStatus.Controls.Add(this.label9);
            this.grpFillingStatus.Controls.Add(this.cmbFillingMedium);
            this.grpFillingStatus.Controls.Add(this.lblFillingMediumCode);
            this.grpFillingStatus.Controls.Add(this.label13);
            this.grpFillingStatus.Controls.Add(this.mskFillingDate);
            this.grpFillingStatus.Controls.Add(this.label14);
            this.grpFillingStatus.Controls.Add(this.txtFillingPlace);
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(10, 22);
            this.label9.Name = "label9";
            this.label9.Text = "Filling Medium";
            this.label9.AutoSize = true;
            //
            // cmbFillingMedium
            //
            this.cmbFillingMedium.Location = new System.Drawing.Point(100, 18);
            this.cmbFillingMedium.Size = new System.Drawing.Size(150, 21);
            this.cmbFillingMedium.Name = "cmbFillingMedium";
            this.cmbFillingMedium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // lblFillingMediumCode
            //
            this.lblFillingMediumCode.Location = new System.Drawing.Point(256, 22);
            this.lblFillingMediumCode.Size = new System.Drawing.Size(30, 17);
            this.lblFillingMediumCode.Name = "lblFillingMediumCode";
            this.lblFillingMediumCode.Text = "";
            //
            // label13
            //
            this.label13.Location = new System.Drawing.Point(300, 22);
            this.label13.Name = "label13";
            this.label13.Text = "Filling Date";
            this.label13.AutoSize = true;
            //
            // mskFillingDate
            //
            this.mskFillingDate.Location = new System.Drawing.Point(380, 18);
            this.mskFillingDate.Size = new System.Drawing.Size(80, 20);
            this.mskFillingDate.Name = "mskFillingDate";
            this.mskFillingDate.Mask = "00/00/0000";
            //
            // label14
            //
            this.label14.Location = new System.Drawing.Point(480, 22);
            this.label14.Name = "label14";
            this.label14.Text = "Filling Place";
            this.label14.AutoSize = true;
            //
            // txtFillingPlace
            //
            this.txtFillingPlace.Location = new System.Drawing.Point(560, 18);
            this.txtFillingPlace.Size = new System.Drawing.Size(200, 20);
            this.txtFillingPlace.Name = "txtFillingPlace";
            this.txtFillingPlace.MaxLength = 75;
            //
            // grpGenerateReturns
            //
            this.grpGenerateReturns.Location = new System.Drawing.Point(6, 212);
            this.grpGenerateReturns.Size = new System.Drawing.Size(964, 268);
            this.grpGenerateReturns.Name = "grpGenerateReturns";
            this.grpGenerateReturns.Text = "Generate Returns";
            this.grpGenerateReturns.Visible = false;
            this.grpGenerateReturns.Controls.Add(this.lblHeadingGenerateMessage);
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage);
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage1);
            this.grpGenerateReturns.Controls.Add(this.grpStep1);
            this.grpGenerateReturns.Controls.Add(this.grpStep2);
            this.grpGenerateReturns.Controls.Add(this.grpLastGenerationStatus);
            //
            // lblHeadingGenerateMessage
            //
            this.lblHeadingGenerateMessage.Location = new System.Drawing.Point(10, 18);
            this.lblHeadingGenerateMessage.Size = new System.Drawing.Size(940, 17);
            this.lblHeadingGenerateMessage.Name = "lblHeadingGenerateMessage";
            this.lblHeadingGenerateMessage.Text = "Generate the return text file and validate it with the File Validation Utility";
            //
            // lblGenerateTDSMessage
            //
            this.lblGenerateTDSMessage.Location = new System.Drawing.Point(10, 36);
            this.lblGenerateTDSMessage.Size = new System.Drawing.Size(940, 17);
            this.lblGenerateTDSMessage.Name = "lblGenerateTDSMessage";
            this.lblGenerateTDSMessage.Text = "";
            //
            // lblGenerateTDSMessage1
            //
            this.lblGenerateTDSMessage1.Location = new System.Drawing.Point(10, 54);
            this.lblGenerateTDSMessage1.Size = new System.Drawing.Size(940, 17);
            this.lblGenerateTDSMessage1.Name = "lblGenerateTDSMessage1";
            this.lblGenerateTDSMessage1.Text = "";
            //
            // grpStep1
            //
            this.grpStep1.Location = new System.Drawing.Point(8, 72);
            this.grpStep1.Size = new System.Drawing.Size(470, 120);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Text = "Step 1 : Generate Text File";
            this.grpStep1.Controls.Add(this.label19);
            this.grpStep1.Controls.Add(this.txtOutputFolder);
            this.grpStep1.Controls.Add(this.btnOutputFolderChange);
            this.grpStep1.Controls.Add(this.txtTextFilePath);
            this.grpStep1.Controls.Add(this.txtAssessmentYear);
            this.grpStep1.Controls.Add(this.pnlAlertIcon);
            this.grpStep1.Controls.Add(this.btnGenerateTextFile);
            this.grpStep1.Controls.Add(this.btnQuitGenerateReturns);
            //
            // label19
            //
            this.label19.Location = new System.Drawing.Point(10, 22);
            this.label19.Name = "label19";
            this.label19.Text = "Output Folder";
            this.label19.AutoSize = true;
            //
            // txtOutputFolder
            //
            this.txtOutputFolder.Location = new System.Drawing.Point(100, 18);
            this.txtOutputFolder.Size = new System.Drawing.Size(300, 20);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            //
            // btnOutputFolderChange
            //
            this.btnOutputFolderChange.Location = new System.Drawing.Point(404, 17);
            this.btnOutputFolderChange.Size = new System.Drawing.Size(56, 22);
            this.btnOutputFolderChange.Name = "btnOutputFolderChange";
            this.btnOutputFolderChange.Text = "...";
            this.btnOutputFolderChange.Visible = false;
            //
            // txtTextFilePath
            //
            this.txtTextFilePath.Location = new System.Drawing.Point(100, 44);
            this.txtTextFilePath.Size = new System.Drawing.Size(360, 20);
            this.txtTextFilePath.Name = "txtTextFilePath";
            this.txtTextFilePath.ReadOnly = true;
            //
            // txtAssessmentYear
            //
            this.txtAssessmentYear.Location = new System.Drawing.Point(10, 44);
            this.txtAssessmentYear.Size = new System.Drawing.Size(80, 20);
            this.txtAssessmentYear.Name = "txtAssessmentYear";
            this.txtAssessmentYear.Visible = false;
            //
            // pnlAlertIcon
            //
            this.pnlAlertIcon.Location = new System.Drawing.Point(10, 70);
            this.pnlAlertIcon.Size = new System.Drawing.Size(40, 40);
            this.pnlAlertIcon.Name = "pnlAlertIcon";
            this.pnlAlertIcon.Controls.Add(this.pbxAlertImage2);
            //
            // pbxAlertImage2
            //
            this.pbxAlertImage2.Location = new System.Drawing.Point(4, 4);
            this.pbxAlertImage2.Size = new System.Drawing.Size(32, 32);
            this.pbxAlertImage2.Name = "pbxAlertImage2";
            //
            // btnGenerateTextFile
            //
            this.btnGenerateTextFile.Location = new System.Drawing.Point(100, 76);
            this.btnGenerateTextFile.Size = new System.Drawing.Size(170, 30);
            this.btnGenerateTextFile.Name = "btnGenerateTextFile";
            this.btnGenerateTextFile.Text = "&Generate Text File";
            //
            // btnQuitGenerateReturns
            //
            this.btnQuitGenerateReturns.Location = new System.Drawing.Point(290, 76);
            this.btnQuitGenerateReturns.Size = new System.Drawing.Size(170, 30);
            this.btnQuitGenerateReturns.Name = "btnQuitGenerateReturns";
            this.btnQuitGenerateReturns.Text = "&Quit";
            //
            // grpStep2
            //
            this.grpStep2.Location = new System.Drawing.Point(484, 72);
            this.grpStep2.Size = new System.Drawing.Size(470, 120);
            this.grpStep2.Name = "grpStep2";
            this.grpStep2.Text = "Step 2 : Validate Text File";
            this.grpStep2.Controls.Add(this.label56);
            this.grpStep2.Controls.Add(this.txtInputFileName);
            this.grpStep2.Controls.Add(this.txtFVUPath);
            this.grpStep2.Controls.Add(this.btnValidateTextFile);
            this.grpStep2.Controls.Add(this.btnFVU27A);
            this.grpStep2.Controls.Add(this.btnPrint27A);
            this.grpStep2.Controls.Add(this.lblStep2ProcessDescription);
            //
            // label56
            //
            this.label56.Location = new System.Drawing.Point(10, 22);
            this.label56.Name = "label56";
            this.label56.Text = "Input File Name";
            this.label56.AutoSize = true;
            //
            // txtInputFileName
            //
            this.txtInputFileName.Location = new System.Drawing.Point(100, 18);
            this.txtInputFileName.Size = new System.Drawing.Size(360, 20);
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.ReadOnly = true;
            //
            // txtFVUPath
            //
            this.txtFVUPath.Location = new System.Drawing.Point(100, 44);
            this.txtFVUPath.Size = new System.Drawing.Size(360, 20);
            this.txtFVUPath.Name = "txtFVUPath";
            this.txtFVUPath.ReadOnly = true;
            //
            // btnValidateTextFile
            //
            this.btnValidateTextFile.Location = new System.Drawing.Point(100, 70);
            this.btnValidateTextFile.Size = new System.Drawing.Size(120, 28);
            this.btnValidateTextFile.Name = "btnValidateTextFile";
            this.btnValidateTextFile.Text = "&Validate";
            //
            // btnFVU27A
            //
            this.btnFVU27A.Location = new System.Drawing.Point(226, 70);
            this.btnFVU27A.Size = new System.Drawing.Size(110, 28);
            this.btnFVU27A.Name = "btnFVU27A";
            this.btnFVU27A.Text = "FVU";
            this.btnFVU27A.Visible = false;
            //
            // btnPrint27A
            //
            this.btnPrint27A.Location = new System.Drawing.Point(340, 70);
            this.btnPrint27A.Size = new System.Drawing.Size(120, 28);
            this.btnPrint27A.Name = "btnPrint27A";
            this.btnPrint27A.Text = "Print";
            this.btnPrint27A.Visible = false;
            //
            // lblStep2ProcessDescription
            //
            this.lblStep2ProcessDescription.Location = new System.Drawing.Point(10, 100);
            this.lblStep2ProcessDescription.Size = new System.Drawing.Size(450, 17);
            this.lblStep2ProcessDescription.Name = "lblStep2ProcessDescription";
            this.lblStep2ProcessDescription.Text = "";
            //
            // grpLastGenerationStatus
            //
            this.grpLastGenerationStatus.Location = new System.Drawing.Point(8, 196);
            this.grpLastGenerationStatus.Size = new System.Drawing.Size(946, 66);
            this.grpLastGenerationStatus.Name = "grpLastGenerationStatus";
            this.grpLastGenerationStatus.Text = "Last Generation Status";
            this.grpLastGenerationStatus.Controls.Add(this.lblLastGenerationStatus);
            this.grpLastGenerationStatus.Controls.Add(this.btnViewStatus);
            this.grpLastGenerationStatus.Controls.Add(this.btnOpenOutputFolder);
            this.grpLastGenerationStatus.Controls.Add(this.lnkUploadAadhaar);
            this.grpLastGenerationStatus.Controls.Add(this.mskViewCSIFileDownloadFrom);
            this.grpLastGenerationStatus.Controls.Add(this.mskViewCSIFileDownloadTo);
            //
            // lblLastGenerationStatus
            //
            this.lblLastGenerationStatus.Location = new System.Drawing.Point(10, 20);
            this.lblLastGenerationStatus.Size = new System.Drawing.Size(500, 17);
            this.lblLastGenerationStatus.Name = "lblLastGenerationStatus";
            this.lblLastGenerationStatus.Text = "";
            //
            // btnViewStatus
            //
            this.btnViewStatus.Location = new System.Drawing.Point(520, 16);
            this.btnViewStatus.Size = new System.Drawing.Size(100, 24);
            this.btnViewStatus.Name = "btnViewStatus";
            this.btnViewStatus.Text = "View Status";
            this.btnViewStatus.Visible = false;
            //
            // btnOpenOutputFolder
            //
            this.btnOpenOutputFolder.Location = new System.Drawing.Point(630, 16);
            this.btnOpenOutputFolder.Size = new System.Drawing.Size(140, 24);
            this.btnOpenOutputFolder.Name = "btnOpenOutputFolder";
            this.btnOpenOutputFolder.Text = "Open Output Folder";
            this.btnOpenOutputFolder.Visible = false;
            //
            // lnkUploadAadhaar
            //
            this.lnkUploadAadhaar.Location = new System.Drawing.Point(10, 42);
            this.lnkUploadAadhaar.Size = new System.Drawing.Size(200, 17);
            this.lnkUploadAadhaar.Name = "lnkUploadAadhaar";
            this.lnkUploadAadhaar.Text = "";
            this.lnkUploadAadhaar.Visible = false;
            //
            // mskViewCSIFileDownloadFrom
            //
            this.mskViewCSIFileDownloadFrom.Location = new System.Drawing.Point(520, 40);
            this.mskViewCSIFileDownloadFrom.Size = new System.Drawing.Size(80, 20);
            this.mskViewCSIFileDownloadFrom.Name = "mskViewCSIFileDownloadFrom";
            this.mskViewCSIFileDownloadFrom.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadFrom.Visible = false;
            //
            // mskViewCSIFileDownloadTo
            //
            this.mskViewCSIFileDownloadTo.Location = new System.Drawing.Point(610, 40);
            this.mskViewCSIFileDownloadTo.Size = new System.Drawing.Size(80, 20);
            this.mskViewCSIFileDownloadTo.Name = "mskViewCSIFileDownloadTo";
            this.mskViewCSIFileDownloadTo.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadTo.Visible = false;
            //
            // pnlDDOEntry
            //
            this.pnlDDOEntry.Location = new System.Drawing.Point(4, 4);
            this.pnlDDOEntry.Size = new System.Drawing.Size(968, 236);
            this.pnlDDOEntry.Name = "pnlDDOEntry";
            this.pnlDDOEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDDOEntry.Controls.Add(this.lblDeducteeSrlNo);
            this.pnlDDOEntry.Controls.Add(this.txtTDSerialNo);
            this.pnlDDOEntry.Controls.Add(this.lblEnterDetails);
            this.pnlDDOEntry.Controls.Add(this.chkJointParty);
            this.pnlDDOEntry.Controls.Add(this.lblTPName);
            this.pnlDDOEntry.Controls.Add(this.txtTPName);
            this.pnlDDOEntry.Controls.Add(this.lblTAN);
            this.pnlDDOEntry.Controls.Add(this.txtTPPAN);
            this.pnlDDOEntry.Controls.Add(this.chkGovt);
            this.pnlDDOEntry.Controls.Add(this.chkForm6061);
            this.pnlDDOEntry.Controls.Add(this.label2);
            this.pnlDDOEntry.Controls.Add(this.txtTPFlatNo);
            this.pnlDDOEntry.Controls.Add(this.label3);
            this.pnlDDOEntry.Controls.Add(this.txtTPFloorNo);
            this.pnlDDOEntry.Controls.Add(this.label15);
            this.pnlDDOEntry.Controls.Add(this.txtTPBuildingName);
            this.pnlDDOEntry.Controls.Add(this.label20);
            this.pnlDDOEntry.Controls.Add(this.txtTPBlock);
            this.pnlDDOEntry.Controls.Add(this.label21);
            this.pnlDDOEntry.Controls.Add(this.txtTPRoad);
            this.pnlDDOEntry.Controls.Add(this.label17);
            this.pnlDDOEntry.Controls.Add(this.txtTPCity);
            this.pnlDDOEntry.Controls.Add(this.label4);
            this.pnlDDOEntry.Controls.Add(this.cmbTPState);
            this.pnlDDOEntry.Controls.Add(this.label53);
            this.pnlDDOEntry.Controls.Add(this.cmbTPDistrict);
            this.pnlDDOEntry.Controls.Add(this.label7);
            this.pnlDDOEntry.Controls.Add(this.txtTPPIN);
            this.pnlDDOEntry.Controls.Add(this.panel3);
            this.pnlDDOEntry.Controls.Add(this.lblPaymentDate);
            this.pnlDDOEntry.Controls.Add(this.label11);
            this.pnlDDOEntry.Controls.Add(this.mskTPDate);
            this.pnlDDOEntry.Controls.Add(this.lblTPMode);
            this.pnlDDOEntry.Controls.Add(this.cmbTPMode);
            this.pnlDDOEntry.Controls.Add(this.lblTDS);
            this.pnlDDOEntry.Controls.Add(this.txtTPAmount);
            this.pnlDDOEntry.Controls.Add(this.label10);
            this.pnlDDOEntry.Controls.Add(this.cmbTPCode);
            this.pnlDDOEntry.Controls.Add(this.pbxTransactionCode);
            this.pnlDDOEntry.Controls.Add(this.lblCodeLimitAmount);
            this.pnlDDOEntry.Controls.Add(this.lblCodeFilerStatusBank);
            this.pnlDDOEntry.Controls.Add(this.lblCodeFilerStatusCompany);
            this.pnlDDOEntry.Controls.Add(this.lblCodeFilerStatusGovt);
            this.pnlDDOEntry.Controls.Add(this.lblCodeFilerStatusOthers);
            this.pnlDDOEntry.Controls.Add(this.grpJointParty);
            this.pnlDDOEntry.Controls.Add(this.pnlLine1);
            this.pnlDDOEntry.Controls.Add(this.BtnSave);
            this.pnlDDOEntry.Controls.Add(this.BtnCancel);
            //
            // lblDeducteeSrlNo
            //
            this.lblDeducteeSrlNo.Location = new System.Drawing.Point(8, 8);
            this.lblDeducteeSrlNo.Name = "lblDeducteeSrlNo";
            this.lblDeducteeSrlNo.Text = "Sl. No.";
            this.lblDeducteeSrlNo.AutoSize = true;
            //
            // txtTDSerialNo
            //
            this.txtTDSerialNo.Location = new System.Drawing.Point(100, 8);
            this.txtTDSerialNo.Size = new System.Drawing.Size(60, 17);
            this.txtTDSerialNo.Name = "txtTDSerialNo";
            this.txtTDSerialNo.Text = "";
            this.txtTDSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            //
            // lblEnterDetails
            //
            this.lblEnterDetails.Location = new System.Drawing.Point(300, 8);
            this.lblEnterDetails.Size = new System.Drawing.Size(300, 17);
            this.lblEnterDetails.Name = "lblEnterDetails";
            this.lblEnterDetails.Text = "";
            this.lblEnterDetails.ForeColor = System.Drawing.Color.Maroon;
            this.lblEnterDetails.Visible = false;
            //
            // chkJointParty
            //
            this.chkJointParty.Location = new System.Drawing.Point(620, 6);
            this.chkJointParty.Size = new System.Drawing.Size(150, 20);
            this.chkJointParty.Name = "chkJointParty";
            this.chkJointParty.Text = "Joint Transacting Party";
            //
            // lblTPName
            //
            this.lblTPName.Location = new System.Drawing.Point(8, 34);
            this.lblTPName.Name = "lblTPName";
            this.lblTPName.Text = "Party Name";
            this.lblTPName.AutoSize = true;
            //
            // txtTPName
            //
            this.txtTPName.Location = new System.Drawing.Point(100, 30);
            this.txtTPName.Size = new System.Drawing.Size(420, 20);
            this.txtTPName.Name = "txtTPName";
            this.txtTPName.MaxLength = 75;
            this.txtTPName.TabIndex = 0;
            //
            // lblTAN
            //
            this.lblTAN.Location = new System.Drawing.Point(530, 34);
            this.lblTAN.Name = "lblTAN";
            this.lblTAN.Text = "PAN";
            this.lblTAN.AutoSize = true;
            //
            // txtTPPAN
            //
            this.txtTPPAN.Location = new System.Drawing.Point(570, 30);
            this.txtTPPAN.Size = new System.Drawing.Size(100, 20);
            this.txtTPPAN.Name = "txtTPPAN";
            this.txtTPPAN.MaxLength = 10;
            this.txtTPPAN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTPPAN.TabIndex = 1;
            //
            // chkGovt
            //
            this.chkGovt.Location = new System.Drawing.Point(690, 32);
            this.chkGovt.Size = new System.Drawing.Size(100, 18);
            this.chkGovt.Name = "chkGovt";
            this.chkGovt.Text = "Government";
            this.chkGovt.TabIndex = 2;
            //
            // chkForm6061
            //
            this.chkForm6061.Location = new System.Drawing.Point(800, 32);
            this.chkForm6061.Size = new System.Drawing.Size(110, 18);
            this.chkForm6061.Name = "chkForm6061";
            this.chkForm6061.Text = "Form 60/61";
            this.chkForm6061.TabIndex = 3;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(8, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Flat No.";
            this.label2.AutoSize = true;
            //
            // txtTPFlatNo
            //
            this.txtTPFlatNo.Location = new System.Drawing.Point(100, 56);
            this.txtTPFlatNo.Size = new System.Drawing.Size(150, 20);
            this.txtTPFlatNo.Name = "txtTPFlatNo";
            this.txtTPFlatNo.MaxLength = 50;
            this.txtTPFlatNo.TabIndex = 4;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(260, 60);
            this.label3.Name = "label3";
            this.label3.Text = "Floor No.";
            this.label3.AutoSize = true;
            //
            // txtTPFloorNo
            //
            this.txtTPFloorNo.Location = new System.Drawing.Point(330, 56);
            this.txtTPFloorNo.Size = new System.Drawing.Size(150, 20);
            this.txtTPFloorNo.Name = "txtTPFloorNo";
            this.txtTPFloorNo.MaxLength = 50;
            this.txtTPFloorNo.TabIndex = 5;
            //
            // label15
            //
            this.label15.Location = new System.Drawing.Point(490, 60);
            this.label15.Name = "label15";
            this.label15.Text = "Building";
            this.label15.AutoSize = true;
            //
            // txtTPBuildingName
            //
            this.txtTPBuildingName.Location = new System.Drawing.Point(570, 56);
            this.txtTPBuildingName.Size = new System.Drawing.Size(200, 20);
            this.txtTPBuildingName.Name = "txtTPBuildingName";
            this.txtTPBuildingName.MaxLength = 50;
            this.txtTPBuildingName.TabIndex = 6;
            //
            // label20
            //
            this.label20.Location = new System.Drawing.Point(8, 86);
            this.label20.Name = "label20";
            this.label20.Text = "Block";
            this.label20.AutoSize = true;
            //
            // txtTPBlock
            //
            this.txtTPBlock.Location = new System.Drawing.Point(100, 82);
            this.txtTPBlock.Size = new System.Drawing.Size(150, 20);
            this.txtTPBlock.Name = "txtTPBlock";
            this.txtTPBlock.MaxLength = 50;
            this.txtTPBlock.TabIndex = 7;
            //
            // label21
            //
            this.label21.Location = new System.Drawing.Point(260, 86);
            this.label21.Name = "label21";
            this.label21.Text = "Road";
            this.label21.AutoSize = true;
            //
            // txtTPRoad
            //
            this.txtTPRoad.Location = new System.Drawing.Point(330, 82);
            this.txtTPRoad.Size = new System.Drawing.Size(150, 20);
            this.txtTPRoad.Name = "txtTPRoad";
            this.txtTPRoad.MaxLength = 50;
            this.txtTPRoad.TabIndex = 8;
            //
            // label17
            //
            this.label17.Location = new System.Drawing.Point(490, 86);
            this.label17.Name = "label17";
            this.label17.Text = "City";
            this.label17.AutoSize = true;
            //
            // txtTPCity
            //
            this.txtTPCity.Location = new System.Drawing.Point(570, 82);
            this.txtTPCity.Size = new System.Drawing.Size(200, 20);
            this.txtTPCity.Name = "txtTPCity";
            this.txtTPCity.MaxLength = 50;
            this.txtTPCity.TabIndex = 9;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(8, 112);
            this.label4.Name = "label4";
            this.label4.Text = "State";
            this.label4.AutoSize = true;
            //
            // cmbTPState
            //
            this.cmbTPState.Location = new System.Drawing.Point(100, 108);
            this.cmbTPState.Size = new System.Drawing.Size(150, 21);
            this.cmbTPState.Name = "cmbTPState";
            this.cmbTPState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTPState.TabIndex = 10;
            //
            // label53
            //
            this.label53.Location = new System.Drawing.Point(260, 112);
            this.label53.Name = "label53";
            this.label53.Text = "District";
            this.label53.AutoSize = true;
            //
            // cmbTPDistrict
            //
            this.cmbTPDistrict.Location = new System.Drawing.Point(330, 108);
            this.cmbTPDistrict.Size = new System.Drawing.Size(150, 21);
            this.cmbTPDistrict.Name = "cmbTPDistrict";
            this.cmbTPDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTPDistrict.TabIndex = 11;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(490, 112);
            this.label7.Name = "label7";
            this.label7.Text = "PIN";
            this.label7.AutoSize = true;
            //
            // txtTPPIN
            //
            this.txtTPPIN.Location = new System.Drawing.Point(570, 108);
            this.txtTPPIN.Size = new System.Drawing.Size(80, 20);
            this.txtTPPIN.Name = "txtTPPIN";
            this.txtTPPIN.MaxLength = 6;
            this.txtTPPIN.TabIndex = 12;
            //
            // panel3
            //
            this.panel3.Location = new System.Drawing.Point(8, 136);
            this.panel3.Size = new System.Drawing.Size(950, 2);
            this.panel3.Name = "panel3";
            this.panel3.BackColor = System.Drawing.Color.Gray;
            //
            // lblPaymentDate
            //
            this.lblPaymentDate.Location = new System.Drawing.Point(8, 148);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Text = "Date";
            this.lblPaymentDate.AutoSize = true;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(100, 166);
            this.label11.Name = "label11";
            this.label11.Text = "dd/mm/yyyy";
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Gray;
            //
            // mskTPDate
            //
            this.mskTPDate.Location = new System.Drawing.Point(100, 144);
            this.mskTPDate.Size = new System.Drawing.Size(80, 20);
            this.mskTPDate.Name = "mskTPDate";
            this.mskTPDate.Mask = "00/00/0000";
            this.mskTPDate.TabIndex = 13;
            //
            // lblTPMode
            //
            this.lblTPMode.Location = new System.Drawing.Point(190, 148);
            this.lblTPMode.Name = "lblTPMode";
            this.lblTPMode.Text = "Mode";
            this.lblTPMode.AutoSize = true;
            //
            // cmbTPMode
            //
            this.cmbTPMode.Location = new System.Drawing.Point(240, 144);
            this.cmbTPMode.Size = new System.Drawing.Size(130, 21);
            this.cmbTPMode.Name = "cmbTPMode";
            this.cmbTPMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTPMode.TabIndex = 14;
            //
            // lblTDS
            //
            this.lblTDS.Location = new System.Drawing.Point(380, 148);
            this.lblTDS.Name = "lblTDS";
            this.lblTDS.Text = "Amount";
            this.lblTDS.AutoSize = true;
            //
            // txtTPAmount
            //
            this.txtTPAmount.Location = new System.Drawing.Point(440, 144);
            this.txtTPAmount.Size = new System.Drawing.Size(110, 20);
            this.txtTPAmount.Name = "txtTPAmount";
            this.txtTPAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTPAmount.MaxLength = 15;
            this.txtTPAmount.TabIndex = 15;
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(560, 148);
            this.label10.Name = "label10";
            this.label10.Text = "Code";
            this.label10.AutoSize = true;
            //
            // cmbTPCode
            //
            this.cmbTPCode.Location = new System.Drawing.Point(600, 144);
            this.cmbTPCode.Size = new System.Drawing.Size(70, 21);
            this.cmbTPCode.Name = "cmbTPCode";
            this.cmbTPCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTPCode.TabIndex = 16;
            //
            // pbxTransactionCode
            //
            this.pbxTransactionCode.Location = new System.Drawing.Point(674, 144);
            this.pbxTransactionCode.Size = new System.Drawing.Size(20, 20);
            this.pbxTransactionCode.Name = "pbxTransactionCode";
            this.pbxTransactionCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            //
            // lblCodeLimitAmount
            //
            this.lblCodeLimitAmount.Location = new System.Drawing.Point(700, 148);
            this.lblCodeLimitAmount.Size = new System.Drawing.Size(80, 17);
            this.lblCodeLimitAmount.Name = "lblCodeLimitAmount";
            this.lblCodeLimitAmount.Text = "";
            //
            // lblCodeFilerStatusBank
            //
            this.lblCodeFilerStatusBank.Location = new System.Drawing.Point(780, 148);
            this.lblCodeFilerStatusBank.Size = new System.Drawing.Size(20, 17);
            this.lblCodeFilerStatusBank.Name = "lblCodeFilerStatusBank";
            this.lblCodeFilerStatusBank.Text = "";
            this.lblCodeFilerStatusBank.Visible = false;
            //
            // lblCodeFilerStatusCompany
            //
            this.lblCodeFilerStatusCompany.Location = new System.Drawing.Point(800, 148);
            this.lblCodeFilerStatusCompany.Size = new System.Drawing.Size(20, 17);
            this.lblCodeFilerStatusCompany.Name = "lblCodeFilerStatusCompany";
            this.lblCodeFilerStatusCompany.Text = "";
            this.lblCodeFilerStatusCompany.Visible = false;
            //
            // lblCodeFilerStatusGovt
            //
            this.lblCodeFilerStatusGovt.Location = new System.Drawing.Point(820, 148);
            this.lblCodeFilerStatusGovt.Size = new System.Drawing.Size(20, 17);
            this.lblCodeFilerStatusGovt.Name = "lblCodeFilerStatusGovt";
            this.lblCodeFilerStatusGovt.Text = "";
            this.lblCodeFilerStatusGovt.Visible = false;
            //
            // lblCodeFilerStatusOthers
            //
            this.lblCodeFilerStatusOthers.Location = new System.Drawing.Point(840, 148);
            this.lblCodeFilerStatusOthers.Size = new System.Drawing.Size(20, 17);
            this.lblCodeFilerStatusOthers.Name = "lblCodeFilerStatusOthers";
            this.lblCodeFilerStatusOthers.Text = "";
            this.lblCodeFilerStatusOthers.Visible = false;
            //
            // grpJointParty
            //
            this.grpJointParty.Location = new System.Drawing.Point(8, 182);
            this.grpJointParty.Size = new System.Drawing.Size(660, 50);
            this.grpJointParty.Name = "grpJointParty";
            this.grpJointParty.Text = "Joint Party of";
            this.grpJointParty.Enabled = false;
            this.grpJointParty.Controls.Add(this.label8);
            this.grpJointParty.Controls.Add(this.cmbJointSerialNo);
            this.grpJointParty.Controls.Add(this.lblJointPartyName);
            this.grpJointParty.Controls.Add(this.lblJointPartyPAN);
            this.grpJointParty.Controls.Add(this.lblSerialNoStatus);
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(10, 24);
            this.label8.Name = "label8";
            this.label8.Text = "Serial No.";
            this.label8.AutoSize = true;
            //
            // cmbJointSerialNo
            //
            this.cmbJointSerialNo.Location = new System.Drawing.Point(80, 20);
            this.cmbJointSerialNo.Size = new System.Drawing.Size(80, 21);
            this.cmbJointSerialNo.Name = "cmbJointSerialNo";
            this.cmbJointSerialNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // lblJointPartyName
            //
            this.lblJointPartyName.Location = new System.Drawing.Point(170, 24);
            this.lblJointPartyName.Size = new System.Drawing.Size(480, 17);
            this.lblJointPartyName.Name = "lblJointPartyName";
            this.lblJointPartyName.Text = "";
            //
            // lblJointPartyPAN
            //
            this.lblJointPartyPAN.Location = new System.Drawing.Point(170, 40);
            this.lblJointPartyPAN.Size = new System.Drawing.Size(200, 17);
            this.lblJointPartyPAN.Name = "lblJointPartyPAN";
            this.lblJointPartyPAN.Text = "";
            //
            // lblSerialNoStatus
            //
            this.lblSerialNoStatus.Location = new System.Drawing.Point(380, 40);
            this.lblSerialNoStatus.Size = new System.Drawing.Size(200, 17);
            this.lblSerialNoStatus.Name = "lblSerialNoStatus";
            this.lblSerialNoStatus.Text = "";
            this.lblSerialNoStatus.Visible = false;
            //
            // pnlLine1
            //
            this.pnlLine1.Location = new System.Drawing.Point(680, 172);
            this.pnlLine1.Size = new System.Drawing.Size(2, 50);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.BackColor = System.Drawing.Color.Gray;
            //
            // BtnSave
            //
            this.BtnSave.Location = new System.Drawing.Point(700, 190);
            this.BtnSave.Size = new System.Drawing.Size(120, 30);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "&Save";
            this.BtnSave.Visible = false;
            this.BtnSave.TabIndex = 17;
            //
            // BtnCancel
            //
            this.BtnCancel.Location = new System.Drawing.Point(830, 190);
            this.BtnCancel.Size = new System.Drawing.Size(120, 30);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.Visible = false;
            this.BtnCancel.TabIndex = 18;
            //
            // pnlHelpAlertMessage
            //
            this.pnlHelpAlertMessage.Location = new System.Drawing.Point(300, 60);
            this.pnlHelpAlertMessage.Size = new System.Drawing.Size(560, 160);
            this.pnlHelpAlertMessage.Name = "pnlHelpAlertMessage";
            this.pnlHelpAlertMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHelpAlertMessage.BackColor = System.Drawing.Color.LightYellow;
            this.pnlHelpAlertMessage.Visible = false;
            this.pnlHelpAlertMessage.Controls.Add(this.lblHelpTransactionCode);
            this.pnlHelpAlertMessage.Controls.Add(this.btnCloseHelpCode);
            //
            // lblHelpTransactionCode
            //
            this.lblHelpTransactionCode.Location = new System.Drawing.Point(6, 6);
            this.lblHelpTransactionCode.Size = new System.Drawing.Size(520, 148);
            this.lblHelpTransactionCode.Name = "lblHelpTransactionCode";
            this.lblHelpTransactionCode.Text = "";
            //
            // btnCloseHelpCode
            //
            this.btnCloseHelpCode.Location = new System.Drawing.Point(530, 4);
            this.btnCloseHelpCode.Size = new System.Drawing.Size(24, 22);
            this.btnCloseHelpCode.Name = "btnCloseHelpCode";
            this.btnCloseHelpCode.Text = "X";
            //
            // pnlChallanDisplay
            //
            this.pnlChallanDisplay.Location = new System.Drawing.Point(4, 244);
            this.pnlChallanDisplay.Size = new System.Drawing.Size(968, 236);
            this.pnlChallanDisplay.Name = "pnlChallanDisplay";
            this.pnlChallanDisplay.Controls.Add(this.lblMessageLabel);
            this.pnlChallanDisplay.Controls.Add(this.dgcViewTDEntries);
            //
            // lblMessageLabel
            //
            this.lblMessageLabel.Location = new System.Drawing.Point(0, 0);
            this.lblMessageLabel.Size = new System.Drawing.Size(968, 18);
            this.lblMessageLabel.Name = "lblMessageLabel";
            this.lblMessageLabel.Text = "Double-click (or Enter on) a row to edit it; Delete key removes it";
            //
            // dgcViewTDEntries
            //
            this.dgcViewTDEntries.Location = new System.Drawing.Point(0, 20);
            this.dgcViewTDEntries.Size = new System.Drawing.Size(968, 214);
            this.dgcViewTDEntries.Name = "dgcViewTDEntries";
            this.dgcViewTDEntries.ReadOnly = true;
            this.dgcViewTDEntries.CaptionVisible = false;
            //
            // lstTPHelp
            //
            this.lstTPHelp.Location = new System.Drawing.Point(104, 56);
            this.lstTPHelp.Size = new System.Drawing.Size(560, 19);
            this.lstTPHelp.Name = "lstTPHelp";
            this.lstTPHelp.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstTPHelp.Visible = false;
            //
            // grpImportType
            //
            this.grpImportType.Location = new System.Drawing.Point(6, 6);
            this.grpImportType.Size = new System.Drawing.Size(960, 70);
            this.grpImportType.Name = "grpImportType";
            this.grpImportType.Text = "Import Type";
            this.grpImportType.Controls.Add(this.rbnNewImport);
            this.grpImportType.Controls.Add(this.rbnIncremental);
            this.grpImportType.Controls.Add(this.lblNoteAdd);
            //
            // rbnNewImport
            //
            this.rbnNewImport.Location = new System.Drawing.Point(10, 20);
            this.rbnNewImport.Size = new System.Drawing.Size(300, 20);
            this.rbnNewImport.Name = "rbnNewImport";
            this.rbnNewImport.Text = "New Import (existing entries of this return are deleted)";
            this.rbnNewImport.Checked = true;
            //
            // rbnIncremental
            //
            this.rbnIncremental.Location = new System.Drawing.Point(330, 20);
            this.rbnIncremental.Size = new System.Drawing.Size(250, 20);
            this.rbnIncremental.Name = "rbnIncremental";
            this.rbnIncremental.Text = "Incremental Import";
            //
            // lblNoteAdd
            //
            this.lblNoteAdd.Location = new System.Drawing.Point(10, 44);
            this.lblNoteAdd.Size = new System.Drawing.Size(940, 17);
            this.lblNoteAdd.Name = "lblNoteAdd";
            this.lblNoteAdd.Text = "";
            //
            // grpExcelPath
            //
            this.grpExcelPath.Location = new System.Drawing.Point(6, 80);
            this.grpExcelPath.Size = new System.Drawing.Size(960, 80);
            this.grpExcelPath.Name = "grpExcelPath";
            this.grpExcelPath.Text = "Excel File";
            this.grpExcelPath.Controls.Add(this.label107);
            this.grpExcelPath.Controls.Add(this.txtExcelPath);
            this.grpExcelPath.Controls.Add(this.btnSelectExcelPath);
            this.grpExcelPath.Controls.Add(this.chkColorCodingExcelsheet);
            //
            // label107
            //
            this.label107.Location = new System.Drawing.Point(10, 24);
            this.label107.Name = "label107";
            this.label107.Text = "Excel File";
            this.label107.AutoSize = true;
            //
            // txtExcelPath
            //
            this.txtExcelPath.Location = new System.Drawing.Point(80, 20);
            this.txtExcelPath.Size = new System.Drawing.Size(760, 20);
            this.txtExcelPath.Name = "txtExcelPath";
            this.txtExcelPath.ReadOnly = true;
            //
            // btnSelectExcelPath
            //
            this.btnSelectExcelPath.Location = new System.Drawing.Point(846, 18);
            this.btnSelectExcelPath.Size = new System.Drawing.Size(100, 24);
            this.btnSelectExcelPath.Name = "btnSelectExcelPath";
            this.btnSelectExcelPath.Text = "&Browse";
            //
            // chkColorCodingExcelsheet
            //
            this.chkColorCodingExcelsheet.Location = new System.Drawing.Point(80, 48);
            this.chkColorCodingExcelsheet.Size = new System.Drawing.Size(300, 20);
            this.chkColorCodingExcelsheet.Name = "chkColorCodingExcelsheet";
            this.chkColorCodingExcelsheet.Text = "Colour coding of the Excel sheet";
            //
            // groupBox1
            //
            this.groupBox1.Location = new System.Drawing.Point(6, 164);
            this.groupBox1.Size = new System.Drawing.Size(960, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Progress";
            this.groupBox1.Controls.Add(this.lblProgressDisplayMessage);
            this.groupBox1.Controls.Add(this.prgBar);
            //
            // lblProgressDisplayMessage
            //
            this.lblProgressDisplayMessage.Location = new System.Drawing.Point(10, 20);
            this.lblProgressDisplayMessage.Size = new System.Drawing.Size(900, 17);
            this.lblProgressDisplayMessage.Name = "lblProgressDisplayMessage";
            this.lblProgressDisplayMessage.Text = "";
            this.lblProgressDisplayMessage.Visible = false;
            //
            // prgBar
            //
            this.prgBar.Location = new System.Drawing.Point(10, 40);
            this.prgBar.Size = new System.Drawing.Size(940, 20);
            this.prgBar.Name = "prgBar";
            //
            // grpExcelValidateButtons
            //
            this.grpExcelValidateButtons.Location = new System.Drawing.Point(6, 238);
            this.grpExcelValidateButtons.Size = new System.Drawing.Size(960, 60);
            this.grpExcelValidateButtons.Name = "grpExcelValidateButtons";
            this.grpExcelValidateButtons.Text = "";
            this.grpExcelValidateButtons.Controls.Add(this.btnValidateExcel);
            this.grpExcelValidateButtons.Controls.Add(this.btnCreateBlankExcel);
            //
            // btnValidateExcel
            //
            this.btnValidateExcel.Location = new System.Drawing.Point(10, 18);
            this.btnValidateExcel.Size = new System.Drawing.Size(180, 30);
            this.btnValidateExcel.Name = "btnValidateExcel";
            this.btnValidateExcel.Text = "&Validate Excel";
            //
            // btnCreateBlankExcel
            //
            this.btnCreateBlankExcel.Location = new System.Drawing.Point(200, 18);
            this.btnCreateBlankExcel.Size = new System.Drawing.Size(180, 30);
            this.btnCreateBlankExcel.Name = "btnCreateBlankExcel";
            this.btnCreateBlankExcel.Text = "Create &Blank Excel";
            //
            // groupBox2
            //
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Size = new System.Drawing.Size(300, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "";
            this.groupBox2.Controls.Add(this.btnImportExcel);
            //
            // btnImportExcel
            //
            this.btnImportExcel.Location = new System.Drawing.Point(10, 18);
            this.btnImportExcel.Size = new System.Drawing.Size(180, 30);
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.Text = "&Import";
            //
            // groupBox3
            //
            this.groupBox3.Location = new System.Drawing.Point(312, 6);
            this.groupBox3.Size = new System.Drawing.Size(654, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Progress";
            this.groupBox3.Controls.Add(this.prgImportBar);
            //
            // prgImportBar
            //
            this.prgImportBar.Location = new System.Drawing.Point(10, 24);
            this.prgImportBar.Size = new System.Drawing.Size(634, 20);
            this.prgImportBar.Name = "prgImportBar";
            //
            // grpExcelImportSummary
            //
            this.grpExcelImportSummary.Location = new System.Drawing.Point(6, 70);
            this.grpExcelImportSummary.Size = new System.Drawing.Size(960, 60);
            this.grpExcelImportSummary.Name = "grpExcelImportSummary";
            this.grpExcelImportSummary.Text = "Summary";
            this.grpExcelImportSummary.Controls.Add(this.label46);
            this.grpExcelImportSummary.Controls.Add(this.lblExcelImportNoRecords);
            this.grpExcelImportSummary.Controls.Add(this.label43);
            this.grpExcelImportSummary.Controls.Add(this.lblExcelImportTotalTaxAmt);
            this.grpExcelImportSummary.Controls.Add(this.panel2);
            //
            // label46
            //
            this.label46.Location = new System.Drawing.Point(10, 26);
            this.label46.Name = "label46";
            this.label46.Text = "No. of Records";
            this.label46.AutoSize = true;
            //
            // lblExcelImportNoRecords
            //
            this.lblExcelImportNoRecords.Location = new System.Drawing.Point(110, 26);
            this.lblExcelImportNoRecords.Size = new System.Drawing.Size(80, 17);
            this.lblExcelImportNoRecords.Name = "lblExcelImportNoRecords";
            this.lblExcelImportNoRecords.Text = "";
            //
            // label43
            //
            this.label43.Location = new System.Drawing.Point(200, 26);
            this.label43.Name = "label43";
            this.label43.Text = "Total Amount";
            this.label43.AutoSize = true;
            //
            // lblExcelImportTotalTaxAmt
            //
            this.lblExcelImportTotalTaxAmt.Location = new System.Drawing.Point(290, 26);
            this.lblExcelImportTotalTaxAmt.Size = new System.Drawing.Size(120, 17);
            this.lblExcelImportTotalTaxAmt.Name = "lblExcelImportTotalTaxAmt";
            this.lblExcelImportTotalTaxAmt.Text = "";
            //
            // panel2
            //
            this.panel2.Location = new System.Drawing.Point(420, 14);
            this.panel2.Size = new System.Drawing.Size(530, 38);
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.lblNewPartysFound);
            this.panel2.Controls.Add(this.btnOpenNewDDOFound);
            //
            // label48
            //
            this.label48.Location = new System.Drawing.Point(4, 12);
            this.label48.Name = "label48";
            this.label48.Text = "New Parties Found";
            this.label48.AutoSize = true;
            //
            // lblNewPartysFound
            //
            this.lblNewPartysFound.Location = new System.Drawing.Point(120, 12);
            this.lblNewPartysFound.Size = new System.Drawing.Size(60, 17);
            this.lblNewPartysFound.Name = "lblNewPartysFound";
            this.lblNewPartysFound.Text = "";
            //
            // btnOpenNewDDOFound
            //
            this.btnOpenNewDDOFound.Location = new System.Drawing.Point(190, 6);
            this.btnOpenNewDDOFound.Size = new System.Drawing.Size(160, 26);
            this.btnOpenNewDDOFound.Name = "btnOpenNewDDOFound";
            this.btnOpenNewDDOFound.Text = "Open Excel File";
            //
            // dgcViewDDO
            //
            this.dgcViewDDO.Location = new System.Drawing.Point(6, 134);
            this.dgcViewDDO.Size = new System.Drawing.Size(960, 346);
            this.dgcViewDDO.Name = "dgcViewDDO";
            this.dgcViewDDO.ReadOnly = true;
            this.dgcViewDDO.CaptionVisible = false;
            //
            // grpButton
            //
            this.grpButton.Location = new System.Drawing.Point(8, 604);
            this.grpButton.Size = new System.Drawing.Size(984, 56);
            this.grpButton.Name = "grpButton";
            this.grpButton.Text = "";
            this.grpButton.Controls.Add(this.BtnAdd);
            this.grpButton.Controls.Add(this.BtnEdit);
            this.grpButton.Controls.Add(this.BtnDelete);
            this.grpButton.Controls.Add(this.BtnSearch);
            this.grpButton.Controls.Add(this.BtnRefresh);
            this.grpButton.Controls.Add(this.btnAddExcel);
            this.grpButton.Controls.Add(this.pnlLine);
            this.grpButton.Controls.Add(this.BtnGenerateReturns);
            this.grpButton.Controls.Add(this.BtnProceed);
            this.grpButton.Controls.Add(this.BtnExit);
            //
            // BtnAdd
            //
            this.BtnAdd.Location = new System.Drawing.Point(8, 16);
            this.BtnAdd.Size = new System.Drawing.Size(84, 30);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Text = "&Add";
            this.BtnAdd.Visible = false;
            //
            // BtnEdit
            //
            this.BtnEdit.Location = new System.Drawing.Point(96, 16);
            this.BtnEdit.Size = new System.Drawing.Size(84, 30);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Text = "&Edit";
            this.BtnEdit.Visible = false;
            //
            // BtnDelete
            //
            this.BtnDelete.Location = new System.Drawing.Point(184, 16);
            this.BtnDelete.Size = new System.Drawing.Size(84, 30);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Text = "&Delete";
            //
            // BtnSearch
            //
            this.BtnSearch.Location = new System.Drawing.Point(272, 16);
            this.BtnSearch.Size = new System.Drawing.Size(84, 30);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Text = "Sea&rch";
            this.BtnSearch.Visible = false;
            //
            // BtnRefresh
            //
            this.BtnRefresh.Location = new System.Drawing.Point(360, 16);
            this.BtnRefresh.Size = new System.Drawing.Size(84, 30);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Text = "Re&fresh";
            this.BtnRefresh.Visible = false;
            //
            // btnAddExcel
            //
            this.btnAddExcel.Location = new System.Drawing.Point(450, 16);
            this.btnAddExcel.Size = new System.Drawing.Size(120, 30);
            this.btnAddExcel.Name = "btnAddExcel";
            this.btnAddExcel.Text = "E&xcel Import";
            //
            // pnlLine
            //
            this.pnlLine.Location = new System.Drawing.Point(578, 14);
            this.pnlLine.Size = new System.Drawing.Size(2, 34);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.BackColor = System.Drawing.Color.Gray;
            //
            // BtnGenerateReturns
            //
            this.BtnGenerateReturns.Location = new System.Drawing.Point(588, 16);
            this.BtnGenerateReturns.Size = new System.Drawing.Size(150, 30);
            this.BtnGenerateReturns.Name = "BtnGenerateReturns";
            this.BtnGenerateReturns.Text = "Generate Returns";
            this.BtnGenerateReturns.Visible = false;
            //
            // BtnProceed
            //
            this.BtnProceed.Location = new System.Drawing.Point(746, 16);
            this.BtnProceed.Size = new System.Drawing.Size(110, 30);
            this.BtnProceed.Name = "BtnProceed";
            this.BtnProceed.Text = "&Proceed";
            this.BtnProceed.Visible = false;
            //
            // BtnExit
            //
            this.BtnExit.Location = new System.Drawing.Point(864, 16);
            this.BtnExit.Size = new System.Drawing.Size(110, 30);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Text = "E&xit";
            this.Load += new System.EventHandler(this.TrnTD_Load);
            this.cmbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cmbMain_SelectedIndexChanged);
            this.cmbFiler.SelectedIndexChanged += new System.EventHandler(this.cmbMain_SelectedIndexChanged);
            this.BtnProceed.Click += new System.EventHandler(this.BtnProceed_Click);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.BtnGenerateReturns.Click += new System.EventHandler(this.BtnGenerateReturns_Click);
            this.btnQuitGenerateReturns.Click += new System.EventHandler(this.btnQuitGenerateReturns_Click);
            this.btnGenerateTextFile.Click += new System.EventHandler(this.btnGenerateTextFile_Click);
            this.btnValidateTextFile.Click += new System.EventHandler(this.btnValidateTextFile_Click);
            this.btnAddExcel.Click += new System.EventHandler(this.btnAddExcel_Click);
            this.btnSelectExcelPath.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnValidateExcel.Click += new System.EventHandler(this.btnValidateExcel_Click);
            this.btnImportExcel.Click += new System.EventHandler(this.btnImportExcel_Click);
            this.btnCreateBlankExcel.Click += new System.EventHandler(this.btnCreateBlankExcel_Click);
            this.btnOpenNewDDOFound.Click += new System.EventHandler(this.btnOpenNewDDOFound_Click);
            this.chkJointParty.CheckedChanged += new System.EventHandler(this.chkJointParty_CheckedChanged);
            this.cmbJointSerialNo.SelectedIndexChanged += new System.EventHandler(this.cmbJointSerialNo_SelectedIndexChanged);
            this.cmbTPState.SelectedIndexChanged += new System.EventHandler(this.cmbTPState_SelectedIndexChanged);
            this.cmbTPCode.SelectedIndexChanged += new System.EventHandler(this.cmbTPCode_SelectedIndexChanged);
            this.cmbFillingMedium.SelectedIndexChanged += new System.EventHandler(this.cmbFillingMedium_SelectedIndexChanged);
            this.pbxTransactionCode.Click += new System.EventHandler(this.pbxTransactionCode_Click);
            this.pbxTransactionCode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxTransactionCode_MouseMove);
            this.btnCloseHelpCode.Click += new System.EventHandler(this.btnCloseHelpCode_Click);
            this.btnCloseHelpCode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCloseHelpCode_MouseMove);
            this.txtTPName.TextChanged += new System.EventHandler(this.txtDDOName_TextChanged);
            this.txtTPName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDDOName_KeyPress);
            this.txtTPName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDDOName_KeyDown);
            this.txtTPName.Leave += new System.EventHandler(this.txtDDOName_Leave);
            this.txtTPName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtDDOName_MouseMove);
            this.txtTPPAN.Enter += new System.EventHandler(this.txtDDOTAN_Enter);
            this.txtTPPAN.Enter += new System.EventHandler(this.txtTPPAN_Enter);
            this.txtTPPAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDDOTAN_KeyPress);
            this.txtTPPAN.Leave += new System.EventHandler(this.txtDDOTAN_Leave);
            this.txtTPPAN.TextChanged += new System.EventHandler(this.txtDDOTAN_TextChanged);
            this.lstTPHelp.Click += new System.EventHandler(this.lstDDOHelp_Click);
            this.lstTPHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstDDOHelp_KeyPress);
            this.txtTPAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaxAmount_KeyPress);
            this.txtTPAmount.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            this.dgcViewTDEntries.Click += new System.EventHandler(this.dgcViewDDOEntries_Click);
            this.dgcViewTDEntries.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgcViewDeductee_MouseClick);
            this.dgcViewTDEntries.DoubleClick += new System.EventHandler(this.dgcViewDDOEntries_DoubleClick);
            this.dgcViewTDEntries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgcViewDDOEntries_KeyDown);
            this.dgcViewTDEntries.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgcViewDDOEntries_MouseMove);
            this.dgcViewTDEntries.CurrentCellChanged += new System.EventHandler(this.dgcViewDDOEntries_CurrentCellChanged);
            this.txtTPFlatNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPFloorNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPBuildingName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPBlock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPRoad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbTPState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbTPDistrict.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.mskTPDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbTPMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbTPCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.chkGovt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.chkForm6061.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbJointSerialNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbFillingMedium.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.mskFillingDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtFillingPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.txtTPPIN.KeyPress += (sender, e) => this.NumericControl_KeyPress(sender, e, 6);
            //
            // TrnTD
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 666);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.tbcTD);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.pnlTitle);
            this.Name = "TrnTD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transaction";
            this.pnlLine.ResumeLayout(false);
            this.grpButton.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.grpExcelImportSummary.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpExcelValidateButtons.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpExcelPath.ResumeLayout(false);
            this.grpImportType.ResumeLayout(false);
            this.pnlChallanDisplay.ResumeLayout(false);
            this.pnlHelpAlertMessage.ResumeLayout(false);
            this.pnlLine1.ResumeLayout(false);
            this.grpJointParty.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlDDOEntry.ResumeLayout(false);
            this.grpLastGenerationStatus.ResumeLayout(false);
            this.grpStep2.ResumeLayout(false);
            this.pnlAlertIcon.ResumeLayout(false);
            this.grpStep1.ResumeLayout(false);
            this.grpGenerateReturns.ResumeLayout(false);
            this.grpFillingStatus.ResumeLayout(false);
            this.grpControlSummary.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpFilerInfo.ResumeLayout(false);
            this.tbpExcelImport.ResumeLayout(false);
            this.tbpExcelValidate.ResumeLayout(false);
            this.tbpTDEntry.ResumeLayout(false);
            this.tbpHomeScreen.ResumeLayout(false);
            this.tbcTD.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
