// Stand-in for the MS Access (Jet) engine, part 3: the Access functions that the program's SQL
// calls, as SQLite functions (own code). Dates come and go in AccessSql's stored form; other text is
// read as a date as Access reads it, by the regional settings (and else day first, dd/MM/yyyy, the
// Indian setting that the program's SQL counts on).
// True is -1, as in Access.
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace AccessDb
{
    public static class AccessFunctions
    {
        private static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (Type type in typeof(AccessFunctions).GetNestedTypes())
                if (typeof(SqliteFunction).IsAssignableFrom(type))
                    SqliteFunction.RegisterFunction(type);
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static bool IsNull(object value) { return value == null || value is DBNull; }

        public static object ToStored(DateTime date) { return date.ToString(AccessSql.DateFormat, Inv); }

        public static DateTime? ToDate(object value)
        {
            if (IsNull(value)) return null;
            if (value is DateTime) return (DateTime)value;
            if (value is long || value is double)
                return DateTime.FromOADate(Convert.ToDouble(value, Inv));
            string text = Convert.ToString(value, Inv).Trim();
            // The stored form first, then the regional settings (as Access reads text), then day first.
            if (DateTime.TryParseExact(text, new[] { "yyyy-M-d H:m:s", "yyyy-M-d", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss" }, Inv, DateTimeStyles.None, out DateTime date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParseExact(text, new[] { "d/M/yyyy", "d/M/yyyy H:m:s", "d-M-yyyy", "d/MMM/yyyy", "d-MMM-yyyy", "d MMM yyyy", "H:m:s" }, Inv, DateTimeStyles.None, out date))
                return date;
            throw new FormatException("Type mismatch: '" + text + "' is not a date.");
        }

        private static double ToDouble(object value)
        {
            // Text is read with invariant rules, with '.' as the decimal point and no thousands
            // separators, so '1,234' throws here; Access's CDbl follows the regional settings
            // instead.
            if (value is string) return double.Parse((string)value, NumberStyles.Float, Inv);
            return Convert.ToDouble(value, Inv);
        }

        private static string ToText(object value)
        {
            if (value is double && Math.Floor((double)value) == (double)value && Math.Abs((double)value) < 1e15)
                return ((double)value).ToString("0", Inv);
            return Convert.ToString(value, Inv);
        }

        /// <summary>A VB date format (d m y h n s, any case; m after h is minutes) in .NET's letters.</summary>
        private static string DateFormat(string format)
        {
            var result = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < format.Length;)
            {
                char c = char.ToLowerInvariant(format[i]);
                int n = 1;
                while (i + n < format.Length && char.ToLowerInvariant(format[i + n]) == c) n++;
                string run = format.Substring(i, n);
                switch (c)
                {
                    case 'd': result.Append(new string('d', n)); break;
                    // A single y becomes a two-digit year here, whereas Access's Format gives the
                    // day of the year.
                    case 'y': result.Append(n <= 2 ? "yy" : "yyyy"); break;
                    case 'm': result.Append(afterHour && n <= 2 ? new string('m', n) : new string('M', n)); break;
                    case 'h': result.Append(new string('H', n)); break;
                    case 'n': result.Append(new string('m', n)); break;
                    case 's': result.Append(new string('s', n)); break;
                    // Other letters are copied as they are, so named formats such as Short Date or
                    // Currency, the q and w codes and AM/PM are not interpreted here as Access
                    // would.
                    default: result.Append(run.Replace("/", "'/'").Replace(":", "':'")); break;
                }
                if (c != ' ' && c != ':') afterHour = c == 'h';
                i += n;
            }
            return result.ToString();
        }

        private static bool IsDateFormat(string format)
        {
            foreach (char c in format.ToLowerInvariant())
                if ("dmyhns".IndexOf(c) >= 0) return true;
            return false;
        }

        [SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Format : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return null;
                string format = Convert.ToString(args[1], Inv);
                if (IsDateFormat(format))
                    return ToDate(args[0]).Value.ToString(DateFormat(format), Inv);
                if (args[0] is string && !double.TryParse((string)args[0], NumberStyles.Float, Inv, out _))
                    return args[0];
                return ToDouble(args[0]).ToString(format, Inv);
            }
        }

        [SqliteFunction(Name = "CSTR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class CStr : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : ToText(args[0]); }
        }

        [SqliteFunction(Name = "CDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class CDate : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : ToStored(ToDate(args[0]).Value); }
        }

        [SqliteFunction(Name = "DATESERIAL", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateSerial : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                var date = new DateTime(Convert.ToInt32(args[0]), 1, 1);
                // Years under 100 are used as written, whereas Access's DateSerial reads them as
                // two-digit years; year 0 throws here.
                return ToStored(date.AddMonths(Convert.ToInt32(args[1]) - 1).AddDays(Convert.ToInt32(args[2]) - 1));
            }
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[2])) return null;
                DateTime date = ToDate(args[2]).Value;
                int n = Convert.ToInt32(ToDouble(args[1]));
                switch (Convert.ToString(args[0]).ToLowerInvariant())
                {
                    case "yyyy": return ToStored(date.AddYears(n));
                    case "q": return ToStored(date.AddMonths(3 * n));
                    case "m": return ToStored(date.AddMonths(n));
                    case "ww": return ToStored(date.AddDays(7 * n));
                    case "h": return ToStored(date.AddHours(n));
                    case "n": return ToStored(date.AddMinutes(n));
                    case "s": return ToStored(date.AddSeconds(n));
                    // Any unknown interval adds days here, whereas Access's DateAdd raises an
                    // error.
                    default: return ToStored(date.AddDays(n));
                }
            }
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1]) || IsNull(args[2])) return null;
                DateTime from = ToDate(args[1]).Value, to = ToDate(args[2]).Value;
                switch (Convert.ToString(args[0]).ToLowerInvariant())
                {
                    case "yyyy": return (long)(to.Year - from.Year);
                    case "q": return (long)((to.Year - from.Year) * 4 + (to.Month - 1) / 3 - (from.Month - 1) / 3);
                    case "m": return (long)((to.Year - from.Year) * 12 + to.Month - from.Month);
                    // ww is taken as whole 7-day spans like w, whereas Access counts the week
                    // starts crossed.
                    case "ww": case "w": return (long)Math.Floor((to.Date - from.Date).TotalDays / 7);
                    // h, n and s give whole elapsed units, whereas Access counts the boundaries
                    // crossed: from 10:59 to 11:01 Access gives 1 hour and this gives 0.
                    case "h": return (long)Math.Floor((to - from).TotalHours);
                    case "n": return (long)Math.Floor((to - from).TotalMinutes);
                    case "s": return (long)Math.Floor((to - from).TotalSeconds);
                    default: return (long)(to.Date - from.Date).TotalDays;
                }
            }
        }

        [SqliteFunction(Name = "NOW", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class Now : SqliteFunction
        {
            public override object Invoke(object[] args) { return ToStored(DateTime.Now); }
        }

        [SqliteFunction(Name = "DATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class Today : SqliteFunction
        {
            public override object Invoke(object[] args) { return ToStored(DateTime.Today); }
        }

        [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Day : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)(long)ToDate(args[0]).Value.Day; }
        }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Month : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)(long)ToDate(args[0]).Value.Month; }
        }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Year : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)(long)ToDate(args[0]).Value.Year; }
        }

        [SqliteFunction(Name = "MID", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class Mid : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return null;
                string text = ToText(args[0]);
                int start = Math.Min(Convert.ToInt32(args[1]) - 1, text.Length);
                int length = args.Length > 2 ? Math.Min(Convert.ToInt32(args[2]), text.Length - start) : text.Length - start;
                return text.Substring(start, length);
            }
        }

        [SqliteFunction(Name = "JET_ISNULL", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class JetIsNull : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? -1L : 0L; }
        }

        [SqliteFunction(Name = "JET_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Left : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return null;
                string text = ToText(args[0]);
                return text.Substring(0, Math.Min(Convert.ToInt32(args[1]), text.Length));
            }
        }

        [SqliteFunction(Name = "JET_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Right : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return null;
                string text = ToText(args[0]);
                int n = Math.Min(Convert.ToInt32(args[1]), text.Length);
                return text.Substring(text.Length - n);
            }
        }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Len : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)(long)ToText(args[0]).Length; }
        }

        /// <summary>The number at the start of the text (0 when there is none).</summary>
        [SqliteFunction(Name = "VAL", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Val : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // Only spaces are dropped, whereas Access's Val also skips tabs and line feeds; &H
                // or &O numbers give 0 here.
                string text = IsNull(args[0]) ? "" : ToText(args[0]).Replace(" ", "");
                for (int n = text.Length; n > 0; n--)
                    if (double.TryParse(text.Substring(0, n), NumberStyles.Float, Inv, out double value)) return value;
                return 0.0;
            }
        }

        [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class IsNumeric : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return 0L;
                if (!(args[0] is string)) return -1L;
                return double.TryParse((string)args[0], NumberStyles.Float | NumberStyles.AllowThousands, Inv, out _) ? -1L : 0L;
            }
        }

        [SqliteFunction(Name = "CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class CDbl : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)ToDouble(args[0]); }
        }

        /// <summary>CCur: a number kept to four decimal places, as Access's Currency.</summary>
        [SqliteFunction(Name = "CCUR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class CCur : SqliteFunction
        {
            /// <summary>
            /// There is no range check: values beyond Currency's range of about ±922 trillion are
            /// returned, whereas Access raises an overflow.
            /// </summary>
            public override object Invoke(object[] args) { return IsNull(args[0]) ? null : (object)Math.Round(ToDouble(args[0]), 4); }
        }

        [SqliteFunction(Name = "ISDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class IsDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                try { return ToDate(args[0]) == null ? 0L : -1L; }
                catch (FormatException) { return 0L; }
            }
        }
    }
}
