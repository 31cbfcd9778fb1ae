// The designer part of RptDialog: its controls, a plain layout and the wiring of its handlers. Groups start hidden;
// SetRptDialogOptions shows, places and titles the ones each report uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using PRINONEX.Reports.Certificates;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog
    {
        /// <summary>
        /// Panel2 fills the space above panel3, which is docked at the bottom with the progress
        /// bar, OK and Exit; Enter presses OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new Label();
            this.grpCombo = new GroupBox();
            this.lblComboTitle1 = new Label();
            this.cmbCombo1 = new ComboBox();
            this.lblComboTitle2 = new Label();
            this.cmbCombo2 = new ComboBox();
            this.lblComboTitle3 = new Label();
            this.cmbCombo3 = new ComboBox();
            this.lblComboTitle4 = new Label();
            this.cmbCombo4 = new ComboBox();
            this.grpFromToDate = new GroupBox();
            this.label4 = new Label();
            this.mskFromDate = new MaskedTextBox();
            this.label3 = new Label();
            this.mskToDate = new MaskedTextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.grpAsOnDate = new GroupBox();
            this.label5 = new Label();
            this.mskAsOnDate = new MaskedTextBox();
            this.label8 = new Label();
            this.grpMonth = new GroupBox();
            this.lblFromMonth = new Label();
            this.mskFromMonth = new MaskedTextBox();
            this.lblToMonth = new Label();
            this.mskToMonth = new MaskedTextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.grpSort = new GroupBox();
            this.rbnSort1 = new RadioButton();
            this.rbnSort2 = new RadioButton();
            this.rbnSort3 = new RadioButton();
            this.rbnSort4 = new RadioButton();
            this.rbnSort5 = new RadioButton();
            this.grpSort1 = new GroupBox();
            this.rbnSort1_1 = new RadioButton();
            this.rbnSort1_2 = new RadioButton();
            this.rbnSort1_3 = new RadioButton();
            this.grpSort2 = new GroupBox();
            this.rbnSort2_1 = new RadioButton();
            this.rbnSort2_2 = new RadioButton();
            this.rbnSort2_3 = new RadioButton();
            this.grpCheckBox = new GroupBox();
            this.chkBox1 = new CheckBox();
            this.chkBox2 = new CheckBox();
            this.chkBox3 = new CheckBox();
            this.grpCheckBox1 = new GroupBox();
            this.chkBox4 = new CheckBox();
            this.chkBox5 = new CheckBox();
            this.chkBox6 = new CheckBox();
            this.grpCheckedListBox1 = new GroupBox();
            this.clbListBox1 = new CheckedListBox();
            this.grpCheckedListBox2 = new GroupBox();
            this.clbListBox2 = new CheckedListBox();
            this.grpComparisonBox = new GroupBox();
            this.lblComparisonBoxTitle1 = new Label();
            this.cmbComparisonCombo1 = new ComboBox();
            this.txtComparisonTextBox1 = new TextBox();
            this.lblComparisonBoxTitle2 = new Label();
            this.cmbComparisonCombo2 = new ComboBox();
            this.txtComparisonTextBox2 = new TextBox();
            this.lblComparisonBoxTitle3 = new Label();
            this.cmbComparisonCombo3 = new ComboBox();
            this.txtComparisonTextBox3 = new TextBox();
            this.grpTextBox = new GroupBox();
            this.lblTextBoxTitle1 = new Label();
            this.txtTextBox1 = new TextBox();
            this.lblTextBoxTitle2 = new Label();
            this.txtTextBox2 = new TextBox();
            this.grpLabel1 = new GroupBox();
            this.lblCaptionName1 = new Label();
            this.lblCaptionName2 = new Label();
            this.lblCaptionName3 = new Label();
            this.grpLabel2 = new GroupBox();
            this.lblCaptionName4 = new Label();
            this.lblCaptionName5 = new Label();
            this.lblCaptionName6 = new Label();
            this.grpPrint = new GroupBox();
            this.rbnScreen = new RadioButton();
            this.rbnPrinter = new RadioButton();
            this.rbnExport = new RadioButton();
            this.grpExportToPDF = new GroupBox();
            this.lblOutputFolderPath = new Label();
            this.txtOutputFolderPath = new TextBox();
            this.btnOutputFolderPath = new Button();
            this.lblSignaturePath = new Label();
            this.txtSignaturePath = new TextBox();
            this.btnSignaturePath = new Button();
            this.lblPassword = new Label();
            this.txtSignaturePassword = new TextBox();
            this.lblExportPDFStatus = new Label();
            this.grpMergeCertificate = new GroupBox();
            this.lblForm16APartACertificatePath = new Label();
            this.txtCertificatePath = new TextBox();
            this.btnCertificatePath = new Button();
            this.plnDetails = new Panel();
            this.lblGridViewTitle = new Label();
            this.chkSelectDeselect = new CheckBox();
            this.label2 = new Label();
            this.txtSearch = new TextBox();
            this.plnRadio = new Panel();
            this.rbnIncrSearch = new RadioButton();
            this.rbnEmbddSearch = new RadioButton();
            this.plnComboSearchOn = new Panel();
            this.label1 = new Label();
            this.cmbSearch = new ComboBox();
            this.lblSelected = new Label();
            this.grdvDescription = new DataGridView();
            this.plnDetails1 = new Panel();
            this.lblGridViewTitle1 = new Label();
            this.grdvDescription1 = new DataGridView();
            this.pnlNewGrid = new Panel();
            this.lblNewGridTitle = new Label();
            this.chkNewSelectDeselect = new CheckBox();
            this.lblSearch = new Label();
            this.txtNewSearch = new TextBox();
            this.panel4 = new Panel();
            this.rbnNewIncrSearch = new RadioButton();
            this.rbnNewEmbddSearch = new RadioButton();
            this.panel5 = new Panel();
            this.label13 = new Label();
            this.comboBox1 = new ComboBox();
            this.lblCertificateShowSelected = new Label();
            this.grdvNewDescription = new DataGridView();
            this.pctVideoDemo = new PictureBox();
            this.panel3 = new Panel();
            this.grpProgressBar = new GroupBox();
            this.prgBar = new ProgressBar();
            this.lblCertificateExportPDFStatus = new Label();
            this.BtnOK = new Button();
            this.BtnExit = new Button();
            this.Panel2 = new Panel();
            this.cachedcrITR26QForm1 = new CachedcrITR26QForm();
            this.SuspendLayout();
            // lblTitle
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Size = new Size(1000, 32);
            this.lblTitle.Text = "Report";
            this.Panel2.Controls.Add(this.lblTitle);
            // grpCombo
            this.grpCombo.Name = "grpCombo";
            this.grpCombo.Location = new Point(11, 42);
            this.grpCombo.Size = new Size(300, 165);
            this.grpCombo.Visible = false;
            this.grpCombo.Enter += new EventHandler(this.grpCombo_Enter);
            this.Panel2.Controls.Add(this.grpCombo);
            // lblComboTitle1
            this.lblComboTitle1.Name = "lblComboTitle1";
            this.lblComboTitle1.Location = new Point(10, 13);
            this.lblComboTitle1.Size = new Size(280, 15);
            this.lblComboTitle1.Visible = false;
            this.lblComboTitle1.AutoSize = false;
            this.grpCombo.Controls.Add(this.lblComboTitle1);
            // cmbCombo1
            this.cmbCombo1.Name = "cmbCombo1";
            this.cmbCombo1.Location = new Point(10, 28);
            this.cmbCombo1.Size = new Size(280, 21);
            this.cmbCombo1.Visible = false;
            this.cmbCombo1.SelectedIndexChanged += new EventHandler(this.cmbCombo1_SelectedIndexChanged);
            this.cmbCombo1.KeyPress += new KeyPressEventHandler(this.cmbCombo1_KeyPress);
            this.cmbCombo1.Leave += new EventHandler(this.cmbCombo1_Leave);
            this.grpCombo.Controls.Add(this.cmbCombo1);
            // lblComboTitle2
            this.lblComboTitle2.Name = "lblComboTitle2";
            this.lblComboTitle2.Location = new Point(10, 49);
            this.lblComboTitle2.Size = new Size(280, 15);
            this.lblComboTitle2.Visible = false;
            this.lblComboTitle2.AutoSize = false;
            this.grpCombo.Controls.Add(this.lblComboTitle2);
            // cmbCombo2
            this.cmbCombo2.Name = "cmbCombo2";
            this.cmbCombo2.Location = new Point(10, 64);
            this.cmbCombo2.Size = new Size(280, 21);
            this.cmbCombo2.Visible = false;
            this.cmbCombo2.SelectedIndexChanged += new EventHandler(this.cmbCombo2_SelectedIndexChanged);
            this.cmbCombo2.KeyPress += new KeyPressEventHandler(this.cmbCombo2_KeyPress);
            this.cmbCombo2.Leave += new EventHandler(this.cmbCombo2_Leave);
            this.grpCombo.Controls.Add(this.cmbCombo2);
            // lblComboTitle3
            this.lblComboTitle3.Name = "lblComboTitle3";
            this.lblComboTitle3.Location = new Point(10, 85);
            this.lblComboTitle3.Size = new Size(280, 15);
            this.lblComboTitle3.Visible = false;
            this.lblComboTitle3.AutoSize = false;
            this.grpCombo.Controls.Add(this.lblComboTitle3);
            // cmbCombo3
            this.cmbCombo3.Name = "cmbCombo3";
            this.cmbCombo3.Location = new Point(10, 100);
            this.cmbCombo3.Size = new Size(280, 21);
            this.cmbCombo3.Visible = false;
            this.cmbCombo3.SelectedIndexChanged += new EventHandler(this.cmbCombo3_SelectedIndexChanged);
            this.cmbCombo3.KeyPress += new KeyPressEventHandler(this.cmbCombo3_KeyPress);
            this.cmbCombo3.Leave += new EventHandler(this.cmbCombo3_Leave);
            this.grpCombo.Controls.Add(this.cmbCombo3);
            // lblComboTitle4
            this.lblComboTitle4.Name = "lblComboTitle4";
            this.lblComboTitle4.Location = new Point(10, 121);
            this.lblComboTitle4.Size = new Size(280, 15);
            this.lblComboTitle4.Visible = false;
            this.lblComboTitle4.AutoSize = false;
            this.grpCombo.Controls.Add(this.lblComboTitle4);
            // cmbCombo4
            this.cmbCombo4.Name = "cmbCombo4";
            this.cmbCombo4.Location = new Point(10, 136);
            this.cmbCombo4.Size = new Size(280, 21);
            this.cmbCombo4.Visible = false;
            this.cmbCombo4.SelectedIndexChanged += new EventHandler(this.cmbCombo4_SelectedIndexChanged);
            this.grpCombo.Controls.Add(this.cmbCombo4);
            // grpFromToDate
            this.grpFromToDate.Name = "grpFromToDate";
            this.grpFromToDate.Location = new Point(11, 42);
            this.grpFromToDate.Size = new Size(275, 87);
            this.grpFromToDate.Text = "Date Range";
            this.grpFromToDate.Visible = false;
            this.Panel2.Controls.Add(this.grpFromToDate);
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new Point(10, 24);
            this.label4.Size = new Size(80, 15);
            this.label4.Text = "From Date";
            this.label4.AutoSize = false;
            this.grpFromToDate.Controls.Add(this.label4);
            // mskFromDate
            this.mskFromDate.Name = "mskFromDate";
            this.mskFromDate.Location = new Point(100, 21);
            this.mskFromDate.Size = new Size(90, 20);
            this.mskFromDate.Mask = "00/00/0000";
            this.mskFromDate.TextChanged += new EventHandler(this.mskDate_TextChanged);
            this.mskFromDate.KeyPress += new KeyPressEventHandler(this.mskFromDate_KeyPress);
            this.grpFromToDate.Controls.Add(this.mskFromDate);
            // label3
            this.label3.Name = "label3";
            this.label3.Location = new Point(10, 52);
            this.label3.Size = new Size(80, 15);
            this.label3.Text = "To Date";
            this.label3.AutoSize = false;
            this.grpFromToDate.Controls.Add(this.label3);
            // mskToDate
            this.mskToDate.Name = "mskToDate";
            this.mskToDate.Location = new Point(100, 49);
            this.mskToDate.Size = new Size(90, 20);
            this.mskToDate.Mask = "00/00/0000";
            this.mskToDate.TextChanged += new EventHandler(this.mskDate_TextChanged);
            this.mskToDate.KeyPress += new KeyPressEventHandler(this.mskToDate_KeyPress);
            this.grpFromToDate.Controls.Add(this.mskToDate);
            // label6
            this.label6.Name = "label6";
            this.label6.Location = new Point(195, 24);
            this.label6.Size = new Size(75, 15);
            this.label6.Text = "dd/mm/yyyy";
            this.label6.AutoSize = false;
            this.grpFromToDate.Controls.Add(this.label6);
            // label7
            this.label7.Name = "label7";
            this.label7.Location = new Point(195, 52);
            this.label7.Size = new Size(75, 15);
            this.label7.Text = "dd/mm/yyyy";
            this.label7.AutoSize = false;
            this.grpFromToDate.Controls.Add(this.label7);
            // grpAsOnDate
            this.grpAsOnDate.Name = "grpAsOnDate";
            this.grpAsOnDate.Location = new Point(11, 42);
            this.grpAsOnDate.Size = new Size(275, 55);
            this.grpAsOnDate.Text = "As On Date";
            this.grpAsOnDate.Visible = false;
            this.Panel2.Controls.Add(this.grpAsOnDate);
            // label5
            this.label5.Name = "label5";
            this.label5.Location = new Point(10, 24);
            this.label5.Size = new Size(80, 15);
            this.label5.Text = "As On Date";
            this.label5.AutoSize = false;
            this.grpAsOnDate.Controls.Add(this.label5);
            // mskAsOnDate
            this.mskAsOnDate.Name = "mskAsOnDate";
            this.mskAsOnDate.Location = new Point(100, 21);
            this.mskAsOnDate.Size = new Size(90, 20);
            this.mskAsOnDate.Mask = "00/00/0000";
            this.mskAsOnDate.KeyPress += new KeyPressEventHandler(this.mskAsOnDate_KeyPress);
            this.grpAsOnDate.Controls.Add(this.mskAsOnDate);
            // label8
            this.label8.Name = "label8";
            this.label8.Location = new Point(195, 24);
            this.label8.Size = new Size(75, 15);
            this.label8.Text = "dd/mm/yyyy";
            this.label8.AutoSize = false;
            this.grpAsOnDate.Controls.Add(this.label8);
            // grpMonth
            this.grpMonth.Name = "grpMonth";
            this.grpMonth.Location = new Point(11, 42);
            this.grpMonth.Size = new Size(275, 87);
            this.grpMonth.Text = "Month Range";
            this.grpMonth.Visible = false;
            this.Panel2.Controls.Add(this.grpMonth);
            // lblFromMonth
            this.lblFromMonth.Name = "lblFromMonth";
            this.lblFromMonth.Location = new Point(10, 24);
            this.lblFromMonth.Size = new Size(80, 15);
            this.lblFromMonth.Text = "From Month";
            this.lblFromMonth.AutoSize = false;
            this.grpMonth.Controls.Add(this.lblFromMonth);
            // mskFromMonth
            this.mskFromMonth.Name = "mskFromMonth";
            this.mskFromMonth.Location = new Point(100, 21);
            this.mskFromMonth.Size = new Size(80, 20);
            this.mskFromMonth.Mask = "00/0000";
            this.mskFromMonth.KeyPress += new KeyPressEventHandler(this.mskFromMonth_KeyPress);
            this.grpMonth.Controls.Add(this.mskFromMonth);
            // lblToMonth
            this.lblToMonth.Name = "lblToMonth";
            this.lblToMonth.Location = new Point(10, 52);
            this.lblToMonth.Size = new Size(80, 15);
            this.lblToMonth.Text = "To Month";
            this.lblToMonth.AutoSize = false;
            this.grpMonth.Controls.Add(this.lblToMonth);
            // mskToMonth
            this.mskToMonth.Name = "mskToMonth";
            this.mskToMonth.Location = new Point(100, 49);
            this.mskToMonth.Size = new Size(80, 20);
            this.mskToMonth.Mask = "00/0000";
            this.mskToMonth.KeyPress += new KeyPressEventHandler(this.mskToMonth_KeyPress);
            this.grpMonth.Controls.Add(this.mskToMonth);
            // label9
            this.label9.Name = "label9";
            this.label9.Location = new Point(185, 24);
            this.label9.Size = new Size(65, 15);
            this.label9.Text = "mm/yyyy";
            this.label9.AutoSize = false;
            this.grpMonth.Controls.Add(this.label9);
            // label10
            this.label10.Name = "label10";
            this.label10.Location = new Point(185, 52);
            this.label10.Size = new Size(65, 15);
            this.label10.Text = "mm/yyyy";
            this.label10.AutoSize = false;
            this.grpMonth.Controls.Add(this.label10);
            // grpSort
            this.grpSort.Name = "grpSort";
            this.grpSort.Location = new Point(650, 135);
            this.grpSort.Size = new Size(210, 121);
            this.grpSort.Text = "Sort On";
            this.grpSort.Visible = false;
            this.Panel2.Controls.Add(this.grpSort);
            // rbnSort1
            this.rbnSort1.Name = "rbnSort1";
            this.rbnSort1.Location = new Point(10, 17);
            this.rbnSort1.Size = new Size(190, 20);
            this.rbnSort1.Visible = false;
            this.rbnSort1.CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            this.grpSort.Controls.Add(this.rbnSort1);
            // rbnSort2
            this.rbnSort2.Name = "rbnSort2";
            this.rbnSort2.Location = new Point(10, 37);
            this.rbnSort2.Size = new Size(190, 20);
            this.rbnSort2.Visible = false;
            this.rbnSort2.CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            this.grpSort.Controls.Add(this.rbnSort2);
            // rbnSort3
            this.rbnSort3.Name = "rbnSort3";
            this.rbnSort3.Location = new Point(10, 57);
            this.rbnSort3.Size = new Size(190, 20);
            this.rbnSort3.Visible = false;
            this.rbnSort3.CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            this.grpSort.Controls.Add(this.rbnSort3);
            // rbnSort4
            this.rbnSort4.Name = "rbnSort4";
            this.rbnSort4.Location = new Point(10, 77);
            this.rbnSort4.Size = new Size(190, 20);
            this.rbnSort4.Visible = false;
            this.rbnSort4.CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            this.grpSort.Controls.Add(this.rbnSort4);
            // rbnSort5
            this.rbnSort5.Name = "rbnSort5";
            this.rbnSort5.Location = new Point(10, 97);
            this.rbnSort5.Size = new Size(190, 20);
            this.rbnSort5.Visible = false;
            this.rbnSort5.CheckedChanged += new EventHandler(this.rbnSort12345_CheckedChanged);
            this.grpSort.Controls.Add(this.rbnSort5);
            // grpSort1
            this.grpSort1.Name = "grpSort1";
            this.grpSort1.Location = new Point(350, 42);
            this.grpSort1.Size = new Size(200, 99);
            this.grpSort1.Text = "Sort On";
            this.grpSort1.Visible = false;
            this.Panel2.Controls.Add(this.grpSort1);
            // rbnSort1_1
            this.rbnSort1_1.Name = "rbnSort1_1";
            this.rbnSort1_1.Location = new Point(10, 17);
            this.rbnSort1_1.Size = new Size(180, 20);
            this.rbnSort1_1.Visible = false;
            this.rbnSort1_1.CheckedChanged += new EventHandler(this.rbnSort1_123_CheckedChanged);
            this.grpSort1.Controls.Add(this.rbnSort1_1);
            // rbnSort1_2
            this.rbnSort1_2.Name = "rbnSort1_2";
            this.rbnSort1_2.Location = new Point(10, 39);
            this.rbnSort1_2.Size = new Size(180, 20);
            this.rbnSort1_2.Visible = false;
            this.rbnSort1_2.CheckedChanged += new EventHandler(this.rbnSort1_123_CheckedChanged);
            this.grpSort1.Controls.Add(this.rbnSort1_2);
            // rbnSort1_3
            this.rbnSort1_3.Name = "rbnSort1_3";
            this.rbnSort1_3.Location = new Point(10, 61);
            this.rbnSort1_3.Size = new Size(180, 20);
            this.rbnSort1_3.Visible = false;
            this.rbnSort1_3.CheckedChanged += new EventHandler(this.rbnSort1_123_CheckedChanged);
            this.grpSort1.Controls.Add(this.rbnSort1_3);
            // grpSort2
            this.grpSort2.Name = "grpSort2";
            this.grpSort2.Location = new Point(495, 514);
            this.grpSort2.Size = new Size(200, 90);
            this.grpSort2.Text = "Sort On";
            this.grpSort2.Visible = false;
            this.Panel2.Controls.Add(this.grpSort2);
            // rbnSort2_1
            this.rbnSort2_1.Name = "rbnSort2_1";
            this.rbnSort2_1.Location = new Point(10, 17);
            this.rbnSort2_1.Size = new Size(180, 20);
            this.rbnSort2_1.Visible = false;
            this.grpSort2.Controls.Add(this.rbnSort2_1);
            // rbnSort2_2
            this.rbnSort2_2.Name = "rbnSort2_2";
            this.rbnSort2_2.Location = new Point(10, 39);
            this.rbnSort2_2.Size = new Size(180, 20);
            this.rbnSort2_2.Visible = false;
            this.grpSort2.Controls.Add(this.rbnSort2_2);
            // rbnSort2_3
            this.rbnSort2_3.Name = "rbnSort2_3";
            this.rbnSort2_3.Location = new Point(10, 61);
            this.rbnSort2_3.Size = new Size(180, 20);
            this.rbnSort2_3.Visible = false;
            this.grpSort2.Controls.Add(this.rbnSort2_3);
            // grpCheckBox
            this.grpCheckBox.Name = "grpCheckBox";
            this.grpCheckBox.Location = new Point(605, 41);
            this.grpCheckBox.Size = new Size(280, 87);
            this.grpCheckBox.Visible = false;
            this.Panel2.Controls.Add(this.grpCheckBox);
            // chkBox1
            this.chkBox1.Name = "chkBox1";
            this.chkBox1.Location = new Point(10, 17);
            this.chkBox1.Size = new Size(260, 22);
            this.chkBox1.Visible = false;
            this.chkBox1.CheckedChanged += new EventHandler(this.chkBox_CheckedChanged);
            this.grpCheckBox.Controls.Add(this.chkBox1);
            // chkBox2
            this.chkBox2.Name = "chkBox2";
            this.chkBox2.Location = new Point(10, 39);
            this.chkBox2.Size = new Size(260, 22);
            this.chkBox2.Visible = false;
            this.chkBox2.CheckedChanged += new EventHandler(this.chkBox_CheckedChanged);
            this.grpCheckBox.Controls.Add(this.chkBox2);
            // chkBox3
            this.chkBox3.Name = "chkBox3";
            this.chkBox3.Location = new Point(10, 61);
            this.chkBox3.Size = new Size(260, 22);
            this.chkBox3.Visible = false;
            this.chkBox3.CheckedChanged += new EventHandler(this.chkBox_CheckedChanged);
            this.grpCheckBox.Controls.Add(this.chkBox3);
            // grpCheckBox1
            this.grpCheckBox1.Name = "grpCheckBox1";
            this.grpCheckBox1.Location = new Point(605, 135);
            this.grpCheckBox1.Size = new Size(280, 87);
            this.grpCheckBox1.Visible = false;
            this.Panel2.Controls.Add(this.grpCheckBox1);
            // chkBox4
            this.chkBox4.Name = "chkBox4";
            this.chkBox4.Location = new Point(10, 17);
            this.chkBox4.Size = new Size(260, 22);
            this.chkBox4.Visible = false;
            this.grpCheckBox1.Controls.Add(this.chkBox4);
            // chkBox5
            this.chkBox5.Name = "chkBox5";
            this.chkBox5.Location = new Point(10, 39);
            this.chkBox5.Size = new Size(260, 22);
            this.chkBox5.Visible = false;
            this.grpCheckBox1.Controls.Add(this.chkBox5);
            // chkBox6
            this.chkBox6.Name = "chkBox6";
            this.chkBox6.Location = new Point(10, 61);
            this.chkBox6.Size = new Size(260, 22);
            this.chkBox6.Visible = false;
            this.grpCheckBox1.Controls.Add(this.chkBox6);
            // grpCheckedListBox1
            this.grpCheckedListBox1.Name = "grpCheckedListBox1";
            this.grpCheckedListBox1.Location = new Point(330, 42);
            this.grpCheckedListBox1.Size = new Size(137, 121);
            this.grpCheckedListBox1.Visible = false;
            this.Panel2.Controls.Add(this.grpCheckedListBox1);
            // clbListBox1
            this.clbListBox1.Name = "clbListBox1";
            this.clbListBox1.Location = new Point(11, 20);
            this.clbListBox1.Size = new Size(115, 79);
            this.clbListBox1.Visible = false;
            this.clbListBox1.CheckOnClick = true;
            this.clbListBox1.SelectedIndexChanged += new EventHandler(this.clbListBox1_SelectedIndexChanged);
            this.grpCheckedListBox1.Controls.Add(this.clbListBox1);
            // grpCheckedListBox2
            this.grpCheckedListBox2.Name = "grpCheckedListBox2";
            this.grpCheckedListBox2.Location = new Point(500, 42);
            this.grpCheckedListBox2.Size = new Size(137, 121);
            this.grpCheckedListBox2.Visible = false;
            this.Panel2.Controls.Add(this.grpCheckedListBox2);
            // clbListBox2
            this.clbListBox2.Name = "clbListBox2";
            this.clbListBox2.Location = new Point(11, 20);
            this.clbListBox2.Size = new Size(115, 79);
            this.clbListBox2.Visible = false;
            this.clbListBox2.CheckOnClick = true;
            this.clbListBox2.SelectedIndexChanged += new EventHandler(this.clbListBox2_SelectedIndexChanged);
            this.grpCheckedListBox2.Controls.Add(this.clbListBox2);
            // grpComparisonBox
            this.grpComparisonBox.Name = "grpComparisonBox";
            this.grpComparisonBox.Location = new Point(12, 475);
            this.grpComparisonBox.Size = new Size(480, 95);
            this.grpComparisonBox.Visible = false;
            this.Panel2.Controls.Add(this.grpComparisonBox);
            // lblComparisonBoxTitle1
            this.lblComparisonBoxTitle1.Name = "lblComparisonBoxTitle1";
            this.lblComparisonBoxTitle1.Location = new Point(10, 22);
            this.lblComparisonBoxTitle1.Size = new Size(100, 15);
            this.lblComparisonBoxTitle1.Visible = false;
            this.lblComparisonBoxTitle1.AutoSize = false;
            this.grpComparisonBox.Controls.Add(this.lblComparisonBoxTitle1);
            // cmbComparisonCombo1
            this.cmbComparisonCombo1.Name = "cmbComparisonCombo1";
            this.cmbComparisonCombo1.Location = new Point(117, 19);
            this.cmbComparisonCombo1.Size = new Size(75, 21);
            this.cmbComparisonCombo1.Visible = false;
            this.cmbComparisonCombo1.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo1_KeyPress);
            this.cmbComparisonCombo1.Leave += new EventHandler(this.cmbComparisonCombo1_Leave);
            this.cmbComparisonCombo1.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo1_SelectedIndexChanged);
            this.grpComparisonBox.Controls.Add(this.cmbComparisonCombo1);
            // txtComparisonTextBox1
            this.txtComparisonTextBox1.Name = "txtComparisonTextBox1";
            this.txtComparisonTextBox1.Location = new Point(200, 19);
            this.txtComparisonTextBox1.Size = new Size(268, 20);
            this.txtComparisonTextBox1.Visible = false;
            this.txtComparisonTextBox1.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox1_KeyPress);
            this.grpComparisonBox.Controls.Add(this.txtComparisonTextBox1);
            // lblComparisonBoxTitle2
            this.lblComparisonBoxTitle2.Name = "lblComparisonBoxTitle2";
            this.lblComparisonBoxTitle2.Location = new Point(10, 50);
            this.lblComparisonBoxTitle2.Size = new Size(100, 15);
            this.lblComparisonBoxTitle2.Visible = false;
            this.lblComparisonBoxTitle2.AutoSize = false;
            this.grpComparisonBox.Controls.Add(this.lblComparisonBoxTitle2);
            // cmbComparisonCombo2
            this.cmbComparisonCombo2.Name = "cmbComparisonCombo2";
            this.cmbComparisonCombo2.Location = new Point(117, 47);
            this.cmbComparisonCombo2.Size = new Size(75, 21);
            this.cmbComparisonCombo2.Visible = false;
            this.cmbComparisonCombo2.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo2_KeyPress);
            this.cmbComparisonCombo2.Leave += new EventHandler(this.cmbComparisonCombo2_Leave);
            this.cmbComparisonCombo2.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo2_SelectedIndexChanged);
            this.grpComparisonBox.Controls.Add(this.cmbComparisonCombo2);
            // txtComparisonTextBox2
            this.txtComparisonTextBox2.Name = "txtComparisonTextBox2";
            this.txtComparisonTextBox2.Location = new Point(200, 47);
            this.txtComparisonTextBox2.Size = new Size(268, 20);
            this.txtComparisonTextBox2.Visible = false;
            this.txtComparisonTextBox2.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox2_KeyPress);
            this.grpComparisonBox.Controls.Add(this.txtComparisonTextBox2);
            // lblComparisonBoxTitle3
            this.lblComparisonBoxTitle3.Name = "lblComparisonBoxTitle3";
            this.lblComparisonBoxTitle3.Location = new Point(10, 75);
            this.lblComparisonBoxTitle3.Size = new Size(100, 15);
            this.lblComparisonBoxTitle3.Visible = false;
            this.lblComparisonBoxTitle3.AutoSize = false;
            this.grpComparisonBox.Controls.Add(this.lblComparisonBoxTitle3);
            // cmbComparisonCombo3
            this.cmbComparisonCombo3.Name = "cmbComparisonCombo3";
            this.cmbComparisonCombo3.Location = new Point(117, 72);
            this.cmbComparisonCombo3.Size = new Size(75, 21);
            this.cmbComparisonCombo3.Visible = false;
            this.cmbComparisonCombo3.KeyPress += new KeyPressEventHandler(this.cmbComparisonCombo3_KeyPress);
            this.cmbComparisonCombo3.Leave += new EventHandler(this.cmbComparisonCombo3_Leave);
            this.cmbComparisonCombo3.SelectedIndexChanged += new EventHandler(this.cmbComparisonCombo3_SelectedIndexChanged);
            this.grpComparisonBox.Controls.Add(this.cmbComparisonCombo3);
            // txtComparisonTextBox3
            this.txtComparisonTextBox3.Name = "txtComparisonTextBox3";
            this.txtComparisonTextBox3.Location = new Point(200, 72);
            this.txtComparisonTextBox3.Size = new Size(268, 20);
            this.txtComparisonTextBox3.Visible = false;
            this.txtComparisonTextBox3.KeyPress += new KeyPressEventHandler(this.txtComparisonTextBox3_KeyPress);
            this.grpComparisonBox.Controls.Add(this.txtComparisonTextBox3);
            // grpTextBox
            this.grpTextBox.Name = "grpTextBox";
            this.grpTextBox.Location = new Point(11, 514);
            this.grpTextBox.Size = new Size(480, 75);
            this.grpTextBox.Visible = false;
            this.Panel2.Controls.Add(this.grpTextBox);
            // lblTextBoxTitle1
            this.lblTextBoxTitle1.Name = "lblTextBoxTitle1";
            this.lblTextBoxTitle1.Location = new Point(10, 22);
            this.lblTextBoxTitle1.Size = new Size(153, 15);
            this.lblTextBoxTitle1.Visible = false;
            this.lblTextBoxTitle1.AutoSize = false;
            this.grpTextBox.Controls.Add(this.lblTextBoxTitle1);
            // txtTextBox1
            this.txtTextBox1.Name = "txtTextBox1";
            this.txtTextBox1.Location = new Point(200, 19);
            this.txtTextBox1.Size = new Size(260, 20);
            this.txtTextBox1.Visible = false;
            this.txtTextBox1.KeyPress += new KeyPressEventHandler(this.txtTextBox1_KeyPress);
            this.txtTextBox1.Leave += new EventHandler(this.txtTextBox1_Leave);
            this.grpTextBox.Controls.Add(this.txtTextBox1);
            // lblTextBoxTitle2
            this.lblTextBoxTitle2.Name = "lblTextBoxTitle2";
            this.lblTextBoxTitle2.Location = new Point(10, 49);
            this.lblTextBoxTitle2.Size = new Size(153, 15);
            this.lblTextBoxTitle2.Visible = false;
            this.lblTextBoxTitle2.AutoSize = false;
            this.grpTextBox.Controls.Add(this.lblTextBoxTitle2);
            // txtTextBox2
            this.txtTextBox2.Name = "txtTextBox2";
            this.txtTextBox2.Location = new Point(200, 46);
            this.txtTextBox2.Size = new Size(260, 20);
            this.txtTextBox2.Visible = false;
            this.grpTextBox.Controls.Add(this.txtTextBox2);
            // grpLabel1
            this.grpLabel1.Name = "grpLabel1";
            this.grpLabel1.Location = new Point(11, 85);
            this.grpLabel1.Size = new Size(300, 100);
            this.grpLabel1.Visible = false;
            this.Panel2.Controls.Add(this.grpLabel1);
            // lblCaptionName1
            this.lblCaptionName1.Name = "lblCaptionName1";
            this.lblCaptionName1.Location = new Point(5, 15);
            this.lblCaptionName1.Size = new Size(600, 20);
            this.lblCaptionName1.Visible = false;
            this.lblCaptionName1.AutoSize = false;
            this.grpLabel1.Controls.Add(this.lblCaptionName1);
            // lblCaptionName2
            this.lblCaptionName2.Name = "lblCaptionName2";
            this.lblCaptionName2.Location = new Point(5, 40);
            this.lblCaptionName2.Size = new Size(600, 20);
            this.lblCaptionName2.Visible = false;
            this.lblCaptionName2.AutoSize = false;
            this.grpLabel1.Controls.Add(this.lblCaptionName2);
            // lblCaptionName3
            this.lblCaptionName3.Name = "lblCaptionName3";
            this.lblCaptionName3.Location = new Point(5, 65);
            this.lblCaptionName3.Size = new Size(600, 20);
            this.lblCaptionName3.Visible = false;
            this.lblCaptionName3.AutoSize = false;
            this.grpLabel1.Controls.Add(this.lblCaptionName3);
            // grpLabel2
            this.grpLabel2.Name = "grpLabel2";
            this.grpLabel2.Location = new Point(330, 85);
            this.grpLabel2.Size = new Size(300, 100);
            this.grpLabel2.Visible = false;
            this.Panel2.Controls.Add(this.grpLabel2);
            // lblCaptionName4
            this.lblCaptionName4.Name = "lblCaptionName4";
            this.lblCaptionName4.Location = new Point(5, 15);
            this.lblCaptionName4.Size = new Size(600, 20);
            this.lblCaptionName4.Visible = false;
            this.lblCaptionName4.AutoSize = false;
            this.grpLabel2.Controls.Add(this.lblCaptionName4);
            // lblCaptionName5
            this.lblCaptionName5.Name = "lblCaptionName5";
            this.lblCaptionName5.Location = new Point(5, 40);
            this.lblCaptionName5.Size = new Size(600, 20);
            this.lblCaptionName5.Visible = false;
            this.lblCaptionName5.AutoSize = false;
            this.grpLabel2.Controls.Add(this.lblCaptionName5);
            // lblCaptionName6
            this.lblCaptionName6.Name = "lblCaptionName6";
            this.lblCaptionName6.Location = new Point(5, 65);
            this.lblCaptionName6.Size = new Size(600, 20);
            this.lblCaptionName6.Visible = false;
            this.lblCaptionName6.AutoSize = false;
            this.grpLabel2.Controls.Add(this.lblCaptionName6);
            // grpPrint
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Location = new Point(324, 42);
            this.grpPrint.Size = new Size(160, 90);
            this.grpPrint.Text = "Print On";
            this.grpPrint.Visible = false;
            this.Panel2.Controls.Add(this.grpPrint);
            // rbnScreen
            this.rbnScreen.Name = "rbnScreen";
            this.rbnScreen.Location = new Point(10, 17);
            this.rbnScreen.Size = new Size(140, 20);
            this.rbnScreen.Text = "Screen";
            this.rbnScreen.Visible = false;
            this.grpPrint.Controls.Add(this.rbnScreen);
            // rbnPrinter
            this.rbnPrinter.Name = "rbnPrinter";
            this.rbnPrinter.Location = new Point(10, 39);
            this.rbnPrinter.Size = new Size(140, 20);
            this.rbnPrinter.Text = "Printer";
            this.rbnPrinter.Visible = false;
            this.rbnPrinter.CheckedChanged += new EventHandler(this.rbnExport_CheckedChanged);
            this.grpPrint.Controls.Add(this.rbnPrinter);
            // rbnExport
            this.rbnExport.Name = "rbnExport";
            this.rbnExport.Location = new Point(10, 61);
            this.rbnExport.Size = new Size(140, 20);
            this.rbnExport.Text = "Export PDF";
            this.rbnExport.Visible = false;
            this.rbnExport.CheckedChanged += new EventHandler(this.rbnExport_CheckedChanged);
            this.grpPrint.Controls.Add(this.rbnExport);
            // grpExportToPDF
            this.grpExportToPDF.Name = "grpExportToPDF";
            this.grpExportToPDF.Location = new Point(325, 80);
            this.grpExportToPDF.Size = new Size(560, 90);
            this.grpExportToPDF.Text = "Export to PDF";
            this.grpExportToPDF.Visible = false;
            this.Panel2.Controls.Add(this.grpExportToPDF);
            // lblOutputFolderPath
            this.lblOutputFolderPath.Name = "lblOutputFolderPath";
            this.lblOutputFolderPath.Location = new Point(10, 20);
            this.lblOutputFolderPath.Size = new Size(130, 15);
            this.lblOutputFolderPath.Text = "Output Folder";
            this.lblOutputFolderPath.AutoSize = false;
            this.grpExportToPDF.Controls.Add(this.lblOutputFolderPath);
            // txtOutputFolderPath
            this.txtOutputFolderPath.Name = "txtOutputFolderPath";
            this.txtOutputFolderPath.Location = new Point(145, 17);
            this.txtOutputFolderPath.Size = new Size(360, 20);
            this.grpExportToPDF.Controls.Add(this.txtOutputFolderPath);
            // btnOutputFolderPath
            this.btnOutputFolderPath.Name = "btnOutputFolderPath";
            this.btnOutputFolderPath.Location = new Point(510, 16);
            this.btnOutputFolderPath.Size = new Size(40, 22);
            this.btnOutputFolderPath.Text = "...";
            this.btnOutputFolderPath.Click += new EventHandler(this.btnOutputFolderPath_Click);
            this.grpExportToPDF.Controls.Add(this.btnOutputFolderPath);
            // lblSignaturePath
            this.lblSignaturePath.Name = "lblSignaturePath";
            this.lblSignaturePath.Location = new Point(10, 43);
            this.lblSignaturePath.Size = new Size(130, 15);
            this.lblSignaturePath.Text = "Signature (PFX) File";
            this.lblSignaturePath.AutoSize = false;
            this.grpExportToPDF.Controls.Add(this.lblSignaturePath);
            // txtSignaturePath
            this.txtSignaturePath.Name = "txtSignaturePath";
            this.txtSignaturePath.Location = new Point(145, 40);
            this.txtSignaturePath.Size = new Size(360, 20);
            this.grpExportToPDF.Controls.Add(this.txtSignaturePath);
            // btnSignaturePath
            this.btnSignaturePath.Name = "btnSignaturePath";
            this.btnSignaturePath.Location = new Point(510, 39);
            this.btnSignaturePath.Size = new Size(40, 22);
            this.btnSignaturePath.Text = "...";
            this.btnSignaturePath.Click += new EventHandler(this.btnSignaturePath_Click);
            this.grpExportToPDF.Controls.Add(this.btnSignaturePath);
            // lblPassword
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Location = new Point(10, 66);
            this.lblPassword.Size = new Size(130, 15);
            this.lblPassword.Text = "Password";
            this.lblPassword.AutoSize = false;
            this.grpExportToPDF.Controls.Add(this.lblPassword);
            // txtSignaturePassword
            this.txtSignaturePassword.Name = "txtSignaturePassword";
            this.txtSignaturePassword.Location = new Point(145, 63);
            this.txtSignaturePassword.Size = new Size(160, 20);
            this.grpExportToPDF.Controls.Add(this.txtSignaturePassword);
            // lblExportPDFStatus
            this.lblExportPDFStatus.Name = "lblExportPDFStatus";
            this.lblExportPDFStatus.Location = new Point(315, 66);
            this.lblExportPDFStatus.Size = new Size(235, 15);
            this.lblExportPDFStatus.AutoSize = false;
            this.grpExportToPDF.Controls.Add(this.lblExportPDFStatus);
            // grpMergeCertificate
            this.grpMergeCertificate.Name = "grpMergeCertificate";
            this.grpMergeCertificate.Location = new Point(325, 173);
            this.grpMergeCertificate.Size = new Size(560, 45);
            this.grpMergeCertificate.Visible = false;
            this.Panel2.Controls.Add(this.grpMergeCertificate);
            // lblForm16APartACertificatePath
            this.lblForm16APartACertificatePath.Name = "lblForm16APartACertificatePath";
            this.lblForm16APartACertificatePath.Location = new Point(10, 20);
            this.lblForm16APartACertificatePath.Size = new Size(130, 15);
            this.lblForm16APartACertificatePath.Text = "Certificate Folder";
            this.lblForm16APartACertificatePath.AutoSize = false;
            this.grpMergeCertificate.Controls.Add(this.lblForm16APartACertificatePath);
            // txtCertificatePath
            this.txtCertificatePath.Name = "txtCertificatePath";
            this.txtCertificatePath.Location = new Point(145, 17);
            this.txtCertificatePath.Size = new Size(360, 20);
            this.grpMergeCertificate.Controls.Add(this.txtCertificatePath);
            // btnCertificatePath
            this.btnCertificatePath.Name = "btnCertificatePath";
            this.btnCertificatePath.Location = new Point(510, 16);
            this.btnCertificatePath.Size = new Size(40, 22);
            this.btnCertificatePath.Text = "...";
            this.btnCertificatePath.Click += new EventHandler(this.btnCertificatePath_Click);
            this.grpMergeCertificate.Controls.Add(this.btnCertificatePath);
            // plnDetails
            this.plnDetails.Name = "plnDetails";
            this.plnDetails.Location = new Point(10, 262);
            this.plnDetails.Size = new Size(719, 425);
            this.plnDetails.Visible = false;
            this.Panel2.Controls.Add(this.plnDetails);
            // lblGridViewTitle
            this.lblGridViewTitle.Name = "lblGridViewTitle";
            this.lblGridViewTitle.Location = new Point(3, 3);
            this.lblGridViewTitle.Size = new Size(300, 15);
            this.lblGridViewTitle.Visible = false;
            this.lblGridViewTitle.AutoSize = false;
            this.plnDetails.Controls.Add(this.lblGridViewTitle);
            // chkSelectDeselect
            this.chkSelectDeselect.Name = "chkSelectDeselect";
            this.chkSelectDeselect.Location = new Point(3, 22);
            this.chkSelectDeselect.Size = new Size(140, 22);
            this.chkSelectDeselect.Text = "Select All";
            this.chkSelectDeselect.Visible = false;
            this.chkSelectDeselect.CheckedChanged += new EventHandler(this.chkSelectDeselect_CheckedChanged);
            this.plnDetails.Controls.Add(this.chkSelectDeselect);
            // label2
            this.label2.Name = "label2";
            this.label2.Location = new Point(150, 26);
            this.label2.Size = new Size(45, 15);
            this.label2.Text = "Search";
            this.label2.Visible = false;
            this.label2.AutoSize = false;
            this.plnDetails.Controls.Add(this.label2);
            // txtSearch
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new Point(200, 23);
            this.txtSearch.Size = new Size(200, 20);
            this.txtSearch.Visible = false;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new KeyPressEventHandler(this.txtSearch_KeyPress);
            this.plnDetails.Controls.Add(this.txtSearch);
            // plnRadio
            this.plnRadio.Name = "plnRadio";
            this.plnRadio.Location = new Point(405, 20);
            this.plnRadio.Size = new Size(200, 25);
            this.plnDetails.Controls.Add(this.plnRadio);
            // rbnIncrSearch
            this.rbnIncrSearch.Name = "rbnIncrSearch";
            this.rbnIncrSearch.Location = new Point(3, 3);
            this.rbnIncrSearch.Size = new Size(90, 20);
            this.rbnIncrSearch.Text = "Incremental";
            this.rbnIncrSearch.Visible = false;
            this.rbnIncrSearch.CheckedChanged += new EventHandler(this.radio_Checked);
            this.plnRadio.Controls.Add(this.rbnIncrSearch);
            // rbnEmbddSearch
            this.rbnEmbddSearch.Name = "rbnEmbddSearch";
            this.rbnEmbddSearch.Location = new Point(100, 3);
            this.rbnEmbddSearch.Size = new Size(90, 20);
            this.rbnEmbddSearch.Text = "Embedded";
            this.rbnEmbddSearch.Visible = false;
            this.rbnEmbddSearch.CheckedChanged += new EventHandler(this.radio_Checked);
            this.plnRadio.Controls.Add(this.rbnEmbddSearch);
            // plnComboSearchOn
            this.plnComboSearchOn.Name = "plnComboSearchOn";
            this.plnComboSearchOn.Location = new Point(3, 46);
            this.plnComboSearchOn.Size = new Size(400, 25);
            this.plnDetails.Controls.Add(this.plnComboSearchOn);
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new Point(0, 5);
            this.label1.Size = new Size(70, 15);
            this.label1.Text = "Search On";
            this.label1.AutoSize = false;
            this.plnComboSearchOn.Controls.Add(this.label1);
            // cmbSearch
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Location = new Point(75, 2);
            this.cmbSearch.Size = new Size(200, 21);
            this.cmbSearch.SelectedIndexChanged += new EventHandler(this.cmbSearch_SelectedIndexChanged);
            this.plnComboSearchOn.Controls.Add(this.cmbSearch);
            // lblSelected
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Location = new Point(450, 50);
            this.lblSelected.Size = new Size(250, 15);
            this.lblSelected.Visible = false;
            this.lblSelected.AutoSize = false;
            this.lblSelected.MouseMove += new MouseEventHandler(this.lblSelected_MouseMove);
            this.lblSelected.MouseLeave += new EventHandler(this.lblSelected_MouseLeave);
            this.lblSelected.Click += new EventHandler(this.lblSelected_Click);
            this.plnDetails.Controls.Add(this.lblSelected);
            // grdvDescription
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.Location = new Point(3, 73);
            this.grdvDescription.Size = new Size(710, 345);
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.RowHeadersVisible = false;
            this.grdvDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grdvDescription.CellClick += new DataGridViewCellEventHandler(this.grdvDescription_CellClick);
            this.grdvDescription.KeyDown += new KeyEventHandler(this.grdvDescription_KeyDown);
            this.grdvDescription.CellValueChanged += new DataGridViewCellEventHandler(this.grdvDescription_CellValueChanged);
            this.grdvDescription.CurrentCellDirtyStateChanged += new EventHandler(this.grdvDescription_CurrentCellDirtyStateChanged);
            this.plnDetails.Controls.Add(this.grdvDescription);
            // plnDetails1
            this.plnDetails1.Name = "plnDetails1";
            this.plnDetails1.Location = new Point(10, 41);
            this.plnDetails1.Size = new Size(719, 160);
            this.plnDetails1.Visible = false;
            this.Panel2.Controls.Add(this.plnDetails1);
            // lblGridViewTitle1
            this.lblGridViewTitle1.Name = "lblGridViewTitle1";
            this.lblGridViewTitle1.Location = new Point(3, 3);
            this.lblGridViewTitle1.Size = new Size(300, 15);
            this.lblGridViewTitle1.Visible = false;
            this.lblGridViewTitle1.AutoSize = false;
            this.plnDetails1.Controls.Add(this.lblGridViewTitle1);
            // grdvDescription1
            this.grdvDescription1.Name = "grdvDescription1";
            this.grdvDescription1.Location = new Point(3, 20);
            this.grdvDescription1.Size = new Size(710, 140);
            this.grdvDescription1.Visible = false;
            this.grdvDescription1.AllowUserToAddRows = false;
            this.grdvDescription1.AllowUserToDeleteRows = false;
            this.grdvDescription1.RowHeadersVisible = false;
            this.grdvDescription1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grdvDescription1.CellClick += new DataGridViewCellEventHandler(this.grdvDescription1_CellClick);
            this.grdvDescription1.CellValueChanged += new DataGridViewCellEventHandler(this.grdvDescription1_CellValueChanged);
            this.grdvDescription1.CurrentCellDirtyStateChanged += new EventHandler(this.grdvDescription1_CurrentCellDirtyStateChanged);
            this.plnDetails1.Controls.Add(this.grdvDescription1);
            // pnlNewGrid
            this.pnlNewGrid.Name = "pnlNewGrid";
            this.pnlNewGrid.Location = new Point(11, 210);
            this.pnlNewGrid.Size = new Size(720, 300);
            this.pnlNewGrid.Visible = false;
            this.Panel2.Controls.Add(this.pnlNewGrid);
            // lblNewGridTitle
            this.lblNewGridTitle.Name = "lblNewGridTitle";
            this.lblNewGridTitle.Location = new Point(3, 3);
            this.lblNewGridTitle.Size = new Size(300, 15);
            this.lblNewGridTitle.Visible = false;
            this.lblNewGridTitle.AutoSize = false;
            this.pnlNewGrid.Controls.Add(this.lblNewGridTitle);
            // chkNewSelectDeselect
            this.chkNewSelectDeselect.Name = "chkNewSelectDeselect";
            this.chkNewSelectDeselect.Location = new Point(3, 22);
            this.chkNewSelectDeselect.Size = new Size(140, 22);
            this.chkNewSelectDeselect.Text = "Select All";
            this.chkNewSelectDeselect.Visible = false;
            this.chkNewSelectDeselect.CheckedChanged += new EventHandler(this.chkNewSelectDeselect_CheckedChanged);
            this.pnlNewGrid.Controls.Add(this.chkNewSelectDeselect);
            // lblSearch
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Location = new Point(150, 26);
            this.lblSearch.Size = new Size(45, 15);
            this.lblSearch.Text = "Search";
            this.lblSearch.Visible = false;
            this.lblSearch.AutoSize = false;
            this.pnlNewGrid.Controls.Add(this.lblSearch);
            // txtNewSearch
            this.txtNewSearch.Name = "txtNewSearch";
            this.txtNewSearch.Location = new Point(200, 23);
            this.txtNewSearch.Size = new Size(200, 20);
            this.txtNewSearch.Visible = false;
            this.txtNewSearch.TextChanged += new EventHandler(this.txtNewSearch_TextChanged);
            this.pnlNewGrid.Controls.Add(this.txtNewSearch);
            // panel4
            this.panel4.Name = "panel4";
            this.panel4.Location = new Point(405, 20);
            this.panel4.Size = new Size(200, 25);
            this.pnlNewGrid.Controls.Add(this.panel4);
            // rbnNewIncrSearch
            this.rbnNewIncrSearch.Name = "rbnNewIncrSearch";
            this.rbnNewIncrSearch.Location = new Point(3, 3);
            this.rbnNewIncrSearch.Size = new Size(90, 20);
            this.rbnNewIncrSearch.Text = "Incremental";
            this.rbnNewIncrSearch.Visible = false;
            this.rbnNewIncrSearch.CheckedChanged += new EventHandler(this.radio_Checked);
            this.panel4.Controls.Add(this.rbnNewIncrSearch);
            // rbnNewEmbddSearch
            this.rbnNewEmbddSearch.Name = "rbnNewEmbddSearch";
            this.rbnNewEmbddSearch.Location = new Point(100, 3);
            this.rbnNewEmbddSearch.Size = new Size(90, 20);
            this.rbnNewEmbddSearch.Text = "Embedded";
            this.rbnNewEmbddSearch.Visible = false;
            this.rbnNewEmbddSearch.CheckedChanged += new EventHandler(this.radio_Checked);
            this.panel4.Controls.Add(this.rbnNewEmbddSearch);
            // panel5
            this.panel5.Name = "panel5";
            this.panel5.Location = new Point(610, 20);
            this.panel5.Size = new Size(100, 25);
            this.panel5.Visible = false;
            this.pnlNewGrid.Controls.Add(this.panel5);
            // label13
            this.label13.Name = "label13";
            this.label13.Location = new Point(0, 5);
            this.label13.Size = new Size(40, 15);
            this.label13.Text = "On";
            this.label13.AutoSize = false;
            this.panel5.Controls.Add(this.label13);
            // comboBox1
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Location = new Point(40, 2);
            this.comboBox1.Size = new Size(60, 21);
            this.panel5.Controls.Add(this.comboBox1);
            // lblCertificateShowSelected
            this.lblCertificateShowSelected.Name = "lblCertificateShowSelected";
            this.lblCertificateShowSelected.Location = new Point(450, 5);
            this.lblCertificateShowSelected.Size = new Size(250, 15);
            this.lblCertificateShowSelected.Visible = false;
            this.lblCertificateShowSelected.AutoSize = false;
            this.lblCertificateShowSelected.Click += new EventHandler(this.lblCertificateShowSelected_Click);
            this.pnlNewGrid.Controls.Add(this.lblCertificateShowSelected);
            // grdvNewDescription
            this.grdvNewDescription.Name = "grdvNewDescription";
            this.grdvNewDescription.Location = new Point(3, 48);
            this.grdvNewDescription.Size = new Size(712, 248);
            this.grdvNewDescription.Visible = false;
            this.grdvNewDescription.AllowUserToAddRows = false;
            this.grdvNewDescription.AllowUserToDeleteRows = false;
            this.grdvNewDescription.RowHeadersVisible = false;
            this.grdvNewDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grdvNewDescription.CellClick += new DataGridViewCellEventHandler(this.grdvNewDescription_CellClick);
            this.grdvNewDescription.KeyDown += new KeyEventHandler(this.grdvNewDescription_KeyDown);
            this.grdvNewDescription.CellValueChanged += new DataGridViewCellEventHandler(this.grdvNewDescription_CellValueChanged);
            this.grdvNewDescription.CurrentCellDirtyStateChanged += new EventHandler(this.grdvNewDescription_CurrentCellDirtyStateChanged);
            this.pnlNewGrid.Controls.Add(this.grdvNewDescription);
            // pctVideoDemo
            this.pctVideoDemo.Name = "pctVideoDemo";
            this.pctVideoDemo.Location = new Point(900, 42);
            this.pctVideoDemo.Size = new Size(80, 60);
            this.pctVideoDemo.Visible = false;
            this.pctVideoDemo.Click += new EventHandler(this.pctVideoDemo_Click);
            this.Panel2.Controls.Add(this.pctVideoDemo);
            // panel3
            this.panel3.Name = "panel3";
            this.panel3.Location = new Point(0, 660);
            this.panel3.Size = new Size(1000, 60);
            // grpProgressBar
            this.grpProgressBar.Name = "grpProgressBar";
            this.grpProgressBar.Location = new Point(10, 2);
            this.grpProgressBar.Size = new Size(400, 50);
            this.panel3.Controls.Add(this.grpProgressBar);
            // prgBar
            this.prgBar.Name = "prgBar";
            this.prgBar.Location = new Point(10, 18);
            this.prgBar.Size = new Size(380, 20);
            this.grpProgressBar.Controls.Add(this.prgBar);
            // lblCertificateExportPDFStatus
            this.lblCertificateExportPDFStatus.Name = "lblCertificateExportPDFStatus";
            this.lblCertificateExportPDFStatus.Location = new Point(420, 22);
            this.lblCertificateExportPDFStatus.Size = new Size(300, 15);
            this.lblCertificateExportPDFStatus.AutoSize = false;
            this.panel3.Controls.Add(this.lblCertificateExportPDFStatus);
            // BtnOK
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Location = new Point(790, 15);
            this.BtnOK.Size = new Size(90, 30);
            this.BtnOK.Text = "&OK";
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.panel3.Controls.Add(this.BtnOK);
            // BtnExit
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Location = new Point(890, 15);
            this.BtnExit.Size = new Size(90, 30);
            this.BtnExit.Text = "E&xit";
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.panel3.Controls.Add(this.BtnExit);
            // Panel2
            this.Panel2.Name = "Panel2";
            this.Panel2.Location = new Point(0, 0);
            this.Panel2.Size = new Size(1000, 660);
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.rbnScreen.Checked = true;
            this.rbnIncrSearch.Checked = true;
            this.rbnNewIncrSearch.Checked = true;
            this.pctVideoDemo.Image = new Bitmap(80, 60);
            this.pctVideoDemo.Cursor = Cursors.Hand;
            this.txtSignaturePassword.PasswordChar = '*';
            this.panel3.Dock = DockStyle.Bottom;
            this.Panel2.Dock = DockStyle.Fill;
            this.Panel2.AutoScroll = true;
            // RptDialog
            this.AcceptButton = this.BtnOK;
            this.ClientSize = new Size(1000, 720);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.panel3);
            this.Name = "RptDialog";
            this.Text = "Reports";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.RptDialog_Load);
            this.Activated += new EventHandler(this.RptDialog_Activated);
            this.ResumeLayout(false);
        }
    }
}
