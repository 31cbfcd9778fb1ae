using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormUtl
{
    /// <summary>
    /// Import Data: only a handler that no menu item reaches opens it (mdiAIR). Imports the masters of the previous
    /// year's database. The job's steps are not in the code, so the form is the plain window that its caller shows as
    /// an MDI child.
    /// </summary>
    public class UtlImportfromPrevYearDB : Form
    {
        public UtlImportfromPrevYearDB()
        {
            InitializeComponent();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            Label lblMessage = new Label { Name = "lblMessage", Location = new Point(12, 12), Size = new Size(376, 40), Text = "Imports the masters of the previous year's database." };
            Button BtnExit = new Button { Name = "BtnExit", Text = "E&xit", Location = new Point(298, 60), Size = new Size(90, 25) };
            BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.Controls.AddRange(new Control[] { lblMessage, BtnExit });
            this.ClientSize = new Size(400, 95);
            this.Name = "UtlImportfromPrevYearDB";
            this.Text = "Import Data";
        }
    }
}
