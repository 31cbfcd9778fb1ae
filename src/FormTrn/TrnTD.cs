/*
 * Drives one form for entering transaction records against a chosen financial year and filer, and
 * for moving on to return generation. The form's state is held in label text: lblSearchMode says
 * which screen is active and lblMode says whether the entry is an add, edit or delete.
 * BtnProceed_Click reads that text to switch tabs and buttons. The two combo boxes fix
 * lngBasicInfoID, the basic-info row that grids, serial numbers, summaries and return generation
 * all read. Typing a party name fills a suggestion list from MST_TRANSACTING_PARTY, and picking
 * from it fills the name and PAN before GetDDODetails loads the rest.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using PRINONEX.Classes;
using DGControl;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using JAYA.VB;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using Excel = Microsoft.Office.Interop.Excel;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : Form
    {
        // -----------------------------------------------------
        // form controls
        // -----------------------------------------------------

        public Label lblSearchMode;
        public Panel pnlTitle;
        public Label lblTitle;
        public Label lblMode;
        private GroupBox grpMain;
        private ComboBox cmbFinancialYear;
        private Label label1;
        private ComboBox cmbFiler;
        private Label label5;
        private TabControl tbcTD;
        private TabPage tbpHomeScreen;
        private TabPage tbpTDEntry;
        private TabPage tbpExcelValidate;
        private TabPage tbpExcelImport;
        public GroupBox grpButton;
        public Button BtnExit;
        public Button BtnProceed;
        public Button BtnRefresh;
        public Button BtnDelete;
        public Button BtnSearch;
        public Button BtnGenerateReturns;
        public Button BtnEdit;
        public Button BtnAdd;
        private Panel pnlLine;
        private GroupBox grpControlSummary;
        private Button btnPredictDefaults;
        private Button btnBulkPANVerification;
        private Label txtTotalTransactionAmount;
        private Label label30;
        private Label txtTotalRecords;
        private Label lblLabel1;
        private GroupBox grpFilerInfo;
        private Label lblFilerState;
        private Label lblFilerTAN;
        private Label lblFilerName;
        private Label label80;
        private Label label78;
        private Label label75;
        private GroupBox grpGenerateReturns;
        private Label lblGenerateTDSMessage1;
        private GroupBox grpStep2;
        private Button btnFVU27A;
        private Button btnPrint27A;
        private Button btnValidateTextFile;
        private Button btnOutputFolderChange;
        private TextBox txtOutputFolder;
        private Label label19;
        private GroupBox grpStep1;
        private Panel pnlAlertIcon;
        private PictureBox pbxAlertImage2;
        private TextBox txtInputFileName;
        private Label label56;
        private Button btnGenerateTextFile;
        private Button btnQuitGenerateReturns;
        private GroupBox grpLastGenerationStatus;
        private LinkLabel lnkUploadAadhaar;
        private Button btnViewStatus;
        private Label lblLastGenerationStatus;
        private Label lblHeadingGenerateMessage;
        private Button btnOpenOutputFolder;
        private MaskedTextBox mskViewCSIFileDownloadTo;
        private MaskedTextBox mskViewCSIFileDownloadFrom;
        private TextBox txtFVUPath;
        private TextBox txtTextFilePath;
        private TextBox txtAssessmentYear;
        private Label lblGenerateTDSMessage;
        private Label lblFilerDistrict;
        private Label label6;
        private Panel panel1;
        private Label lblFilerResponsiblePerson;
        private Label label12;
        private Label lblFilerStatus;
        private Label label16;
        private Label lblFilerId;
        private Panel pnlChallanDisplay;
        private Label lblMessageLabel;
        private DGControl.DGControl dgcViewTDEntries;
        private Panel pnlDDOEntry;
        private Label lblTPMode;
        private ComboBox cmbTPMode;
        private TextBox txtTPAmount;
        private Label lblTDS;
        private TextBox txtTPPAN;
        private Label lblTAN;
        private TextBox txtTPName;
        private Label lblTPName;
        private ListBox lstTPHelp;
        private ComboBox cmbTPState;
        private Label label4;
        private Label label11;
        private TextBox txtTPFlatNo;
        private Label label7;
        private TextBox txtTPPIN;
        private Label label10;
        private ComboBox cmbTPCode;
        private Panel pnlLine1;
        public Button BtnCancel;
        public Button BtnSave;
        private Label txtTDSerialNo;
        private Label lblDeducteeSrlNo;
        private Label label15;
        private TextBox txtTPCity;
        private Label label17;
        private TextBox txtTPBuildingName;
        private Label label20;
        private TextBox txtTPRoad;
        private Label label21;
        private TextBox txtTPBlock;
        private Label lblStep2ProcessDescription;
        private GroupBox grpImportType;
        private Label lblNoteAdd;
        private RadioButton rbnIncremental;
        private RadioButton rbnNewImport;
        private GroupBox groupBox1;
        private Label lblProgressDisplayMessage;
        private ProgressBar prgBar;
        private GroupBox grpExcelPath;
        private CheckBox chkColorCodingExcelsheet;
        private Button btnSelectExcelPath;
        private TextBox txtExcelPath;
        private Label label107;
        private GroupBox grpExcelValidateButtons;
        public Button btnValidateExcel;
        public Button btnAddExcel;
        private Button btnCreateBlankExcel;
        private GroupBox groupBox2;
        public Button btnImportExcel;
        private GroupBox groupBox3;
        private ProgressBar prgImportBar;
        private DGControl.DGControl dgcViewDDO;
        private GroupBox grpExcelImportSummary;
        private Label lblExcelImportTotalTaxAmt;
        private Label label43;
        private Label lblExcelImportNoRecords;
        private Label label46;
        private Panel panel2;
        private Button btnOpenNewDDOFound;
        private Label lblNewPartysFound;
        private Label label48;
        private Label lblFilerPAN;
        private Label label26;
        private Label label2;
        private TextBox txtTPFloorNo;
        private ComboBox cmbTPDistrict;
        private Label label3;
        private Label lblPaymentDate;
        private MaskedTextBox mskTPDate;
        private Label label53;
        private Panel panel3;
        private CheckBox chkJointParty;
        private GroupBox grpJointParty;
        private Label label8;
        private ComboBox cmbJointSerialNo;
        private Label lblJointPartyName;
        private Label lblJointPartyPAN;
        private Label lblSerialNoStatus;
        private CheckBox chkGovt;
        private CheckBox chkForm6061;
        private Label lblEnterDetails;
        private PictureBox pbxTransactionCode;
        private Panel pnlHelpAlertMessage;
        private Label lblHelpTransactionCode;
        private Button btnCloseHelpCode;
        private GroupBox grpFillingStatus;
        private Label label9;
        private Label label13;
        private MaskedTextBox mskFillingDate;
        private Label label14;
        private ComboBox cmbFillingMedium;
        private TextBox txtFillingPlace;
        private Label lblFillingMediumCode;
        private Label lblCodeLimitAmount;
        private Label lblCodeFilerStatusGovt;
        private Label lblCodeFilerStatusCompany;
        private Label lblCodeFilerStatusBank;
        private Label lblCodeFilerStatusOthers;
        private Label lblFilerStatusCode;

        /// <summary>
        /// Designer-managed container for components, released by the form's disposal code.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // -----------------------------------------------------
        // creating class objects
        // -----------------------------------------------------

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// Domain helper that creates and looks up the basic-info id and validates PAN keystrokes.
        /// </summary>
        PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        // -----------------------------------------------------
        // declaring class variables
        // -----------------------------------------------------

        OleDbDataAdapter myCommand;
        OleDbConnection con;

        string strConnectionString = "";
        long lngSearchId;
        string strSQL;
        string strQuery, strOrderBy, strCheckFields, strTempMode;
        DataSet dsetGridClone = new DataSet();
        // clone of dgcViewDDO for concurrency check handling
        JVBCommon mainVB = new JVBCommon();
        /// <summary>
        /// Cell matrix for the Excel import and validation tabs. No method on this form reads it.
        /// </summary>
        string[,] strMatrix = null;
        string strSelectedExcelPath = "";

        string strNewOutputFileName = "";
        /// <summary>
        /// Id of the TRN_BASIC_INFO row for the selected year and filer. A value of 0 means no such
        /// row exists yet, and BtnProceed_Click then creates one. It is reset whenever either combo
        /// changes.
        /// </summary>
        long lngBasicInfoID = 0;
        /// <summary>
        /// Gate for the name suggestion search. While false, txtDDOName_TextChanged returns before
        /// querying, so code that sets txtTPName programmatically can avoid reopening the list.
        /// </summary>
        bool blnLoadValues = true;
        long lngRowCount = 0;

        string strFVUZIPFile = "";
        string strBatFile = "";
        string strFVUFile = "";

        string newOutputFileName = "";

        //Tooltip for Transaction code
        ToolTip tllTipTransactionCode = new ToolTip();
        ToolTip tllTipCloseHelpCode = new ToolTip();
        /// <summary>
        /// Long help text for the transaction-code tooltip, assembled in TrnTD_Load.
        /// </summary>
        string strTlTpTransactionCode = "";

        string strTemporaryfileTD = "";

        /// <summary>
        /// Worksheet names used when the Excel validation writes its error rows and any newly found
        /// parties back into the workbook.
        /// </summary>
        string strErrorWorksheetName = "Validation Error";
        string strNewDeducteeWorkSheetName = "New DDO";
        long lngNewDeducteesCreated = 0;

        public TrnTD()
        {
            InitializeComponent();
        }

        private void TrnTD_Load(object sender, EventArgs e)
        {
            // The mode labels are set at the end of this method, after both combos load. An early
            // return because of a failed combo fill leaves them unset.
            lblTitle.Text = "Transaction";

            lblEnterDetails.Text = "↓ Enter the below details ↓";

            strTlTpTransactionCode = "1.Cash deposits aggregating to ten lakh rupees or more in a year in any savings account of a person maintained in a banking company to which the Banking Regulation Act, 1949 (10 of 1949), applies (including any bank or banking institution referred to in section 51 of that Act)." +
                                                      "\n2." +
                                                      "\n3." +
                                                      "\n4." +
                                                      "\n5." +
                                                      "\n6." +
                                                      "\n7." +
                                                      "\n8.\n";


            // Newest assessment year first, because the rows are sorted by ASST_ID descending.
            // Only rows with VISIBILITY_FLAG 0 are offered.
            strSQL = " SELECT ASST_ID, " +
                     "        FA_YEAR " +
                     " FROM   MST_ASSESSMENT " +
                     " WHERE  VISIBILITY_FLAG = 0 " +
                     " ORDER BY ASST_ID DESC";
            // Display column 1 (FA_YEAR) is shown with ASST_ID as item data, and an initial
            // selection is made. If loading fails, the rest of setup is skipped.
            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES))
                return;

            // Only active filers are listed, sorted by name. Their FILER_ID values are read back
            // later through VB6.Support.GetItemData.
            strSQL = " SELECT FILER_ID, " +
                     "        FILER_NAME " +
                     " FROM   MST_FILER " +
                     " WHERE  INACTIVE_FLAG = 0 " +
                     " ORDER BY FILER_NAME";
            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFiler))
                return;

            lblSearchMode.Text = "Basic Information";
            lblMode.Text = "View Mode";

            BtnProceed.Text = "&Proceed";
        }

        // -------------------------------------------------------
        // Common Events
        // -------------------------------------------------------

        private void BtnProceed_Click(object sender, EventArgs e)
        {
            // Each branch compares lblSearchMode.Text exactly, so any renamed mode string must
            // change here and wherever that string is assigned.
            if (lblSearchMode.Text == "Basic Information")
            {
                tbcTD.SelectedTab = tbpTDEntry;

                lblSearchMode.Text = "Entry Mode";
                lblMode.Text = "Add Mode";
                BtnProceed.Text = "Back";

                // Year and filer are locked while entries are made, so lngBasicInfoID cannot
                // change underneath an open entry.
                grpMain.Enabled = false;

                BtnSave.Visible = true;
                BtnCancel.Visible = true;

                BtnGenerateReturns.Enabled = false;
                BtnGenerateReturns.Visible = false;

                ClearControls();
                txtTPName.Select();

                // The first Proceed for a year and filer pair creates the basic-info row inside
                // one transaction. Later Proceeds reuse the id loaded in
                // cmbMain_SelectedIndexChanged.
                if (lngBasicInfoID == 0)
                {
                    dmlService.J_BeginTransaction();

                    if (PrinoNex.T_GenerateAIRBasicInfoId(dmlService.J_pCommand, VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex)))
                    {
                        // This guards against duplicates. If the generation left more than one
                        // basic-info row for the same year and company, the whole transaction is
                        // rolled back and lngBasicInfoID stays 0.
                        strSQL = "SELECT COUNT(*)      FROM   TRN_BASIC_INFO      WHERE  ASST_ID     = " + VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) + "     AND    COMPANY_ID  = " + VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex) + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1)
                        {
                            dmlService.J_Rollback();
                        }
                        else
                        {
                            // The id is read back on the same command, so it sees the uncommitted
                            // row. Filer details are then copied into it before the single commit.
                            lngBasicInfoID = PrinoNex.T_ReturnAIRBasicInfoId(dmlService.J_pCommand, VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex));

                            //FilerBasicInfo Update.                        
                            InsertFilerBasicInfo(VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex), lngBasicInfoID);

                            // After a rollback on either path lngBasicInfoID is still 0. No serial
                            // number is then shown, and LoadGrid is called with 0.
                            dmlService.J_Commit();
                        }
                    }
                    else
                        dmlService.J_Rollback();
                }

                //Generating only if the First time value is passed.

                if (lngBasicInfoID > 0)
                {
                    // The next serial number is the highest SL_NO under this basic info plus one.
                    // For example, a maximum of 7 gives 8.
                    txtTDSerialNo.Text = Convert.ToString((dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "")) + 1);
                }

                // The entries grid is loaded here for both existing and newly created basic info.
                LoadGrid(lngBasicInfoID);
            }
            else if (lblSearchMode.Text == "Entry Mode")
            {
                // Going back to the home tab refreshes the control summary, so totals reflect
                // entries saved on the entry tab.
                tbcTD.SelectedTab = tbpHomeScreen;

                lblSearchMode.Text = "Basic Information";
                grpControlSummary.Visible = true;
                ControlSummaryBasicInfo(lngBasicInfoID);
                BtnProceed.Text = "&Proceed";
                grpMain.Enabled = true;
                BtnSave.Visible = false;
                BtnCancel.Visible = false;
                BtnGenerateReturns.Enabled = true;
                BtnGenerateReturns.Visible = true;
            }
            else if (lblSearchMode.Text == "Excel Validation" || lblSearchMode.Text == "Excel Import")
            {
                // Returning from the Excel tabs goes to the entry tab without clearing controls or
                // reloading the grid, unlike the Basic Information branch.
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
            }

            else if (lblSearchMode.Text == "Generate Text File")
            {
                lblSearchMode.Text = "Generate Text File";
            }

        }

        /// <summary>
        /// Shared handler for both combos. Index 0 of the year combo counts as no selection, the
        /// same as -1, and an empty filer text also hides the tab control and the Proceed, Save and
        /// Cancel buttons.
        /// </summary>
        private void cmbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFinancialYear.SelectedIndex <= 0)
            {
                ClearControls();
                tbcTD.Visible = false;
                BtnCancel.Visible = false;
                BtnSave.Visible = false;
                BtnProceed.Visible = false;
                return;
            }
            if (cmbFiler.Text == "")
            {
                ClearControls();
                tbcTD.Visible = false;
                BtnCancel.Visible = false;
                BtnSave.Visible = false;
                BtnProceed.Visible = false;
                return;
            }


            ClearControls();

            // lngBasicInfoID is refreshed on every valid change, so a pair with no basic-info row
            // yet leaves it as whatever the lookup returns for no row.
            lngBasicInfoID = PrinoNex.T_ReturnAIRBasicInfoId(dmlService.J_pCommand, VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex));

            /// On general note even if no recors found in the basic info 
            /// at the first time the expectation should be to initialize 
            /// basic info with default data.  but if it is not possible 
            /// return boolean false to avoid further events firing.
            if (LoadBasicDetails(VB6.Support.GetItemData(cmbFiler, cmbFiler.SelectedIndex), lngBasicInfoID) == true)
            {
                //Enable the Tab Control.
                tbcTD.Enabled = true;
                // Tabs and buttons are shown only when LoadBasicDetails succeeds. On failure the
                // early return also skips the control summary.
                tbcTD.Visible = true;
                BtnGenerateReturns.Visible = true;
                BtnGenerateReturns.Text = "Generate Returns";
                BtnProceed.Visible = true;

            }
            else
            {
                return;
            }

            ControlSummaryBasicInfo(lngBasicInfoID);
        }

        /// <summary>
        /// Suggestion search for party names. Each change to the text queries active parties whose
        /// name matches the typed text, with T_DeducteeSearchLikeOperator placed before it and %
        /// after it, and shows the matches in lstTPHelp.
        /// </summary>
        private void txtDDOName_TextChanged(object sender, EventArgs e)
        {
            IDataReader dr = null;
            string strSQL = "";

            try
            {
                if (txtTPName.Text.Trim() == "")
                {
                    lstTPHelp.Visible = false;
                    return;
                }
                // This check comes after the empty-text check, so clearing the box hides the list
                // even while loading is suppressed.
                if (blnLoadValues == false) return;

                strSQL = "SELECT TRANSACTING_PARTY_ID, " +
                         "       TRANSACTING_PARTY_NAME, " +
                         "       TRANSACTING_PARTY_PAN " +
                         " FROM   MST_TRANSACTING_PARTY " +
                         " WHERE  TRANSACTING_PARTY_NAME LIKE '" + PRINONEX.Classes.PRINONEX.T_DeducteeSearchLikeOperator + cmnService.J_ReplaceQuote(txtTPName.Text) + "%' " +
                         " AND    INACTIVE_FLAG = 0 ";

                strSQL += " ORDER BY TRANSACTING_PARTY_NAME, TRANSACTING_PARTY_ID";

                dr = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dr == null)
                {
                    lstTPHelp.Visible = false;
                    return;
                }

                lstTPHelp.Items.Clear();
                // The list starts one row high (19 px) and grows by 19 px per match only while its
                // height is at most 300. Heights go 19, 38 ... 285, then 304, where growth stops,
                // so at most 16 rows show before scrolling.
                lstTPHelp.Height = 19;
                lstTPHelp.Visible = true;
                while (dr.Read())
                {
                    // Each item is the name padded to 58 characters followed by the PAN.
                    // lstDDOHelp_Click splits the text back apart by taking the last 10 characters
                    // as the PAN.
                    lstTPHelp.Items.Add(new VB6.ListBoxItem(dr["TRANSACTING_PARTY_NAME"].ToString().PadRight(58) + dr["TRANSACTING_PARTY_PAN"].ToString()));
                    if (lstTPHelp.Height <= 300)
                        lstTPHelp.Height = lstTPHelp.Height + 19;
                }

                //if no records are found then the list box will be hidden.
                if (lstTPHelp.Items.Count <= 0) lstTPHelp.Visible = false;

                dr.Close();
                dr.Dispose();
            }
            catch (Exception ex)
            {
                dr.Close();
                dr.Dispose();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void txtDDOName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves into the suggestion list with the first match selected when the list is
            // open. Otherwise it acts as Tab.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                if (lstTPHelp.Visible)
                {
                    lstTPHelp.Focus();
                    lstTPHelp.SelectedIndex = 0;
                }
                else SendKeys.Send("{tab}");
            }
        }

        private void txtDDOName_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down and Right arrows also enter the suggestion list, but only when it is
            // visible.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                if (lstTPHelp.Visible)
                {
                    lstTPHelp.Focus();
                    lstTPHelp.SelectedIndex = 0;
                }
            }

            // F1 clears the company-wise restriction flag and reruns the search with the same
            // text. The static flag stays cleared for later searches.
            if (e.KeyCode == Keys.F1)
            {
                PRINONEX.Classes.PRINONEX.T_ShowCompanyWiseDeductee = false;
                txtDDOName_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Leaving the name box loads the rest of the party's details by name and PAN, as leaving
        /// the PAN box does.
        /// </summary>
        private void txtDDOName_Leave(object sender, EventArgs e)
        {
            GetDDODetails(txtTPName.Text, txtTPPAN.Text);
        }

        private void txtDDOName_MouseMove(object sender, MouseEventArgs e)
        {
            if (lstTPHelp.Visible) return;
            tllTipTransactionCode.SetToolTip(txtTPName, txtTPName.Text);
        }

        /// <summary>
        /// Despite the TAN-based names, these handlers act on the PAN box txtTPPAN. Entering it
        /// hides the suggestion list.
        /// </summary>
        private void txtDDOTAN_Enter(object sender, EventArgs e)
        {
            try
            {
                lstTPHelp.Visible = false;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void txtDDOTAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter jumps to the flat-number field. Any other key is passed to the PAN character
            // validator and swallowed when it is rejected.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                txtTPFlatNo.Select();
            }
            else
                if (!PrinoNex.gTANNoPANNoValidation(txtTPPAN, e, T_TANPAN.PAN)) e.Handled = true;
            // Escape, code 27, is first passed through the validator by the else branch, then
            // keeps focus in the PAN box.
            if (Convert.ToInt64(e.KeyChar) == 27)
            {
                txtTPPAN.Select();
            }
        }

        private void txtDDOTAN_Leave(object sender, EventArgs e)
        {
            GetDDODetails(txtTPName.Text, txtTPPAN.Text);
        }

        private void txtDDOTAN_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTPPAN_Enter(object sender, EventArgs e)
        {
            lstTPHelp.Visible = false;
        }

        /// <summary>
        /// Picking a suggestion fills the PAN from the last 10 characters and the name from the
        /// rest of the item text. Both are trimmed, so padding added in txtDDOName_TextChanged is
        /// removed.
        /// </summary>
        private void lstDDOHelp_Click(object sender, EventArgs e)
        {
            txtTPPAN.Text = cmnService.J_Right(lstTPHelp.Text.Trim(), 10).Trim();
            // Sets Transacting Party Name
            txtTPName.Text = cmnService.J_Left(lstTPHelp.Text.Trim(), lstTPHelp.Text.Trim().Length - 10).Trim();
            // The "Enter the below details" hint is hidden once a party has been chosen.
            lblEnterDetails.Visible = false;

            GetDDODetails(txtTPName.Text, txtTPPAN.Text);

            // The list is hidden after the details load, and focus moves to the PAN box.
            lstTPHelp.Visible = false;
            txtTPPAN.Select();
        }

        private void lstDDOHelp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the list acts as a click. Escape closes the list and returns focus to the
            // name box without changing the fields.
            if (Convert.ToInt64(e.KeyChar) == 13) lstDDOHelp_Click(sender, e);
            else if (Convert.ToInt64(e.KeyChar) == 27)
            {
                lstTPHelp.Visible = false;
                txtTPName.Select();
            }
        }

        /// <summary>
        /// Opens the return-generation panel only when the current basic info has at least one
        /// TRN_TD row. With lngBasicInfoID 0 the click does nothing at all.
        /// </summary>
        private void BtnGenerateReturns_Click(object sender, EventArgs e)
        {
            //Generate if there are any transactions only.

            if (lngBasicInfoID > 0)
            {
                strSQL = "SELECT COUNT(*) FROM TRN_TD WHERE BASIC_INFO_ID = " + lngBasicInfoID + "";
                if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                {
                    cmnService.J_UserMessage("No Transaction Found to Generate !!");
                    return;
                }

                // Year and filer stay locked while the generation panel is open, until
                // btnQuitGenerateReturns_Click re-enables them.
                grpMain.Enabled = false;
                grpGenerateReturns.Visible = true;

                strSQL = " SELECT AIR_MEDIUM_ID, " +
                         "        AIR_MEDIUM_DESC " +
                         " FROM   PAR_AIR_MEDIUM " +
                         " ORDER BY AIR_MEDIUM_DESC ";
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFillingMedium))
                    return;

                mskFillingDate.Text = "";
                txtFillingPlace.Text = "";
                // The medium, filing date and place are prefilled from the saved basic info after
                // the fields are blanked, so a null column leaves the field empty rather than
                // stale.
                cmbFillingMedium.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PAR_AIR_MEDIUM.AIR_MEDIUM_DESC " +
                                        "FROM TRN_BASIC_INFO, PAR_AIR_MEDIUM " +
                                        "WHERE TRN_BASIC_INFO.AIR_MEDIUM_ID = PAR_AIR_MEDIUM.AIR_MEDIUM_ID " +
                                        "AND BASIC_INFO_ID = " + lngBasicInfoID + ""));
                mskFillingDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILLING_DATE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                txtFillingPlace.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FILLING_PLACE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + ""));
                grpFillingStatus.Visible = true;

                BtnProceed.Visible = false;
                grpStep2.Visible = false;
                lblSearchMode.Text = "Generate Text File";
                // Output files go under the temp creation path in "FVU Files", then the filer
                // name, then the financial-year text. For example, filer "A" and year "X" give
                // ...\FVU Files\A\X.
                txtOutputFolder.Text = System.IO.Path.Combine(PRINONEX.Classes.PRINONEX.T_TempFileCreationPath, "FVU Files\\" + lblFilerName.Text + "\\" + cmbFinancialYear.Text + "");
                lblStep2ProcessDescription.Text = "The text file path is copied, please paste in the field 'Input File Name with Path'; Please Browse the 'Error/Upload & Statistics Report File Path'; Click 'Validate';";
            }
        }

        /// <summary>
        /// Undoes the state set by BtnGenerateReturns_Click and returns the mode to Basic
        /// Information.
        /// </summary>
        private void btnQuitGenerateReturns_Click(object sender, EventArgs e)
        {
            grpMain.Enabled = true;
            grpGenerateReturns.Visible = false;
            grpFillingStatus.Visible = false;
            BtnProceed.Visible = true;
            lblSearchMode.Text = "Basic Information";
        }

        /// <summary>
        /// Save runs the shared insert, update or delete routine with lblMode as set by the add,
        /// edit or delete flow.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // A garbage collection is forced before the form is closed and disposed.
            GC.Collect();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Keystrokes are filtered by the shared validator using the spec "N,12,2" and dropped when
        /// rejected. Enter also moves focus on with a Tab.
        /// </summary>
        private void txtTaxAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");

            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtTPAmount, ""))
                e.Handled = true;
        }

        /// <summary>
        /// Validates against txtTPAmount with the same spec as txtTaxAmount_KeyPress, so both
        /// handlers check the same box.
        /// </summary>
        private void txtTotalTDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");

            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtTPAmount, ""))
                e.Handled = true;
        }

        /// <summary>
        /// Column 0 of the entries grid holds the record id. In Edit Mode the id is not replaced,
        /// so clicking another row cannot change which record is being edited.
        /// </summary>
        private void dgcViewDDOEntries_Click(object sender, EventArgs e)
        {
            if (dgcViewTDEntries.CurrentRowIndex == -1) return;

            if (lblMode.Text != "Edit Mode")
                lngSearchId = Convert.ToInt64(dgcViewTDEntries[dgcViewTDEntries.CurrentRowIndex, 0].ToString());
            // Edit is enabled and highlighted only for a real id picked while in Add Mode.
            if (lngSearchId > 0 && lblMode.Text == "Add Mode")
            {
                BtnEdit.Enabled = true;
                BtnEdit.BackColor = Color.Lavender;
            }

            dgcViewTDEntries.Select(dgcViewTDEntries.CurrentRowIndex);
            dgcViewTDEntries.Select();
            dgcViewTDEntries.Focus();
        }

        /// <summary>
        /// Double-click switches to Edit Mode and clears the inputs before ShowRecord loads the
        /// chosen row.
        /// </summary>
        private void dgcViewDDOEntries_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgcViewTDEntries.CurrentRowIndex >= 0)
                {
                    lblMode.Text = "Edit Mode";
                    ClearControls();

                    lngSearchId = Convert.ToInt64(dgcViewTDEntries[dgcViewTDEntries.CurrentRowIndex, 0].ToString());
                    // When the record cannot be shown, the grid is moved back to the row matching
                    // lngSearchId in the TD_ID column of the cloned dataset.
                    if (!ShowRecord(lngSearchId))
                    {
                        if (dsetGridClone == null) return;
                        dmlService.J_setGridPosition(ref dgcViewTDEntries, dsetGridClone, "TD_ID", lngSearchId);
                    }

                    // strCheckFields is reset after the record loads.
                    strCheckFields = "";
                }
                else
                {
                    cmnService.J_UserMessage("Record not found");
                    if (dsetGridClone == null) return;
                    dmlService.J_setGridPosition(ref dgcViewTDEntries, dsetGridClone, "TD_ID", lngSearchId);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Keyboard access to the grid. The current row's id is taken first, then Return behaves as
        /// a double-click and Delete as the Delete button.
        /// </summary>
        private void dgcViewDDOEntries_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgcViewTDEntries.CurrentRowIndex == -1) return;

                lngSearchId = Convert.ToInt64(dgcViewTDEntries[dgcViewTDEntries.CurrentRowIndex, 0].ToString());

                if (e.KeyCode == Keys.Return)
                    dgcViewDDOEntries_DoubleClick(sender, e);
                if (e.KeyCode == Keys.Delete) BtnDelete_Click(sender, e);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Delete uses the same routine as Save. Setting lblMode to "Delete Mode" first is all that
        /// separates the two calls on this form's side, and lngSearchId must already hold the id of
        /// the row to remove.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            lblMode.Text = "Delete Mode";
            Insert_Update_Delete_Data();
        }
    }
}
