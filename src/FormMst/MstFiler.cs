/*
 * Keeps MST_FILER in step with a list and an entry panel. Loading fills the status, state and CIT
 * lists and the grid, and choosing a state refills the districts. A row click copies that row into
 * the fields and records its FILER_ID in lngFilerId. Save validates, gathers the values in
 * strColumns order and inserts when lngFilerId is 0, else updates that row. The static helpers
 * build @P-numbered SQL and map DataRowView combo items to and from their ids.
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
    /// Masters > Filer: lists the rows of MST_FILER and adds, edits and deletes them. The transaction form lists the
    /// filers whose INACTIVE_FLAG is 0 and reads each filer with inner joins to PAR_STATUS, MST_STATE and
    /// MST_DISTRICT, so status, state and district are mandatory here.
    /// </summary>
    public class MstFiler : Form
    {
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private PRINONEX.Classes.PRINONEX PrinoNex = new PRINONEX.Classes.PRINONEX();

        /// <summary>
        /// Shared by every handler: each one sets it just before running its command, so it only
        /// holds the last query.
        /// </summary>
        private string strSQL = string.Empty;
        // 0 while a new filer is entered, else the FILER_ID of the row being edited.
        private long lngFilerId = 0;

        // The columns saved, in the order of the values that BtnSave_Click passes.
        private static readonly string[] strColumns = { "FILER_NAME", "FILER_TAN", "FILER_PAN", "FILER_FLAT_NO", "FILER_FLOOR_NO",
            "FILER_BUILDING_NAME", "FILER_BLOCK", "FILER_ROAD", "FILER_CITY", "FILER_STATE_ID", "FILER_DISTRICT_ID", "FILER_PIN",
            "FILER_STATUS_ID", "FILER_DIT_ID", "FILER_RP_NAME", "FILER_RP_FATHER_NAME", "FILER_RP_DESIG", "INACTIVE_FLAG" };

        private DataGridView dgvFiler;
        private TextBox txtFilerName, txtFilerTAN, txtFilerPAN, txtFlatNo, txtFloorNo, txtBuildingName, txtBlock, txtRoad, txtCity, txtPIN;
        private TextBox txtRPName, txtRPFatherName, txtRPDesig;
        private ComboBox cmbStatus, cmbState, cmbDistrict, cmbDIT;
        private CheckBox chkInactive;
        public Button BtnNew, BtnSave, BtnDelete, BtnExit;

        public MstFiler()
        {
            InitializeComponent();
        }

        private void MstFiler_Load(object sender, EventArgs e)
        {
            // The district list is not filled here: it depends on the chosen state and is filled
            // by cmbState_SelectedIndexChanged.
            T_FillComboBox(dmlService, cmbStatus, "SELECT STATUS_ID, STATUS_DESC FROM PAR_STATUS ORDER BY STATUS_ID");
            T_FillComboBox(dmlService, cmbState, "SELECT STATE_ID, STATE_NAME FROM MST_STATE ORDER BY STATE_NAME");
            T_FillComboBox(dmlService, cmbDIT, "SELECT CIT_CIB_ID, LOCATION FROM MST_CIT_CIB_CODES ORDER BY LOCATION");
            FillGrid();
            ClearFields();
        }

        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of state, including the reset to -1 in ClearFields, reloads the
            // districts; T_FillComboBox clears the items first, so a district of the old state
            // can't stay selected.
            T_FillComboBox(dmlService, cmbDistrict, "SELECT DISTRICT_ID, DISTRICT_NAME FROM MST_DISTRICT WHERE STATE_ID = @P0 ORDER BY DISTRICT_NAME", T_ComboBoxValue(cmbState));
        }

        private void txtFilerTAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key the shared check rejects is marked handled, so it never reaches the box.
            if (!PrinoNex.gTANNoPANNoValidation(txtFilerTAN, e, T_TANPAN.TAN)) e.Handled = true;
        }

        private void txtFilerPAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!PrinoNex.gTANNoPANNoValidation(txtFilerPAN, e, T_TANPAN.PAN)) e.Handled = true;
        }

        private void FillGrid()
        {
            // Name, TAN and PAN already have captions, so Skip(3) adds the other saved columns
            // once; FILER_ID stays at index 0 and name, TAN and PAN at 1 to 3, which
            // dgvFiler_CellClick reads by position.
            strSQL = "SELECT FILER_ID, FILER_NAME AS [Filer Name], FILER_TAN AS TAN, FILER_PAN AS PAN, " + string.Join(", ", strColumns.Skip(3)) +
                     " FROM MST_FILER ORDER BY FILER_NAME";
            dgvFiler.DataSource = dmlService.J_ExecSqlReturnDataSet(strSQL).Tables[0];
            for (int i = 0; i < dgvFiler.Columns.Count; i++)
                dgvFiler.Columns[i].Visible = i >= 1 && i <= 3;
            dgvFiler.Columns[1].Width = 136;
        }

        private void ClearFields()
        {
            lngFilerId = 0;
            foreach (TextBox txtBox in new[] { txtFilerName, txtFilerTAN, txtFilerPAN, txtFlatNo, txtFloorNo, txtBuildingName, txtBlock, txtRoad, txtCity, txtPIN, txtRPName, txtRPFatherName, txtRPDesig })
                txtBox.Text = "";
            cmbStatus.SelectedIndex = -1;
            // When a state was chosen this fires cmbState_SelectedIndexChanged, which reloads the
            // districts and drops their selection.
            cmbState.SelectedIndex = -1;
            cmbDIT.SelectedIndex = -1;
            chkInactive.Checked = false;
            txtFilerName.Select();
        }

        /// <summary>
        /// Clicking a row of the list loads that filer for editing.
        /// </summary>
        private void dgvFiler_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataRowView drvFiler = (DataRowView)dgvFiler.Rows[e.RowIndex].DataBoundItem;

            lngFilerId = Convert.ToInt64(drvFiler["FILER_ID"]);
            txtFilerName.Text = Convert.ToString(drvFiler[1]);
            txtFilerTAN.Text = Convert.ToString(drvFiler[2]);
            txtFilerPAN.Text = Convert.ToString(drvFiler[3]);
            txtFlatNo.Text = Convert.ToString(drvFiler["FILER_FLAT_NO"]);
            txtFloorNo.Text = Convert.ToString(drvFiler["FILER_FLOOR_NO"]);
            txtBuildingName.Text = Convert.ToString(drvFiler["FILER_BUILDING_NAME"]);
            txtBlock.Text = Convert.ToString(drvFiler["FILER_BLOCK"]);
            txtRoad.Text = Convert.ToString(drvFiler["FILER_ROAD"]);
            txtCity.Text = Convert.ToString(drvFiler["FILER_CITY"]);
            // The state must be chosen before the district: selecting it fires
            // cmbState_SelectedIndexChanged, which loads that state's districts, and only then can
            // the next line find the district id among the items.
            T_SelectComboBoxValue(cmbState, drvFiler["FILER_STATE_ID"]);
            T_SelectComboBoxValue(cmbDistrict, drvFiler["FILER_DISTRICT_ID"]);
            txtPIN.Text = Convert.ToString(drvFiler["FILER_PIN"]);
            T_SelectComboBoxValue(cmbStatus, drvFiler["FILER_STATUS_ID"]);
            T_SelectComboBoxValue(cmbDIT, drvFiler["FILER_DIT_ID"]);
            txtRPName.Text = Convert.ToString(drvFiler["FILER_RP_NAME"]);
            txtRPFatherName.Text = Convert.ToString(drvFiler["FILER_RP_FATHER_NAME"]);
            txtRPDesig.Text = Convert.ToString(drvFiler["FILER_RP_DESIG"]);
            chkInactive.Checked = cmnService.J_NullToZero(drvFiler["INACTIVE_FLAG"]) != 0;
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateFields()) return;

            // The first 18 values follow strColumns one for one (@P0 to @P17); unchosen combos
            // give DBNull.Value, and lngFilerId comes last as @P18, the key of the update.
            object[] Values = { txtFilerName.Text.Trim(), txtFilerTAN.Text.Trim().ToUpper(), txtFilerPAN.Text.Trim().ToUpper(), txtFlatNo.Text.Trim(),
                txtFloorNo.Text.Trim(), txtBuildingName.Text.Trim(), txtBlock.Text.Trim(), txtRoad.Text.Trim(), txtCity.Text.Trim(),
                T_ComboBoxValue(cmbState), T_ComboBoxValue(cmbDistrict), txtPIN.Text.Trim(), T_ComboBoxValue(cmbStatus), T_ComboBoxValue(cmbDIT),
                txtRPName.Text.Trim(), txtRPFatherName.Text.Trim(), txtRPDesig.Text.Trim(), chkInactive.Checked ? 1 : 0, lngFilerId };

            // The update reads SET FILER_NAME = @P0, ..., INACTIVE_FLAG = @P17 WHERE FILER_ID =
            // @P18; the insert names only @P0 to @P17.
            strSQL = lngFilerId == 0 ? T_InsertSQL("MST_FILER", strColumns) : T_UpdateSQL("MST_FILER", strColumns, "FILER_ID");
            // On failure the fields and lngFilerId are kept, so the user can correct them and save
            // again.
            if (!dmlService.J_ExecSql(dmlService.J_ParameterCommand(Values), strSQL))
            {
                cmnService.J_UserMessage("Filer could not be saved");
                return;
            }

            // The grid is reloaded from the table so new and changed rows show, and ClearFields
            // then returns to a blank new entry.
            FillGrid();
            ClearFields();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // lngFilerId is only set by a grid row click, so 0 means nothing is selected.
            if (lngFilerId == 0)
            {
                cmnService.J_UserMessage("Select the Filer to delete from the list");
                return;
            }

            // The returns keep their own copy of the filer in TRN_FILER_INFO: a filer with returns is not deleted; the
            // form asks for Inactive to be ticked and saved, so that the transaction form no longer lists it.
            strSQL = "SELECT COUNT(*) FROM TRN_FILER_INFO WHERE FILER_ID = @P0";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_ParameterCommand(lngFilerId), strSQL)) > 0)
            {
                cmnService.J_UserMessage("Filer has returns and cannot be deleted: tick Inactive and save instead");
                return;
            }

            if (cmnService.J_UserMessage("Delete the Filer '" + txtFilerName.Text + "' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            strSQL = "DELETE FROM MST_FILER WHERE FILER_ID = @P0";
            if (!dmlService.J_ExecSql(dmlService.J_ParameterCommand(lngFilerId), strSQL))
            {
                cmnService.J_UserMessage("Filer could not be deleted");
                return;
            }

            FillGrid();
            ClearFields();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MstFiler_FormClosed(object sender, FormClosedEventArgs e)
        {
            dmlService.Dispose();
        }

        private Boolean ValidateFields()
        {
            // The first check that fails shows its message, focuses its control and stops the
            // save.
            if (!T_ValidateName(cmnService, PrinoNex, txtFilerName, "Filer Name")) return false;

            if (txtFilerTAN.Text.Trim() != "" && !T_ValidateTAN(cmnService, txtFilerTAN.Text.Trim()))
            {
                cmnService.J_UserMessage("Incorrect Format of the TAN No.");
                txtFilerTAN.Select();
                return false;
            }

            if (txtFilerPAN.Text.Trim() == "")
            {
                cmnService.J_UserMessage("PAN No. - Cannot be Blank");
                txtFilerPAN.Select();
                return false;
            }

            // An empty string back from ValidatePAN is taken as a wrongly formatted PAN.
            if (PrinoNex.ValidatePAN(txtFilerPAN.Text.Trim().ToUpper()) == "")
            {
                cmnService.J_UserMessage("Incorrect Format of the PAN No.");
                txtFilerPAN.Select();
                return false;
            }

            if (!T_ValidateAddress(cmnService, txtRoad, txtCity, txtPIN, cmbState, cmbDistrict)) return false;

            if (cmbStatus.SelectedIndex < 0)
            {
                cmnService.J_UserMessage("Status - Cannot be Blank");
                cmbStatus.Select();
                return false;
            }

            return true;
        }

        #region Checks shared with MstTransactingParty (the transaction form's rules for the same fields)

        /// <summary>Name: not blank, no '^', at least 3 characters, no junk value.</summary>
        internal static bool T_ValidateName(CommonService cmnService, PRINONEX.Classes.PRINONEX PrinoNex, TextBox txtName, string Caption)
        {
            string strMessage = "";
            string strName = txtName.Text.Trim().ToUpper();
            // Only the first failing rule gives the message: for "AB" it is the 3-character rule,
            // and "nil" is refused because the test runs on the upper-cased text.
            if (strName == "")
                strMessage = Caption + " - Cannot be Blank";
            else if (PrinoNex.T_DetectCaret(strName, "^"))
                strMessage = Caption + " - '^' not allowed";
            else if (strName.Length < 3)
                strMessage = Caption + " - should not be less than 3 characters";
            else if (strName == "NOT APPLICABLE" || strName == "NOT AVAILABLE" || strName == "NIL")
                strMessage = Caption + " - should not contain junk values as " + txtName.Text;
            if (strMessage == "") return true;

            cmnService.J_UserMessage(strMessage);
            txtName.Select();
            return false;
        }

        /// <summary>TAN: four letters, five digits, a letter.</summary>
        internal static bool T_ValidateTAN(CommonService cmnService, string TAN)
        {
            // The length of 10 is tested first, so the three slices below always have characters
            // to take; && stops at the first part that fails.
            return TAN.Length == 10 && cmnService.J_CheckAlphabetsNumeric(cmnService.J_Left(TAN, 4), J_DataType.Character)
                && cmnService.J_CheckAlphabetsNumeric(cmnService.J_Mid(TAN, 4, 5), J_DataType.Numeric)
                && cmnService.J_CheckAlphabetsNumeric(cmnService.J_Right(TAN, 1), J_DataType.Character);
        }

        /// <summary>Road, City, State and District mandatory; a PIN, when given, of 6 digits from 110001.</summary>
        internal static bool T_ValidateAddress(CommonService cmnService, TextBox txtRoad, TextBox txtCity, TextBox txtPIN, ComboBox cmbState, ComboBox cmbDistrict)
        {
            long lngPIN = 0;
            if (txtRoad.Text.Trim() == "") { cmnService.J_UserMessage("Road - Cannot be Blank"); txtRoad.Select(); return false; }
            if (txtCity.Text.Trim() == "") { cmnService.J_UserMessage("City - Cannot be Blank"); txtCity.Select(); return false; }
            // An empty PIN passes; otherwise it needs 6 characters parsing to at least 110001 and
            // not 999999: "110001" passes, "100000" is too low, "11000A" fails to parse.
            if (txtPIN.Text.Length > 0 && (txtPIN.Text.Length != 6 || !long.TryParse(txtPIN.Text, out lngPIN) || lngPIN == 999999 || lngPIN < 110001))
            {
                cmnService.J_UserMessage("Incorrect Format of PIN");
                txtPIN.Select();
                return false;
            }
            if (cmbState.SelectedIndex < 0) { cmnService.J_UserMessage("State - Cannot be Blank"); cmbState.Select(); return false; }
            if (cmbDistrict.SelectedIndex < 0) { cmnService.J_UserMessage("District - Cannot be Blank"); cmbDistrict.Select(); return false; }
            return true;
        }

        #endregion

        #region Parameterised SQL and list combos (shared with MstTransactingParty)

        internal static string T_InsertSQL(string TableName, string[] Columns)
        {
            // Parameters are numbered by position: for columns {A, B} this gives INSERT INTO T (A,
            // B) VALUES (@P0, @P1), so the values must be passed in the same order.
            return "INSERT INTO " + TableName + " (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Columns.Select((c, i) => "@P" + i)) + ")";
        }

        /// <summary>The UPDATE of one row: the key's value follows the columns' values.</summary>
        internal static string T_UpdateSQL(string TableName, string[] Columns, string KeyColumn)
        {
            // For columns {A, B} and key K this gives UPDATE T SET A = @P0, B = @P1 WHERE K = @P2.
            return "UPDATE " + TableName + " SET " + string.Join(", ", Columns.Select((c, i) => c + " = @P" + i)) + " WHERE " + KeyColumn + " = @P" + Columns.Length;
        }

        /// <summary>Fills a combo with the rows of a query: the first column is the id, the second the text.</summary>
        internal static void T_FillComboBox(DMLService dmlService, ComboBox cmbComboBox, string strSQL, params object[] Values)
        {
            // The values are passed in the order of the query's @P0, @P1 and so on; a call without
            // values passes an empty array.
            DataTable dtbItems = dmlService.J_ExecSqlReturnDataSet(dmlService.J_ParameterCommand(Values), strSQL).Tables[0];
            cmbComboBox.Items.Clear();
            // Each item is a whole DataRowView: DisplayMember shows the second column, while
            // column 0 keeps the id that T_ComboBoxValue and T_SelectComboBoxValue read.
            cmbComboBox.DisplayMember = dtbItems.Columns[1].ColumnName;
            foreach (DataRowView drvItem in dtbItems.DefaultView)
                cmbComboBox.Items.Add(drvItem);
        }

        internal static object T_ComboBoxValue(ComboBox cmbComboBox)
        {
            return cmbComboBox.SelectedIndex < 0 ? DBNull.Value : ((DataRowView)cmbComboBox.SelectedItem)[0];
        }

        internal static void T_SelectComboBoxValue(ComboBox cmbComboBox, object Value)
        {
            // Clearing first leaves nothing selected when no item matches; ids are compared as
            // strings, so an int id from the list matches a long or decimal read from the filer
            // row.
            cmbComboBox.SelectedIndex = -1;
            for (int i = 0; i < cmbComboBox.Items.Count; i++)
                if (Convert.ToString(((DataRowView)cmbComboBox.Items[i])[0]) == Convert.ToString(Value))
                    cmbComboBox.SelectedIndex = i;
        }

        #endregion

        /// <summary>
        /// The local AddField lays the fields out in one column at x 510 with a label at x 356,
        /// moving intTop down 25 pixels per call, so the order of the calls is the order on screen.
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

            this.dgvFiler = new DataGridView { Name = "dgvFiler", Location = new Point(8, 8), Size = new Size(340, 470), ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.dgvFiler.CellClick += new DataGridViewCellEventHandler(this.dgvFiler_CellClick);
            this.Controls.Add(this.dgvFiler);

            this.txtFilerName = AddField("Filer Name *", new TextBox { MaxLength = 75 }, "txtFilerName");
            this.txtFilerTAN = AddField("TAN", new TextBox { MaxLength = 10, CharacterCasing = CharacterCasing.Upper }, "txtFilerTAN");
            this.txtFilerPAN = AddField("PAN *", new TextBox { MaxLength = 10, CharacterCasing = CharacterCasing.Upper }, "txtFilerPAN");
            this.cmbStatus = AddField("Status *", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbStatus");
            this.txtFlatNo = AddField("Flat No.", new TextBox { MaxLength = 8 }, "txtFlatNo");
            this.txtFloorNo = AddField("Floor No.", new TextBox { MaxLength = 3 }, "txtFloorNo");
            this.txtBuildingName = AddField("Building Name", new TextBox { MaxLength = 25 }, "txtBuildingName");
            this.txtBlock = AddField("Block", new TextBox { MaxLength = 4 }, "txtBlock");
            this.txtRoad = AddField("Road *", new TextBox { MaxLength = 60 }, "txtRoad");
            this.txtCity = AddField("City *", new TextBox { MaxLength = 25 }, "txtCity");
            this.cmbState = AddField("State *", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbState");
            this.cmbDistrict = AddField("District *", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbDistrict");
            this.txtPIN = AddField("PIN", new TextBox { MaxLength = 6 }, "txtPIN");
            this.cmbDIT = AddField("CIT (CIB)", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbDIT");
            this.txtRPName = AddField("Responsible Person", new TextBox { MaxLength = 75 }, "txtRPName");
            this.txtRPFatherName = AddField("Father's Name", new TextBox { MaxLength = 75 }, "txtRPFatherName");
            this.txtRPDesig = AddField("Designation", new TextBox { MaxLength = 75 }, "txtRPDesig");
            this.chkInactive = AddField("Inactive", new CheckBox(), "chkInactive");
            this.txtFilerTAN.KeyPress += new KeyPressEventHandler(this.txtFilerTAN_KeyPress);
            this.txtFilerPAN.KeyPress += new KeyPressEventHandler(this.txtFilerPAN_KeyPress);
            this.cmbState.SelectedIndexChanged += new EventHandler(this.cmbState_SelectedIndexChanged);

            this.BtnNew = new Button { Name = "BtnNew", Text = "&New", Location = new Point(356, 485), Size = new Size(90, 25) };
            this.BtnSave = new Button { Name = "BtnSave", Text = "&Save", Location = new Point(452, 485), Size = new Size(90, 25) };
            this.BtnDelete = new Button { Name = "BtnDelete", Text = "&Delete", Location = new Point(548, 485), Size = new Size(90, 25) };
            this.BtnExit = new Button { Name = "BtnExit", Text = "E&xit", Location = new Point(690, 485), Size = new Size(90, 25) };
            this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.Controls.AddRange(new Control[] { this.BtnNew, this.BtnSave, this.BtnDelete, this.BtnExit });

            this.ClientSize = new Size(790, 518);
            this.Name = "MstFiler";
            this.Text = "Filer";
            this.Load += new EventHandler(this.MstFiler_Load);
            this.FormClosed += new FormClosedEventHandler(this.MstFiler_FormClosed);
        }
    }
}
