// Stand-in: rewrites the SQL Server text of System.Data.Entity's SQL generator into MariaDB's dialect.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MySqlEntity
{
    /// <summary>
    /// Turns the T-SQL that the SqlClient generator writes for the motor depot model into MariaDB SQL:
    /// [names] → `names`, the schema prefix dropped, TOP (n) → LIMIT n at the end of the same SELECT, casts to
    /// MariaDB types, "delete t" → "delete from t", insert…select as two statements, scope_identity() /
    /// @@ROWCOUNT → last_insert_id() / row_count(). Other shapes are passed on and fail at the server.
    /// </summary>
    public static class SqlRewriter
    {
        private static readonly Regex Top = new Regex(@"\bTOP\s*\((@?\w+)\)\s*", RegexOptions.IgnoreCase);

        public static string Rewrite(string text)
        {
            string sql = Quote(text);
            sql = sql.Replace("`dbo`.", "");
            sql = Regex.Replace(sql, @"cast\(\s*1\s+as\s+bit\s*\)", "1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"cast\(\s*0\s+as\s+bit\s*\)", "0", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bAS\s+(int|bigint|smallint|tinyint|bit)\s*\)", "AS SIGNED)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bAS\s+n?varchar\s*\(\s*(max|\d+)\s*\)\s*\)", "AS CHAR)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bAS\s+datetime2?\s*\)", "AS DATETIME)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bAS\s+float\s*\)", "AS DOUBLE)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^(\s*)delete\s+(?!from\b)", "$1delete from ", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"^\s*insert\b", RegexOptions.IgnoreCase))
                sql = Regex.Replace(sql, @"\)\s*\r?\n\s*select\b", ");\nselect", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"scope_identity\(\)", "last_insert_id()", RegexOptions.IgnoreCase);
            sql = sql.Replace("@@ROWCOUNT", "row_count()");
            return Limit(sql);
        }

        // [name] → `name`, outside string literals.
        private static string Quote(string sql)
        {
            var sb = new StringBuilder(sql.Length);
            bool inString = false;
            foreach (char c in sql)
            {
                if (c == '\'') inString = !inString;
                if (!inString && c == '[') sb.Append('`');
                else if (!inString && c == ']') sb.Append('`');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // Each TOP (n) is dropped and LIMIT n closes the SELECT it stood in (before the parenthesis that ends
        // that SELECT's level, or at the end of the text).
        private static string Limit(string sql)
        {
            Match m;
            while ((m = Top.Match(sql)).Success)
            {
                int depth = 0, end = sql.Length;
                bool inString = false;
                for (int i = m.Index; i < sql.Length; i++)
                {
                    char c = sql[i];
                    if (c == '\'') inString = !inString;
                    if (inString) continue;
                    if (c == '(') depth++;
                    else if (c == ')' && --depth < 0) { end = i; break; }
                }
                string limit = " LIMIT " + m.Groups[1].Value + " ";
                sql = sql.Substring(0, m.Index) + sql.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd() + limit + sql.Substring(end);
            }
            return sql;
        }
    }
}
