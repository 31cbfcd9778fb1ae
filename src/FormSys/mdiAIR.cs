/*
 * Hosts the application's main MDI window: a menu bar whose items open child forms, report
 * dialogs, external programs or web pages, and a status strip kept current by timers. On load it
 * reads license values from the registry and connection values from an XML file into the shared
 * J_Var settings, fills the status panels and checks the database. It then opens the quick-links
 * child, offers an online update, starts background workers and may show a backup reminder. While
 * the window is open, tmrWait shows the server date and time, and tmrConn checks the database and
 * swaps the status icon between the connected and not-connected images. Most menu handlers run a
 * child-form check and then call J_ShowChildForm or ShowReportDialog; several helpers near the end
 * close or find children by Name and skip the one named MstQuickLinks.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using PRINONEX.Classes;


namespace PRINONEX.FormSys
{
    /// <summary>
    /// Most of the state the handlers read or change lives in static settings (J_Var and the T_
    /// flags on the shared class), so values set here are seen by every other form that reads them.
    /// </summary>
    public class mdiAIR : Form
    {
        private IDataReader reader;
        /// <summary>
        /// Static menu-access table used by GetAllMenuItems: the CHILD_MENU_NAME column of its
        /// first table lists the menu item names whose Visible flag that method sets.
        /// </summary>
        private static DataSet dsUserAccessMenu;
        private static ToolStripItem tool;

        /// <summary>
        /// Database access used for row counts, scalars, server date and time, and connection
        /// checks. The exit, restore and compress paths dispose it before this window closes.
        /// </summary>
        private PRINONEX.Classes.DMLService dmlService = new PRINONEX.Classes.DMLService();
        /// <summary>
        /// Registry reads, encode and decode of connection values, status-panel text, message boxes
        /// and child-form display all go through this service.
        /// </summary>
        private PRINONEX.Classes.CommonService cmnService = new PRINONEX.Classes.CommonService();
        /// <summary>
        /// Helper for licensing, internet and server checks, setup, backup and database-path
        /// queries; its state is separate from the static T_ flags it sits beside.
        /// </summary>
        private PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        private PRINONEX.Classes.DateService dtService = new PRINONEX.Classes.DateService();

        /// <summary>
        /// Shared buffer for the SQL text of each query in the backup check; it is overwritten
        /// before every use.
        /// </summary>
        private string strSQL = string.Empty;
        private string strDatabaseDisplayTextInStatusBar = string.Empty;
        private bool blDisplayBuyNow = false;
        private bool blnNoMessage = true;

        /// <summary>
        /// Image file names resolved against Application.StartupPath in tmrConn_Tick. The chosen
        /// name is also stored in sbBranchName.Tag, so the current state can be read back from the
        /// label.
        /// </summary>
        private string strDatabaseConnectedImage = "database-green-icon.png";
        private string strDatabaseNotConnectedImage = "database-red-icon.png";

        private int intShowPopupNotification = 0;

        /// <summary>
        /// Owns the tooltip and the four timers created in InitializeComponent; Dispose releases
        /// them with the form.
        /// </summary>
        private IContainer components = null;



        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuMaster;
        public ToolTip ToolTipCustom;
        /// <summary>
        /// Starts enabled at a 1000 ms interval; tmrWait_Tick raises the interval to 10000 ms the
        /// first time it clears a status message.
        /// </summary>
        public Timer tmrWait;
        private ToolStripMenuItem mnuTransactions;
        public StatusStrip stbMessage;
        private ToolStripStatusLabel sbText;
        private ToolStripStatusLabel sbServer;
        private ToolStripStatusLabel sbDatabase;
        private ToolStripStatusLabel sbUser;
        private ToolStripProgressBar sbProgressBar;
        private ToolStripStatusLabel sbDate;
        private ToolStripStatusLabel sbBranchName;
        private ToolStripStatusLabel sbFAYear;
        private ToolStripMenuItem mnuReports;
        private ToolStripSeparator mnuRTSep01;
        private ToolStripSeparator mnuRTSep02;
        private ToolStripSeparator mnuRTSep03;
        private ToolStripSeparator mnuRTSep04;
        private ToolStripSeparator mnuRTSep05;
        /// <summary>
        /// Enabled at a 10000 ms interval from InitializeComponent.
        /// </summary>
        public Timer tmrPopup;
        private ToolStripStatusLabel sbLTD;
        private BackgroundWorker bgWorker;
        private ToolStripMenuItem mnuExit;
        private ToolStripSeparator toolStripSeparator10;
        private BackgroundWorker bgCommercialPopupWorker;
        private ToolStripSeparator tlStrpDeducteeEntriesWithoutChallanReports;
        /// <summary>
        /// No Interval is set in InitializeComponent, so it keeps the Windows Forms default of 100
        /// ms, and tmrConn_Tick runs about ten times a second.
        /// </summary>
        private Timer tmrConn;
        private Timer tmrBuyNow;
        private BackgroundWorker bgBuyNow;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuTransaction;
        private ToolStripMenuItem mnuFiler;
        private ToolStripMenuItem mnuTransactingParty;




        public mdiAIR()
        {
            // Builds the menus, status strip, timers and workers. No data is read until the Load
            // event.
            InitializeComponent();
        }

        /// <summary>
        /// Runs the startup sequence in order: exit flag, license and registry values, connection
        /// XML, status panels, database compatibility, quick links, update offer, background
        /// workers and backup reminder, then bgBuyNow. Any early return skips the steps after it,
        /// including starting bgBuyNow.
        /// </summary>
        public void mdiAIR_Load(Object sender, EventArgs e)
        {
            // The static MDIExit flag is checked before anything else, so a pending exit closes
            // the window without reading the registry or the database.
            if (PRINONEX.Classes.PRINONEX.MDIExit)
            {
                this.Close();
                this.Dispose();

                return;
            }



            if (PRINONEX.Classes.PRINONEX.T_pVersionType == 1)
            {

            }
            else
            {
            }

            // The uninstall registry entry is written only when T_pPackageFAYear equals 12; any
            // other value skips it.
            if (PRINONEX.Classes.PRINONEX.T_pPackageFAYear == 12)
                PrinoNex.CreateUninstallRegistry();

            // Replaces the blank title set in InitializeComponent with J_Var.J_pProjectName.
            this.Text = J_Var.J_pProjectName;

            // Each registry value is read under the key "<T_pCompanyName>\<GetRegistryFolder()>",
            // and the value name comes from the enum member's name through ToString, for example
            // Activ_Code_MU. An empty result means no multi-user code is stored, and the package
            // settings are left as they are.
            string strGenerateActivationNumber_MU = cmnService.J_GetRegistryKeyValue(PRINONEX.Classes.PRINONEX.T_pCompanyName + "\\" + PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Activ_Code_MU.ToString());

            if (strGenerateActivationNumber_MU != "")
            {
                string T_SerialNumber = cmnService.J_GetRegistryKeyValue(PRINONEX.Classes.PRINONEX.T_pCompanyName + "\\" + PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Serial_No.ToString());
                string T_SerialNumberMU = cmnService.J_GetRegistryKeyValue(PRINONEX.Classes.PRINONEX.T_pCompanyName + "\\" + PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Serial_No_MU.ToString());

                //Activation Number Multiuser
                if (PrinoNex.T_GenerateActivationNumberMU(T_SerialNumber, T_SerialNumberMU) == strGenerateActivationNumber_MU)
                {
                    PRINONEX.Classes.PRINONEX.T_PackageType = 2;
                    PRINONEX.Classes.PRINONEX.T_ClientServerMachine = 1;
                }
            }

            // The licensee name is copied from the registry into T_pProductUser whether or not the
            // multi-user check matched.
            PRINONEX.Classes.PRINONEX.T_pProductUser = cmnService.J_GetRegistryKeyValue(PRINONEX.Classes.PRINONEX.T_pCompanyName + "\\" + PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());


            DataSet dsConnection_Xml_File = new DataSet();

            //Reading Data from Connection XML File
            dsConnection_Xml_File = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

            if (dsConnection_Xml_File == null)
                return;

            // Column names in the XML are stored encoded, so the plain name is encoded to find the
            // column and the cell is decoded to get the value. Only row 0 of table 0 is read.
            J_Var.J_pServerName = cmnService.J_Decode(dsConnection_Xml_File.Tables[0].Rows[0][cmnService.J_Encode("SERVERNAME")].ToString());

            // For Access, a single-machine setup takes the decoded DATABASENAME as it is, while a
            // network setup passes it through J_ConvertMsAccessDatabasePath with J_Colon.YES. Any
            // other application type leaves J_pDatabaseName unchanged.
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
                    J_Var.J_pDatabaseName = cmnService.J_Decode(dsConnection_Xml_File.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());

                else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network)
                    J_Var.J_pDatabaseName = cmnService.J_ConvertMsAccessDatabasePath(cmnService.J_Decode(dsConnection_Xml_File.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Colon.YES);
            }
            else
            {
                // For other database types, value 2 reads SERVERPATH into both the database name
                // and the enterprise server path, and value 1 uses the startup folder as the
                // enterprise path. Any other value changes neither.
                if (PRINONEX.Classes.PRINONEX.T_ClientServerMachine == 2) //Server Machine - Multi-User
                {
                    J_Var.J_pDatabaseName = cmnService.J_Decode(dsConnection_Xml_File.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                    J_Var.J_pEnterpriseServerPath = J_Var.J_pDatabaseName;
                }
                else if (PRINONEX.Classes.PRINONEX.T_ClientServerMachine == 1)
                    J_Var.J_pEnterpriseServerPath = Application.StartupPath;

            }

            // Clears the free-text panel before the fixed panels are filled.
            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");

            // With a login screen, the year panel reads "<begin> - <end>" and the branch panel
            // reads the code, two spaces and then the name. Without one, both are blanked.
            if (J_Var.J_pLoginScreen == J_LoginScreen.YES)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, J_Var.J_pFABegDate + " - " + J_Var.J_pFAEndDate);
                cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, J_Var.J_pBranchCode + "  " + J_Var.J_pBranchName);

            }
            else if (J_Var.J_pLoginScreen == J_LoginScreen.NO)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, "");
                cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, "");
            }

            // For Access the server panel is blanked and the database panel is left untouched.
            // Otherwise both show the values just read from the XML.
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, "");
            }
            else
            {
                cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, J_Var.J_pServerName);
                cmnService.J_PanelMessage(J_PanelIndex.e04_Database, J_Var.J_pDatabaseName);
            }

            cmnService.J_PanelMessage(J_PanelIndex.e05_UserDisplayName, "");


            // The dataset is disposed only after every value the code uses has been copied into
            // J_Var.
            dsConnection_Xml_File.Dispose();

            this.Refresh();
            System.GC.Collect();
            System.GC.Collect();

            if (!PrinoNex.T_DataConsistency())
            {
            }

            // When the compatibility check fails, the window closes after the message, and the
            // else branch with the quick links, workers and backup reminder is skipped.
            if (!PrinoNex.T_CheckDatabaseCompatibility())
            {
                cmnService.J_UserMessage("Invalid Database");
                this.Close();
                this.Dispose();

            }
            else
            {
                // The quick-links form opens first. mnuCloseAll_Click, CheckMdiChildren,
                // CheckCloseOpenRegularForm and CheckCloseMdiChildren skip a child named
                // MstQuickLinks, so it stays open while other modules come and go.
                cmnService.J_ShowChildForm(new PRINONEX.FormPar.MstQuickLinks(), this, "");


                // The static flag is cleared before the prompt, so the update message appears at
                // most once per run even if another main window loads later.
                if (PRINONEX.Classes.PRINONEX.T_pShowUpdateMessage)
                {
                    PRINONEX.Classes.PRINONEX.T_pShowUpdateMessage = false;
                    string message = "Before using the software, it is recommended to update PRINONEX with the latest version that would cover the routine improvements and statutory modifications as announced by the Income Tax Department.";

                    // Internet connectivity is tested first; the server check runs only when it
                    // passes. Without connectivity the offline instructions are shown instead.
                    if (PrinoNex.T_CheckInternetConnectivty())
                    {
                        if(PrinoNex.T_CheckServerPRINONEX())
                        {

                            if (cmnService.J_UserMessage(message + "\n\nThis updation will be done online through your internet connection.\nProceed ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                            }
                        }
                    }
                    else
                    {
                        cmnService.J_UserMessage(message + "\n\nAs internet connection is not found you will have to visit our website www.vendor-support.example and call our helpdesk at +91-00-00000000, 0000000000 who will guide you through the off-line process of updating PRINONEX in your system.");
                    }
                }

                // Both workers start before the backup reminder, so a return inside the reminder
                // does not stop them. bgBuyNow starts after it and is skipped by any such return.
                bgWorker.RunWorkerAsync();
                bgCommercialPopupWorker.RunWorkerAsync();

                //Backup Alert
                if (PRINONEX.Classes.PRINONEX.T_pBackupReminderDays > 0)
                {
                    strSQL = "SELECT COUNT(*) FROM TRN_BACKUP";
                    // With no backup rows, the prompt appears only if at least one challan row
                    // exists, so an empty data set raises no reminder.
                    if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) == 0)
                    {
                        strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN";
                        if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) > 0)
                        {
                            // An admin can answer No, which ends Load, or Yes, which goes on to
                            // CheckCloseMdiChildren. Load returns here when that call gives true.
                            // A non-admin user only sees a message, and Load returns.
                            if (PrinoNex.CheckAdminUser())
                            {
                                if (cmnService.J_UserMessage("Your data has not been BACKUPED up yet.\n\nDo you want to BACKUP your data now ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    return;

                                if (CheckCloseMdiChildren()) return;
                            }
                            else
                            {
                                cmnService.J_UserMessage("Your data has not been BACKUPED up yet.\n\nTake BACKUP from Server now.");
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The most recent backup is the row with the highest BACKUP_ID. The scalar
                        // goes through Convert.ToString and Convert.ToDateTime, and TS.Days counts
                        // whole days. Example: with a reminder of 7 days and a last backup 8.5
                        // days ago, Days is 8, 8 >= 7, so the prompt appears; at 6.9 days Days is
                        // 6 and nothing is shown.
                        strSQL = "SELECT TOP 1 BACKUP_DATE FROM TRN_BACKUP ORDER BY BACKUP_ID DESC";
                        TimeSpan TS = DateTime.Now.Subtract(Convert.ToDateTime(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                        if (TS.Days >= PRINONEX.Classes.PRINONEX.T_pBackupReminderDays)
                        {
                            if (PrinoNex.CheckAdminUser())
                            {
                                // An admin who answers Yes falls through to bgBuyNow; No ends
                                // Load.
                                if (cmnService.J_UserMessage("BACKUP of your data has not been taken in last " + TS.Days + " days.\n\nDo you want to BACKUP your data now ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    return;
                            }
                            else
                            {
                                cmnService.J_UserMessage("BACKUP of your data has not been taken in last " + TS.Days + " days.\n\nTake BACKUP from Server now.");
                                return;
                            }
                        }
                    }

                }

                // Reached only when no check above returned early.
                bgBuyNow.RunWorkerAsync();

            }

        }

        /// <summary>
        /// A full garbage collection runs every time the main window is activated. An exception is
        /// shown as a message and does not propagate.
        /// </summary>
        private void mdiAIR_Activated(Object sender, EventArgs e)
        {
            try
            {
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void menuStrip_MenuActivate(object sender, EventArgs e)
        {
            // GetSetup runs each time the menu strip is activated, before any drop-down item's
            // handler runs.
            PrinoNex.GetSetup();
        }

        /// <summary>
        /// The tooltip is set only for Access databases. Single machine: folder, "\" and file name.
        /// Network: only when the local machine name equals the server name after Trim and ToUpper;
        /// the literal "\\\\" puts two backslashes between server and folder, e.g. SRV, Data and
        /// x.mdb give SRV\\Data\x.mdb. In every other case the tooltip is left unchanged.
        /// </summary>
        private void stbMessage_MouseMove(object sender, MouseEventArgs e)
        {
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
                {
                    ToolTipCustom.SetToolTip(this.stbMessage, J_Var.J_pDatabaseName + "\\" + J_Var.J_pMsAccessDatabaseName);
                }
                else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network)
                {
                    if (System.Environment.MachineName.Trim().ToUpper() == J_Var.J_pServerName.Trim().ToUpper())
                        ToolTipCustom.SetToolTip(this.stbMessage, J_Var.J_pServerName + "\\\\" + J_Var.J_pDatabaseName + "\\" + J_Var.J_pMsAccessDatabaseName);

                }

            }

        }

        /// <summary>
        /// The timer turns itself off while the server is queried and back on at the end, so a slow
        /// query does not let ticks pile up.
        /// </summary>
        private void tmrWait_Tick(System.Object sender, System.EventArgs e)
        {
            //Check for connectivity
            if (tmrWait.Enabled)
            {
                tmrWait.Enabled = false;

                // The first tick that finds text in the display panel raises the interval from
                // 1000 to 10000 ms and clears the text. The interval never goes back to 1000, so a
                // status message lasts until the next tick clears it.
                if (stbMessage.Items[(int)J_PanelIndex.e00_DisplayText].Text != "")
                {
                    tmrWait.Interval = 10000;
                    cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");
                }


                // The server date is fetched here and again for the connection test. An empty date
                // means the query failed, and the panel then shows the failure text until the next
                // tick clears it and checks again.
                cmnService.J_PanelMessage(J_PanelIndex.e07_DateTime, dmlService.J_ReturnServerDate() + " " + dmlService.J_ReturnServerTime());

                //Check Connection while idle
                if (dmlService.J_ReturnServerDate() == "")
                    cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "Connection Failed .......");

                tmrWait.Enabled = true;
            }
        }

        private void tmrPopup_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
            }
            catch
            {
                PRINONEX.Classes.PRINONEX.T_pShowPopup = false;
            }
        }

        private void mnuPState_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new PRINONEX.FormPar.MstState(), this, "State Master");
        }

        /// <summary>
        /// Opens the filer master as an MDI child once the child-form check passes.
        /// </summary>
        private void mnuFiler_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new PRINONEX.FormMst.MstFiler(), this, "Filer");
        }

        private void mnuTransactingParty_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new PRINONEX.FormMst.MstTransactingParty(), this, "Transacting Party");
        }

        private void mnuDDO_Click(object sender, EventArgs e)
        {

        }

        private void mnuTransaction_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            // Opens the transaction entry form as an MDI child, titled "Transaction Entry".
            cmnService.J_ShowChildForm(new PRINONEX.FormTrn.TrnTD(), this, "Transaction Entry");
        }

        private void mnuMDeductee_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuMReceiptNo_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuMEmployee_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuUpgradeToMU_Click(object sender, EventArgs e)
        {
            if (!CheckCloseMdiChildren()) return;
        }

        private void mnuUpgradeToLicensed_Click(object sender, EventArgs e)
        {

        }

        private void mnuDeleteReturn_Click(object sender, EventArgs e)
        {
           
        }

        private void mnuUCalculator_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            // The calculator program is looked for only in the application folder; if the file is
            // missing, nothing happens.
            if (File.Exists(Application.StartupPath + "/calc.exe"))
                Process.Start(Application.StartupPath + "/calc.exe");
        }

        private void mnuHRACalculator_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuPANVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuTasks_Click(object sender, EventArgs e)
        {
        }

        private void mnuSetAutoBackup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuImportFromFVU_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuCreateBlankExcelsheet_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuQuickLinks_Click(object sender, EventArgs e)
        {
        }

        private void mnuUTRestore_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            // Restore goes ahead only after a Yes answer and only when the configured restore
            // program exists in the application folder. The data service and this window are
            // disposed before the program starts. A No answer or a missing file leaves everything
            // as it was.
            if (cmnService.J_UserMessage("It is recommended to take a BACKUP before Restore. \n Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //Restore.exe must be present in application directory
                if (File.Exists(Application.StartupPath + "/" + PRINONEX.Classes.PRINONEX.T_pRestoreApplication))
                {

                    dmlService.Dispose();
                    this.Close();
                    this.Dispose();

                    Process.Start(Application.StartupPath + "/" + PRINONEX.Classes.PRINONEX.T_pRestoreApplication);
                    return;

                }
            }
            else
            {

            }
        }

        private void mnuViewBINInformationOnline_Click(object sender, EventArgs e)
        {
            // A web page opens only when connectivity is found and the user confirms leaving the
            // application. Process.Start hands the address to the system's default handler.
            if (!PrinoNex.T_CheckInternetConnectivty())
                cmnService.J_UserMessage("Internet connectivity not found");
            else
            {
                if (cmnService.J_UserMessage("This will take you to a webpage outside PRINONEX, for any query regarding the contents of the linked page,\n please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Process.Start("https://onlineservices.tin.egov-nsdl.com/TIN/JSP/etbaf/ViewBIN.jsp");
            }
        }

        private void mnuViewChallanInformationOnline_Click(object sender, EventArgs e)
        {
        }

        private void mnuViewReturnStatusOnline_Click(object sender, EventArgs e)
        {
        }

        private void mnuAutoFillChallan_Click(object sender, EventArgs e)
        {
        }

        private void mnuImportDeducteeMasterFromExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuUpdateFVU_Click(object sender, EventArgs e)
        {

        }

        private void mnuImportFromJS_Click(object sender, EventArgs e)
        {

            // Opens the import form without the child-form check that most other handlers use.
            cmnService.J_ShowChildForm(new PRINONEX.FormUtl.UtlImportfromJSDB(), this, "Import Data from JSetds Database");
        }

        private void mnuImportFromAccess_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            // For package type 2, T_pBasicInfoId is reset to 0 before the lock is requested, and a
            // false result from LockBasicInfoEntry stops the import form from opening.
            if (PRINONEX.Classes.PRINONEX.T_PackageType == 2)
            {
                PRINONEX.Classes.PRINONEX.T_pBasicInfoId = 0;
                if (!PrinoNex.LockBasicInfoEntry("Import From any PRINONEX Database Backup"))
                    return;
            }

            cmnService.J_ShowChildForm(new PRINONEX.FormUtl.UtlImportfromPrevYearDB(), this, "Import Data");
        }

        private void mnuCompress_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;


            // SQL Server databases are shrunk in place after a Yes answer, with the wait cursor
            // shown during the call. Other database types are handed to the external compress
            // program, which starts only if it exists and only after the data service and this
            // window are disposed.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                if (MessageBox.Show("Do you want to Compress/Repair your Database??", J_Var.J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                PrinoNex.SHRINK_DATABASE();
                Cursor = Cursors.Default;
                cmnService.J_UserMessage("Compress/Repair completed");
            }
            else
            {
                if (File.Exists(Application.StartupPath + "/" + PRINONEX.Classes.PRINONEX.T_pCompressDatabase))
                {

                    dmlService.Dispose();
                    this.Close();
                    this.Dispose();

                    Process.Start(Application.StartupPath + "/" + PRINONEX.Classes.PRINONEX.T_pCompressDatabase);
                    return;

                }

            }
        }

        private void mnuRequestTDSOnline_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

        }

        private void mnuRequestForm16A_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuRequestForDefaults_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuRequestForm16_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuRequestForTANPANFile_Click(object sender, EventArgs e)
        {

        }

        private void mnuRequestForm27D_Click(object sender, EventArgs e)
        {

        }

        private void mnuDownloadRequestedFiles_Click(object sender, EventArgs e)
        {

        }

        private void mnuSecurityPreferences_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnViewStatementStatus_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuViewChallanStatus_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuViewTDSTCSCredit_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuValidate197Certificate_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnudownloadUsefulForms_Click(object sender, EventArgs e)
        {
            // Without connectivity only a message is shown; otherwise the download page opens
            // directly, with no leave-the-application prompt.
            if (!PrinoNex.T_CheckInternetConnectivty()) //No internet connectivity
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
            }
            else
                System.Diagnostics.Process.Start("http://www.vendor-support.example/Download-Center.aspx");
        }

        private void mnuSearchBSRCode_Click(object sender, EventArgs e)
        {
            if (!PrinoNex.T_CheckInternetConnectivty()) //No internet connectivity
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
            }
            else
            {
                // Unlike the downloads item, this link asks for confirmation first, and a No
                // answer returns without opening anything.
                if (cmnService.J_UserMessage("This will take you to a webpage outside PRINONEX, for any query regarding the contents of the linked page,\n please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                System.Diagnostics.Process.Start("https://www.bsrcodebank.com/search-by-BSR-code.aspx");
            }
        }

        private void mnuPayTaxOnline_Click(object sender, EventArgs e)
        {
            if (!PrinoNex.T_CheckInternetConnectivty()) //No internet connectivity
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
            }
        }

        private void mnuHealthCheckup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

        }

        private void mnuVerifyChallans_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuBulkPANNameValidation_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            PRINONEX.Classes.PRINONEX.T_FromModule = "";
            PRINONEX.Classes.PRINONEX.T_pTAN = "";
        }

        private void mnuBulkPANVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuShowUpdates_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
        }

        private void pToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuClientManagement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
        }

        private void mnuViewDefaultSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
        }

        private void mnuUnlockAllReturns_Click(object sender, EventArgs e)
        {
            // The default button is No (Button2), so pressing Enter cancels the unlock of every
            // return on every machine.
            if(cmnService.J_UserMessage("This will unlock all the returns currently being used by all machines.\n Are you sure you want to start this process ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                PrinoNex.UnlockAllReturns();
   
        }

        private void mnuPrintChallan281_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuShowUsage_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
        }

        private void mnuBuildIndex_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            string strBuildIndex = "Do you want to start Bulid Index??";
            // With package type 2 the prompt also asks that the other clients be closed. The
            // default answer is No.
            if (PRINONEX.Classes.PRINONEX.T_PackageType == 2)
            {
                strBuildIndex = strBuildIndex + "\nIt's recommended to close all the clients if open.";
            }

            if (cmnService.J_UserMessage(strBuildIndex, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The wait cursor stays on while the modal build-index dialog is open and is
                // restored after it closes.
                Cursor = Cursors.WaitCursor;
                new PRINONEX.FormSys.SysBuildIndex().ShowDialog();
                Cursor = Cursors.Default;
            }
        }

        private void mnuRenamePDFFiles_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new PRINONEX.FormUtl.UtlRenamePDFFiles(), this, "Rename PDF Files");
        }

        private void mnuFileReturn_Click(object sender, EventArgs e)
        {
        }

        private void mnuViewTDS_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuUploadTDS_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            PRINONEX.Classes.PRINONEX.T_TANOnlineFilling = "";
            PRINONEX.Classes.PRINONEX.T_PasswordOnlineFilling = "";
        }

        private void mnuExportDataToExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuForm3CDTDSSection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuTDSRates_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
        }

        private void mnuBuyNow_Click(object sender, EventArgs e)
        {
            // Clearing the static flag before showing the dialog records that the dialog has been
            // opened.
            PRINONEX.Classes.PRINONEX.T_pShowBuyNow = false;

            PRINONEX.FormPar.ParBuyNow ParBuyNow = new PRINONEX.FormPar.ParBuyNow();
            
            // A manual start position makes the fixed Location (276, 130) take effect; without it,
            // Windows would place the dialog.
            ParBuyNow.StartPosition = FormStartPosition.Manual;
            ParBuyNow.Location = new System.Drawing.Point(276, 130);
            ParBuyNow.WindowState = FormWindowState.Normal;

            ParBuyNow.ShowDialog();
        }

        private void mnuUpgradeNewFAYear_Click(object sender, EventArgs e)
        {
            // Only sets the static upgrade flag; no form is opened here.
            PRINONEX.Classes.PRINONEX.T_ProductUpgrade = true;
        }

        /// <summary>
        /// Each report handler from here on pairs one menu item with a J_Reports value and a window
        /// title, and ShowReportDialog does the rest.
        /// </summary>
        private void mnuForm16A26Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CertForm16A26Q, "Form 16A (26Q)");
        }

        private void mnuRCForm16A27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CertForm16A27Q, "Form 16A (27Q)");
        }

        private void mnuRCForm27D27EQ_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CertForm27D27EQ, "Form 27D (27EQ)");
        }

        private void mnuRPDetailed_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.PartyEmployeeWiseDetail, "Party / Employee wise Detailed");
        }

        private void mnuRPSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.PartyEmployeeWiseSummary, "Party / Employee wise Summary");
        }

        private void mnuRChallanReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.ChallanReport, "Challan Report");
        }

        private void mnuRQChallanReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.QuarterWiseChallanReport, "Quarter wise Challan Report");
        }

        private void mnuRQDeducteeReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.QuarterWiseDeducteeReport, "Quarter wise Deductee Report");
        }

        private void mnuChallanQueryReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.ChallanWiseQueryReport, "Challan wise Query");
        }

        private void mnuDeductionsSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.DeductionsSummary, "Deductions Summary");
        }

        private void mnuRQuarterWiseReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.QuarterWiseReport, "Quarter wise Report");
        }

        private void mnuDeducteeQueryReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.DeducteeWiseQueryReport, "Deductee wise Query");
        }

        private void mnuAllDeductionSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.AllDeductionsSummary, "All Deductions Summary");
        }

        private void mnuEmployeeList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.EmloyeeList, "Employee List");
        }

        private void mnuDeducteeList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.DeducteeList, "Deductee List");
        }

        private void mnuCompanyList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CompanyList, "Company List");
        }

        private void mnuCompanyDetails_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CompanyDetails, "Company Details");
        }

        private void mnuFileGenerationLog_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.FileGenerationLog, "File Generation Log");
        }

        private void mnuRCForm1624Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CertForm1624Q, "Form 16 (24Q)");
        }

        private void mnuRCForm1624QPartB_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
            ShowReportDialog(J_Reports.CertForm1624QPartB, "Form 16 Part B (24Q)");
        }

        private void mnuMergePartAPartB_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
        }

        private void mnuRCorrectionStatement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
            ShowReportDialog(J_Reports.CorrectionStatement, "Correction Statement");
        }

        private void mnuRCorrectionLog_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
            ShowReportDialog(J_Reports.CorrectionLog, "Correction Log");
        }

        private void mnuCorForm16A26Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CorrectionCertForm16A26Q, "Corrected Form 16A (26Q)");
        }

        private void mnuCorForm16A27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CorrectionCertForm16A27Q, "Corrected Form 16A (27Q)");
        }

        private void mnuCorForm16A27EQ_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CorrectionCertForm27D27EQ, "Corrected Form 27D (27EQ)");
        }

        private void mnuReturnReportsCorrection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.ReturnReportCorrection, "Return Report (Correction)");
        }

        private void mnuQuarterlyCorrectionStatement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.CorrectionStatementQuarterly, "Quarterly Correction Statement");
        }

        private void mnuReturnReports_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.ITRForm, "Return Reports (ITR Form)");
        }

        private void mnuDeducteeEntriesWithoutChallan_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            ShowReportDialog(J_Reports.DeducteeEntriesWithoutChallan, "Deductee Entries without Challan");
        }

        private void mnuEmailSetup_Click(object sender, EventArgs e)
        {
        }

        private void mnuEmailFormat_Click(object sender, EventArgs e)
        {
        }

        private void mnuImportingEmailIds_Click(object sender, EventArgs e)
        {
        }

        private void mnuEmailSend_Click(object sender, EventArgs e)
        {
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // The About form is shown modally, so the main window waits until it is closed.
            PRINONEX.FormUtl.UtlAbout frmUtl_About = new PRINONEX.FormUtl.UtlAbout();

            frmUtl_About.ShowDialog();
        }

        private void mnuUpdateNow_Click(object sender, EventArgs e)
        {
            // The main window closes and is disposed before the update program starts, and only if
            // that program exists in the application folder.
            if (File.Exists(Application.StartupPath + "/eUpdateApplication.exe"))
            {
                this.Close();
                this.Dispose();
                Process.Start(Application.StartupPath + "/eUpdateApplication.exe");
            }
        }

        private void mnuCloseAll_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing children inside the loop does not disturb
            // the iteration. The quick-links child is left open.
            foreach (Form childForm in this.MdiChildren)
            {
                if(childForm.Name != "MstQuickLinks")
                    childForm.Close();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // On Yes, tmrWait is stopped first so no tick queries the server while the data
            // service is disposed and the window closes.
            if (cmnService.J_UserMessage("Are you sure to exit from application ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                tmrWait.Stop();

                dmlService.Dispose();
                this.Close();
                this.Dispose();
                
            }

        }

        private void mnuHUserManual_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Walks the open children, skipping the one named MstQuickLinks, and returns true on every
        /// path, so the handlers that test it go on to open their form.
        /// </summary>
        private bool CheckMdiChildren()
        {
            Form frmDummy = new Form();

            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Name == "MstQuickLinks")
                {
                    continue;
                }
                else if (childForm.GetType() != frmDummy.GetType())
                {
                }
            }

            return true;

        }

        /// <summary>
        /// Opens the report dialog set up for the report, as a child of the main window. The dialog works from the one
        /// J_Var.J_pReportEnumIndex, so a report dialog already open is closed first.
        /// </summary>
        private void ShowReportDialog(J_Reports enmReport, string strFormText)
        {
            // Every open RptDialog child is closed, not only the first, before the new one is
            // created.
            foreach (Form frmOpen in this.MdiChildren)
                if (frmOpen is PRINONEX.FormRpt.RptDialog)
                    frmOpen.Close();
            PRINONEX.FormRpt.RptDialog frmRptDialog = new PRINONEX.FormRpt.RptDialog();
            // The report value and title are set before J_ShowChildForm, so they are in place when
            // the dialog is displayed.
            frmRptDialog.SetRptDialogOptions(enmReport, strFormText);
            cmnService.J_ShowChildForm(frmRptDialog, this, strFormText);
        }

        /// <summary>
        /// Runs on every tick of tmrConn. For SQL Server the state comes from validating the
        /// connection. For Access it comes from whether the database file exists in the folder that
        /// GetDatabasePathExists reports. Either way, the status image and sbBranchName.Tag are set
        /// to the connected or not-connected image name.
        /// </summary>
        private void tmrConn_Tick(System.Object sender, System.EventArgs e)
        {
            string strDatabaseFolder = "";
            

            //Check Database Connection
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                // GetDatabasePathExists fills strDatabaseFolder before either branch uses it. The
                // SQL Server branch shows it in the text, and the Access branch combines it with
                // the database file name.
                PrinoNex.GetDatabasePathExists(out strDatabaseFolder);
                if (dmlService.J_ValidateConnection())
                {
                    // The image is swapped only when its file exists, but the Tag is updated
                    // either way, so the Tag can name an image that is not displayed.
                    if (File.Exists(System.IO.Path.Combine(Application.StartupPath, strDatabaseConnectedImage)))
                        SetBranchImage(System.IO.Path.Combine(Application.StartupPath, strDatabaseConnectedImage));

                    sbBranchName.Tag = strDatabaseConnectedImage;

                    sbText.Text = "Database(SS) Connected at : " + strDatabaseFolder;
                    sbText.ForeColor = System.Drawing.Color.Gainsboro;
                }
                else
                {
                    if (File.Exists(System.IO.Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage)))
                        SetBranchImage(System.IO.Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage));

                    sbBranchName.Tag = strDatabaseNotConnectedImage;

                    sbText.Text =  "Database(SS) Not Connected";
                    sbText.ForeColor = System.Drawing.Color.Red;
                }
            }
            else
            {
                PrinoNex.GetDatabasePathExists(out strDatabaseFolder);

                if (File.Exists(System.IO.Path.Combine(strDatabaseFolder, J_Var.J_pMsAccessDatabaseName)))
                {
                    if (File.Exists(System.IO.Path.Combine(Application.StartupPath, strDatabaseConnectedImage)))
                        SetBranchImage(System.IO.Path.Combine(Application.StartupPath, strDatabaseConnectedImage));

                    sbBranchName.Tag = strDatabaseConnectedImage;

                    // For Access, the status text changes only when T_ClientServerMachine is 2;
                    // other setups keep the text they had and show only the image.
                    if (PRINONEX.Classes.PRINONEX.T_ClientServerMachine == 2)
                    {
                    sbText.Text = "Database Connected at " + strDatabaseFolder;
                    sbText.ForeColor = System.Drawing.Color.Gainsboro;
                    }
                    // The flag works as a latch: each tick that finds the file sets it to true,
                    // and the first tick that misses the file sets it back to false, so later
                    // missing-file ticks see false.
                    PRINONEX.Classes.PRINONEX.T_ServerDisconnectedMessage = true;
                }
                else
                {
                    if (File.Exists(System.IO.Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage)))
                        SetBranchImage(System.IO.Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage));

                    sbBranchName.Tag = strDatabaseNotConnectedImage;

                    if (PRINONEX.Classes.PRINONEX.T_ClientServerMachine == 2)
                    {
                        sbText.Text = "Database Not Connected";
                        sbText.ForeColor = System.Drawing.Color.Red;
                    }

                    if (PRINONEX.Classes.PRINONEX.T_ServerDisconnectedMessage)
                    {
                        PRINONEX.Classes.PRINONEX.T_ServerDisconnectedMessage = false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the label's image with a copy of the file's image. Copying inside the using
        /// block releases the file once the source bitmap is disposed. The old image is disposed
        /// only after the new one is assigned, so the label never holds a disposed image; on the
        /// first call this disposes the image loaded from resources.
        /// </summary>
        private void SetBranchImage(string strImagePath)
        {
            Image imgOld = sbBranchName.Image;
            using (Bitmap bmpFile = new Bitmap(strImagePath))
            {
                sbBranchName.Image = new Bitmap(bmpFile);
            }
            if (imgOld != null)
                imgOld.Dispose();
        }

        private void LoadToolTips()
        {
        }

        /// <summary>
        /// Disposes the first child named SysPopup and returns false. With no such child it returns
        /// true.
        /// </summary>
        private bool T_CheckPopUp()
        {
            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Name == "SysPopup")
                {
                    childForm.Dispose();
                    return false;
                }
            }
            return true;
        }

        private void menuStrip_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// frmDummy is a plain Form used only for its type. The first child that is not
        /// MstQuickLinks and whose type differs from Form (any designed form subclass) is closed
        /// and disposed, and the break stops after that one child.
        /// </summary>
        private void CheckCloseOpenRegularForm()
        {
            Form frmDummy = new Form();

            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Name == "MstQuickLinks")
                {
                    continue;
                }
                else if (childForm.GetType() != frmDummy.GetType())
                {
                    childForm.Close();
                    childForm.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Only the first child named TrnTagDeductees or TrnForm24QSalaryDetails is handled. The
        /// prompt defaults to No: Yes closes and disposes it and returns true, No returns false,
        /// and no such child returns true.
        /// </summary>
        private bool CheckCloseMdiChildren()
        {
            Form frmDummy = new Form();

            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Name == "MstQuickLinks")
                {
                    continue;
                }
                else if (childForm.Name == "TrnTagDeductees" || childForm.Name == "TrnForm24QSalaryDetails")
                {
                    if (cmnService.J_UserMessage("Make sure to save the current transaction...\nThis will exit the current module(s) and load the selected module.\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        childForm.Close();
                        childForm.Dispose();

                        return true;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true as soon as any open child has the given Name, including MstQuickLinks;
        /// otherwise false.
        /// </summary>
        private bool SameMenuClicked(string FormName)
        {
            Form frmDummy = new Form();

            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Name == FormName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Collects every menu item under the strip's top-level items, depth first, while applying
        /// blnVisible to the drop-down items listed in dsUserAccessMenu. Each top-level item is
        /// cast to ToolStripMenuItem by the foreach, so every item on the strip must be a menu
        /// item. Top-level items are added to the list, but their own Visible flag is not changed.
        /// </summary>
        static public List<ToolStripMenuItem> EnableMenuItems(MenuStrip menuStrip, bool blnVisible)
        {
            var menus = new List<ToolStripMenuItem>();

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                GetAllMenuItems(item, menus, blnVisible);
            }
            return menus;
        }

        /// <summary>
        /// Yields the descendants of a menu item in post-order: a submenu's own items come before
        /// the submenu. Example: for A containing B, which contains C, it yields C and then B.
        /// Separators are yielded as they are met; the item passed in is yielded itself only when
        /// it is a separator.
        /// </summary>
        IEnumerable<ToolStripItem> GetMenuItems(ToolStripItem item)
        {
            if (item is ToolStripMenuItem)
            {
                foreach (ToolStripItem tsi in ((item as ToolStripMenuItem).DropDownItems))
                {
                    if (tsi is ToolStripMenuItem)
                    {
                        if ((tsi as ToolStripMenuItem).HasDropDownItems)
                        {
                            foreach (ToolStripItem subItem in GetMenuItems(tsi))
                                yield return subItem;
                        }

                        yield return tsi;
                    }
                    else if (tsi is ToolStripSeparator)
                    {
                        yield return tsi;
                    }
                }
            }
            else if (item is ToolStripSeparator)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Adds the item before its children, giving pre-order. For each child menu item the access
        /// rows are scanned, and the first row whose CHILD_MENU_NAME equals the item's Name sets
        /// Visible to blnVisible; duplicate rows have no further effect. Items with no matching row
        /// keep their visibility, and separators are neither listed nor changed.
        /// </summary>
        static public void GetAllMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items, bool blnVisible)
        {
            items.Add(item);
            foreach (ToolStripItem tsi in item.DropDownItems)

                if (tsi is ToolStripMenuItem)
                {
                    foreach (DataRow dr in dsUserAccessMenu.Tables[0].Rows)
                    {
                        if (tsi.Name.Equals(dr["CHILD_MENU_NAME"].ToString()))
                        {
                            tsi.Visible = blnVisible;
                            break;
                        }
                    }

                    GetAllMenuItems((ToolStripMenuItem)tsi, items, blnVisible);
                }

        }

        private void mdiAIR_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

   
        private void tmrBuyNow_Tick(object sender, EventArgs e)
        {
        }

        private void mnuTagEmployeesToGroup_Click(object sender, EventArgs e)
        {
        }

        private void mnuClientAccessManagement_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the components container, which owns the tooltip and the timers, and then the
        /// form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Utilities menu and every report item are created inline, with their Name set and no
        /// field behind them; those names are what GetAllMenuItems matches against CHILD_MENU_NAME.
        /// The status items are added in the order sbText, sbLTD, sbBranchName, sbFAYear, sbServer,
        /// sbDatabase, sbUser, sbProgressBar, sbDate. tmrWait is given 1000 ms and tmrPopup 10000
        /// ms, while tmrConn and tmrBuyNow keep the default interval. The blank window title is
        /// replaced in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiAIR));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFiler = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTransactingParty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRTSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRTSep05 = new System.Windows.Forms.ToolStripSeparator();
            this.tlStrpDeducteeEntriesWithoutChallanReports = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRTSep03 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRTSep04 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipCustom = new System.Windows.Forms.ToolTip(this.components);
            this.tmrWait = new System.Windows.Forms.Timer(this.components);
            this.stbMessage = new System.Windows.Forms.StatusStrip();
            this.sbText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbLTD = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbBranchName = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbFAYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.sbDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrPopup = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.bgCommercialPopupWorker = new System.ComponentModel.BackgroundWorker();
            this.tmrConn = new System.Windows.Forms.Timer(this.components);
            this.tmrBuyNow = new System.Windows.Forms.Timer(this.components);
            this.bgBuyNow = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.stbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMaster,
            this.mnuTransactions,
            this.mnuReports,
            new System.Windows.Forms.ToolStripMenuItem("&Utilities", null, new System.Windows.Forms.ToolStripItem[] {
                new System.Windows.Forms.ToolStripMenuItem("Build Index", null, this.mnuBuildIndex_Click) { Name = "mnuBuildIndex" } }) { Name = "mnuUtilities" },
            this.mnuExit});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(804, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.MenuActivate += new System.EventHandler(this.menuStrip_MenuActivate);
            this.menuStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // mnuMaster
            // 
            this.mnuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFiler,
            this.toolStripSeparator1,
            this.mnuTransactingParty});
            this.mnuMaster.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mnuMaster.Name = "mnuMaster";
            this.mnuMaster.Size = new System.Drawing.Size(65, 20);
            this.mnuMaster.Tag = "";
            this.mnuMaster.Text = "&Masters";
            // 
            // mnuFiler
            // 
            this.mnuFiler.Name = "mnuFiler";
            this.mnuFiler.Size = new System.Drawing.Size(169, 22);
            this.mnuFiler.Text = "Filer";
            this.mnuFiler.Click += new System.EventHandler(this.mnuFiler_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // mnuTransactingParty
            // 
            this.mnuTransactingParty.Name = "mnuTransactingParty";
            this.mnuTransactingParty.Size = new System.Drawing.Size(169, 22);
            this.mnuTransactingParty.Text = "Transacting Party";
            this.mnuTransactingParty.Click += new System.EventHandler(this.mnuTransactingParty_Click);
            // 
            // mnuTransactions
            // 
            this.mnuTransactions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTransaction});
            this.mnuTransactions.Name = "mnuTransactions";
            this.mnuTransactions.Size = new System.Drawing.Size(101, 20);
            this.mnuTransactions.Text = "O&riginal Return";
            // 
            // mnuTransaction
            // 
            this.mnuTransaction.Name = "mnuTransaction";
            this.mnuTransaction.Size = new System.Drawing.Size(138, 22);
            this.mnuTransaction.Text = "Transaction";
            this.mnuTransaction.Click += new System.EventHandler(this.mnuTransaction_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripMenuItem("Employee List", null, this.mnuEmployeeList_Click) { Name = "mnuEmployeeList" },
            new System.Windows.Forms.ToolStripMenuItem("Deductee List", null, this.mnuDeducteeList_Click) { Name = "mnuDeducteeList" },
            new System.Windows.Forms.ToolStripMenuItem("Company List", null, this.mnuCompanyList_Click) { Name = "mnuCompanyList" },
            new System.Windows.Forms.ToolStripMenuItem("Company Details", null, this.mnuCompanyDetails_Click) { Name = "mnuCompanyDetails" },
            this.mnuRTSep01,
            new System.Windows.Forms.ToolStripMenuItem("Form 16A (26Q)", null, this.mnuForm16A26Q_Click) { Name = "mnuForm16A26Q" },
            new System.Windows.Forms.ToolStripMenuItem("Form 16A (27Q)", null, this.mnuRCForm16A27Q_Click) { Name = "mnuRCForm16A27Q" },
            new System.Windows.Forms.ToolStripMenuItem("Form 27D (27EQ)", null, this.mnuRCForm27D27EQ_Click) { Name = "mnuRCForm27D27EQ" },
            new System.Windows.Forms.ToolStripMenuItem("Form 16 (24Q)", null, this.mnuRCForm1624Q_Click) { Name = "mnuRCForm1624Q" },
            new System.Windows.Forms.ToolStripMenuItem("Form 16 Part B (24Q)", null, this.mnuRCForm1624QPartB_Click) { Name = "mnuRCForm1624QPartB" },
            this.toolStripSeparator10,
            new System.Windows.Forms.ToolStripMenuItem("Party / Employee wise Detailed", null, this.mnuRPDetailed_Click) { Name = "mnuRPDetailed" },
            new System.Windows.Forms.ToolStripMenuItem("Party / Employee wise Summary", null, this.mnuRPSummary_Click) { Name = "mnuRPSummary" },
            new System.Windows.Forms.ToolStripMenuItem("Challan Report", null, this.mnuRChallanReport_Click) { Name = "mnuRChallanReport" },
            new System.Windows.Forms.ToolStripMenuItem("Quarter wise Challan Report", null, this.mnuRQChallanReport_Click) { Name = "mnuRQChallanReport" },
            new System.Windows.Forms.ToolStripMenuItem("Quarter wise Deductee Report", null, this.mnuRQDeducteeReport_Click) { Name = "mnuRQDeducteeReport" },
            new System.Windows.Forms.ToolStripMenuItem("Quarter wise Report", null, this.mnuRQuarterWiseReport_Click) { Name = "mnuRQuarterWiseReport" },
            this.mnuRTSep02,
            new System.Windows.Forms.ToolStripMenuItem("Challan wise Query", null, this.mnuChallanQueryReport_Click) { Name = "mnuChallanQueryReport" },
            new System.Windows.Forms.ToolStripMenuItem("Deductee wise Query", null, this.mnuDeducteeQueryReport_Click) { Name = "mnuDeducteeQueryReport" },
            new System.Windows.Forms.ToolStripMenuItem("Deductions Summary", null, this.mnuDeductionsSummary_Click) { Name = "mnuDeductionsSummary" },
            new System.Windows.Forms.ToolStripMenuItem("All Deductions Summary", null, this.mnuAllDeductionSummary_Click) { Name = "mnuAllDeductionSummary" },
            new System.Windows.Forms.ToolStripMenuItem("File Generation Log", null, this.mnuFileGenerationLog_Click) { Name = "mnuFileGenerationLog" },
            this.mnuRTSep05,
            new System.Windows.Forms.ToolStripMenuItem("Correction Statement", null, this.mnuRCorrectionStatement_Click) { Name = "mnuRCorrectionStatement" },
            new System.Windows.Forms.ToolStripMenuItem("Correction Log", null, this.mnuRCorrectionLog_Click) { Name = "mnuRCorrectionLog" },
            new System.Windows.Forms.ToolStripMenuItem("Quarterly Correction Statement", null, this.mnuQuarterlyCorrectionStatement_Click) { Name = "mnuQuarterlyCorrectionStatement" },
            new System.Windows.Forms.ToolStripMenuItem("Corrected Form 16A (26Q)", null, this.mnuCorForm16A26Q_Click) { Name = "mnuCorForm16A26Q" },
            new System.Windows.Forms.ToolStripMenuItem("Corrected Form 16A (27Q)", null, this.mnuCorForm16A27Q_Click) { Name = "mnuCorForm16A27Q" },
            new System.Windows.Forms.ToolStripMenuItem("Corrected Form 27D (27EQ)", null, this.mnuCorForm16A27EQ_Click) { Name = "mnuCorForm16A27EQ" },
            new System.Windows.Forms.ToolStripMenuItem("Return Report (Correction)", null, this.mnuReturnReportsCorrection_Click) { Name = "mnuReturnReportsCorrection" },
            this.tlStrpDeducteeEntriesWithoutChallanReports,
            new System.Windows.Forms.ToolStripMenuItem("Deductee Entries without Challan", null, this.mnuDeducteeEntriesWithoutChallan_Click) { Name = "mnuDeducteeEntriesWithoutChallan" },
            this.mnuRTSep03,
            new System.Windows.Forms.ToolStripMenuItem("Return Reports (ITR Form)", null, this.mnuReturnReports_Click) { Name = "mnuReturnReports" },
            this.mnuRTSep04});
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(63, 20);
            this.mnuReports.Text = "&Reports";
            // 
            // mnuRTSep01
            // 
            this.mnuRTSep01.Name = "mnuRTSep01";
            this.mnuRTSep01.Size = new System.Drawing.Size(57, 6);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuRTSep02
            // 
            this.mnuRTSep02.Name = "mnuRTSep02";
            this.mnuRTSep02.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuRTSep05
            // 
            this.mnuRTSep05.Name = "mnuRTSep05";
            this.mnuRTSep05.Size = new System.Drawing.Size(57, 6);
            // 
            // tlStrpDeducteeEntriesWithoutChallanReports
            // 
            this.tlStrpDeducteeEntriesWithoutChallanReports.Name = "tlStrpDeducteeEntriesWithoutChallanReports";
            this.tlStrpDeducteeEntriesWithoutChallanReports.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuRTSep03
            // 
            this.mnuRTSep03.Name = "mnuRTSep03";
            this.mnuRTSep03.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuRTSep04
            // 
            this.mnuRTSep04.Name = "mnuRTSep04";
            this.mnuRTSep04.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(38, 20);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // tmrWait
            // 
            this.tmrWait.Enabled = true;
            this.tmrWait.Interval = 1000;
            this.tmrWait.Tick += new System.EventHandler(this.tmrWait_Tick);
            // 
            // stbMessage
            // 
            this.stbMessage.BackColor = System.Drawing.Color.Gray;
            this.stbMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.stbMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbText,
            this.sbLTD,
            this.sbBranchName,
            this.sbFAYear,
            this.sbServer,
            this.sbDatabase,
            this.sbUser,
            this.sbProgressBar,
            this.sbDate});
            this.stbMessage.Location = new System.Drawing.Point(0, 528);
            this.stbMessage.Name = "stbMessage";
            this.stbMessage.Size = new System.Drawing.Size(804, 25);
            this.stbMessage.TabIndex = 6;
            this.stbMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stbMessage_MouseMove);
            // 
            // sbText
            // 
            this.sbText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbText.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbText.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbText.ForeColor = System.Drawing.Color.Gold;
            this.sbText.Name = "sbText";
            this.sbText.Size = new System.Drawing.Size(647, 20);
            this.sbText.Spring = true;
            this.sbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbLTD
            // 
            this.sbLTD.Name = "sbLTD";
            this.sbLTD.Size = new System.Drawing.Size(0, 20);
            // 
            // sbBranchName
            // 
            this.sbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.sbBranchName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbBranchName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbBranchName.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbBranchName.ForeColor = System.Drawing.Color.Lime;
            this.sbBranchName.Image = ((System.Drawing.Image)(resources.GetObject("sbBranchName.Image")));
            this.sbBranchName.Name = "sbBranchName";
            this.sbBranchName.Size = new System.Drawing.Size(20, 20);
            this.sbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbFAYear
            // 
            this.sbFAYear.BackColor = System.Drawing.Color.Transparent;
            this.sbFAYear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbFAYear.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbFAYear.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbFAYear.ForeColor = System.Drawing.Color.Cyan;
            this.sbFAYear.Name = "sbFAYear";
            this.sbFAYear.Size = new System.Drawing.Size(4, 20);
            this.sbFAYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbServer
            // 
            this.sbServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbServer.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbServer.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbServer.ForeColor = System.Drawing.Color.Cyan;
            this.sbServer.Name = "sbServer";
            this.sbServer.Size = new System.Drawing.Size(4, 20);
            this.sbServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbDatabase
            // 
            this.sbDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbDatabase.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDatabase.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbDatabase.ForeColor = System.Drawing.Color.Cyan;
            this.sbDatabase.Name = "sbDatabase";
            this.sbDatabase.Size = new System.Drawing.Size(4, 20);
            this.sbDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbUser
            // 
            this.sbUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbUser.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbUser.ForeColor = System.Drawing.Color.Cyan;
            this.sbUser.Name = "sbUser";
            this.sbUser.Size = new System.Drawing.Size(4, 20);
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.ForeColor = System.Drawing.Color.Lime;
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 19);
            // 
            // sbDate
            // 
            this.sbDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.sbDate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.sbDate.ForeColor = System.Drawing.Color.Cyan;
            this.sbDate.Name = "sbDate";
            this.sbDate.Size = new System.Drawing.Size(4, 20);
            // 
            // tmrPopup
            // 
            this.tmrPopup.Enabled = true;
            this.tmrPopup.Interval = 10000;
            this.tmrPopup.Tick += new System.EventHandler(this.tmrPopup_Tick);
            // 
            // tmrConn
            // 
            this.tmrConn.Enabled = true;
            this.tmrConn.Tick += new System.EventHandler(this.tmrConn_Tick);
            // 
            // tmrBuyNow
            // 
            this.tmrBuyNow.Enabled = true;
            this.tmrBuyNow.Tick += new System.EventHandler(this.tmrBuyNow_Tick);
            // 
            // mdiAIR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(804, 553);
            this.Controls.Add(this.stbMessage);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mdiAIR";
            this.Text = "                                                                                                                                                               ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.mdiAIR_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiAIR_FormClosing);
            this.Load += new System.EventHandler(this.mdiAIR_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.stbMessage.ResumeLayout(false);
            this.stbMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
