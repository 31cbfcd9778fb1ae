using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.Classes
{
    /// <summary>
    /// The data service: every statement of the program goes through it. It reaches the database
    /// through ADO.NET's provider model: the program's config names, under connectionStrings, one
    /// entry per J_DatabaseType (MsAccess, SqlServer) with its provider and connection string
    /// ({0} the Access database file, {1} the server, {2} the database name, all from J_Var).
    /// The connection opens on first use and again after Dispose.
    /// </summary>
    public class DMLService : IDisposable
    {
        private DbProviderFactory factory;
        private IDbConnection connection;
        private IDbCommand command;
        private IDbTransaction transaction;

        public string J_pConnectionString = "";

        /// <summary>The service's own command, bound to the open connection and transaction.</summary>
        public IDbCommand J_pCommand
        {
            get { J_OpenConnection(); return command; }
        }

        private void J_OpenConnection()
        {
            if (connection != null && connection.State == ConnectionState.Open) return;

            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[J_Var.J_pDatabaseType.ToString()];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection settings for " + J_Var.J_pDatabaseType);

            // A relative database folder (the shipped connection file names ".") is the program's folder.
            string strFolder = Path.Combine(Application.StartupPath, J_Var.J_pDatabaseName);
            factory = DbProviderFactories.GetFactory(settings.ProviderName);
            string strDatabaseFile = Path.Combine(strFolder, J_Var.J_pMsAccessDatabaseName);
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) J_Var.J_pDBPath = strDatabaseFile;
            J_pConnectionString = string.Format(settings.ConnectionString, strDatabaseFile, J_Var.J_pServerName, J_Var.J_pDatabaseName);

            connection = factory.CreateConnection();
            connection.ConnectionString = J_pConnectionString;
            connection.Open();
            command = connection.CreateCommand();
            transaction = null;
        }

        /// <summary>
        /// The service's own command with Values as its parameters @P0, @P1 ... in order, for the J_ExecSql
        /// overloads that take a command: new SQL takes its values this way.
        /// </summary>
        public IDbCommand J_ParameterCommand(params object[] Values)
        {
            IDbCommand cmd = J_pCommand;
            cmd.Parameters.Clear();
            foreach (object Value in Values)
            {
                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@P" + cmd.Parameters.Count;
                parameter.Value = Value ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }

        private IDbCommand J_NewCommand(string strSQL)
        {
            J_OpenConnection();
            IDbCommand cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            cmd.CommandText = strSQL;
            return cmd;
        }

        private static IDbCommand J_SetCommand(IDbCommand cmd, string strSQL)
        {
            cmd.CommandText = strSQL;
            return cmd;
        }

        #region Connection and transaction

        public bool J_ValidateConnection()
        {
            try
            {
                J_OpenConnection();
                return connection.State == ConnectionState.Open;
            }
            catch
            {
                return false;
            }
        }

        public void J_BeginTransaction()
        {
            J_OpenConnection();
            if (transaction != null) return;
            transaction = connection.BeginTransaction();
            command.Transaction = transaction;
        }

        public void J_Commit()
        {
            if (transaction == null) return;
            transaction.Commit();
            J_EndTransaction();
        }

        public void J_Rollback()
        {
            if (transaction == null) return;
            try { transaction.Rollback(); }
            finally { J_EndTransaction(); }
        }

        private void J_EndTransaction()
        {
            transaction.Dispose();
            transaction = null;
            if (command != null) command.Transaction = null;
        }

        public void Dispose()
        {
            if (transaction != null) J_Rollback();
            if (command != null) command.Dispose();
            if (connection != null) connection.Dispose();
            command = null;
            connection = null;
        }

        #endregion

        #region Execute

        /// <summary>The callers of the bool members show nothing on false: the failure is shown here.</summary>
        private static void J_ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, J_Var.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs a statement. A failure rolls back the open transaction, is shown, and gives false.
        /// </summary>
        public bool J_ExecSql(string strSQL)
        {
            try
            {
                return J_ExecSql(J_pCommand, strSQL);
            }
            catch (Exception ex)
            {
                J_ShowError(ex);
                return false;
            }
        }

        public bool J_ExecSql(string strSQL, J_SQLType SQLType)
        {
            return J_ExecSql(strSQL);
        }

        public bool J_ExecSql(IDbCommand command, string strSQL)
        {
            try
            {
                J_SetCommand(command, strSQL).ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                J_Rollback();
                J_ShowError(ex);
                return false;
            }
        }

        public object J_ExecSqlReturnScalar(string strSQL)
        {
            using (IDbCommand cmd = J_NewCommand(strSQL))
                return cmd.ExecuteScalar();
        }

        public object J_ExecSqlReturnScalar(IDbCommand command, string strSQL)
        {
            return J_SetCommand(command, strSQL).ExecuteScalar();
        }

        public object J_ReturnId(string strSQL)
        {
            return J_ExecSqlReturnScalar(strSQL);
        }

        public IDataReader J_ExecSqlReturnReader(string strSQL)
        {
            return J_NewCommand(strSQL).ExecuteReader();
        }

        public IDataReader J_ExecSqlReturnReader(IDbCommand command, string strSQL)
        {
            return J_SetCommand(command, strSQL).ExecuteReader();
        }

        public DataSet J_ExecSqlReturnDataSet(string strSQL)
        {
            using (IDbCommand cmd = J_NewCommand(strSQL))
                return J_ExecSqlReturnDataSet(cmd, strSQL);
        }

        public DataSet J_ExecSqlReturnDataSet(IDbCommand command, string strSQL)
        {
            J_OpenConnection();
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = (DbCommand)J_SetCommand(command, strSQL);
            DataSet dset = new DataSet();
            adapter.Fill(dset);
            return dset;
        }

        #endregion

        #region Records and objects

        /// <summary>True when the table or view exists; with a column name, when the column exists in it.</summary>
        public bool J_IsDatabaseObjectExist(string ObjectName)
        {
            return J_IsDatabaseObjectExist(ObjectName, "");
        }

        public bool J_IsDatabaseObjectExist(string ObjectName, string ColumnName)
        {
            try
            {
                using (IDbCommand cmd = J_NewCommand("SELECT * FROM " + ObjectName + " WHERE 1 = 0"))
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    if (ColumnName == "") return true;
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (string.Equals(reader.GetName(i), ColumnName, StringComparison.OrdinalIgnoreCase)) return true;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public bool J_IsRecordExist(string TableName)
        {
            return J_IsRecordExist(TableName, "");
        }

        public bool J_IsRecordExist(string TableName, string WhereCondition)
        {
            using (IDbCommand cmd = J_NewCommand(""))
                return J_IsRecordExist(cmd, TableName, WhereCondition);
        }

        public bool J_IsRecordExist(IDbCommand command, string TableName, string WhereCondition)
        {
            string strSQL = "SELECT COUNT(*) FROM " + TableName + (WhereCondition == "" ? "" : " WHERE " + WhereCondition);
            return Convert.ToInt64(J_ExecSqlReturnScalar(command, strSQL)) > 0;
        }

        /// <summary>
        /// The number of rows: of a table (DirectTable, or the command overload), of a query's
        /// result, or, for a query that itself counts (SELECT COUNT(...) ...), the count it gives.
        /// </summary>
        public long J_ReturnNoOfRows(string strSQL, J_QueryType QueryType)
        {
            using (IDbCommand cmd = J_NewCommand(""))
            {
                if (QueryType == J_QueryType.DirectTable)
                    return J_ReturnNoOfRows(cmd, strSQL);

                if (System.Text.RegularExpressions.Regex.IsMatch(strSQL, @"^\s*SELECT\s+COUNT\s*\(", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    return Convert.ToInt64(J_ExecSqlReturnScalar(cmd, strSQL));

                long lngRows = 0;
                using (IDataReader reader = J_ExecSqlReturnReader(cmd, strSQL))
                    while (reader.Read()) lngRows++;
                return lngRows;
            }
        }

        public long J_ReturnNoOfRows(IDbCommand command, string TableName)
        {
            return Convert.ToInt64(J_ExecSqlReturnScalar(command, "SELECT COUNT(*) FROM " + TableName));
        }

        /// <summary>The highest value of the column (0 when there is none).</summary>
        public long J_ReturnMaxValue(string TableName, string ColumnName, string WhereCondition)
        {
            using (IDbCommand cmd = J_NewCommand(""))
                return J_ReturnMaxValue(cmd, TableName, ColumnName, WhereCondition);
        }

        public long J_ReturnMaxValue(IDbCommand command, string TableName, string ColumnName)
        {
            return J_ReturnMaxValue(command, TableName, ColumnName, "");
        }

        private long J_ReturnMaxValue(IDbCommand command, string TableName, string ColumnName, string WhereCondition)
        {
            object value = J_ExecSqlReturnScalar(command, "SELECT MAX(" + ColumnName + ") FROM " + TableName + (WhereCondition == "" ? "" : " WHERE " + WhereCondition));
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value);
        }

        /// <summary>
        /// ALTER TABLE ... ADD for the given column: type, size ("" for none), NULL / NOT NULL and
        /// a default ("" for none).
        /// </summary>
        public string ReturnALTERSyntaxSequelServer(string TableName, string ColumnName, string DataType, string Size, string Null, string DefaultValue)
        {
            return "ALTER TABLE " + TableName + " ADD " + ColumnName + " " + DataType
                + (Size == "" ? "" : "(" + Size + ")")
                + (DefaultValue == "" ? "" : " DEFAULT " + DefaultValue)
                + (Null == "" ? "" : " " + Null);
        }

        /// <summary>The database's date (MM/dd/yyyy) and time; "" when it can't be read.</summary>
        public string J_ReturnServerDate()
        {
            DateTime? dt = J_ReturnServerDateTime();
            return dt == null ? "" : dt.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string J_ReturnServerTime()
        {
            DateTime? dt = J_ReturnServerDateTime();
            return dt == null ? "" : dt.Value.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        private DateTime? J_ReturnServerDateTime()
        {
            try
            {
                return Convert.ToDateTime(J_ExecSqlReturnScalar(J_Var.J_pDatabaseType == J_DatabaseType.SqlServer ? "SELECT GETDATE()" : "SELECT Now()"));
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Files and controls

        /// <summary>Reads an XML file into a DataSet; null when it can't be read.</summary>
        public DataSet J_ConvertXmlToDataSet(string FileName)
        {
            try
            {
                DataSet dset = new DataSet();
                dset.ReadXml(FileName);
                return dset.Tables.Count == 0 ? null : dset;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills a combo from a query: the first column is each item's ItemData, the second its
        /// text. Item 0 is a blank (or a default text such as "ALL"), ItemData 0, which the forms
        /// read as "none chosen" (SelectedIndex &lt;= 0); SelectedIndex n with
        /// J_ComboBoxSelectedIndex.YES selects the n-th row of the query, 0 the blank.
        /// </summary>
        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox)
        {
            return J_PopulateComboBox(strSQL, ref cmbComboBox, 0, J_ComboBoxSelectedIndex.YES);
        }

        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox, string DefaultText)
        {
            return J_FillComboBox(strSQL, cmbComboBox, DefaultText, 0, J_ComboBoxSelectedIndex.YES);
        }

        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox, int SelectedIndex, J_ComboBoxSelectedIndex SetSelectedIndex)
        {
            return J_FillComboBox(strSQL, cmbComboBox, null, SelectedIndex, SetSelectedIndex);
        }

        private bool J_FillComboBox(string strSQL, ComboBox cmbComboBox, string DefaultText, int SelectedIndex, J_ComboBoxSelectedIndex SetSelectedIndex)
        {
            try
            {
                cmbComboBox.Items.Clear();
                VB6.Support.SetItemData(cmbComboBox, cmbComboBox.Items.Add(DefaultText ?? ""), 0);
                using (IDataReader reader = J_ExecSqlReturnReader(strSQL))
                    while (reader.Read())
                        VB6.Support.SetItemData(cmbComboBox, cmbComboBox.Items.Add(Convert.ToString(reader[reader.FieldCount > 1 ? 1 : 0])), Convert.ToInt32(reader[0]));
                J_SelectComboBoxItem(cmbComboBox, SelectedIndex + 1, SetSelectedIndex);
                return true;
            }
            catch (Exception ex)
            {
                J_ShowError(ex);
                return false;
            }
        }

        public bool J_PopulateComboBox(string[] Items, ref ComboBox cmbComboBox)
        {
            return J_PopulateComboBox(Items, ref cmbComboBox, 1);
        }

        /// <summary>As from a query: item 0 is a blank ("none chosen"); SelectedIndex n selects the n-th of Items.</summary>
        public bool J_PopulateComboBox(string[] Items, ref ComboBox cmbComboBox, int SelectedIndex)
        {
            cmbComboBox.Items.Clear();
            cmbComboBox.Items.Add("");
            cmbComboBox.Items.AddRange(Items);
            J_SelectComboBoxItem(cmbComboBox, SelectedIndex + 1, J_ComboBoxSelectedIndex.YES);
            return true;
        }

        public bool J_PopulateComboBox(string[] Items, ref ComboBox cmbComboBox, J_ComboBoxDefaultText DefaultText)
        {
            cmbComboBox.Items.Clear();
            if (DefaultText == J_ComboBoxDefaultText.YES) cmbComboBox.Items.Add("ALL");
            cmbComboBox.Items.AddRange(Items);
            J_SelectComboBoxItem(cmbComboBox, 1, J_ComboBoxSelectedIndex.YES);
            return true;
        }

        private static void J_SelectComboBoxItem(ComboBox cmbComboBox, int SelectedIndex, J_ComboBoxSelectedIndex SetSelectedIndex)
        {
            if (SetSelectedIndex == J_ComboBoxSelectedIndex.YES && SelectedIndex >= 1 && SelectedIndex <= cmbComboBox.Items.Count)
                cmbComboBox.SelectedIndex = SelectedIndex - 1;
        }

        /// <summary>
        /// Shows a query's rows in the grid. Each row of Columns describes one column of the query
        /// in order: header, width, format ("S" or "" for plain text), alignment ("R"/"Right",
        /// "C"/"Center"). Returns the data set the grid shows.
        /// </summary>
        public DataSet J_ShowDataInGrid(ref DGControl.DGControl dgcGrid, string strSQL, string[,] Columns)
        {
            DataSet dset = J_ExecSqlReturnDataSet(strSQL);
            DataTable table = dset.Tables[0];

            DataGridTableStyle style = new DataGridTableStyle { MappingName = table.TableName };
            for (int i = 0; i <= Columns.GetUpperBound(0) && i < table.Columns.Count; i++)
            {
                DataGridTextBoxColumn col = new DataGridTextBoxColumn
                {
                    MappingName = table.Columns[i].ColumnName,
                    HeaderText = Columns[i, 0],
                    Width = Convert.ToInt32(Columns[i, 1] == "" ? "0" : Columns[i, 1]),
                    NullText = ""
                };
                if (Columns[i, 2] != "S" && Columns[i, 2] != "") col.Format = Columns[i, 2];
                string strAlign = Columns[i, 3].ToUpper();
                if (strAlign.StartsWith("R")) col.Alignment = HorizontalAlignment.Right;
                else if (strAlign.StartsWith("C")) col.Alignment = HorizontalAlignment.Center;
                style.GridColumnStyles.Add(col);
            }
            dgcGrid.TableStyles.Clear();
            dgcGrid.TableStyles.Add(style);
            dgcGrid.DataSource = table;
            return dset;
        }

        /// <summary>Moves the grid to the row whose column holds the value.</summary>
        public void J_setGridPosition(ref DGControl.DGControl dgcGrid, DataSet dset, string ColumnName, long Value)
        {
            DataTable table = dset.Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (Convert.ToString(table.Rows[i][ColumnName]) == Convert.ToString(Value))
                {
                    dgcGrid.CurrentRowIndex = i;
                    dgcGrid.Select(i);
                    return;
                }
            }
        }

        #endregion
    }
}
