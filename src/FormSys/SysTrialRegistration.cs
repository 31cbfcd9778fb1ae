using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormSys
{
    /// <summary>
    /// Trial registration, shown by PRINONEX.T_LoadTrialMainForm while the trial copy has no activation code. The code
    /// is issued by the maker's registration server for the trial serial number; this form shows that serial number
    /// and says how the copy is activated. It stores nothing, so the trial stays unactivated until a code is issued.
    /// </summary>
    public class SysTrialRegistration : Form
    {
        private Label lblSerialNo;
        private Label lblMessage;
        private Button btnClose;

        public SysTrialRegistration()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblSerialNo = new Label();
            this.lblMessage = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblSerialNo.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.lblSerialNo.Location = new Point(12, 12);
            this.lblSerialNo.Size = new Size(396, 22);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Text = "Trial Serial No. : " + Classes.PRINONEX.T_pTrialRandomNumber;
            this.lblMessage.Location = new Point(12, 42);
            this.lblMessage.Size = new Size(396, 48);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "This trial copy is not activated. Its activation code is issued for the serial number above "
                                 + "by the registration server.";
            this.btnClose.Location = new Point(333, 96);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(420, 132);
            this.Controls.AddRange(new Control[] { this.lblSerialNo, this.lblMessage, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysTrialRegistration";
            this.Text = "Trial Registration";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
