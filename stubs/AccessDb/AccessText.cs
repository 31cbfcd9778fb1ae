// Stand-in for the MS Access (Jet) engine, part 4: its text-file driver, as the program uses it to
// load a delimited text file into a new table:
//   SELECT * INTO [table] FROM [Text; DATABASE=<folder>].[<file>]
// The file's layout comes from the schema.ini in that folder, section [<file>] (ColNameHeader,
// Format=Delimited(c) / TabDelimited / CSVDelimited, ColN=NAME Type), as with Jet. Own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace AccessDb
{
    /// <summary>
    /// Imports a delimited text file into a new SQLite table; without ColN entries every column is
    /// text here, whereas Jet's text driver guesses each column's type by scanning the first rows.
    /// </summary>
    internal static class AccessText
    {
        private static readonly Regex SelectInto = new Regex(
            @"^\s*SELECT\s+\*\s+INTO\s+\[?(?<table>[^\]\s]+)\]?\s+FROM\s+\[Text;\s*DATABASE=(?<folder>[^\]]*)\]\.\[(?<file>[^\]]+)\]\s*;?\s*$",
            RegexOptions.IgnoreCase);

        /// <summary>Runs the statement when it is a text-file import; null when it is not one.</summary>
        public static int? TryImport(string sql, SqliteConnection connection, SqliteTransaction transaction)
        {
            Match match = SelectInto.Match(sql);
            if (!match.Success) return null;

            string folder = match.Groups["folder"].Value.Trim(), file = match.Groups["file"].Value;
            bool header = true;
            char delimiter = ',';
            var names = new List<string>();
            var types = new List<string>();

            string schemaIni = Path.Combine(folder, "schema.ini");
            if (File.Exists(schemaIni))
            {
                bool inSection = false;
                foreach (string raw in File.ReadAllLines(schemaIni, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("["))
                    {
                        inSection = string.Equals(line, "[" + file + "]", StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (!inSection || eq < 0) continue;
                    string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                    // Format=FixedLength falls back to commas here, unlike Jet, which reads
                    // fixed-width columns; keys such as TextDelimiter, DateTimeFormat and
                    // CharacterSet are ignored, though Jet applies them.
                    if (key.Equals("ColNameHeader", StringComparison.OrdinalIgnoreCase))
                        header = value.Equals("True", StringComparison.OrdinalIgnoreCase);
                    else if (key.Equals("Format", StringComparison.OrdinalIgnoreCase))
                        delimiter = value.StartsWith("Delimited(", StringComparison.OrdinalIgnoreCase) ? value[10] : value.StartsWith("Tab", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
                    else if (Regex.IsMatch(key, @"^Col\d+$", RegexOptions.IgnoreCase))
                    {
                        string[] parts = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        names.Add(parts[0]);
                        types.Add(parts.Length > 1 ? parts[1].ToUpperInvariant() : "CHAR");
                    }
                }
            }

            string[] lines = File.ReadAllLines(Path.Combine(folder, file), Encoding.Default);
            int first = 0;
            if (header && lines.Length > 0)
            {
                if (names.Count == 0)
                    foreach (string name in Split(lines[0], delimiter)) { names.Add(name); types.Add("CHAR"); }
                first = 1;
            }
            if (names.Count == 0 && lines.Length > 0)
                for (int i = 1; i <= Split(lines[0], delimiter).Length; i++) { names.Add("F" + i); types.Add("CHAR"); }

            var columns = new List<string>();
            for (int i = 0; i < names.Count; i++)
                columns.Add("[" + names[i] + "] " + SqlType(types[i]));

            int rows = 0;
            using (var command = new SqliteCommand(connection) { Transaction = transaction })
            {
                command.CommandText = "CREATE TABLE [" + match.Groups["table"].Value + "] (" + string.Join(", ", columns) + ")";
                command.ExecuteNonQuery();

                var marks = new List<string>();
                for (int i = 0; i < names.Count; i++) marks.Add("@p" + i);
                command.CommandText = "INSERT INTO [" + match.Groups["table"].Value + "] VALUES (" + string.Join(", ", marks) + ")";
                for (int n = first; n < lines.Length; n++)
                {
                    if (lines[n].Length == 0) continue;
                    string[] fields = Split(lines[n], delimiter);
                    command.Parameters.Clear();
                    for (int i = 0; i < names.Count; i++)
                        command.Parameters.AddWithValue("@p" + i, Value(i < fields.Length ? fields[i] : "", types[i]));
                    rows += command.ExecuteNonQuery();
                }
            }
            return rows;
        }

        private static string[] Split(string line, char delimiter)
        {
            // A delimiter inside a quoted field still splits it in this stub, unlike Jet, which
            // keeps a quoted field whole.
            string[] fields = line.Split(delimiter);
            for (int i = 0; i < fields.Length; i++)
                if (fields[i].Length >= 2 && fields[i][0] == '"' && fields[i][fields[i].Length - 1] == '"')
                    fields[i] = fields[i].Substring(1, fields[i].Length - 2).Replace("\"\"", "\"");
            return fields;
        }

        private static string SqlType(string type)
        {
            switch (type)
            {
                case "INTEGER": case "SHORT": case "LONG": case "BYTE": return "LONG";
                case "DOUBLE": case "FLOAT": case "SINGLE": return "DOUBLE";
                case "CURRENCY": return "CURRENCY";
                case "DATE": case "DATETIME": return "DATETIME";
                default: return "TEXT";
            }
        }

        /// <summary>An empty field is Null; numbers and dates are read as their column's type.</summary>
        private static object Value(string field, string type)
        {
            if (field.Length == 0) return DBNull.Value;
            switch (SqlType(type))
            {
                case "LONG": return long.Parse(field, NumberStyles.Integer, CultureInfo.InvariantCulture);
                case "DOUBLE": case "CURRENCY": return double.Parse(field, NumberStyles.Float, CultureInfo.InvariantCulture);
                case "DATETIME": return AccessFunctions.ToStored(AccessFunctions.ToDate(field).Value);
                default: return field;
            }
        }
    }
}
