/*
 * Shows the states of MST_STATE, with their Id, name and code, in a read-only grid that fills the
 * form, sorted by Id. The rows are read once at load, and the database service is disposed when
 * the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormPar
{
    /// <summary>
    /// State Master: the states of MST_STATE with their codes, which the masters and the return file use.
    /// </summary>
    public class MstState : Form
    {
        private DMLService dmlService = new DMLService();
        private DataGridView dgvState;

        public MstState()
        {
            InitializeComponent();
        }

        private void MstState_Load(object sender, EventArgs e)
        {
            dgvState.DataSource = dmlService.J_ExecSqlReturnDataSet("SELECT STATE_ID AS [Id], STATE_NAME AS [State], STATE_CODE AS [Code] FROM MST_STATE ORDER BY STATE_ID").Tables[0];
            // The widths are set by position after binding: 0 is Id, 1 is State and 2 is Code, the
            // order of the SELECT list.
            dgvState.Columns[0].Width = 40;
            dgvState.Columns[1].Width = 280;
            dgvState.Columns[2].Width = 60;
        }

        private void MstState_FormClosed(object sender, FormClosedEventArgs e)
        {
            dmlService.Dispose();
        }

        private void InitializeComponent()
        {
            this.dgvState = new DataGridView { Name = "dgvState", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.Controls.Add(this.dgvState);
            this.ClientSize = new Size(420, 400);
            this.Name = "MstState";
            this.Text = "State Master";
            this.Load += new EventHandler(this.MstState_Load);
            this.FormClosed += new FormClosedEventHandler(this.MstState_FormClosed);
        }
    }
}
