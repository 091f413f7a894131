// Stand-in for Microsoft SQL Server reached through the SQLOLEDB OLE DB provider (Mono's
// System.Data.OleDb throws NotImplementedException): just the OleDb members that CAccess and
// g_GlobalData.SaveImage use. The database "Initial Catalog=NAME" is the SQLite file NAME.sqlite in
// the folder named by LANVATIA_SQLDATA, else the program's folder; TSql.cs translates the T-SQL.
// Results carry SQL Server's .NET types: declared columns through Mono.Data.Sqlite, computed
// columns from their values (whole numbers Int32, 'yyyy-MM-dd HH:mm:ss' text DateTime).
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string m_strDatabase;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // Only Initial Catalog is read. Provider, server and login settings in the string are
            // ignored, unlike a real OleDb connection.
            m_strDatabase = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Initial Catalog"];
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        internal string Database
        {
            get { return m_strDatabase; }
        }

        /// <summary>Where the database NAME is kept</summary>
        internal static string DataFile(string strDatabase)
        {
            string strFolder = Environment.GetEnvironmentVariable("LANVATIA_SQLDATA");
            return Path.Combine(string.IsNullOrEmpty(strFolder) ? AppDomain.CurrentDomain.BaseDirectory : strFolder, strDatabase + ".sqlite");
        }

        internal static string CannotOpen(string strDatabase)
        {
            return "Cannot open database \"" + strDatabase + "\" requested by the login. The login failed.";
        }

        public void Open()
        {
            // A missing file throws InvalidOperationException here, where the real provider raises
            // an OleDbException for a failed login.
            string strFile = DataFile(m_strDatabase);
            if (!File.Exists(strFile))
                throw new InvalidOperationException(CannotOpen(m_strDatabase));
            // Without waiting for the disk after each write: a stand-in needs no durability
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = strFile, SyncMode = SynchronizationModes.Off }.ToString());
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            // The name is not kept, unlike the real OleDbParameter's ParameterName, so values bind
            // by position only.
            Value = value;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> List = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            List.Add(value);
            return value;
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string m_strSql;
        private readonly OleDbConnection m_objConnection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            m_strSql = cmdText;
            m_objConnection = connection;
            Parameters = new OleDbParameterCollection();
        }

        /// <summary>'?' markers are bound by position</summary>
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Run(cmd => cmd == null ? 0 : cmd.ExecuteNonQuery());
        }

        /// <summary>Runs the batch's statements in order and hands the last one to actLast (null if none)</summary>
        internal T Run<T>(Func<SqliteCommand, T> actLast)
        {
            TSql batch = new TSql(m_objConnection.Sqlite, m_objConnection.Database, m_strSql);
            for (int i = 0; i < batch.Statements.Count; i++)
            {
                List<string> sqls = batch.Translate(batch.Statements[i]);
                for (int j = 0; j < sqls.Count; j++)
                    using (SqliteCommand cmd = new SqliteCommand(sqls[j], m_objConnection.Sqlite))
                    {
                        if (i < batch.Statements.Count - 1 || j < sqls.Count - 1)
                        {
                            cmd.ExecuteNonQuery();
                            continue;
                        }
                        foreach (OleDbParameter p in Parameters.List)
                            cmd.Parameters.Add(new SqliteParameter { Value = p.Value });
                        return actLast(cmd);
                    }
            }
            return actLast(null);
        }

        /// <summary>
        /// Releases nothing, whereas the real command frees its provider resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private static readonly Regex IsoDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
        private readonly OleDbCommand m_objCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            m_objCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            return m_objCommand.Run(cmd =>
            {
                if (cmd == null)
                    return 0;
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    List<object[]> rows = new List<object[]>();
                    while (r.Read())
                    {
                        object[] values = new object[r.FieldCount];
                        r.GetValues(values);
                        rows.Add(values);
                    }
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        Type type = r.GetFieldType(i);
                        if (r.GetDataTypeName(i) == "")
                        {
                            List<Type> types = rows.Select(v => v[i]).Where(v => v != DBNull.Value)
                                .Select(v => v is long && (long)v == (int)(long)v ? typeof(int) : v is string && IsoDate.IsMatch((string)v) ? typeof(DateTime) : v.GetType())
                                .Distinct().ToList();
                            type = types.Count == 1 ? types[0] : types.Count > 1 ? typeof(string) : type == typeof(long) ? typeof(int) : type;
                            foreach (object[] v in rows.Where(v => v[i] != DBNull.Value))
                                v[i] = Convert.ChangeType(v[i], type, CultureInfo.InvariantCulture);
                        }
                        string strName = r.GetName(i);
                        for (int n = 1; dataTable.Columns.Contains(strName); n++)
                            strName = r.GetName(i) + n;
                        // Columns are always added, and a clashing name gets a number appended.
                        // The real adapter instead fills rows into matching columns already in the
                        // table.
                        dataTable.Columns.Add(strName, type);
                    }
                    foreach (object[] v in rows)
                        dataTable.Rows.Add(v);
                    return rows.Count;
                }
            });
        }
    }
}
