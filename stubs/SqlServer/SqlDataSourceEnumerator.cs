// Stand-in for SQL Server's browser service as seen through System.Data.Sql.SqlDataSourceEnumerator
// (Mono does not implement it): the one server on the network is the stand-in SQL Server that
// SqlServerListener runs on 127.0.0.1.
namespace System.Data.Sql
{
    public sealed class SqlDataSourceEnumerator
    {
        private static readonly SqlDataSourceEnumerator m_objInstance = new SqlDataSourceEnumerator();

        public static SqlDataSourceEnumerator Instance
        {
            get { return m_objInstance; }
        }

        public DataTable GetDataSources()
        {
            DataTable dt = new DataTable();
            foreach (string strColumn in new[] { "ServerName", "InstanceName", "IsClustered", "Version" })
                dt.Columns.Add(strColumn);
            dt.Rows.Add("127.0.0.1", "", "No", "11.0.2100.60");
            return dt;
        }
    }
}
