/*
 * Event handlers for the report dialog's two selection grids, its output, certificate and
 * signature path buttons, and its export radio button. Most of them branch on
 * J_Var.J_pReportEnumIndex, so one control acts differently for each form type. When a row in
 * grdvDescription1 is clicked, its checkbox is set, and the dirty-state handler commits that edit
 * at once. grdvDescription1_CellValueChanged then reloads the deductee grid grdvDescription, the
 * CIT combo and the father-name box from the checked row's id. The export radio handler builds a
 * default output folder under the user's Documents folder, and the folder button can replace it.
 * Clicking a grdvNewDescription row stores Quarter, FinancialYear and FormNo for 24Q display; the
 * handlers share the fields blnExitGrid and strSQL.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Keeps a checkbox in column 0 of grdvDescription1 in step with row selection. The 24Q,
        /// 27Q and 26Q process modes allow one checked row at a time. Every other mode lets the
        /// user toggle any number of rows. Any exception, including a failed cast of a non-bool
        /// cell value, is caught and shown through cmnService.J_UserMessage instead of escaping the
        /// event.
        /// </summary>
        private void grdvDescription1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The three single-choice branches differ only in that the 24Q branch also toggles
                // blnExitGrid around its checkbox write.
                if (J_Var.J_pReportEnumIndex == (int)J_Report.AirService.ProcessFormNo24Q)
                {
                    // A RowIndex of -1 is a column-header click, which has no row or checkbox to
                    // change.
                    if (e.RowIndex == -1)
                        return;
                    /* For 24Q */
                    foreach (DataGridViewRow gridRow in grdvDescription1.Rows)
                    {
                        // This clears every checkbox that is null or true, including the one on
                        // the clicked row. The write below then checks the clicked row, so after
                        // any row click exactly that row is checked and selected. For example, if
                        // rows 0 and 2 were checked and row 5 is clicked, both are reset and only
                        // row 5 ends up checked.
                        if (gridRow.Cells[0].Value == null || (bool)gridRow.Cells[0].Value == true)
                            gridRow.Cells[0].Value = false;
                    }
                    // The hard cast requires column 0 to be a checkbox column; any other cell type
                    // throws and lands in the catch.
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        // MultiSelect is turned off before Selected is set, so the grid keeps only
                        // this row highlighted and matches the single checked box.
                        grdvDescription1.MultiSelect = false;
                        grdvDescription1.Rows[e.RowIndex].Selected = true;
                        // blnExitGrid is false only for the duration of the checkbox write. Any
                        // code run by that value change, such as a value-changed handler, sees
                        // false, and it is restored to true straight after.
                        blnExitGrid = false;
                        chkSelected.Value = true;
                        blnExitGrid = true;
                    }
                    else
                    {
                        grdvDescription1.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }
                }
                else if (J_Var.J_pReportEnumIndex == (int)J_Report.AirService.ProcessFormNo27Q)
                {
                    if (e.RowIndex == -1)
                        return;
                    /* For 27Q */
                    foreach (DataGridViewRow gridRow in grdvDescription1.Rows)
                    {
                        // Same single-choice reset as the 24Q branch: null or true becomes false
                        // on every row before the clicked row is checked.
                        if (gridRow.Cells[0].Value == null || (bool)gridRow.Cells[0].Value == true)
                            gridRow.Cells[0].Value = false;
                    }
                    // Unlike the 24Q branch, this branch writes the checkbox without changing
                    // blnExitGrid.
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        grdvDescription1.MultiSelect = false;
                        grdvDescription1.Rows[e.RowIndex].Selected = true;
                        chkSelected.Value = true;
                    }
                    else
                    {
                        grdvDescription1.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }
                }
                else if (J_Var.J_pReportEnumIndex == (int)J_Report.AirService.ProcessFormNo26Q)
                {
                    if (e.RowIndex == -1)
                        return;
                    /* For 26Q */
                    foreach (DataGridViewRow gridRow in grdvDescription1.Rows)
                    {
                        // 26Q uses the same clear-all-then-check pattern, so it also keeps at most
                        // one checked row.
                        if (gridRow.Cells[0].Value == null || (bool)gridRow.Cells[0].Value == true)
                            gridRow.Cells[0].Value = false;
                    }
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        grdvDescription1.MultiSelect = false;
                        grdvDescription1.Rows[e.RowIndex].Selected = true;
                        chkSelected.Value = true;
                    }
                    else
                    {
                        grdvDescription1.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }
                }
                else
                {
                    // Modes other than 24Q, 27Q and 26Q ignore header clicks too, but they keep
                    // earlier checks, because this branch has no reset loop.
                    if (e.RowIndex == -1)
                        return;
                    /* Other Forms */
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
                    // This is a plain toggle. An unchecked or never-set box becomes checked and
                    // its row selected, and a checked box is cleared and its row deselected.
                    // MultiSelect is switched on so that several highlighted rows can coexist.
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        grdvDescription1.MultiSelect = true;
                        grdvDescription1.Rows[e.RowIndex].Selected = true;
                        chkSelected.Value = true;
                    }
                    else
                    {
                        grdvDescription1.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }
                }

            }
            catch (Exception Ex)
            {
                // Only the message text reaches the user; the exception goes no further.
                cmnService.J_UserMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Reloads the dependent controls after a checkbox in grdvDescription1 changes, for the
        /// 24Q, 27Q and 26Q process modes. The id used everywhere comes from
        /// cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) and is spliced into each
        /// query string. With no id, the deductee grid is emptied through a query on id 0. With an
        /// id, four queries run in order: deductees, company state, matching CIT rows, and father
        /// name. There is no try block here, so a failing query propagates to the caller of the
        /// event.
        /// </summary>
        private void grdvDescription1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // strSelectedStates holds the single state name looked up for the checked company, and
            // it becomes the search text for the CIT query.
            string strSelectedStates = "";
            // Other report modes fall through the switch untouched, leaving the dependent controls
            // as they were.
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Report.AirService.ProcessFormNo24Q:
                    // An empty string from the selected-id helper is treated as "nothing checked".
                    // The helper is called again for every query below, so each query sees the
                    // grid's current checks.
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                    {
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        // BATCH_HEADER_ID = 0 is used as a filter that leaves the deductee grid
                        // with its headings but no rows. The CIT combo and the father-name box are
                        // cleared, so no stale values from an earlier row remain.
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        // strHeadings gives each column a caption and a width; "Deductee Name" is
                        // 500 wide and "Deductee PAN" is 100.
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        cmbComparisonCombo1.Items.Clear();
                        txtComparisonTextBox2.Text = "";
                    }
                    else
                    {
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        // The deductee list is filtered by BATCH_HEADER_ID equal to the checked
                        // id. DISTINCT means a name and PAN pair appearing in several detail rows
                        // shows once, in name order.
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        // chkSelectDeselect is reset because the deductee grid below it has just
                        // been refilled with new rows.
                        chkSelectDeselect.Checked = false;
                        // This query joins company to state, but it matches the checked id against
                        // HDR_COMPANY_ID, while the deductee and father-name queries match the
                        // same id against BATCH_HEADER_ID.
                        strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
                        // Convert.ToString turns a null or DBNull scalar into an empty string. In
                        // that case the LIKE pattern below becomes '%%', which matches every CIT
                        // row whose CIT_STATES is not null.
                        strSelectedStates = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        // Single quotes in the state name are doubled so the SQL literal stays
                        // closed; for example, A'B becomes A''B inside '%A''B%'. CIT_STATES only
                        // needs to contain the state name, so one CIT row can serve several
                        // states.
                        strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strSelectedStates.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
                        // If the combo cannot be filled, the method returns early, and the
                        // father-name box keeps whatever it showed before.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
                            return;
                        // Index 1, the second item, is chosen only when at least two items exist.
                        // With three loaded items the selection becomes 1, and with one item this
                        // code leaves the selection unset.
                        if (cmbComparisonCombo1.Items.Count > 1)
                            cmbComparisonCombo1.SelectedIndex = 1;
                        // The father name is read from COR_TRN_COMPANY by BATCH_HEADER_ID. A
                        // missing row gives an empty text box through Convert.ToString.
                        strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
                        txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    }
                    break;

                case (int)J_Report.AirService.ProcessFormNo27Q:
                    // 27Q repeats the 24Q steps exactly, with the same queries, headings and combo
                    // rule.
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                    {
                        /* When Empty */
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        cmbComparisonCombo1.Items.Clear();
                        txtComparisonTextBox2.Text = "";
                    }
                    else
                    {
                        /* when not empty */
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        chkSelectDeselect.Checked = false;
                        strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
                        strSelectedStates = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strSelectedStates.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
                            return;
                        if (cmbComparisonCombo1.Items.Count > 1)
                            cmbComparisonCombo1.SelectedIndex = 1;
                        strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
                        txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    }
                    break;


                case (int)J_Report.AirService.ProcessFormNo26Q:
                    // 26Q again repeats the 24Q steps; a change to the lookup logic has to be made
                    // in all three cases.
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
                    {
                        /* When Empty */
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        cmbComparisonCombo1.Items.Clear();
                        txtComparisonTextBox2.Text = "";
                    }
                    else
                    {
                        /* when not empty */
                        string[,] strHeadings = { { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                        strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
                        ReportService RptService = new ReportService();
                        RptService.J_PopulateGridView(grdvDescription, strSQL, strHeadings, ref cmbSearch, true);
                        chkSelectDeselect.Checked = false;
                        strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
                        strSelectedStates = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strSelectedStates.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
                            return;
                        if (cmbComparisonCombo1.Items.Count > 1)
                            cmbComparisonCombo1.SelectedIndex = 1;
                        strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
                        txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    }
                    break;
            }
        }
        /// <summary>
        /// A DataGridView keeps a checkbox toggle as an uncommitted edit until the current cell
        /// changes, so no value-changed event fires on the click itself.
        /// </summary>
        private void grdvDescription1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {


            if (grdvDescription1.IsCurrentCellDirty)
            {
                // Committing as soon as the cell turns dirty makes the new checkbox value take
                // effect immediately, so dependent reloads happen on the same click.
                grdvDescription1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Lets the user pick a base folder and stores it with a fixed per-form subfolder appended
        /// in txtOutputFolderPath. For example, choosing C:\Out for ProcessFormNo27EQ gives
        /// C:\Out\Form27D[27EQ]. A cancelled dialog, seen as an empty path, leaves the text box
        /// unchanged and sets a validation message instead.
        /// </summary>
        private void btnOutputFolderPath_Click(object sender, EventArgs e)
        {
            string strValidation = "";
            string strFolderOpenPath = "";
            switch (J_Var.J_pReportEnumIndex)
            {
                // Each case differs only in the dialog prompt and the subfolder name: Form16,
                // Form16-PartB, Form16A, Form16A[27Q] or Form27D[27EQ].
                case (int)J_Report.AirService.ProcessFormNo16:
                    strFolderOpenPath = cmnService.J_OpenFolderDialog("Please choose the Output path.");
                    if (strFolderOpenPath == "")
                    {
                        strValidation = "Select Folder to Save the Output File";
                    }
                    else
                        txtOutputFolderPath.Text = Path.Combine(strFolderOpenPath, "Form16");
                    break;

                case (int)J_Report.AirService.ProcessPartBCertificateFiling:
                    strFolderOpenPath = cmnService.J_OpenFolderDialog("Please choose the Output path.");
                    if (strFolderOpenPath == "")
                    {
                        strValidation = "Select Folder to Save the Output File";
                    }
                    else
                        txtOutputFolderPath.Text = Path.Combine(strFolderOpenPath, "Form16-PartB");
                    break;

                // The ProcessForm24Q, ProcessForm27Q and ProcessFormNo27EQ cases ask for an
                // "Output PDF path"; the first two cases use the plainer "Output path" prompt.
                case (int)J_Report.AirService.ProcessForm24Q:
                    strFolderOpenPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderOpenPath == "")
                    {
                        strValidation = "Select Folder to Save the Output File";
                    }
                    else
                        txtOutputFolderPath.Text = Path.Combine(strFolderOpenPath, "Form16A");
                    break;

                case (int)J_Report.AirService.ProcessForm27Q:
                    strFolderOpenPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderOpenPath == "")
                    {
                        strValidation = "Select Folder to Save the Output File";
                    }
                    else
                        txtOutputFolderPath.Text = Path.Combine(strFolderOpenPath, "Form16A[27Q]");
                    break;

                case (int)J_Report.AirService.ProcessFormNo27EQ:
                    strFolderOpenPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderOpenPath == "")
                    {
                        strValidation = "Select Folder to Save the Output File";
                    }
                    else
                        txtOutputFolderPath.Text = Path.Combine(strFolderOpenPath, "Form27D[27EQ]");
                    break;
            }
            // J_UserMessage is called on every path through the method, with an empty string when
            // a folder was picked or when the report mode matched no case.
            cmnService.J_UserMessage(strValidation, MessageBoxIcon.Asterisk);
            // Focus goes back to the folder button after the dialog or message closes.
            btnOutputFolderPath.Select();
        }
        private void btnCertificatePath_Click(object sender, EventArgs e)
        {

            string strCertificateFolderPath = "";
            // Only ProcessPartBCertificateFiling takes a certificate folder; in every other mode
            // the button does nothing.
            switch (J_Var.J_pReportEnumIndex)
            {

                case (int)J_Report.AirService.ProcessPartBCertificateFiling:
                    // strCertificateFolderPath holds the chosen folder. An empty result keeps the
                    // previous path.
                    strCertificateFolderPath = cmnService.J_OpenFolderDialog("Please choose the Traces Certificate path.");
                    // The chosen folder is trimmed of surrounding white space before it is stored.
                    if (strCertificateFolderPath == "")
                    {
                    }
                    else
                        txtCertificatePath.Text = strCertificateFolderPath.Trim();
                    break;
            }
        }
        /// <summary>
        /// Lets the user choose a signing certificate file. The dialog filter shows only .pfx
        /// files. Cancelling leaves txtSignaturePath as it was.
        /// </summary>
        private void btnSignaturePath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Certificate files *.pfx|*.pfx";
                dialog.Title = "Select a file";
                // Only the OK result copies the full file path; any other result keeps the earlier
                // path.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtSignaturePath.Text = dialog.FileName;
                }
            }
            catch (Exception Ex)
            {
                // A failure while showing the dialog is reported as a message and not thrown.
                cmnService.J_UserMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Rearranges the output panels whenever the output choice changes, and fills in a default
        /// output folder. The folder is built as Documents\&lt;text inside the first [ ] of the
        /// company combo&gt;_&lt;cmbCombo1 text&gt;\&lt;form subfolder&gt;. Form 16 and Part B
        /// offer both export with signature and printer output. The 24Q, 27Q and 27EQ cases only
        /// react to rbnPrinter. In every case, any other state hides the groups and clears the
        /// paths and password.
        /// </summary>
        private void rbnExport_CheckedChanged(object sender, EventArgs e)
        {
            // Report modes without a case leave every control as it is.
            switch (J_Var.J_pReportEnumIndex)
            {
                case (int)J_Report.AirService.ProcessFormNo16:
                    // In export mode the signature path, its browse button and the password box
                    // are shown. grpSort is reused as a two-option signature source chooser with
                    // "P12/PFX file" and "Windows Store".
                    if (rbnExport.Checked)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = true;
                        grpSort.Text = "Type of Digital Signature";
                        grpSort.Height = 37;
                        grpSort.Width = 307;
                        // Only X is moved for grpSort, so it keeps its vertical position. Its
                        // option buttons are placed on row 14 inside the resized 37-pixel group.
                        grpSort.Location = new Point(680, grpSort.Location.Y);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        /* For Digital Signature Option Buttons - Ends Here */
                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // Splitting on both brackets puts the bracketed text at index 1. For
                        // example, "Name [ABC]" splits to "Name ", "ABC" and "", so the folder
                        // starts ABC_. Text without a '[' yields one part, and index 1 then
                        // throws; nothing here catches it.
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        // Personal resolves to the user's Documents folder, so a new default path
                        // replaces anything typed or picked earlier.
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        grpExportToPDF.Location = new Point(325, 92);

                    }
                    else if (rbnPrinter.Checked)
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        // Printer mode hides the signature controls but still shows
                        // grpExportToPDF, retitled "Export to PDF", with the same default folder.
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */

                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 92);
                    }
                    else
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */
                        txtOutputFolderPath.Text = "";
                        // Clearing the signature path and password means a later switch to export
                        // starts without old credentials on the form.
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;

                // Part B sets up the same signature layout as Form 16, and it also shows the
                // optional merge group for TRACES Part A files.
                case (int)J_Report.AirService.ProcessPartBCertificateFiling:
                    if (rbnExport.Checked)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = true;
                        grpSort.Text = "Type of Digital Signature";
                        grpSort.Height = 37;
                        grpSort.Width = 307;
                        grpSort.Location = new Point(680, grpSort.Location.Y);
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        // Unlike the Form 16 case, Part B preselects the P12/PFX option, so a
                        // signature source is always chosen in export mode.
                        rbnSort1.Checked = true;
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        /* For Digital Signature Option Buttons - Ends Here */
                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        // The company code again comes from cmbCombo2 and the subfolder is
                        // Form16-PartB.
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16-PartB"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        // The export group sits at Y 80 here, 12 pixels higher than for Form 16.
                        // This makes room for the merge group placed below it at Y 173.
                        grpExportToPDF.Location = new Point(325, 80);
                        grpMergeCertificate.Text = "Merge PDF with TRACES's Form16-Part A (optional)";
                        grpMergeCertificate.Visible = true;
                        lblForm16APartACertificatePath.Text = "TRACES's Form16-Part A folder path";
                        grpMergeCertificate.Location = new Point(325, 173);

                    }
                    else if (rbnPrinter.Checked)
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */

                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo2.Text.Split('[', ']');
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16-PartB"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 80);
                        grpMergeCertificate.Text = "Merge PDF with TRACES's Form16-Part A (optional)";
                        grpMergeCertificate.Visible = true;
                        lblForm16APartACertificatePath.Text = "TRACES's Form16-Part A folder path";
                        grpMergeCertificate.Location = new Point(325, 173);

                    }
                    else
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                        // Leaving both export and printer modes also hides the merge group, which
                        // only Part B shows.
                        grpMergeCertificate.Visible = false;
                    }
                    break;

                // 24Q, 27Q and 27EQ have no signature branch. Only rbnPrinter shows the folder
                // group, and any other state hides it and clears the fields.
                case (int)J_Report.AirService.ProcessForm24Q:
                    if (rbnPrinter.Checked)
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */

                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // These three cases read the bracketed company code from cmbCombo3 rather
                        // than cmbCombo2, with the same single-'[' precondition.
                        string[] arrCompanyParts = cmbCombo3.Text.Split('[', ']');
                        // For ProcessForm24Q the default subfolder here is Form16A[26Q], which
                        // differs from the Form16A name used by the folder button.
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16A[26Q]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        // The export group is placed at Y 85 for these three forms.
                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;

                case (int)J_Report.AirService.ProcessForm27Q:
                    if (rbnPrinter.Checked)
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */

                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo3.Text.Split('[', ']');
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form16A[27Q]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;

                case (int)J_Report.AirService.ProcessFormNo27EQ:
                    if (rbnPrinter.Checked)
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */

                        string strFolderRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string[] arrCompanyParts = cmbCombo3.Text.Split('[', ']');
                        // 27EQ builds its default folder under Form27D[27EQ], the same name the
                        // folder button appends.
                        txtOutputFolderPath.Text = Path.Combine(strFolderRoot, Path.Combine(arrCompanyParts[1] + "_" + cmbCombo1.Text, "Form27D[27EQ]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        /* For Digital Signature Option Buttons - Starts Here */
                        grpSort.Visible = false;
                        /* For Digital Signature Option Buttons - Ends Here */
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Re-registers the tooltip text on every mouse move over lblSelected, so it is back in
        /// place after a leave has removed it.
        /// </summary>
        private void lblSelected_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(lblSelected, "Click here to View selected records");
        }
        private void lblSelected_MouseLeave(object sender, EventArgs e)
        {
            // strSelectedLabel is reset whenever the pointer leaves the label.
            strSelectedLabel = "";
            // RemoveAll drops every tooltip held by this ToolTip component, not only the one for
            // lblSelected; the next mouse move adds it back.
            ToolTip.RemoveAll();
        }
        private void lblSelected_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks in grdvNewDescription. The 26Q, 27EQ and 27Q display modes use the same
        /// single-check rule as the process grid. 24Q display also reads the row's form details and
        /// adapts the grpSort options. Every other mode treats a header click as "clear all
        /// selections" and sets blnExitGrid. Exceptions, including a failed bool cast, are shown as
        /// messages.
        /// </summary>
        private void grdvNewDescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (J_Var.J_pReportEnumIndex == (int)J_Report.AirService.DisplayFormNo26Q ||
                    J_Var.J_pReportEnumIndex == (int)J_Report.AirService.DisplayFormNo27EQ ||
                    J_Var.J_pReportEnumIndex == (int)J_Report.AirService.DisplayFormNo27Q)
                {
                    // Header clicks are ignored here, whereas the fallback branch below uses them
                    // to clear the stored selection.
                    if (e.RowIndex == -1)
                        return;
                    /* For 26Q *//* For 27EQ */
                    foreach (DataGridViewRow gridRow in grdvNewDescription.Rows)
                    {
                        // Every checkbox is cleared before the clicked one is set, so one display
                        // row at most is checked. For example, clicking row 3 when row 1 was
                        // checked leaves only row 3 checked.
                        if (gridRow.Cells[0].Value == null || (bool)gridRow.Cells[0].Value == true)
                            gridRow.Cells[0].Value = false;
                    }
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvNewDescription.Rows[e.RowIndex].Cells[0];
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        grdvNewDescription.MultiSelect = false;
                        grdvNewDescription.Rows[e.RowIndex].Selected = true;
                        chkSelected.Value = true;
                    }
                    else
                    {
                        grdvNewDescription.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }
                }
                else if (J_Var.J_pReportEnumIndex == (int)J_Report.AirService.DisplayFormNo24Q)
                {
                    // 24Q display keeps the same single-check rule, and then reads three cells
                    // from the clicked row.
                    if (e.RowIndex == -1)
                        return;
                    /* For 24Q */
                    foreach (DataGridViewRow gridRow in grdvNewDescription.Rows)
                    {
                        if (gridRow.Cells[0].Value == null || (bool)gridRow.Cells[0].Value == true)
                            gridRow.Cells[0].Value = false;
                    }
                    DataGridViewCheckBoxCell chkSelected = (DataGridViewCheckBoxCell)grdvNewDescription.Rows[e.RowIndex].Cells[0];
                    if (chkSelected.Value == null || (bool)chkSelected.Value == false)
                    {
                        grdvNewDescription.MultiSelect = false;
                        grdvNewDescription.Rows[e.RowIndex].Selected = true;
                        chkSelected.Value = true;
                    }
                    else
                    {
                        grdvNewDescription.Rows[e.RowIndex].Selected = false;
                        chkSelected.Value = false;
                    }

                    // The cells are taken by column position: 2 holds the financial year, 3 the
                    // form number and 4 the quarter. Reordering the grid columns would change
                    // which values are read.
                    DataGridViewCell cellQTR;
                    DataGridViewCell cellFY;
                    DataGridViewCell cellFormNo;

                    cellQTR = grdvNewDescription.Rows[e.RowIndex].Cells[4];
                    cellFY = grdvNewDescription.Rows[e.RowIndex].Cells[2];
                    cellFormNo = grdvNewDescription.Rows[e.RowIndex].Cells[3];

                    // Form 24Q rows label the third option "Employee"; any other form number gets
                    // "Deductee".
                    if (Convert.ToString(cellFormNo.Value) == "24Q")
                        rbnSort3.Text = "Employee";
                    else
                        rbnSort3.Text = "Deductee";

                    // Only a Q4 row of form 24Q gets the fourth option, "Salary Details", and
                    // grpSort grows to 118 pixels to fit it.
                    if (Convert.ToString(cellQTR.Value) == "Q4" && Convert.ToString(cellFormNo.Value) == "24Q")
                    {
                        rbnSort4.Visible = true;
                        rbnSort4.Text = "Salary Details";
                        grpSort.Height = 118;
                    }
                    else
                    {
                        // Otherwise rbnSort1 is checked before rbnSort4 is hidden, so no hidden
                        // option stays selected, and the group shrinks back to 99.
                        rbnSort1.Checked = true;
                        rbnSort4.Visible = false;
                        grpSort.Height = 99;
                    }
                    // Values are stored as text exactly as they appear in the grid, and
                    // Convert.ToString turns an empty cell into an empty string.
                    Quarter = Convert.ToString(cellQTR.Value);
                    FinancialYear = Convert.ToString(cellFY.Value);
                    FormNo = Convert.ToString(cellFormNo.Value);
                }
                else
                {
                    // In the other modes a header click, with RowIndex below zero, deletes every
                    // row from the temporary selected-items table, unchecks chkNewSelectDeselect
                    // and hides lblCertificateShowSelected. blnExitGrid is then set to true for
                    // any click in this branch, with or without a row.
                    if (e.RowIndex < 0)
                    {
                        dmlService.J_ExecSql("DELETE FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                        chkNewSelectDeselect.Checked = false;
                        lblCertificateShowSelected.Visible = false;
                    }
                    /*To exit from lost focus control if grid row is not selected*/
                    blnExitGrid = true;
                }
            }
            catch (Exception Ex)
            {
                cmnService.J_UserMessage(Ex.Message);
            }
        }
        /// <summary>
        /// Pressing Enter in grdvNewDescription moves focus to BtnOK; no other key is handled here.
        /// </summary>
        private void grdvNewDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BtnOK.Focus();
        }
    }
}
