/*
 * Shows a fixed purchase message; when shown modally, Close or Escape (through CancelButton) ends
 * the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormPar
{
    /// <summary>
    /// Buy Now: tells a trial user how to buy the licensed version. The purchase itself is made with the vendor.
    /// </summary>
    public class ParBuyNow : Form
    {
        public ParBuyNow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblMessage = new Label { Name = "lblMessage", Location = new Point(12, 12), Size = new Size(376, 70),
                Text = "To buy the licensed version of " + J_Var.J_pProjectName + ", visit our website www.vendor-support.example or call our helpdesk at +91-00-00000000." };
            Button BtnClose = new Button { Name = "BtnClose", Text = "&Close", Location = new Point(298, 90), Size = new Size(90, 25), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { lblMessage, BtnClose });
            this.CancelButton = BtnClose;
            this.ClientSize = new Size(400, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParBuyNow";
            this.Text = "Buy Now";
        }
    }
}
