using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.Classes
{
    /// <summary>
    /// The report service: fills the report dialog's selection grids and searches them, binds a query's rows and the
    /// text objects to a report, shows it in a preview window and exports it to a file.
    /// </summary>
    public class ReportService
    {
        DMLService dmlService = new DMLService();

        /// <summary>The rows last loaded into a grid by J_PopulateGridView (its first table is the grid's source).</summary>
        public DataSet J_pGridDataSet = null;
        /// <summary>True when the last grid was filled for a report (the certificate grids): searched on a column of their own.</summary>
        public bool J_pGridMultipleColumnStyle = false;
        public J_ColumnType J_pSearchColumnType = J_ColumnType.String;
        public string J_pSearchColumnName = "";

        #region Binding, preview and export

        /// <summary>
        /// Gives the report the rows of the data set and sets its text objects: each row of arrTextObjects pairs a text
        /// object's name with the text put in it.
        /// </summary>
        public void J_BindReport(ReportClass rptReport, DataSet dsData, string[,] arrTextObjects)
        {
            if (dsData != null)
                rptReport.SetDataSource(dsData);
            if (arrTextObjects == null) return;
            for (int i = 0; i <= arrTextObjects.GetUpperBound(0); i++)
                rptReport.ReportDefinition.FindText(arrTextObjects[i, 0]).Text = arrTextObjects[i, 1];
        }

        public void J_PreviewReport(ref ReportClass rptReport, Form frmForm, string strSQL)
        {
            J_PreviewReport(ref rptReport, frmForm, strSQL, null);
        }

        public void J_PreviewReport(ref ReportClass rptReport, Form frmForm, string strSQL, string[,] arrTextObjects)
        {
            J_PreviewReport(ref rptReport, frmForm, dmlService.J_ExecSqlReturnDataSet(strSQL), arrTextObjects);
        }

        /// <summary>
        /// Binds the report and shows it in a preview window: an MDI child of the main window when there is one.
        /// </summary>
        public void J_PreviewReport(ref ReportClass rptReport, Form frmForm, DataSet dsData, string[,] arrTextObjects)
        {
            J_BindReport(rptReport, dsData, arrTextObjects);

            Form frmPreview = new Form();
            frmPreview.Text = frmForm == null ? rptReport.Name : frmForm.Text;
            frmPreview.Name = "frmReportPreview";
            frmPreview.Size = new System.Drawing.Size(900, 600);
            CrystalReportViewer crvViewer = new CrystalReportViewer();
            crvViewer.Dock = DockStyle.Fill;
            crvViewer.ReportSource = rptReport;
            frmPreview.Controls.Add(crvViewer);
            if (J_Var.frmMain != null && J_Var.frmMain.IsMdiContainer)
                frmPreview.MdiParent = J_Var.frmMain;
            frmPreview.WindowState = FormWindowState.Maximized;
            frmPreview.Show();
        }

        /// <summary>
        /// Binds the query's rows to the report and writes it to strFolder\strFileName.strFormat ("pdf" a PDF file,
        /// anything else plain text). False, with a message, when the export fails.
        /// </summary>
        public bool J_ExportReport(ref ReportClass rptReport, Form frmForm, string strSQL, string strFormat, string strFileName, string strFolder)
        {
            try
            {
                J_BindReport(rptReport, dmlService.J_ExecSqlReturnDataSet(strSQL), null);
                if (!Directory.Exists(strFolder))
                    Directory.CreateDirectory(strFolder);
                ExportFormatType enmFormat = strFormat.ToLower() == "pdf" ? ExportFormatType.PortableDocFormat : ExportFormatType.Text;
                rptReport.ExportToDisk(enmFormat, Path.Combine(strFolder, strFileName + "." + strFormat));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, J_Var.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion

        #region Selection grids

        public void J_PopulateGridView(DataGridView grdvGrid, string strSQL, string[,] arrColumns)
        {
            J_FillGridView(grdvGrid, strSQL, arrColumns, null, false);
            J_pGridMultipleColumnStyle = false;
        }

        public void J_PopulateGridView(DataGridView grdvGrid, string strSQL, string[,] arrColumns, ref ComboBox cmbSearch, bool blnSearchColumns)
        {
            J_FillGridView(grdvGrid, strSQL, arrColumns, cmbSearch, blnSearchColumns);
            J_pGridMultipleColumnStyle = false;
        }

        public void J_PopulateGridView(DataGridView grdvGrid, string strSQL, string[,] arrColumns, ref ComboBox cmbSearch, bool blnSearchColumns, J_Reports enmReport)
        {
            J_FillGridView(grdvGrid, strSQL, arrColumns, cmbSearch, blnSearchColumns);
            J_pGridMultipleColumnStyle = true;
        }

        /// <summary>
        /// Fills the grid with the query's rows after a tick column (column 0; the query's first column, the id, is
        /// column 1). Each row of arrColumns sets up the query column in the same place, in the order of J_GridColumnSetting: caption, width (0 hides it),
        /// "S" to search on it or a format, "R"/"Right" to align right, text for empty cells, "F" to hide it, "fill" to
        /// take the spare width. With blnSearchColumns the searchable
        /// captions go into cmbSearch, each with its column type as item data (1 text, 2 whole number, 3 date, 4 number).
        /// </summary>
        private void J_FillGridView(DataGridView grdvGrid, string strSQL, string[,] arrColumns, ComboBox cmbSearch, bool blnSearchColumns)
        {
            J_pGridDataSet = dmlService.J_ExecSqlReturnDataSet(strSQL);
            DataTable dtGrid = J_pGridDataSet.Tables[0];

            grdvGrid.DataSource = null;
            grdvGrid.Columns.Clear();
            grdvGrid.AutoGenerateColumns = true;
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn();
            colSelect.Name = "SELECT";
            colSelect.HeaderText = "";
            colSelect.Width = 30;
            grdvGrid.Columns.Add(colSelect);
            int intOffset = 1;
            grdvGrid.DataSource = dtGrid.DefaultView;
            if (!blnSearchColumns)
                cmbSearch = null;
            if (cmbSearch != null)
                cmbSearch.Items.Clear();

            for (int i = 0; arrColumns != null && i <= arrColumns.GetUpperBound(0) && i + intOffset < grdvGrid.Columns.Count; i++)
            {
                DataGridViewColumn col = grdvGrid.Columns[i + intOffset];
                col.ReadOnly = true;
                col.HeaderText = arrColumns[i, (int)J_GridColumnSetting.HeaderText];
                int intWidth = Convert.ToInt32(arrColumns[i, (int)J_GridColumnSetting.Width]);
                if (intWidth > 0) col.Width = intWidth;
                col.Visible = intWidth > 0 && arrColumns[i, (int)J_GridColumnSetting.Visible] != "F";
                string strFormat = arrColumns[i, (int)J_GridColumnSetting.Format];
                if (strFormat != "" && strFormat != "S")
                    col.DefaultCellStyle.Format = strFormat;
                if (arrColumns[i, (int)J_GridColumnSetting.NullToText] != "")
                    col.DefaultCellStyle.NullValue = arrColumns[i, (int)J_GridColumnSetting.NullToText];
                if (arrColumns[i, (int)J_GridColumnSetting.Alignment] == "R" || arrColumns[i, (int)J_GridColumnSetting.Alignment] == "Right")
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (arrColumns[i, (int)J_GridColumnSetting.AutoSizeMode] == "fill")
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                if (strFormat == "S" && cmbSearch != null)
                {
                    Type typColumn = dtGrid.Columns[i].DataType;
                    int intType = typColumn == typeof(DateTime) ? 3
                                : typColumn == typeof(double) || typColumn == typeof(decimal) || typColumn == typeof(float) ? 4
                                : typColumn == typeof(int) || typColumn == typeof(long) || typColumn == typeof(short) ? 2 : 1;
                    VB6.Support.SetItemData(cmbSearch, cmbSearch.Items.Add(col.HeaderText), intType);
                }
            }
            if (cmbSearch != null && cmbSearch.Items.Count > 0)
                cmbSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Moves to the first row whose search column (J_pSearchColumnName, else the first searchable text column)
        /// begins with the text (incremental search) or holds it (embedded search); numbers and dates must match whole.
        /// </summary>
        public void J_SearchOnDataGridView(ref DataGridView grdvGrid, ref ComboBox cmbSearch, string strSearchText, J_SearchType enmSearchType)
        {
            if (strSearchText == "" || grdvGrid.Rows.Count == 0) return;
            DataGridViewColumn colSearch = null;
            foreach (DataGridViewColumn col in grdvGrid.Columns)
            {
                if (col.Visible && col.HeaderText == J_pSearchColumnName) { colSearch = col; break; }
                if (colSearch == null && col.Visible && col.ValueType == typeof(string)) colSearch = col;
            }
            if (colSearch == null) return;

            string strFind = strSearchText.Trim().ToUpper();
            foreach (DataGridViewRow row in grdvGrid.Rows)
            {
                string strValue = Convert.ToString(row.Cells[colSearch.Index].FormattedValue).Trim().ToUpper();
                bool blnFound = J_pSearchColumnType != J_ColumnType.String ? strValue == strFind
                              : enmSearchType == J_SearchType.Embedded ? strValue.Contains(strFind)
                              : strValue.StartsWith(strFind);
                if (blnFound)
                {
                    grdvGrid.ClearSelection();
                    grdvGrid.CurrentCell = row.Cells[colSearch.Index];
                    row.Selected = true;
                    return;
                }
            }
        }

        #endregion
    }
}
