using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINONEX.FormUtl
{
    /// <summary>
    /// Rename PDF Files: only a handler that no menu item reaches opens it (mdiAIR). Renames the PDF certificates of a
    /// folder. The job's steps are not in the code, so the form is the plain window that its caller shows as an MDI
    /// child.
    /// </summary>
    public class UtlRenamePDFFiles : Form
    {
        public UtlRenamePDFFiles()
        {
            InitializeComponent();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            Label lblMessage = new Label { Name = "lblMessage", Location = new Point(12, 12), Size = new Size(376, 40), Text = "Renames the PDF certificates of a folder." };
            Button BtnExit = new Button { Name = "BtnExit", Text = "E&xit", Location = new Point(298, 60), Size = new Size(90, 25) };
            BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.Controls.AddRange(new Control[] { lblMessage, BtnExit });
            this.ClientSize = new Size(400, 95);
            this.Name = "UtlRenamePDFFiles";
            this.Text = "Rename PDF Files";
        }
    }
}
