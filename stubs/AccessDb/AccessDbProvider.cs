// Stand-in for the MS Access (Jet) engine, part 2: an ADO.NET provider (factory, connection,
// command, transaction, data adapter) that keeps the database in SQLite through Mono.Data.Sqlite,
// turning each statement's Access SQL into SQLite's (AccessSql), giving SQLite the Access functions
// the SQL calls (AccessFunctions) and Jet's text-file import (AccessText). Connection string:
// "Data Source=<database file>"; a database file that does not exist is made blank from the schema
// file (Schema=<file>, relative to the program's folder), as an installer's blank database would be.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace AccessDb
{
    public sealed class AccessDbFactory : DbProviderFactory
    {
        public static readonly AccessDbFactory Instance = new AccessDbFactory();

        public override DbConnection CreateConnection() { return new AccessDbConnection(); }
        public override DbCommand CreateCommand() { return new AccessDbCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new AccessDbDataAdapter(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        /// <summary>
        /// Returns a plain DbConnectionStringBuilder, unlike OleDb, whose
        /// OleDbConnectionStringBuilder adds typed keys such as Provider and Data Source.
        /// </summary>
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    public sealed class AccessDbConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Inner;

        static AccessDbConnection()
        {
            AccessFunctions.Register();
        }

        public AccessDbConnection() { }
        public AccessDbConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        private string Setting(string key)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return builder.TryGetValue(key, out object value) ? Convert.ToString(value) : "";
        }

        public override string DataSource { get { return Setting("Data Source"); } }
        public override string Database { get { return Path.GetFileNameWithoutExtension(DataSource); } }
        /// <summary>
        /// This is a fixed text in this stub, whereas a Jet connection reports the provider's
        /// version number once it is open.
        /// </summary>
        public override string ServerVersion { get { return "Jet SQL on SQLite"; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            if (State == ConnectionState.Open) return;
            string file = DataSource;
            // A missing file fails only when there is no Schema setting, and then with
            // FileNotFoundException; Jet has no such setting and fails on any missing database
            // file with an OleDbException.
            bool blank = !File.Exists(file);
            if (blank && Setting("Schema") == "")
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);

            Inner = new SqliteConnection("Data Source=" + file);
            Inner.Open();
            if (blank)
            {
                // The blank database is made whole or not at all.
                string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("Schema"));
                try
                {
                    using (DbTransaction transaction = BeginTransaction())
                    using (DbCommand command = CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = File.ReadAllText(schema);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                catch
                {
                    Close();
                    File.Delete(file);
                    throw;
                }
            }
        }

        public override void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new AccessDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new AccessDbCommand { Connection = this };
        }

        public override DataTable GetSchema(string collectionName)
        {
            return Inner.GetSchema(collectionName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class AccessDbTransaction : DbTransaction
    {
        private readonly AccessDbConnection connection;
        internal readonly SqliteTransaction Inner;

        internal AccessDbTransaction(AccessDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class AccessDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private AccessDbConnection connection;
        private AccessDbTransaction transaction;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (AccessDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (AccessDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Does nothing in this stub, unlike OleDbCommand.Prepare, which prepares the statement at
        /// the data source; each execution here translates the text anew.
        /// </summary>
        public override void Prepare() { }

        /// <summary>Hands the statement, in SQLite's SQL, to the SQLite command; dates go as stored-form text.</summary>
        private SqliteCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.Transaction = transaction == null ? null : transaction.Inner;
            inner.CommandText = AccessSql.Translate(CommandText, IsTextColumn);
            foreach (SqliteParameter parameter in inner.Parameters)
                if (parameter.Value is DateTime)
                {
                    // DateTime parameters are sent as text in AccessSql's stored form with DbType
                    // String, whereas a Jet provider passes them as date values.
                    parameter.Value = ((DateTime)parameter.Value).ToString(AccessSql.DateFormat, CultureInfo.InvariantCulture);
                    parameter.DbType = DbType.String;
                }
            return inner;
        }

        /// <summary>Whether every table that has a column of this name holds it as text.</summary>
        private bool IsTextColumn(string column)
        {
            using (var command = new SqliteCommand("SELECT MIN(p.type LIKE '%TEXT%' OR p.type LIKE '%CHAR%') FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND p.name = @column COLLATE NOCASE", connection.Inner, transaction == null ? null : transaction.Inner))
            {
                command.Parameters.AddWithValue("@column", column);
                return Convert.ToString(command.ExecuteScalar()) == "1";
            }
        }

        public override int ExecuteNonQuery()
        {
            return AccessText.TryImport(CommandText, connection.Inner, transaction == null ? null : transaction.Inner) ?? Ready().ExecuteNonQuery();
        }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteDataReader reader = Ready().ExecuteReader(behavior);
            if ((behavior & CommandBehavior.SchemaOnly) != 0 || Enumerable.Range(0, reader.FieldCount).All(i => reader.GetDataTypeName(i) != ""))
                return reader;
            using (reader)
                return Typed(reader).CreateDataReader();
        }

        /// <summary>
        /// Reads a result that has expression columns, which SQLite types row by row: as in Jet, such a column takes
        /// the type of all its values, and one that mixes text and numbers is text.
        /// </summary>
        private static DataTable Typed(SqliteDataReader reader)
        {
            var table = new DataTable();
            var declared = new List<Type>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i) == "" ? "Column" : reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                table.Columns.Add(name, reader.GetFieldType(i));
                declared.Add(reader.GetDataTypeName(i) == "" ? null : reader.GetFieldType(i));
            }
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                rows.Add(values);
            }
            for (int i = 0; i < table.Columns.Count; i++)
            {
                var types = rows.Select(r => r[i]).Where(v => !(v is DBNull)).Select(v => v.GetType()).Distinct().ToList();
                if (declared[i] == null && types.Count > 0)
                    table.Columns[i].DataType = types.Count == 1 ? types[0] : types.Contains(typeof(string)) ? typeof(string) : typeof(double);
            }
            foreach (object[] values in rows) table.Rows.Add(values);
            return table;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Has no members of its own: unlike OleDbDataAdapter it has no typed command properties or
    /// RowUpdating/RowUpdated events, so commands go through DbDataAdapter's base properties.
    /// </summary>
    public sealed class AccessDbDataAdapter : DbDataAdapter
    {
    }
}
