/*
 * Builds in code a fixed About dialog showing the project name, version and, when set, the
 * licensee.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormUtl
{
    /// <summary>
    /// Help > About: the program's name, version and licensee.
    /// </summary>
    public class UtlAbout : Form
    {
        public UtlAbout()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            string strLicensee = PRINONEX.Classes.PRINONEX.T_pProductUser;
            Label lblAbout = new Label { Name = "lblAbout", Location = new Point(12, 12), Size = new Size(326, 60),
                Text = J_Var.J_pProjectName + "  Version " + Application.ProductVersion + "\nAnnual Information Return" +
                       (string.IsNullOrEmpty(strLicensee) ? "" : "\nLicensed to " + strLicensee) };
            Button BtnOK = new Button { Name = "BtnOK", Text = "&OK", Location = new Point(248, 80), Size = new Size(90, 25), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { lblAbout, BtnOK });
            this.AcceptButton = BtnOK;
            this.ClientSize = new Size(350, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "UtlAbout";
            this.Text = "About " + J_Var.J_pProjectName;
        }
    }
}
