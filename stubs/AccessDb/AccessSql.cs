// Stand-in for the MS Access (Jet) engine, part 1: turns the Access SQL that the program sends into
// SQLite's. Own code, grown from the statements the program emits: "text" and #date# literals, &
// (and + beside a string or between text columns) concatenation, numbers that a function's text is
// compared with (IN lists), TOP n, DELETE * FROM, UPDATE ... INNER JOIN ... SET, the
// functions whose names SQLite keeps for itself (Left, Right, IsNull), identity columns (COUNTER /
// AUTOINCREMENT), functions as column defaults and the Access-only type words of its DDL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace AccessDb
{
    public static class AccessSql
    {
        /// <summary>The one stored form of dates: text that sorts and compares as the date does.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private enum Kind { Space, Word, Number, Str, Date, Bracket, Punct }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
            public Token(Kind kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) { return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        }

        public static string Translate(string sql, Func<string, bool> isTextColumn = null)
        {
            List<Token> tokens = RewriteUpdate(Tokenize(sql));
            bool ddl = false, statementStart = true;

            var output = new StringBuilder();
            // For each open TOP: the bracket depth its SELECT is at and the row count.
            var limits = new List<KeyValuePair<int, string>>();
            int depth = 0;
            // The depth of an IN list whose left operand is a function's result: Jet compares such text with
            // the list's numbers as numbers (Format(d,'MMYYYY') IN (052021)); here they go as text.
            int textList = -1;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                if (statementStart && t.Kind == Kind.Word) ddl = t.Is("CREATE") || t.Is("ALTER");
                if (t.Kind != Kind.Space) statementStart = t.Text == ";";
                if (t.Kind == Kind.Punct && t.Text == "(") depth++;
                if (t.Kind == Kind.Punct && t.Text == "(" && PrevWord(tokens, i, "IN") && Prev(tokens, tokens.LastIndexOf(Prev(tokens, i)))?.Text == ")")
                    textList = depth;
                if (t.Kind == Kind.Number && depth == textList)
                {
                    output.Append("'" + t.Text + "'");
                    continue;
                }
                if (t.Kind == Kind.Punct && (t.Text == ")" || t.Text == ";"))
                {
                    if (depth == textList) textList = -1;
                    // A SELECT's TOP becomes a LIMIT at the end of its scope: its closing bracket
                    // or the end of the statement.
                    for (int j = limits.Count - 1; j >= 0 && (t.Text == ";" || limits[j].Key == depth); j--)
                    {
                        output.Append(" LIMIT " + limits[j].Value);
                        limits.RemoveAt(j);
                    }
                    if (t.Text == ")") depth--;
                }

                if (t.Is("TOP") && PrevWord(tokens, i, "SELECT", "DISTINCT"))
                {
                    int n = NextIndex(tokens, i);
                    if (n > 0 && tokens[n].Kind == Kind.Number)
                    {
                        limits.Add(new KeyValuePair<int, string>(depth, tokens[n].Text));
                        i = n;
                        continue;
                    }
                }
                if (t.Kind == Kind.Punct && t.Text == "*" && PrevWord(tokens, i, "DELETE"))
                    continue;
                if (t.Kind == Kind.Punct && t.Text == "&")
                {
                    output.Append("||");
                    continue;
                }
                if (t.Kind == Kind.Punct && t.Text == "+" && (Prev(tokens, i)?.Kind == Kind.Str || Next(tokens, i)?.Kind == Kind.Str || TextColumns(tokens, i, isTextColumn)))
                {
                    output.Append("||");
                    continue;
                }
                if (ddl && (t.Is("COUNTER") || t.Is("AUTOINCREMENT") || t.Is("IDENTITY")))
                {
                    output.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
                    i = SkipIdentityTail(tokens, i);
                    continue;
                }
                if (ddl && t.Kind == Kind.Word && PrevWord(tokens, i, "DEFAULT") && Next(tokens, i)?.Text == "(")
                {
                    // A function as a default (DATETIME DEFAULT Date()): SQLite takes it in brackets.
                    int close = NextIndex(tokens, NextIndex(tokens, i));
                    if (close > 0 && tokens[close].Text == ")")
                    {
                        output.Append("(" + t.Text + "())");
                        i = close;
                        continue;
                    }
                }
                if ((t.Is("LEFT") || t.Is("RIGHT") || t.Is("ISNULL")) && Next(tokens, i)?.Text == "(")
                {
                    // Left(text, n), Right(text, n), IsNull(x): SQLite reads these words as a join
                    // and an operator only.
                    output.Append("JET_" + t.Text.ToUpperInvariant());
                    continue;
                }
                if (ddl && t.Is("MEMO")) { output.Append("TEXT"); continue; }
                if (ddl && t.Is("NUMBER")) { output.Append("DOUBLE"); continue; }
                output.Append(t.Text);
            }
            for (int j = limits.Count - 1; j >= 0; j--)
                output.Append(" LIMIT " + limits[j].Value);
            return output.ToString();
        }

        /// <summary>
        /// Access's UPDATE a INNER JOIN b ON c SET a.x = ... WHERE w becomes SQLite's
        /// UPDATE a SET x = ... FROM b WHERE (c) AND (w); SET takes unqualified column names.
        /// </summary>
        private static List<Token> RewriteUpdate(List<Token> tokens)
        {
            int first = NextIndex(tokens, -1);
            if (first < 0 || !tokens[first].Is("UPDATE")) return tokens;
            int join = -1, on = -1, set = -1, where = -1, depth = 0;
            for (int i = first + 1; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                if (t.Text == "(") depth++;
                else if (t.Text == ")") depth--;
                else if (depth == 0 && t.Is("JOIN") && join < 0 && set < 0) join = i;
                else if (depth == 0 && t.Is("ON") && on < 0 && set < 0) on = i;
                else if (depth == 0 && t.Is("SET") && set < 0) set = i;
                else if (depth == 0 && t.Is("WHERE") && set > 0 && where < 0) where = i;
            }
            if (set < 0) return tokens;

            var assignments = new List<Token>();
            int end = where < 0 ? tokens.Count : where;
            depth = 0;
            for (int i = set + 1; i < end; i++)
            {
                Token t = tokens[i];
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                // "a.x =" at the start of an assignment: the qualifier goes.
                Token prev = Prev(tokens, i);
                int dot = NextIndex(tokens, i), column = dot < 0 ? -1 : NextIndex(tokens, dot);
                if (depth == 0 && (prev == tokens[set] || prev.Text == ",") && dot > 0 && tokens[dot].Text == "."
                    && column > 0 && Next(tokens, column)?.Text == "=")
                {
                    i = dot;
                    continue;
                }
                assignments.Add(t);
            }
            if (join < 0 || on < 0 || on > set)
            {
                var plain = new List<Token>(tokens.GetRange(0, set + 1));
                plain.AddRange(assignments);
                plain.AddRange(tokens.GetRange(end, tokens.Count - end));
                return plain;
            }

            int joinWord = join;
            while (joinWord > first && !tokens[joinWord].Is("INNER") && !tokens[joinWord].Is("LEFT")) joinWord--;
            if (joinWord <= first) joinWord = join;
            var result = new List<Token>(tokens.GetRange(0, joinWord));
            result.Add(new Token(Kind.Word, " SET "));
            result.AddRange(assignments);
            result.Add(new Token(Kind.Word, " FROM "));
            result.AddRange(tokens.GetRange(join + 1, on - join - 1));
            result.Add(new Token(Kind.Word, " WHERE ("));
            result.AddRange(tokens.GetRange(on + 1, set - on - 1));
            result.Add(new Token(Kind.Word, ")"));
            if (where >= 0)
            {
                result.Add(new Token(Kind.Word, " AND ("));
                result.AddRange(tokens.GetRange(where + 1, tokens.Count - where - 1));
                result.Add(new Token(Kind.Word, ")"));
            }
            return result;
        }

        /// <summary>Skips "(seed, step)" and a PRIMARY KEY that follow an identity type.</summary>
        private static int SkipIdentityTail(List<Token> tokens, int i)
        {
            int n = NextIndex(tokens, i);
            if (n > 0 && tokens[n].Text == "(")
            {
                while (n < tokens.Count && tokens[n].Text != ")") n++;
                i = n;
                n = NextIndex(tokens, i);
            }
            if (n > 0 && tokens[n].Is("PRIMARY"))
            {
                int k = NextIndex(tokens, n);
                if (k > 0 && tokens[k].Is("KEY")) i = k;
            }
            return i;
        }

        private static int NextIndex(List<Token> tokens, int i)
        {
            for (int k = i + 1; k < tokens.Count; k++)
                if (tokens[k].Kind != Kind.Space) return k;
            return -1;
        }

        private static Token Next(List<Token> tokens, int i)
        {
            int k = NextIndex(tokens, i);
            return k < 0 ? null : tokens[k];
        }

        // Jet's + joins text columns as well: both operands are names of columns that the schema holds as text.
        private static bool TextColumns(List<Token> tokens, int i, Func<string, bool> isTextColumn)
        {
            Token left = Prev(tokens, i);
            int k = NextIndex(tokens, i);
            int dot = k < 0 ? -1 : NextIndex(tokens, k);
            if (dot > 0 && tokens[dot].Text == ".") k = NextIndex(tokens, dot);
            return isTextColumn != null && left != null && left.Kind == Kind.Word && k >= 0 && tokens[k].Kind == Kind.Word
                && isTextColumn(left.Text) && isTextColumn(tokens[k].Text);
        }

        private static Token Prev(List<Token> tokens, int i)
        {
            for (int k = i - 1; k >= 0; k--)
                if (tokens[k].Kind != Kind.Space) return tokens[k];
            return null;
        }

        private static bool PrevWord(List<Token> tokens, int i, params string[] words)
        {
            Token p = Prev(tokens, i);
            if (p == null) return false;
            foreach (string w in words) if (p.Is(w)) return true;
            return false;
        }

        private static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(Kind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    tokens.Add(new Token(Kind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    var text = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == c && i + 1 < sql.Length && sql[i + 1] == c) { text.Append(c); i += 2; continue; }
                        if (sql[i] == c) { i++; break; }
                        text.Append(sql[i++]);
                    }
                    tokens.Add(new Token(Kind.Str, Quote(text.ToString())));
                }
                else if (c == '#' && sql.IndexOf('#', i + 1) > i && TryDate(sql.Substring(i + 1, sql.IndexOf('#', i + 1) - i - 1), out DateTime date))
                {
                    i = sql.IndexOf('#', i + 1) + 1;
                    tokens.Add(new Token(Kind.Date, Quote(date.ToString(DateFormat, CultureInfo.InvariantCulture))));
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    i = end < 0 ? sql.Length : end + 1;
                    tokens.Add(new Token(Kind.Bracket, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    tokens.Add(new Token(Kind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token(Kind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    if (i < sql.Length && (c == '<' || c == '>' || c == '!' || c == '|') && (sql[i] == '=' || sql[i] == '>' || sql[i] == '|')) i++;
                    tokens.Add(new Token(Kind.Punct, sql.Substring(start, i - start)));
                }
            }
            return tokens;
        }

        private static string Quote(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Reads a date as Access does: #date# literals are month first (M/d/yyyy), ISO dates are
        /// read as written.
        /// </summary>
        public static bool TryDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text.Trim(), new[] { "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "M-d-yyyy", "H:m:s" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
