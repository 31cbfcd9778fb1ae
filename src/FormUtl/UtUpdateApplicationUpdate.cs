using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormUtl
{
    /// <summary>
    /// Shown when the update application (PRINONEX.T_pLicensedUpdateApplication) is missing or older than the one on
    /// the maker's server: the new one comes only from that server, so the form names the file to obtain and closes.
    /// </summary>
    public class UtUpdateApplicationUpdate : Form
    {
        private Label lblMessage;
        private Button btnClose;

        public UtUpdateApplicationUpdate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(396, 60);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "The update application " + Classes.PRINONEX.T_pLicensedUpdateApplication
                                 + " is missing or out of date.\nCopy its latest version into " + Application.StartupPath + ".";
            this.btnClose.Location = new Point(333, 80);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(420, 116);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UtUpdateApplicationUpdate";
            this.Text = "Update Application";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
