/*
 * Shows a fixed message that names the connection file from J_Var.J_pXmlConnectionFileName. The
 * Close button, which AcceptButton also fires on Enter, only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormSys
{
    /// <summary>
    /// Shown to a client machine whose connection file is missing or whose server database does not answer: it says
    /// so and closes; the program does not start.
    /// </summary>
    public class SysServerDisconnected : Form
    {
        private Label lblMessage;
        private Button btnClose;

        public SysServerDisconnected()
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
            this.lblMessage.Text = "This machine is not connected to the server.\nCheck that the server is running and that "
                                 + Classes.J_Var.J_pXmlConnectionFileName + " in the application folder names it, then start the program again.";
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
            this.Name = "SysServerDisconnected";
            this.Text = "Server Disconnected";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
