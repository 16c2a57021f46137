// Stand-in for the Jet 4.0 OLE DB provider: turns the Jet SQL dialect into SQLite's.
using System.Collections.Generic;
using System.Text;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private class Node
        {
            public string Text;
            public List<Node> Items;

            public Node(string text, List<Node> items = null)
            {
                Text = text;
                Items = items;
            }

            public bool Is(string word)
            {
                return Items == null && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }

            public bool IsSelect
            {
                get { return Items != null && Items.Count > 0 && Items[0].Is("SELECT"); }
            }
        }

        // Jet functions run by the JET() SQLite function; the others map to SQLite's own.
        private static readonly string[] JetFunctions = { "CDATE", "FORMAT", "VAL", "CHOOSE", "MID", "INSTR", "ROUND", "LEFT", "DATE", "NOW" };
        /// <summary>
        /// Jet functions outside these lists, such as UCase, LCase, Year, DateAdd, DateDiff or IIf,
        /// pass to SQLite under their own names.
        /// </summary>
        private static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "CHR", "char" }, { "LEN", "length" } };
        // Tokens that end an operand of '&' (lower precedence than '&').
        private static readonly HashSet<string> Bounds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ",", "=", "<>", "<", ">", "<=", ">=", "&", "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "BETWEEN", "LIKE",
            "IS", "IN", "ON", "SET", "VALUES", "ORDER", "GROUP", "BY", "HAVING", "UNION", "ALL", "JOIN", "INNER", "DESC", "ASC", "LIMIT"
        };

        public static string Translate(string sql)
        {
            int pos = 0;
            List<Node> items = Parse(sql, ref pos);
            Rewrite(items);
            return Write(items);
        }

        private static List<Node> Parse(string s, ref int i)
        {
            List<Node> items = new List<Node>();
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == ')')
                {
                    i++;
                    return items;
                }
                if (c == '(')
                {
                    i++;
                    items.Add(new Node("(", Parse(s, ref i)));
                    continue;
                }
                if (c == '\'')
                {
                    for (i++; i < s.Length && !(s[i] == '\'' && (i + 1 == s.Length || s[i + 1] != '\'')); i++)
                    {
                        i += s[i] == '\'' ? 1 : 0;
                    }
                    i = Math.Min(i + 1, s.Length);
                }
                else if (c == '[')
                {
                    i = s.IndexOf(']', i) + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    bool number = !char.IsLetter(c) && c != '_';
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || (number && (s[i] == '.'
                        || ((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E'))))))
                    {
                        i++;
                    }
                }
                else
                {
                    // '#' is a one-character token here, so Jet's #date# literals are not kept
                    // together and never reach SQLite as dates.
                    i += i + 1 < s.Length && "<>=!|".IndexOf(c) >= 0 && "<>=|".IndexOf(s[i + 1]) >= 0 ? 2 : 1;
                }
                items.Add(new Node(s.Substring(start, i - start)));
            }
            return items;
        }

        private static void Rewrite(List<Node> items)
        {
            foreach (Node n in items)
            {
                if (n.Items != null)
                {
                    Rewrite(n.Items);
                }
            }
            for (int i = 0; i < items.Count; i++)
            {
                Node n = items[i];
                Node next = i + 1 < items.Count ? items[i + 1] : null;
                if (n.Is("DELETE") && next != null && next.Is("*"))
                {
                    items.RemoveAt(i + 1);
                }
                else if (n.Is("SELECT") && next != null && next.Is("TOP"))
                {
                    // Select Top N ... -> Select ... Limit N (at the end of this select)
                    Node count = items[i + 2];
                    // Jet's Top N Percent is not handled: only the number moves to Limit, and the
                    // Percent word stays after Select.
                    items.RemoveRange(i + 1, 2);
                    int end = items.FindIndex(i, x => x.Is("UNION"));
                    items.InsertRange(end < 0 ? items.Count : end, new[] { new Node("LIMIT"), count });
                }
                else if (n.Items == null && next != null && next.Items != null && Renamed.ContainsKey(n.Text))
                {
                    n.Text = Renamed[n.Text];
                }
                else if (n.Items == null && Array.IndexOf(JetFunctions, n.Text.ToUpperInvariant()) >= 0
                    && (next != null && next.Items != null || n.Is("NOW")))
                {
                    // Name(args) -> JET('NAME', args); a bare Now too
                    List<Node> args = new List<Node> { new Node("'" + n.Text.ToUpperInvariant() + "'") };
                    if (next != null && next.Items != null)
                    {
                        if (next.Items.Count > 0)
                        {
                            args.Add(new Node(","));
                            args.AddRange(next.Items);
                        }
                        items.RemoveAt(i + 1);
                    }
                    n.Text = "JET";
                    items.Insert(i + 1, new Node("(", args));
                }
            }
            for (int i = 0; i + 4 < items.Count; i++)
            {
                // CDate(a) - CDate(b): the difference in days
                if (IsCall(items, i, "CDATE") && items[i + 2].Is("-") && IsCall(items, i + 3, "CDATE"))
                {
                    List<Node> diff = new List<Node> { new Node("julianday"), new Node("(", items.GetRange(i, 2)), new Node("-"),
                        new Node("julianday"), new Node("(", items.GetRange(i + 3, 2)) };
                    items.RemoveRange(i, 5);
                    items.Insert(i, new Node("(", diff));
                }
            }
            for (int i = 0; i < items.Count; i++)
            {
                // Only '/' is rewritten. Jet's '\' integer division and its Mod operator pass to
                // SQLite unchanged. Jet's '+' on text concatenates, but here it becomes SQLite's
                // numeric addition.
                if (items[i].Is("/"))
                {
                    // Jet's '/' always divides as floating point
                    items.InsertRange(i, new[] { new Node("*"), new Node("1.0") });
                    i += 2;
                }
            }
            for (int amp = items.FindIndex(x => x.Is("&")); amp >= 0; amp = items.FindIndex(x => x.Is("&")))
            {
                // a & b & c -> JET('CAT', a, b, c): Jet's concatenation, where Null is empty text
                int start = amp;
                while (start > 0 && !Bounds.Contains(items[start - 1].Text))
                {
                    start--;
                }
                int end = amp;
                while (end < items.Count && (items[end].Is("&") || !Bounds.Contains(items[end].Text)))
                {
                    end++;
                }
                List<Node> args = new List<Node> { new Node("'CAT'") };
                foreach (Node x in items.GetRange(start, end - start))
                {
                    args.Add(x.Is("&") ? new Node(",") : x);
                }
                args.Insert(1, new Node(","));
                items.RemoveRange(start, end - start);
                items.InsertRange(start, new[] { new Node("JET"), new Node("(", args) });
            }
            for (int i = 0; i < items.Count; i++)
            {
                // (Select ...) Union All (Select ...): SQLite takes no parenthesised members
                bool member = i + 1 < items.Count && items[i + 1].Is("UNION") || i > 0 && (items[i - 1].Is("ALL") || items[i - 1].Is("UNION"));
                if (items[i].IsSelect && member)
                {
                    items.InsertRange(i, new[] { new Node("SELECT"), new Node("*"), new Node("FROM") });
                    i += 3;
                }
            }
            if (items.Count > 0 && items[0].Is("SELECT"))
            {
                ReuseAliases(items);
            }
        }

        private static bool IsCall(List<Node> items, int i, string name)
        {
            return items[i].Is("JET") && items[i + 1].Items != null && items[i + 1].Items[0].Text == "'" + name + "'";
        }

        /// <summary>
        /// Jet lets a select item use the (Hebrew) alias of an earlier item; SQLite gets the aliased expression.
        /// </summary>
        private static void ReuseAliases(List<Node> items)
        {
            Dictionary<string, List<Node>> aliases = new Dictionary<string, List<Node>>(StringComparer.OrdinalIgnoreCase);
            int from = items.FindIndex(x => x.Is("FROM"));
            int start = 1;
            for (int i = 1; i <= (from < 0 ? items.Count : from); i++)
            {
                if (i < items.Count && !items[i].Is(",") && i != from)
                {
                    continue;
                }
                List<Node> item = items.GetRange(start, i - start);
                Substitute(items, start, i, aliases);
                int n = item.Count;
                // Only aliases holding a non-ASCII character are reused, and only in the item list
                // of a Select that opens the statement, while Jet resolves any earlier alias.
                if (n >= 3 && item[n - 2].Is("AS") && Encoding.UTF8.GetByteCount(item[n - 1].Text) > item[n - 1].Text.Length)
                {
                    aliases[item[n - 1].Text] = items.GetRange(start, n - 2);
                }
                start = i + 1;
            }
        }

        private static void Substitute(List<Node> items, int start, int end, Dictionary<string, List<Node>> aliases)
        {
            for (int i = start; i < end; i++)
            {
                List<Node> expr;
                if (items[i].Items != null)
                {
                    Substitute(items[i].Items, 0, items[i].Items.Count, aliases);
                }
                else if (aliases.TryGetValue(items[i].Text, out expr) && !(i > 0 && items[i - 1].Is(".")) && !(i > 0 && items[i - 1].Is("AS")))
                {
                    items[i] = new Node("(", expr);
                }
            }
        }

        private static string Write(List<Node> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Node n in items)
            {
                sb.Append(n.Items == null ? n.Text : "(" + Write(n.Items) + ")").Append(' ');
            }
            return sb.ToString().TrimEnd();
        }
    }
}
