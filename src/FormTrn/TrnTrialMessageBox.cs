/*
 * Builds a fixed-size dialog whose public labels and link callers fill in or hide before showing
 * it; OK or Enter closes it, and its title comes from J_Var.J_pProjectName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormTrn
{
    /// <summary>
    /// The message box of trial and edition limits: a heading (lblMessage1), the text (lblMessage2) and an order
    /// link that callers hide when it does not apply.
    /// </summary>
    public class TrnTrialMessageBox : Form
    {
        public Label lblMessage1;
        public Label lblMessage2;
        public LinkLabel lnkOrderNow;
        private Button btnOK;

        public TrnTrialMessageBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage1 = new Label();
            this.lblMessage2 = new Label();
            this.lnkOrderNow = new LinkLabel();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMessage1.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblMessage1.Location = new Point(12, 12);
            this.lblMessage1.Size = new Size(396, 24);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Text = "Trial Version";
            this.lblMessage2.Font = new Font("Arial", 9F);
            this.lblMessage2.Location = new Point(12, 44);
            this.lblMessage2.Size = new Size(396, 60);
            this.lblMessage2.Name = "lblMessage2";
            this.lnkOrderNow.Location = new Point(12, 112);
            this.lnkOrderNow.Size = new Size(120, 20);
            this.lnkOrderNow.Name = "lnkOrderNow";
            this.lnkOrderNow.Text = "Order Now";
            this.btnOK.Location = new Point(333, 110);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(420, 146);
            this.Controls.AddRange(new Control[] { this.lblMessage1, this.lblMessage2, this.lnkOrderNow, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrnTrialMessageBox";
            this.Text = Classes.J_Var.J_pProjectName;
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the box is shown with ShowDialog, closing it also returns control to the
            // caller.
            this.Close();
        }
    }
}
