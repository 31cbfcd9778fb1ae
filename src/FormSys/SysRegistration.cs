/*
 * Collects the licensee, serial number and activation code, and checks the code against one
 * derived from the read-only configuration number and the package year. On success it writes four
 * values under the company key and its registry folder. The configuration number is computed once
 * in the constructor from dtRegDate, so the displayed number and the stored registration date come
 * from the same day. Each failed check shows a message and returns, leaving the form open for
 * another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormSys
{
    /// <summary>
    /// Registration of a licensed copy, shown by PRINONEX.T_LoadLicensedMainForm while the copy holds no activation
    /// code. It shows this machine's configuration number (PRINONEX.T_GenerateConfigNo of today's date); the maker
    /// issues the activation code for it. A code is accepted only when it is the one the launcher checks
    /// (T_GenerateActivationNumber); then the licensee, serial number, date and code are stored in the registry.
    /// </summary>
    public class SysRegistration : Form
    {
        CommonService cmnService = new CommonService();
        PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        private Label lblLicensee, lblSerialNo, lblConfigNo, lblActivCode;
        private TextBox txtLicensee, txtSerialNo, txtConfigNo, txtActivCode;
        private Button btnRegister, btnClose;
        /// <summary>
        /// Captured once when the form is created, so a form left open past midnight still pairs
        /// the stored date with the configuration number it showed.
        /// </summary>
        private DateTime dtRegDate = DateTime.Today;

        public SysRegistration()
        {
            InitializeComponent();
            // The date is formatted day/month/year for this call, while the registry value written
            // later uses year-month-day.
            txtConfigNo.Text = PrinoNex.T_GenerateConfigNo(string.Format("{0:dd/MM/yyyy}", dtRegDate));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] strCaptions = { "Licensee Name", "Serial No.", "Configuration No.", "Activation Code" };
            Label[] lblFields = { lblLicensee = new Label(), lblSerialNo = new Label(), lblConfigNo = new Label(), lblActivCode = new Label() };
            TextBox[] txtFields = { txtLicensee = new TextBox(), txtSerialNo = new TextBox(), txtConfigNo = new TextBox(), txtActivCode = new TextBox() };
            for (int intI = 0; intI < lblFields.Length; intI++)
            {
                lblFields[intI].Text = strCaptions[intI];
                lblFields[intI].Location = new Point(12, 15 + intI * 30);
                lblFields[intI].Size = new Size(120, 20);
                txtFields[intI].Location = new Point(140, 12 + intI * 30);
                txtFields[intI].Size = new Size(268, 20);
                this.Controls.Add(lblFields[intI]);
                this.Controls.Add(txtFields[intI]);
            }
            this.txtConfigNo.ReadOnly = true;
            this.btnRegister = new Button();
            this.btnRegister.Location = new Point(252, 136);
            this.btnRegister.Size = new Size(75, 25);
            this.btnRegister.Text = "&Register";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnClose = new Button();
            this.btnClose.Location = new Point(333, 136);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(420, 172);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysRegistration";
            this.Text = "Registration";
            this.ResumeLayout(false);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Input made only of spaces counts as blank, and every value is trimmed before it is
            // checked or stored.
            if (txtLicensee.Text.Trim() == "" || txtSerialNo.Text.Trim() == "" || txtActivCode.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Licensee Name, Serial No. and Activation Code - Cannot be Blank");
                return;
            }
            // Exact, case-sensitive comparison of the trimmed code with the one generated from the
            // shown configuration number and the package year.
            if (txtActivCode.Text.Trim() != PrinoNex.T_GenerateActivationNumber(txtConfigNo.Text, PRINONEX.Classes.PRINONEX.T_pPackageFAYear.ToString()))
            {
                cmnService.J_UserMessage("Invalid Activation Code");
                return;
            }
            // Creates the company key and then the folder beneath it, before any value is written
            // there.
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName);
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName, PrinoNex.GetRegistryFolder());
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName, PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString(), txtLicensee.Text.Trim());
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName, PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Serial_No.ToString(), txtSerialNo.Text.Trim());
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName, PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Reg_Date.ToString(), string.Format("{0:yyyy-MM-dd}", dtRegDate));
            cmnService.J_CreateRegistryKey(PRINONEX.Classes.PRINONEX.T_pCompanyName, PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Activ_Code.ToString(), txtActivCode.Text.Trim());
            // Nothing is reloaded here, so the stored values are read only on the next start.
            cmnService.J_UserMessage("Registered. Start the program again.");
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
