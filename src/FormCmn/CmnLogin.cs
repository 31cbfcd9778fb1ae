/*
 * Asks for the machine's password before the main window opens: on a match the dialog hides, shows
 * the main window modally and closes when that returns; on a mismatch it reports the error and
 * keeps the typed text selected for retyping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormCmn
{
    /// <summary>
    /// The login that the launchers show when MST_SETUP holds a password (PASSWD) for this machine
    /// (PRINONEX.T_MACHINE_ID): the main window opens once the password typed matches it.
    /// </summary>
    public class CmnLogin : Form
    {
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();

        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK, btnCancel;

        public CmnLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.Location = new Point(12, 15);
            this.lblPassword.Size = new Size(80, 20);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new Point(100, 12);
            this.txtPassword.Size = new Size(200, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.btnOK.Location = new Point(144, 44);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(225, 44);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(312, 80);
            this.Controls.AddRange(new Control[] { this.lblPassword, this.txtPassword, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CmnLogin";
            this.Text = J_Var.J_pProjectName + " - Login";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The password is read again on each click and compared exactly, case included.
            string strPassword = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + PRINONEX.Classes.PRINONEX.T_MACHINE_ID));
            if (txtPassword.Text != strPassword)
            {
                cmnService.J_UserMessage("Invalid Password");
                txtPassword.SelectAll();
                txtPassword.Select();
                return;
            }
            this.Hide();
            J_Var.frmMain = new global::PRINONEX.FormSys.mdiAIR();
            // ShowDialog blocks until the main window closes, and only then is the hidden login
            // closed.
            J_Var.frmMain.ShowDialog();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
