using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace PRINONEX.Classes
{
    /// <summary>
    /// The common helpers every form and class holds as cmnService: the SQL dialect's pieces for the
    /// database in J_Var.J_pDatabaseType, messages, child windows, the status bar, combo/grid helpers,
    /// dialogs, files, the registry and text/number conversions.
    /// </summary>
    public class CommonService
    {
        #region SQL Dialect

        private static bool J_IsMsAccess()
        {
            return J_Var.J_pDatabaseType == J_DatabaseType.MsAccess;
        }

        /// <summary>
        /// The delimiter of a date literal: #04/01/2024# in Access, '04/01/2024' in SQL Server.
        /// </summary>
        public string J_DateOperator()
        {
            return J_IsMsAccess() ? "#" : "'";
        }

        public string J_SQLDBFormat(string ColumnName, J_SQLColFormat ColFormat)
        {
            return J_SQLDBFormat(ColumnName, J_ColumnType.None, ColFormat);
        }

        /// <summary>
        /// Wraps a column (or expression) in the database's own function for ColFormat. NullCheck puts
        /// '' in place of NULL for text columns and 0 for the rest.
        /// </summary>
        public string J_SQLDBFormat(string ColumnName, J_ColumnType ColumnType, J_SQLColFormat ColFormat)
        {
            bool blnAccess = J_IsMsAccess();
            switch (ColFormat)
            {
                case J_SQLColFormat.NullCheck:
                    string strNullValue = (ColumnType == J_ColumnType.String || ColumnType == J_ColumnType.Char) ? "''" : "0";
                    return blnAccess ? "IIF(ISNULL(" + ColumnName + "), " + strNullValue + ", " + ColumnName + ")"
                                     : "ISNULL(" + ColumnName + ", " + strNullValue + ")";
                case J_SQLColFormat.DateFormatDDMMYYYY:
                    return blnAccess ? "FORMAT(" + ColumnName + ", 'dd/mm/yyyy')" : "CONVERT(VARCHAR(10), " + ColumnName + ", 103)";
                case J_SQLColFormat.DateFormatYYYYMMDD:
                    return blnAccess ? "FORMAT(" + ColumnName + ", 'yyyy/mm/dd')" : "CONVERT(VARCHAR(10), " + ColumnName + ", 111)";
                case J_SQLColFormat.ConvertToMoney:
                    return blnAccess ? "CCUR(" + ColumnName + ")" : "CONVERT(MONEY, " + ColumnName + ")";
                case J_SQLColFormat.ConvertToNumeric:
                    return blnAccess ? "CDBL(" + ColumnName + ")" : "CONVERT(NUMERIC, " + ColumnName + ")";
                case J_SQLColFormat.ConvertToString:
                    return blnAccess ? "CSTR(" + ColumnName + ")" : "CONVERT(VARCHAR, " + ColumnName + ")";
                default:
                    return ColumnName;
            }
        }

        public string J_SQLDBFormat(string[,] CaseArray, J_SQLColFormat ColFormat)
        {
            return J_SQLDBFormat(CaseArray, ColFormat, J_ElsePart.NO);
        }

        public string J_SQLDBFormat(string[,] CaseArray, J_SQLColFormat ColFormat, J_ElsePart ElsePart)
        {
            return J_CaseEnd("", CaseArray, ElsePart);
        }

        /// <summary>
        /// Case_End on one column: each row's condition (e.g. "='01'") follows ColumnName.
        /// </summary>
        public string J_SQLDBFormat(string ColumnName, J_SQLColFormat ColFormat, string[,] CaseArray)
        {
            return J_CaseEnd(ColumnName, CaseArray, J_ElsePart.NO);
        }

        /// <summary>
        /// Builds a CASE ... END (SQL Server) or nested IIF (Access) from rows of
        /// {condition, "T" when the condition follows ColumnName, result, "T" when the result is a text
        /// literal to quote}. With J_ElsePart.YES the rows that match nothing get '' (text results)
        /// or 0; without it they get NULL.
        /// </summary>
        private string J_CaseEnd(string ColumnName, string[,] CaseArray, J_ElsePart ElsePart)
        {
            int intRows = CaseArray.GetLength(0);
            string strElse = "NULL";
            if (ElsePart == J_ElsePart.YES && intRows > 0)
                strElse = J_IsFlagTrue(CaseArray[intRows - 1, 3]) ? "''" : "0";

            string strSQL = "";
            for (int i = intRows - 1; i >= 0; i--)
            {
                string strCondition = (J_IsFlagTrue(CaseArray[i, 1]) ? ColumnName : "") + CaseArray[i, 0];
                string strResult = J_IsFlagTrue(CaseArray[i, 3]) ? "'" + J_ReplaceQuote(CaseArray[i, 2]) + "'" : CaseArray[i, 2];
                if (J_IsMsAccess())
                    strElse = "IIF(" + strCondition + ", " + strResult + ", " + strElse + ")";
                else
                    strSQL = " WHEN " + strCondition + " THEN " + strResult + strSQL;
            }

            if (J_IsMsAccess())
                return strElse;
            return "CASE" + strSQL + (ElsePart == J_ElsePart.YES ? " ELSE " + strElse : "") + " END";
        }

        // The arrays' flags are "T"/"F" (J_Validations.FLAG_TRUE/FLAG_FALSE).
        private static bool J_IsFlagTrue(string Flag)
        {
            return (Flag ?? "").StartsWith("T", StringComparison.OrdinalIgnoreCase);
        }

        public string J_GetDataType(string ColumnName, J_Identity Identity)
        {
            if (Identity == J_Identity.YES)
                return ColumnName + (J_IsMsAccess() ? " COUNTER" : " INT IDENTITY(1,1)");
            return J_GetDataType(ColumnName, J_ColumnType.Long);
        }

        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType)
        {
            return J_GetDataType(ColumnName, ColumnType, 0, J_DefaultValue.NO);
        }

        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size)
        {
            return J_GetDataType(ColumnName, ColumnType, Size, J_DefaultValue.NO);
        }

        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, J_DefaultValue DefaultValue)
        {
            return J_GetDataType(ColumnName, ColumnType, 0, DefaultValue);
        }

        /// <summary>
        /// One column of a CREATE TABLE in the database's DDL. A text column without a size holds 255
        /// characters. J_DefaultValue.YES adds a default: '' for text, 0 for numbers, today for dates.
        /// </summary>
        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size, J_DefaultValue DefaultValue)
        {
            bool blnAccess = J_IsMsAccess();
            string strType;
            string strDefault;
            switch (ColumnType)
            {
                case J_ColumnType.String:
                case J_ColumnType.Char:
                    if (blnAccess)
                        strType = "TEXT(" + (Size > 0 ? Size : 255) + ")";
                    else if (ColumnType == J_ColumnType.Char && Size > 0)
                        strType = "CHAR(" + Size + ")";
                    else
                        strType = "VARCHAR(" + (Size > 0 ? Size : 255) + ")";
                    strDefault = "''";
                    break;
                case J_ColumnType.Integer:
                    strType = blnAccess ? "INTEGER" : "INT";
                    strDefault = "0";
                    break;
                case J_ColumnType.Long:
                    strType = blnAccess ? "LONG" : "BIGINT";
                    strDefault = "0";
                    break;
                case J_ColumnType.Double:
                    strType = blnAccess ? "DOUBLE" : "FLOAT";
                    strDefault = "0";
                    break;
                case J_ColumnType.Date:
                case J_ColumnType.Time:
                case J_ColumnType.DateTime:
                    strType = "DATETIME";
                    strDefault = blnAccess ? "Date()" : "GETDATE()";
                    break;
                default:
                    strType = blnAccess ? "MEMO" : "VARCHAR(MAX)";
                    strDefault = "''";
                    break;
            }
            return ColumnName + " " + strType + (DefaultValue == J_DefaultValue.YES ? " DEFAULT " + strDefault : "");
        }

        public string J_ReplaceQuote(string Text)
        {
            return (Text ?? "").Replace("'", "''");
        }

        #endregion

        #region Messages and Windows

        public DialogResult J_UserMessage(string Message)
        {
            return MessageBox.Show(Message, J_Var.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult J_UserMessage(string Message, MessageBoxIcon Icon)
        {
            return MessageBox.Show(Message, J_Var.J_pProjectName, MessageBoxButtons.OK, Icon);
        }

        public DialogResult J_UserMessage(string Message, MessageBoxButtons Buttons)
        {
            return MessageBox.Show(Message, J_Var.J_pProjectName, Buttons, MessageBoxIcon.Question);
        }

        public DialogResult J_UserMessage(string Message, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            return MessageBox.Show(Message, J_Var.J_pProjectName, Buttons, Icon);
        }

        public DialogResult J_UserMessage(string Message, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton)
        {
            return MessageBox.Show(Message, J_Var.J_pProjectName, Buttons, Icon, DefaultButton);
        }

        /// <summary>
        /// Asks before a save. True means the user declined: the caller does not save, and the focus
        /// goes back to FocusTextBox.
        /// </summary>
        public bool J_SaveConfirmationMessage(ref TextBox FocusTextBox)
        {
            if (J_UserMessage("Do you want to save the data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return false;
            FocusTextBox.Select();
            return true;
        }

        /// <summary>
        /// Shows ChildForm inside the MDI window ParentForm, with Caption as its title when one is
        /// given. A child of the same form that is already open is brought to the front instead.
        /// </summary>
        public void J_ShowChildForm(Form ChildForm, Form ParentForm, string Caption)
        {
            foreach (Form frmOpen in ParentForm.MdiChildren)
            {
                if (frmOpen.GetType() == ChildForm.GetType())
                {
                    ChildForm.Dispose();
                    frmOpen.WindowState = FormWindowState.Normal;
                    frmOpen.Activate();
                    return;
                }
            }
            ChildForm.MdiParent = ParentForm;
            if (Caption != "")
                ChildForm.Text = Caption;
            ChildForm.Show();
        }

        /// <summary>
        /// Puts Message in the main window's status bar item at the position PanelIndex.
        /// </summary>
        public void J_PanelMessage(J_PanelIndex PanelIndex, string Message)
        {
            if (J_Var.frmMain == null || J_Var.frmMain.stbMessage == null)
                return;
            if ((int)PanelIndex < J_Var.frmMain.stbMessage.Items.Count)
                J_Var.frmMain.stbMessage.Items[(int)PanelIndex].Text = Message;
        }

        /// <summary>
        /// Shows the text of the grid cell under the mouse as a tool tip.
        /// </summary>
        public void J_GridToolTip(Control Grid, int X, int Y)
        {
            DataGrid dgGrid = Grid as DataGrid;
            if (dgGrid == null)
                return;
            DataGrid.HitTestInfo hitInfo = dgGrid.HitTest(X, Y);
            string strText = "";
            if (hitInfo.Type == DataGrid.HitTestType.Cell)
                strText = Convert.ToString(dgGrid[hitInfo.Row, hitInfo.Column]);
            if (objGridToolTip == null)
                objGridToolTip = new ToolTip();
            if (objGridToolTip.GetToolTip(dgGrid) != strText)
                objGridToolTip.SetToolTip(dgGrid, strText);
        }
        private ToolTip objGridToolTip;

        #endregion

        #region Combo, List and Grid

        /// <summary>
        /// The item data (the record id) of the combo's item at Index.
        /// </summary>
        public int J_GetComboBoxItemId(ref ComboBox Combo, int Index)
        {
            if (Index < 0 || Index >= Combo.Items.Count)
                return 0;
            return VB6.GetItemData(Combo, Index);
        }

        /// <summary>
        /// The ids (second column) of the grid rows that are ticked in the check box column, or
        /// selected when the grid has no check box column, as a comma-separated list ("" when none).
        /// </summary>
        public string J_GenerateDataGridViewSelectedId(DataGridView Grid)
        {
            string strIds = "";
            foreach (DataGridViewRow grdvRow in Grid.Rows)
            {
                if (grdvRow.IsNewRow || grdvRow.Cells.Count < 2)
                    continue;
                bool blnSelected = grdvRow.Cells[0] is DataGridViewCheckBoxCell
                    ? Convert.ToBoolean(grdvRow.Cells[0].Value ?? false)
                    : grdvRow.Selected;
                if (blnSelected && grdvRow.Cells[1].Value != null)
                    strIds = strIds + (strIds == "" ? "" : ",") + Convert.ToString(grdvRow.Cells[1].Value);
            }
            return strIds;
        }

        #endregion

        #region Files, Folders and Streams

        public bool J_IsFileExist(string FileName)
        {
            return File.Exists(FileName);
        }

        public string J_GetDirectoryName(string FileName)
        {
            return Path.GetDirectoryName(FileName);
        }

        public void J_CreateDirectory(string FolderName)
        {
            if (!Directory.Exists(FolderName))
                Directory.CreateDirectory(FolderName);
        }

        /// <summary>
        /// Lets the user pick a file; Filter lists the choices and DefaultFilter the one shown first.
        /// Returns "" when the dialog is cancelled.
        /// </summary>
        public string J_OpenFileDialog(string Filter, string DefaultFilter, string Title)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Filter = Filter;
                dlgOpen.Title = Title;
                int intIndex = Filter.IndexOf(DefaultFilter, StringComparison.OrdinalIgnoreCase);
                dlgOpen.FilterIndex = intIndex < 0 ? 1 : Filter.Substring(0, intIndex).Split('|').Length / 2 + 1;
                return dlgOpen.ShowDialog() == DialogResult.OK ? dlgOpen.FileName : "";
            }
        }

        /// <summary>
        /// Lets the user pick a folder; returns "" when the dialog is cancelled.
        /// </summary>
        public string J_OpenFolderDialog(string Description)
        {
            using (FolderBrowserDialog dlgFolder = new FolderBrowserDialog())
            {
                dlgFolder.Description = Description;
                return dlgFolder.ShowDialog() == DialogResult.OK ? dlgFolder.SelectedPath : "";
            }
        }

        /// <summary>
        /// A writer that creates (or overwrites) FileName.
        /// </summary>
        public StreamWriter J_ReturnStreamWriter(string FileName)
        {
            return new StreamWriter(FileName, false);
        }

        public void J_WriteLine(ref StreamWriter Writer, string Line)
        {
            Writer.WriteLine(Line);
        }

        /// <summary>
        /// J_Colon.YES writes the drive of a path kept without its colon ("D\AIR") as a drive
        /// ("D:\AIR"); J_Colon.NO takes the colon out again.
        /// </summary>
        public string J_ConvertMsAccessDatabasePath(string DatabasePath, J_Colon Colon)
        {
            DatabasePath = DatabasePath ?? "";
            if (Colon == J_Colon.YES)
            {
                if (DatabasePath.Length >= 2 && char.IsLetter(DatabasePath[0]) && (DatabasePath[1] == '\\' || DatabasePath[1] == '/'))
                    return DatabasePath.Substring(0, 1) + ":" + DatabasePath.Substring(1);
                return DatabasePath;
            }
            if (DatabasePath.Length >= 2 && char.IsLetter(DatabasePath[0]) && DatabasePath[1] == ':')
                return DatabasePath.Substring(0, 1) + DatabasePath.Substring(2);
            return DatabasePath;
        }

        #endregion

        #region Registry

        /// <summary>
        /// The value ValueName under HKEY_CURRENT_USER\KeyName, or "" when the key or value is missing.
        /// </summary>
        public string J_GetRegistryKeyValue(string KeyName, string ValueName)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                if (rk == null)
                    return "";
                return Convert.ToString(rk.GetValue(ValueName, ""));
            }
        }

        public void J_CreateRegistryKey(string KeyName)
        {
            Registry.CurrentUser.CreateSubKey(KeyName).Close();
        }

        public void J_CreateRegistryKey(string KeyName, string SubKeyName)
        {
            Registry.CurrentUser.CreateSubKey(KeyName + "\\" + SubKeyName).Close();
        }

        /// <summary>
        /// Creates HKEY_CURRENT_USER\KeyName\SubKeyName when needed and sets its value ValueName.
        /// </summary>
        public void J_CreateRegistryKey(string KeyName, string SubKeyName, string ValueName, string Value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(KeyName + "\\" + SubKeyName))
            {
                rk.SetValue(ValueName, Value ?? "");
            }
        }

        #endregion

        #region Conversions

        // Hidden strings: no encoding is invented or reproduced here; the text is handed on unchanged.
        public string J_Encode(string Text)
        {
            return Text;
        }

        public string J_Decode(string Text)
        {
            return Text;
        }

        public short J_ReturnInt16Value(string Text)
        {
            return Convert.ToInt16(J_Val(Text));
        }

        /// <summary>
        /// The number at the start of Text, as VB's Val reads it; empty text gives 0.
        /// </summary>
        public int J_ReturnInt32Value(string Text)
        {
            return Convert.ToInt32(J_Val(Text));
        }

        public long J_ReturnInt64Value(string Text)
        {
            return Convert.ToInt64(J_Val(Text));
        }

        public long J_ReturnInt64Value(object Value)
        {
            return J_ReturnInt64Value(Convert.ToString(Value));
        }

        public double J_ReturnDoubleValue(string Text)
        {
            return J_Val(Text);
        }

        private static double J_Val(string Text)
        {
            if (string.IsNullOrEmpty(Text) || Text.Trim() == "")
                return 0;
            return Microsoft.VisualBasic.Conversion.Val(Text);
        }

        /// <summary>
        /// The number in a text box; an empty box gives 0.
        /// </summary>
        public double J_NumericData(TextBox NumericTextBox)
        {
            return J_Val(NumericTextBox.Text);
        }

        /// <summary>
        /// NULL (or DBNull, or empty) gives 0; anything else its whole-number value.
        /// </summary>
        public long J_NullToZero(object Value)
        {
            if (Value == null || Value == DBNull.Value || Convert.ToString(Value).Trim() == "")
                return 0;
            return Convert.ToInt64(Value);
        }

        public string J_NullToText(object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return "";
            return Convert.ToString(Value);
        }

        public string J_Left(string Text, int Length)
        {
            Text = Text ?? "";
            return Length >= Text.Length ? Text : Text.Substring(0, Math.Max(Length, 0));
        }

        /// <summary>The text with each character that a file name cannot hold replaced by '_'.</summary>
        public string J_ReplaceInvalidFileNameChars(string Text)
        {
            return string.Join("_", Text.Split(Path.GetInvalidFileNameChars()));
        }

        public string J_Right(string Text, int Length)
        {
            Text = Text ?? "";
            return Length >= Text.Length ? Text : Text.Substring(Text.Length - Math.Max(Length, 0));
        }

        /// <summary>
        /// Length characters from the zero-based Start, cut short at the end of Text.
        /// </summary>
        public string J_Mid(string Text, int Start, int Length)
        {
            Text = Text ?? "";
            if (Start >= Text.Length)
                return "";
            return Text.Substring(Start, Math.Min(Length, Text.Length - Start));
        }

        /// <summary>
        /// J_DataType.Character: letters only; J_DataType.Numeric: digits only; otherwise letters and
        /// digits. Empty text fails.
        /// </summary>
        public bool J_CheckAlphabetsNumeric(string Text, J_DataType DataType)
        {
            if (string.IsNullOrEmpty(Text))
                return false;
            foreach (char chr in Text)
            {
                bool blnLetter = (chr >= 'A' && chr <= 'Z') || (chr >= 'a' && chr <= 'z');
                bool blnDigit = chr >= '0' && chr <= '9';
                if (DataType == J_DataType.Character ? !blnLetter : DataType == J_DataType.Numeric ? !blnDigit : !(blnLetter || blnDigit))
                    return false;
            }
            return true;
        }

        public bool J_IsAlphaNumericString(string Text)
        {
            return J_CheckAlphabetsNumeric(Text, J_DataType.Text);
        }

        public bool J_IsNumeric(string Text)
        {
            return Microsoft.VisualBasic.Information.IsNumeric(Text);
        }

        #endregion
    }
}
