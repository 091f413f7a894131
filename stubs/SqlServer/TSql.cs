// Stand-in for Microsoft SQL Server's T-SQL dialect: turns the T-SQL that LANVATIA sends into
// SQLite statements. SQL Server's catalogs (sysobjects, syscolumns, systypes, sys.*) are temporary
// tables made for each query from SQLite's own schema, which keeps the declared column types
// (ALTER COLUMN rewrites the stored CREATE text), and from the table __constraints in each file,
// which records named PRIMARY KEY constraints (made as unique indexes) and FOREIGN KEY
// constraints (recorded, not enforced).
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Rewrites each T-SQL statement of a batch into SQLite with regular expressions, covering only
    /// the functions, catalog views and ALTER TABLE forms handled below; other T-SQL reaches SQLite
    /// with just these rewrites, unlike SQL Server, which parses the whole dialect. Constraint DDL
    /// and IF EXISTS tests run against the connection while translating, so a statement should be
    /// translated only after the ones before it have run.
    /// </summary>
    internal class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string Types = "int|integer|bigint|smallint|tinyint|bit|decimal|numeric|money|float|real|datetime|date|smalldatetime|nvarchar|varchar|nchar|char|ntext|text|image|varbinary|uniqueidentifier";
        /// <summary>
        /// Unlike SQL Server's catalogs, sysobjects lists tables only, with no views or procedures,
        /// systypes holds just the types that columns use, and sys_indexes gives every table one
        /// index numbered 1 named PK__ plus the table name, even a table with no primary key.
        /// </summary>
        private static readonly string[] Catalog =
        {
            "sysobjects AS SELECT rowid AS id, name, 'U' AS xtype FROM main.sqlite_master WHERE type = 'table' AND substr(name, 1, 7) <> 'sqlite_' AND name <> '__constraints'",
            "syscolumns AS SELECT o.id, p.name, lower(trim(substr(p.type, 1, instr(p.type || '(', '(') - 1))) AS xtype, p.cid + 1 AS colid FROM sysobjects o, pragma_table_info(o.name) p",
            "systypes AS SELECT DISTINCT xtype, xtype AS name FROM syscolumns",
            "sys_all_objects AS SELECT id AS object_id, name, 1 AS schema_id, 0 AS parent_object_id, 'USER_TABLE' AS type_desc FROM sysobjects"
                + " UNION ALL SELECT c.rowid + 1000000, c.name, 1, o.id, CASE c.type WHEN 'PK' THEN 'PRIMARY_KEY_CONSTRAINT' ELSE 'FOREIGN_KEY_CONSTRAINT' END FROM main.__constraints c JOIN sysobjects o ON o.name = c.tbl COLLATE NOCASE"
                + " UNION ALL SELECT id + 2000000, 'PK__' || name, 1, id, 'PRIMARY_KEY_CONSTRAINT' FROM sysobjects o WHERE EXISTS (SELECT 1 FROM pragma_table_info(o.name) WHERE pk > 0)",
            "sys_objects AS SELECT * FROM sys_all_objects",
            "sys_names AS SELECT object_id AS _oid, name AS _name FROM sys_all_objects",
            "sys_all_columns AS SELECT id AS object_id, name, colid AS column_id FROM syscolumns",
            "sys_foreign_keys AS SELECT c.rowid + 1000000 AS object_id, c.name, p.id AS parent_object_id, r.id AS referenced_object_id, 1 AS key_index_id, c.col, c.refcol"
                + " FROM main.__constraints c JOIN sysobjects p ON p.name = c.tbl COLLATE NOCASE JOIN sysobjects r ON r.name = c.reftbl COLLATE NOCASE WHERE c.type = 'F'",
            "sys_foreign_key_columns AS SELECT f.object_id AS constraint_object_id, f.parent_object_id, pc.colid AS parent_column_id, f.referenced_object_id, rc.colid AS referenced_column_id"
                + " FROM sys_foreign_keys f JOIN syscolumns pc ON pc.id = f.parent_object_id AND pc.name = f.col COLLATE NOCASE JOIN syscolumns rc ON rc.id = f.referenced_object_id AND rc.name = f.refcol COLLATE NOCASE",
            "sys_indexes AS SELECT id AS object_id, 1 AS index_id, 'PK__' || name AS name FROM sysobjects",
        };

        private readonly SqliteConnection m_con;
        private readonly string m_strDatabase;
        private readonly List<string> m_lits = new List<string>(), m_names = new List<string>();
        private HashSet<string> m_bitColumns;

        /// <summary>The batch's statements, with literals and [names] replaced by placeholders</summary>
        public readonly List<string> Statements = new List<string>();

        public TSql(SqliteConnection con, string strDatabase, string strSql)
        {
            m_con = con;
            m_strDatabase = strDatabase;
            // '…' becomes \x01n\x01 and […] becomes \x02n\x02, so the rewrites below never touch them
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strSql.Length; i++)
            {
                char c = strSql[i];
                if (c == '\'' || c == '[')
                {
                    char end = c == '[' ? ']' : '\'';
                    StringBuilder value = new StringBuilder();
                    for (i++; i < strSql.Length; i++)
                    {
                        if (strSql[i] == end)
                        {
                            if (i + 1 < strSql.Length && strSql[i + 1] == end)
                                i++;
                            else
                                break;
                        }
                        value.Append(strSql[i]);
                    }
                    List<string> list = c == '[' ? m_names : m_lits;
                    char mark = c == '[' ? '\x02' : '\x01';
                    sb.Append(mark).Append(list.Count).Append(mark);
                    list.Add(value.ToString());
                }
                else if (c == '-' && i + 1 < strSql.Length && strSql[i + 1] == '-')
                {
                    while (i + 1 < strSql.Length && strSql[i + 1] != '\n') i++;
                }
                else
                    sb.Append(c);
            }
            // Statements follow each other without ';' (a new line starting with a statement word)
            string code = sb.ToString();
            int start = 0;
            foreach (Match m in Regex.Matches(Flat(code), @";|\n(?=\s*(update|insert|delete|alter\s+table|create\s+table|drop\s+table)\s)", I))
            {
                Add(code.Substring(start, m.Index - start));
                start = m.Index + 1;
            }
            Add(code.Substring(start));
        }

        private void Add(string strStatement)
        {
            if (strStatement.Trim() == "")
                return;
            int last = Statements.Count - 1;
            Match m = last < 0 ? Match.Empty : Regex.Match(Statements[last], @"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", I);
            if (m.Success && Statements[last].Substring(Close(Statements[last], m.Index + m.Length - 1) + 1).Trim() == "")
                Statements[last] += "\n" + strStatement;
            else
                Statements.Add(strStatement);
        }

        /// <summary>The SQLite statements for one T-SQL statement; DDL on constraints runs here</summary>
        public List<string> Translate(string s)
        {
            Match m = Regex.Match(s, @"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", I);
            if (m.Success)
            {
                int close = Close(s, m.Index + m.Length - 1);
                bool blnExists = Convert.ToInt64(Scalar("SELECT EXISTS (" + Expr(s.Substring(m.Length, close - m.Length)) + ")")) == 1;
                return blnExists != m.Groups[1].Success ? Translate(s.Substring(close + 1)) : new List<string>();
            }
            if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\b", I))
                return new List<string> { Ddl(Regex.Replace(s, @",\s*\)\s*$", ")")) };
            if ((m = Regex.Match(s, @"^\s*DROP\s+TABLE\s+(\S+)\s*$", I)).Success)
            {
                EnsureRegistry();
                Exec("DELETE FROM __constraints WHERE tbl = ?", Bare(m.Groups[1].Value));
            }
            if ((m = Regex.Match(s, @"^\s*ALTER\s+TABLE\s+(\S+)\s+(.*?)\s*$", I)).Success && !Regex.IsMatch(m.Groups[2].Value, @"^DROP\s+COLUMN\b", I))
            {
                AlterTable(Bare(m.Groups[1].Value), m.Groups[2].Value);
                return new List<string>();
            }
            return new List<string> { Expr(s) };
        }

        private void AlterTable(string strTable, string s)
        {
            EnsureRegistry();
            Match m;
            if ((m = Regex.Match(s, @"^ADD\s+CONSTRAINT\s+(\S+)\s+PRIMARY\s+KEY\s*(?:CLUSTERED\s*)?\((.*)\)$", I)).Success)
            {
                // A unique index stands in for the key, so unlike a SQL Server primary key it
                // accepts NULLs and may hold several of them.
                Exec("CREATE UNIQUE INDEX " + Restore(m.Groups[1].Value) + " ON " + Quote(strTable) + " (" + Restore(m.Groups[2].Value) + ")");
                Exec("INSERT INTO __constraints (name, type, tbl, col) VALUES (?, 'PK', ?, ?)", Bare(m.Groups[1].Value), strTable, Restore(m.Groups[2].Value));
            }
            else if ((m = Regex.Match(s, @"^ADD\s+CONSTRAINT\s+(\S+)\s+FOREIGN\s+KEY\s*\(\s*(\S+?)\s*\)\s*REFERENCES\s+(\S+?)\s*\(\s*(\S+?)\s*\)$", I)).Success)
            {
                string strName = Bare(m.Groups[1].Value), strRefTable = Bare(m.Groups[3].Value);
                if (!HasColumn(strTable, Bare(m.Groups[2].Value)) || !HasColumn(strRefTable, Bare(m.Groups[4].Value)))
                    throw new InvalidOperationException("Foreign key '" + strName + "' references invalid table or column.");
                Exec("INSERT INTO __constraints VALUES (?, 'F', ?, ?, ?, ?)", strName, strTable, Bare(m.Groups[2].Value), strRefTable, Bare(m.Groups[4].Value));
            }
            else if ((m = Regex.Match(s, @"^DROP\s+CONSTRAINT\s+(\S+)$", I)).Success)
            {
                string strName = Bare(m.Groups[1].Value);
                object objType = Scalar("SELECT type FROM __constraints WHERE name = ?", strName);
                if (objType == null)
                    throw new InvalidOperationException("'" + strName + "' is not a constraint.");
                if ((string)objType == "PK")
                    Exec("DROP INDEX " + Quote(strName));
                Exec("DELETE FROM __constraints WHERE name = ?", strName);
            }
            else if ((m = Regex.Match(s, @"^ALTER\s+COLUMN\s+(\S+)\s+(.*)$", I)).Success)
            {
                // SQLite cannot change a column; the declared type in the stored CREATE text is edited instead
                string strColumn = Bare(m.Groups[1].Value), strDefinition = Quote(strColumn) + " " + Ddl(m.Groups[2].Value);
                // Only the declared type changes: stored values stay as they were, where SQL
                // Server converts each value or refuses the change.
                string strCreate = (string)Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", strTable);
                strCreate = Regex.Replace(strCreate, @"(?<=[(,]\s*)(""?)" + Regex.Escape(strColumn) + @"\1\s+\w+(\s*\([^)]*\))?(\s+COLLATE\s+NOCASE)?(\s+(NOT\s+)?NULL)?", x => strDefinition, I);
                long lngVersion = (long)Scalar("PRAGMA schema_version");
                Exec("PRAGMA writable_schema = ON");
                Exec("UPDATE sqlite_master SET sql = ? WHERE type = 'table' AND name = ? COLLATE NOCASE", strCreate, strTable);
                Exec("PRAGMA writable_schema = OFF");
                Exec("PRAGMA schema_version = " + (lngVersion + 1));
            }
            else if ((m = Regex.Match(s, @"^ADD\s+(\S+)\s+(.*)$", I)).Success)
                Exec("ALTER TABLE " + Quote(strTable) + " ADD COLUMN " + Restore(m.Groups[1].Value) + " " + Ddl(m.Groups[2].Value));
            else
                throw new InvalidOperationException("ALTER TABLE not understood: " + Restore(s));
        }

        /// <summary>Column definitions: bare type names, INT for INTEGER, case-insensitive text</summary>
        private string Ddl(string s)
        {
            s = Regex.Replace(s, @"(?<![(,]\s*)\x02(\d+)\x02", m => Regex.IsMatch(m_names[int.Parse(m.Groups[1].Value)], "^(" + Types + ")$", I) ? m_names[int.Parse(m.Groups[1].Value)] : m.Value);
            s = Regex.Replace(s, @"\b(" + Types + @")\s+\(", "$1(", I);
            s = Regex.Replace(s, @"\binteger\b", "INT", I);
            s = Regex.Replace(s, @"\b(n?varchar|n?char|n?text)\b(\(\s*\w+\s*\))?", "$0 COLLATE NOCASE", I);
            return Restore(s);
        }

        /// <summary>Statements other than DDL: functions, catalogs, TOP, alias =, + on strings</summary>
        private string Expr(string s)
        {
            s = Regex.Replace(s, @"\bsys\.(\w+)", "sys_$1", I);
            s = Regex.Replace(s, @"\bN(?=\x01)", "");
            s = Calls(s, "CONVERT", ConvertCall);
            // Only date parts that SQLite's modifiers know once an s is added (day, month, year,
            // hour, minute, second) work here; T-SQL's abbreviations such as dd and parts such as
            // week or quarter do not.
            s = Calls(s, "DATEADD", a => "datetime(" + a[2] + ", (" + a[1] + ") || ' " + a[0].Trim().ToLowerInvariant().TrimEnd('s') + "s')");
            s = Calls(s, "RIGHT", a => "substr(" + a[0] + ", -(" + a[1] + "))");
            // The object type argument is ignored, and a schema prefix such as dbo. stays in the
            // name so that it matches nothing, where SQL Server resolves it.
            s = Calls(s, "OBJECT_ID", a => "(SELECT _oid FROM sys_names WHERE _name = replace(replace(" + a[0] + ", '[', ''), ']', '') COLLATE NOCASE)");
            s = Calls(s, "OBJECT_NAME", a => "(SELECT _name FROM sys_names WHERE _oid = " + a[0] + ")");
            // SCHEMA_NAME and DB_NAME ignore their arguments, and OBJECTPROPERTY gives 0 whatever
            // property is asked, unlike SQL Server.
            s = Calls(s, "SCHEMA_NAME", a => "'dbo'");
            s = Calls(s, "DB_NAME", a => "(SELECT name FROM sys_db)");
            s = Calls(s, "OBJECTPROPERTY", a => "0");
            s = Regex.Replace(s, @"(\x01\d+\x01)\s*\+|\+(?=\s*\x01\d+\x01)", m => m.Groups[1].Success ? m.Groups[1].Value + " ||" : "||");
            // Only TOP followed by plain digits becomes LIMIT; TOP (n) with parentheses is left as
            // it is.
            Match m2 = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s", I);
            if (m2.Success)
                s = m2.Groups[1].Value + s.Substring(m2.Length) + " LIMIT " + m2.Groups[2].Value;
            // alias = expr in the select list
            m2 = Regex.Match(s, @"^\s*SELECT\s+(DISTINCT\s+)?", I);
            if (m2.Success)
            {
                Match from = Regex.Match(Flat(s).Substring(m2.Length), @"\bFROM\b", I);
                int end = from.Success ? m2.Length + from.Index : s.Length;
                List<string> items = SplitTop(s.Substring(m2.Length, end - m2.Length));
                for (int i = 0; i < items.Count; i++)
                    items[i] = Regex.Replace(items[i], @"^(\s*)(\w+|\x02\d+\x02)\s*=(?!=)\s*(.*?)(\s*)$", "$1$3 AS $2$4", RegexOptions.Singleline);
                s = s.Substring(0, m2.Length) + string.Join(",", items) + s.Substring(end);
            }
            // A UNION's ORDER BY may name only result columns: an expression becomes its alias
            Match order = Regex.Match(Flat(s), @"\bORDER\s+BY\b", I | RegexOptions.RightToLeft);
            if (order.Success && Regex.IsMatch(s, @"\bUNION\b", I))
            {
                List<string> terms = SplitTop(s.Substring(order.Index + order.Length));
                for (int i = 0; i < terms.Count; i++)
                {
                    Match alias = Regex.Match(s.Substring(0, order.Index), Regex.Escape(terms[i].Trim()) + @"\s+AS\s+(\w+)", I);
                    if (alias.Success)
                        terms[i] = " " + alias.Groups[1].Value;
                }
                s = s.Substring(0, order.Index + order.Length) + string.Join(",", terms);
            }
            // 'True' / 'False' given to a bit column
            s = Regex.Replace(s, @"(\w+|\x02\d+\x02)(\s*=\s*)\x01(\d+)\x01", m =>
            {
                string v = m_lits[int.Parse(m.Groups[3].Value)];
                if (!Regex.IsMatch(v, "^(true|false)$", I) || !BitColumns().Contains(Bare(m.Groups[1].Value)))
                    return m.Value;
                return m.Groups[1].Value + m.Groups[2].Value + (v.ToLowerInvariant() == "true" ? "1" : "0");
            });
            if (Regex.IsMatch(s, @"\bsys(objects|columns|types|_\w+)\b", I))
                MakeCatalog();
            return Restore(s);
        }

        private static string ConvertCall(List<string> a)
        {
            string strType = Regex.Replace(a[0].Trim().ToLowerInvariant(), @"\s*\(.*$", "");
            if (strType == "datetime")
                return "datetime(" + a[1] + ")";
            if (Regex.IsMatch(strType, "^(n?varchar|n?char|sysname)$"))
            {
                string strStyle = a.Count > 2 ? a[2].Trim() : "";
                // Only styles 111 and 108 are honoured; any other style is ignored and the value
                // is cast as SQLite holds it, where SQL Server formats it by that style.
                return strStyle == "111" ? "strftime('%Y/%m/%d', " + a[1] + ")" : strStyle == "108" ? "strftime('%H:%M:%S', " + a[1] + ")" : "CAST(" + a[1] + " AS TEXT)";
            }
            return "CAST(" + a[1] + " AS " + (strType.EndsWith("int") ? "INT" : strType) + ")";
        }

        /// <summary>Replaces each call fn(args), innermost first</summary>
        private static string Calls(string s, string strFunction, Func<List<string>, string> make)
        {
            Regex re = new Regex(@"\b" + strFunction + @"\s*\(", I | RegexOptions.RightToLeft);
            for (Match m = re.Match(s); m.Success; m = re.Match(s))
            {
                int open = m.Index + m.Length - 1, close = Close(s, open);
                s = s.Substring(0, m.Index) + make(SplitTop(s.Substring(open + 1, close - open - 1))) + s.Substring(close + 1);
            }
            return s;
        }

        /// <summary>The text with everything inside parentheses blanked, so matches are top-level</summary>
        private static string Flat(string s)
        {
            char[] c = s.ToCharArray();
            for (int i = 0, depth = 0; i < c.Length; i++)
            {
                if (s[i] == ')') depth--;
                if (depth > 0) c[i] = ' ';
                if (s[i] == '(') depth++;
            }
            return new string(c);
        }

        private static int Close(string s, int open)
        {
            int depth = 0, i = open;
            for (; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                if (s[i] == ')' && --depth == 0) break;
            }
            return i;
        }

        private static List<string> SplitTop(string s)
        {
            List<string> parts = new List<string>();
            string flat = Flat(s);
            int start = 0;
            for (int i = 0; i < s.Length; i++)
                if (flat[i] == ',')
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            parts.Add(s.Substring(start));
            return parts;
        }

        /// <summary>Puts literals back ('yyyy/M/d' and 'M/d/yyyy' [ H:m[:s]] dates as ISO) and [names] as "names"</summary>
        private string Restore(string s)
        {
            s = Regex.Replace(s, @"\x01(\d+)\x01", m =>
            {
                string v = m_lits[int.Parse(m.Groups[1].Value)];
                // SQL Server's us_english DATEFORMAT reads 'M/d/yyyy' as month, day, year.
                Match d = Regex.Match(v, @"^(?:(\d{4})/(\d{1,2})/(\d{1,2})|(\d{1,2})/(\d{1,2})/(\d{4}))(?: (\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?$");
                if (d.Success)
                {
                    Func<int, int> n = g => d.Groups[g].Success ? int.Parse(d.Groups[g].Value) : 0;
                    v = (d.Groups[1].Success ? new DateTime(n(1), n(2), n(3)) : new DateTime(n(6), n(4), n(5))).Add(new TimeSpan(n(7), n(8), n(9))).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                return "'" + v.Replace("'", "''") + "'";
            });
            return Regex.Replace(s, @"\x02(\d+)\x02", m => Quote(m_names[int.Parse(m.Groups[1].Value)]));
        }

        private string Bare(string strName)
        {
            Match m = Regex.Match(strName, @"^\x02(\d+)\x02$");
            return m.Success ? m_names[int.Parse(m.Groups[1].Value)] : strName;
        }

        private static string Quote(string strName)
        {
            return "\"" + strName.Replace("\"", "\"\"") + "\"";
        }

        private bool HasColumn(string strTable, string strColumn)
        {
            return (long)Scalar("SELECT count(*) FROM pragma_table_info(?) WHERE name = ? COLLATE NOCASE", strTable, strColumn) > 0;
        }

        private HashSet<string> BitColumns()
        {
            if (m_bitColumns == null)
            {
                m_bitColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand cmd = new SqliteCommand("SELECT p.name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND lower(p.type) = 'bit'", m_con))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        m_bitColumns.Add(r.GetString(0));
            }
            return m_bitColumns;
        }

        private void EnsureRegistry()
        {
            Exec("CREATE TABLE IF NOT EXISTS __constraints (name TEXT COLLATE NOCASE UNIQUE, type TEXT, tbl TEXT COLLATE NOCASE, col TEXT, reftbl TEXT, refcol TEXT)");
        }

        private void MakeCatalog()
        {
            EnsureRegistry();
            // Snapshots rather than views, so that SQLite can index the joins
            foreach (string strTable in Catalog)
            {
                Exec("DROP TABLE IF EXISTS temp." + strTable.Substring(0, strTable.IndexOf(' ')));
                Exec("CREATE TEMP TABLE " + strTable);
            }
            Exec("CREATE TEMP TABLE IF NOT EXISTS sys_db (name TEXT)");
            Exec("INSERT INTO sys_db SELECT ? WHERE NOT EXISTS (SELECT 1 FROM sys_db)", m_strDatabase);
        }

        private object Scalar(string strSql, params object[] args)
        {
            using (SqliteCommand cmd = Command(strSql, args))
                return cmd.ExecuteScalar();
        }

        private void Exec(string strSql, params object[] args)
        {
            using (SqliteCommand cmd = Command(strSql, args))
                cmd.ExecuteNonQuery();
        }

        private SqliteCommand Command(string strSql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(strSql, m_con);
            foreach (object arg in args)
                cmd.Parameters.Add(new SqliteParameter { Value = arg });
            return cmd;
        }
    }
}
