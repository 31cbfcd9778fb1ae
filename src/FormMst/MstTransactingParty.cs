/*
 * Maintains the MST_TRANSACTING_PARTY table from one window, with a grid of parties on the left
 * and the fields of one party on the right. Loading fills the state list and the grid, then clears
 * the fields. Clicking a grid row copies that row into the fields and records its key in
 * lngPartyId. Save checks the fields, then inserts when lngPartyId is 0 or updates that row
 * otherwise. Delete refuses parties used in TRN_TD and asks before deleting. Each successful save
 * or delete reloads the grid and returns the fields to new-entry mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PRINONEX.Classes;

namespace PRINONEX.FormMst
{
    /// <summary>
    /// Masters > Transacting Party: lists the rows of MST_TRANSACTING_PARTY and adds, edits and deletes them, with the
    /// transaction form's checks for the same fields. Its party lookup lists the parties whose INACTIVE_FLAG is 0.
    /// </summary>
    public class MstTransactingParty : Form
    {
        /// <summary>
        /// Runs every query of this form; the FormClosed handler disposes it, so nothing may use it
        /// after the form closes.
        /// </summary>
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        /// <summary>
        /// Scratch SQL text shared by FillGrid, ValidateFields, BtnSave_Click and BtnDelete_Click.
        /// BtnSave_Click must set it after ValidateFields returns, because that call leaves the
        /// duplicate-PAN query in it.
        /// </summary>
        private string strSQL = string.Empty;
        // 0 while a new party is entered, else the TRANSACTING_PARTY_ID of the row being edited.
        private long lngPartyId = 0;

        // The columns saved, in the order of the values that BtnSave_Click passes.
        private static readonly string[] strColumns = { "TRANSACTING_PARTY_NAME", "TRANSACTING_PARTY_PAN", "TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS",
            "TRANSACTING_PARTY_FORM_60_61_INDICATOR", "TRANSACTING_PARTY_FLAT_NO", "TRANSACTING_PARTY_FLOOR_NO", "TRANSACTING_PARTY_BUILDING_NAME",
            "TRANSACTING_PARTY_BLOCK", "TRANSACTING_PARTY_ROAD", "TRANSACTING_PARTY_CITY", "TRANSACTING_PARTY_STATE_ID",
            "TRANSACTING_PARTY_DISTRICT_ID", "TRANSACTING_PARTY_PIN", "INACTIVE_FLAG" };

        private DataGridView dgvParty;
        private TextBox txtTPName, txtTPPAN, txtTPFlatNo, txtTPFloorNo, txtTPBuildingName, txtTPBlock, txtTPRoad, txtTPCity, txtTPPIN;
        private ComboBox cmbTPState, cmbTPDistrict;
        private CheckBox chkGovt, chkForm6061, chkInactive;
        public Button BtnNew, BtnSave, BtnDelete, BtnExit;

        public MstTransactingParty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The state list is filled first so that ClearFields can reset its selection.
        /// </summary>
        private void MstTransactingParty_Load(object sender, EventArgs e)
        {
            MstFiler.T_FillComboBox(dmlService, cmbTPState, "SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME");
            FillGrid();
            ClearFields();
        }

        private void cmbTPState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the district list for the chosen state, so a district can only be selected
            // after its state.
            MstFiler.T_FillComboBox(dmlService, cmbTPDistrict, "SELECT DISTRICT_ID, DISTRICT_NAME FROM MST_DISTRICT WHERE STATE_ID = @P0 ORDER BY DISTRICT_NAME", MstFiler.T_ComboBoxValue(cmbTPState));
        }

        private void txtTPPAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A keystroke that gTANNoPANNoValidation refuses for a PAN is dropped; the whole PAN
            // is checked again on save.
            if (!PrinoNex.gTANNoPANNoValidation(txtTPPAN, e, T_TANPAN.PAN)) e.Handled = true;
        }

        private void FillGrid()
        {
            // Column 0 is the key and columns 1 and 2 are the renamed name and PAN. The other
            // twelve strColumns keep their names, so dgvParty_CellClick reads them by name.
            strSQL = "SELECT TRANSACTING_PARTY_ID, TRANSACTING_PARTY_NAME AS [Party Name], TRANSACTING_PARTY_PAN AS PAN, " + string.Join(", ", strColumns.Skip(2)) +
                     " FROM MST_TRANSACTING_PARTY ORDER BY TRANSACTING_PARTY_NAME";
            dgvParty.DataSource = dmlService.J_ExecSqlReturnDataSet(strSQL).Tables[0];
            for (int i = 0; i < dgvParty.Columns.Count; i++)
                dgvParty.Columns[i].Visible = i == 1 || i == 2;
            dgvParty.Columns[1].Width = 220;
        }

        private void ClearFields()
        {
            lngPartyId = 0;
            foreach (TextBox txtBox in new[] { txtTPName, txtTPPAN, txtTPFlatNo, txtTPFloorNo, txtTPBuildingName, txtTPBlock, txtTPRoad, txtTPCity, txtTPPIN })
                txtBox.Text = "";
            // When the selection changes, the state handler refills the district list.
            cmbTPState.SelectedIndex = -1;
            chkGovt.Checked = false;
            chkForm6061.Checked = false;
            chkInactive.Checked = false;
            txtTPName.Select();
        }

        /// <summary>
        /// Clicking a row of the list loads that party for editing.
        /// </summary>
        private void dgvParty_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataRowView drvParty = (DataRowView)dgvParty.Rows[e.RowIndex].DataBoundItem;

            // Remembered so that Save updates this row and Delete targets it.
            lngPartyId = Convert.ToInt64(drvParty["TRANSACTING_PARTY_ID"]);
            // Name and PAN are read by position because the query renamed them.
            txtTPName.Text = Convert.ToString(drvParty[1]);
            txtTPPAN.Text = Convert.ToString(drvParty[2]);
            // Only a stored G ticks the box; NG, any other text or null leaves it clear.
            chkGovt.Checked = Convert.ToString(drvParty["TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS"]) == "G";
            chkForm6061.Checked = Convert.ToString(drvParty["TRANSACTING_PARTY_FORM_60_61_INDICATOR"]) == "Y";
            txtTPFlatNo.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_FLAT_NO"]);
            txtTPFloorNo.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_FLOOR_NO"]);
            txtTPBuildingName.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_BUILDING_NAME"]);
            txtTPBlock.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_BLOCK"]);
            txtTPRoad.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_ROAD"]);
            txtTPCity.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_CITY"]);
            // The state is selected before the district, since selecting it refills the list in
            // which the district value is looked up.
            MstFiler.T_SelectComboBoxValue(cmbTPState, drvParty["TRANSACTING_PARTY_STATE_ID"]);
            MstFiler.T_SelectComboBoxValue(cmbTPDistrict, drvParty["TRANSACTING_PARTY_DISTRICT_ID"]);
            txtTPPIN.Text = Convert.ToString(drvParty["TRANSACTING_PARTY_PIN"]);
            chkInactive.Checked = cmnService.J_NullToZero(drvParty["INACTIVE_FLAG"]) != 0;
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // A failed check has already shown its message, so nothing is written.
            if (!ValidateFields()) return;

            // The transaction form writes the same two flags: G or NG, and Y or N.
            object[] Values = { txtTPName.Text.Trim(), txtTPPAN.Text.Trim().ToUpper(), chkGovt.Checked ? "G" : "NG", chkForm6061.Checked ? "Y" : "N",
                txtTPFlatNo.Text.Trim(), txtTPFloorNo.Text.Trim(), txtTPBuildingName.Text.Trim(), txtTPBlock.Text.Trim(), txtTPRoad.Text.Trim(),
                txtTPCity.Text.Trim(), MstFiler.T_ComboBoxValue(cmbTPState), MstFiler.T_ComboBoxValue(cmbTPDistrict), txtTPPIN.Text.Trim(),
                chkInactive.Checked ? 1 : 0, lngPartyId };

            // The first fourteen Values follow strColumns in order and lngPartyId is the
            // fifteenth, for the update's key. A new column needs its value at the same place.
            strSQL = lngPartyId == 0 ? MstFiler.T_InsertSQL("MST_TRANSACTING_PARTY", strColumns) : MstFiler.T_UpdateSQL("MST_TRANSACTING_PARTY", strColumns, "TRANSACTING_PARTY_ID");
            if (!dmlService.J_ExecSql(dmlService.J_ParameterCommand(Values), strSQL))
            {
                cmnService.J_UserMessage("Transacting Party could not be saved");
                return;
            }

            FillGrid();
            ClearFields();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (lngPartyId == 0)
            {
                cmnService.J_UserMessage("Select the Transacting Party to delete from the list");
                return;
            }

            // The transaction form reads its entries with an inner join to the party: a party with entries is not
            // deleted; the form asks for Inactive to be ticked and saved, so that the lookup no longer offers it.
            strSQL = "SELECT COUNT(*) FROM TRN_TD WHERE TRANSACTING_PARTY_ID = @P0";
            // Any TRN_TD row with this key blocks the delete.
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParameterCommand(lngPartyId), strSQL)) > 0)
            {
                cmnService.J_UserMessage("Transacting Party has transactions and cannot be deleted: tick Inactive and save instead");
                return;
            }

            if (cmnService.J_UserMessage("Delete the Transacting Party '" + txtTPName.Text + "' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            strSQL = "DELETE FROM MST_TRANSACTING_PARTY WHERE TRANSACTING_PARTY_ID = @P0";
            if (!dmlService.J_ExecSql(dmlService.J_ParameterCommand(lngPartyId), strSQL))
            {
                cmnService.J_UserMessage("Transacting Party could not be deleted");
                return;
            }

            FillGrid();
            ClearFields();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MstTransactingParty_FormClosed(object sender, FormClosedEventArgs e)
        {
            dmlService.Dispose();
        }

        /// <summary>
        /// The checks run in this order: name, blank PAN, PAN format, duplicate PAN, address. The
        /// first failure shows its message and returns false.
        /// </summary>
        private Boolean ValidateFields()
        {
            if (!MstFiler.T_ValidateName(cmnService, PrinoNex, txtTPName, "Transacting Party Name")) return false;

            if (txtTPPAN.Text.Trim() == "")
            {
                cmnService.J_UserMessage("PAN No. - Cannot be Blank");
                txtTPPAN.Select();
                return false;
            }

            // An empty result from ValidatePAN marks a PAN in the wrong format.
            if (PrinoNex.ValidatePAN(txtTPPAN.Text.Trim().ToUpper()) == "")
            {
                cmnService.J_UserMessage("Incorrect Format of the PAN No.");
                txtTPPAN.Select();
                return false;
            }

            // As in the transaction form, one PAN belongs to one party.
            strSQL = "SELECT COUNT(*) FROM MST_TRANSACTING_PARTY WHERE TRANSACTING_PARTY_PAN = @P0 AND TRANSACTING_PARTY_ID <> @P1";
            // Compares the upper-cased PAN, as Save stores it, and skips the party's own row.
            // Editing party 7 without changing its PAN finds only row 7, which is excluded, so the
            // count is 0.
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParameterCommand(txtTPPAN.Text.Trim().ToUpper(), lngPartyId), strSQL)) > 0)
            {
                cmnService.J_UserMessage("Transacting Party with same [PAN] exists");
                txtTPPAN.Select();
                return false;
            }

            return MstFiler.T_ValidateAddress(cmnService, txtTPRoad, txtTPCity, txtTPPIN, cmbTPState, cmbTPDistrict);
        }

        /// <summary>
        /// AddField puts a caption at x 356 and its control at x 510 at intTop, then moves intTop
        /// down 25. The fourteen fields start at 8, 33, 58 and so on, with the last at 8 + 13 × 25
        /// = 333, above the buttons at 410.
        /// </summary>
        private void InitializeComponent()
        {
            int intTop = 8;
            T AddField<T>(string Caption, T ctlField, string Name) where T : Control
            {
                this.Controls.Add(new Label { Text = Caption, Location = new Point(356, intTop + 3), Size = new Size(150, 17) });
                ctlField.Name = Name;
                ctlField.Location = new Point(510, intTop);
                ctlField.Size = new Size(270, 21);
                this.Controls.Add(ctlField);
                intTop += 25;
                return ctlField;
            }

            this.dgvParty = new DataGridView { Name = "dgvParty", Location = new Point(8, 8), Size = new Size(340, 395), ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.dgvParty.CellClick += new DataGridViewCellEventHandler(this.dgvParty_CellClick);
            this.Controls.Add(this.dgvParty);

            this.txtTPName = AddField("Party Name *", new TextBox { MaxLength = 75 }, "txtTPName");
            this.txtTPPAN = AddField("PAN *", new TextBox { MaxLength = 10, CharacterCasing = CharacterCasing.Upper }, "txtTPPAN");
            this.chkGovt = AddField("Government", new CheckBox(), "chkGovt");
            this.chkForm6061 = AddField("Form 60/61", new CheckBox(), "chkForm6061");
            this.txtTPFlatNo = AddField("Flat No.", new TextBox { MaxLength = 8 }, "txtTPFlatNo");
            this.txtTPFloorNo = AddField("Floor No.", new TextBox { MaxLength = 3 }, "txtTPFloorNo");
            this.txtTPBuildingName = AddField("Building Name", new TextBox { MaxLength = 25 }, "txtTPBuildingName");
            this.txtTPBlock = AddField("Block", new TextBox { MaxLength = 4 }, "txtTPBlock");
            this.txtTPRoad = AddField("Road *", new TextBox { MaxLength = 60 }, "txtTPRoad");
            this.txtTPCity = AddField("City *", new TextBox { MaxLength = 25 }, "txtTPCity");
            this.cmbTPState = AddField("State *", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbTPState");
            this.cmbTPDistrict = AddField("District *", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbTPDistrict");
            this.txtTPPIN = AddField("PIN", new TextBox { MaxLength = 6 }, "txtTPPIN");
            this.chkInactive = AddField("Inactive", new CheckBox(), "chkInactive");
            this.txtTPPAN.KeyPress += new KeyPressEventHandler(this.txtTPPAN_KeyPress);
            this.cmbTPState.SelectedIndexChanged += new EventHandler(this.cmbTPState_SelectedIndexChanged);

            this.BtnNew = new Button { Name = "BtnNew", Text = "&New", Location = new Point(356, 410), Size = new Size(90, 25) };
            this.BtnSave = new Button { Name = "BtnSave", Text = "&Save", Location = new Point(452, 410), Size = new Size(90, 25) };
            this.BtnDelete = new Button { Name = "BtnDelete", Text = "&Delete", Location = new Point(548, 410), Size = new Size(90, 25) };
            this.BtnExit = new Button { Name = "BtnExit", Text = "E&xit", Location = new Point(690, 410), Size = new Size(90, 25) };
            this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.Controls.AddRange(new Control[] { this.BtnNew, this.BtnSave, this.BtnDelete, this.BtnExit });

            this.ClientSize = new Size(790, 443);
            this.Name = "MstTransactingParty";
            this.Text = "Transacting Party";
            this.Load += new EventHandler(this.MstTransactingParty_Load);
            this.FormClosed += new FormClosedEventHandler(this.MstTransactingParty_FormClosed);
        }
    }
}
