using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormPar
{
    /// <summary>
    /// Quick links to the main window's jobs: the main window opens it at load and keeps it open (Close All and the
    /// child-form checks pass over it by its Name). Each link performs the main window's menu item of that name.
    /// </summary>
    public class MstQuickLinks : Form
    {
        // The menu items linked, by their names in the main window's menu.
        private static readonly string[] strMenuItems = { "mnuFiler", "mnuTransactingParty", "mnuTransaction", "mnuBuildIndex" };

        public MstQuickLinks()
        {
            InitializeComponent();
        }

        private void MstQuickLinks_Load(object sender, EventArgs e)
        {
            Form frmMain = this.MdiParent ?? J_Var.frmMain;
            if (frmMain == null || frmMain.MainMenuStrip == null) return;

            int intTop = 10;
            foreach (string strMenuItem in strMenuItems)
            {
                ToolStripMenuItem mnuItem = FindMenuItem(frmMain.MainMenuStrip.Items, strMenuItem);
                if (mnuItem == null) continue;

                LinkLabel lnkItem = new LinkLabel { Name = "lnk" + strMenuItem.Substring(3), Text = mnuItem.Text.Replace("&", ""), Location = new Point(12, intTop), AutoSize = true };
                lnkItem.LinkClicked += (s, ev) => mnuItem.PerformClick();
                this.Controls.Add(lnkItem);
                intTop += 26;
            }
        }

        /// <summary>The menu item of that name at any depth of the menu (Mono's Items.Find looks at one level only).</summary>
        private static ToolStripMenuItem FindMenuItem(ToolStripItemCollection mnuItems, string Name)
        {
            foreach (ToolStripMenuItem mnuItem in mnuItems.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem mnuFound = mnuItem.Name == Name ? mnuItem : FindMenuItem(mnuItem.DropDownItems, Name);
                if (mnuFound != null) return mnuFound;
            }
            return null;
        }

        private void InitializeComponent()
        {
            this.ClientSize = new Size(180, 130);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Name = "MstQuickLinks";
            this.Text = "Quick Links";
            this.Load += new EventHandler(this.MstQuickLinks_Load);
        }
    }
}
