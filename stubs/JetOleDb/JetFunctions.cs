// Stand-in for the Jet 4.0 OLE DB provider: Jet's expression functions, run inside SQLite as JET('NAME', args).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "JET", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetFunctions : SqliteFunction
    {
        // Dates are stored as this text, so they compare and sort as dates.
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

        public override object Invoke(object[] a)
        {
            string name = (string)a[0];
            if (name == "NOW" || name == "DATE")
            {
                return (name == "NOW" ? DateTime.Now : DateTime.Today).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            if (name == "CAT")
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 1; i < a.Length; i++)
                {
                    sb.Append(Text(a[i]));
                }
                return sb.ToString();
            }
            if (a[1] is DBNull || (name == "INSTR" && a[a.Length - 1] is DBNull))
            {
                return DBNull.Value;
            }
            switch (name)
            {
                case "CDATE":
                    DateTime? d = ToDate(a[1]);
                    // Text that is no date gives Null here, where Jet's CDate raises a type
                    // mismatch error.
                    return d.HasValue ? (object)d.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : DBNull.Value;
                case "VAL":
                    if (!(a[1] is string))
                    {
                        return Convert.ToDouble(a[1]);
                    }
                    // Val here reads only decimal digits, so the &H and &O prefixes, which VBA's
                    // Val reads as hex and octal numbers, give 0.
                    Match m = Regex.Match(Regex.Replace((string)a[1], @"\s", ""), @"^[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
                    return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0.0;
                case "ROUND":
                    return (double)Math.Round(Convert.ToDecimal(a[1]), a.Length > 2 ? Convert.ToInt32(a[2]) : 0, MidpointRounding.ToEven);
                case "CHOOSE":
                    int index = Convert.ToInt32(a[1]);
                    return index >= 1 && index + 1 < a.Length ? a[index + 1] : DBNull.Value;
                case "FORMAT":
                    return Format(a[1], a.Length > 2 ? Text(a[2]) : "");
                case "LEFT":
                case "MID":
                    string s = Text(a[1]);
                    int from = name == "LEFT" ? 0 : Convert.ToInt32(a[2]) - 1;
                    int count = name == "LEFT" ? Convert.ToInt32(a[2]) : a.Length > 3 ? Convert.ToInt32(a[3]) : s.Length;
                    if (from < 0 || count < 0)
                    {
                        throw new ArgumentException("Invalid procedure call or argument: " + name);
                    }
                    return from >= s.Length ? "" : s.Substring(from, Math.Min(count, s.Length - from));
                case "INSTR":
                    int start = a.Length > 3 ? Convert.ToInt32(a[1]) : 1;
                    string inText = Text(a[a.Length - 2]);
                    return start > inText.Length + 1 ? 0 : inText.IndexOf(Text(a[a.Length - 1]), start - 1, StringComparison.OrdinalIgnoreCase) + 1;
            }
            throw new NotSupportedException("Jet function " + name);
        }

        /// <summary>
        /// A value as Jet turns it into text: Null is empty, dates in the culture's form.
        /// </summary>
        public static string Text(object v)
        {
            if (v is DBNull || v == null)
            {
                return "";
            }
            string s = v as string;
            if (s != null && StoredDate.IsMatch(s))
            {
                DateTime d = ToDate(s).Value;
                return d.TimeOfDay.Ticks == 0 ? d.ToShortDateString() : d.ToString();
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Stored dates, culture date text and Jet day numbers as a date; null when it is none.
        /// </summary>
        public static DateTime? ToDate(object v)
        {
            DateTime d;
            if (v is double || v is long)
            {
                return DateTime.FromOADate(Convert.ToDouble(v));
            }
            string s = (v as string ?? "").Trim();
            if (DateTime.TryParseExact(s, new[] { DateFormat, "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return null;
        }

        private static object Format(object v, string format)
        {
            double number;
            // Only formats made of 0 # . , % are read as number formats; named formats that Jet's
            // Format accepts, such as "Currency", "Percent" or "Short Date", fall through to the
            // date letters below, with a number value read by ToDate as a day number.
            if (Regex.IsMatch(format, @"^[0#.,%]+$") && double.TryParse(Text(v), NumberStyles.Float, CultureInfo.CurrentCulture, out number))
            {
                return number.ToString(format, CultureInfo.CurrentCulture);
            }
            // An empty format on a number or a date gives an empty string here, where Jet's Format
            // returns the value's plain text.
            DateTime? date = ToDate(v);
            if (!date.HasValue)
            {
                return Text(v);
            }
            // Jet's date format letters (any case): m after h is minutes, '/' the culture's date separator.
            StringBuilder sb = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < format.Length; )
            {
                char c = char.ToLowerInvariant(format[i]);
                int run = 1;
                while (i + run < format.Length && char.ToLowerInvariant(format[i + run]) == c)
                {
                    run++;
                }
                string pad = run > 1 ? "00" : "0";
                DateTime d = date.Value;
                switch (c)
                {
                    case 'y': sb.Append(d.ToString(run > 2 ? "yyyy" : "yy", CultureInfo.CurrentCulture)); break;
                    case 'm': sb.Append(afterHour ? d.Minute.ToString(pad) : run > 2 ? d.ToString(run > 3 ? "MMMM" : "MMM") : d.Month.ToString(pad)); break;
                    case 'd': sb.Append(run > 2 ? d.ToString(run > 3 ? "dddd" : "ddd") : d.Day.ToString(pad)); break;
                    case 'h': sb.Append(d.Hour.ToString(pad)); break;
                    case 'n': sb.Append(d.Minute.ToString(pad)); break;
                    case 's': sb.Append(d.Second.ToString(pad)); break;
                    case '/': sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator); break;
                    default: sb.Append(format, i, run); break;
                }
                afterHour = c == 'h' || (afterHour && !char.IsLetter(c));
                i += run;
            }
            return sb.ToString();
        }
    }
}
