extern alias listener;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using LANVATIA;
using LANVATIA.Class.Global;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>The SQL Server stand-in as the program reaches it (CAccess, SqlConnection)</summary>
    [Collection("Database")]
    public class SqlServerStandInTests
    {
        private readonly DatabaseFixture m_objDatabase;

        public SqlServerStandInTests(DatabaseFixture objDatabase)
        {
            m_objDatabase = objDatabase;
        }

        [Fact]
        public void BioStarTimeQueryGivesLoggedTimeAsDateAndText()
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteInsert("insert into TB_USER (nUserIdn, sUserID, sUserName, nStartDate, nEndDate) values (41, '4100', 'Ann', 86400, 0)");
            objAccess.ExecuteInsert("insert into TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) values (4101, 1709622489, 1, 4100, 1)");

            // As Sync_BiostarTimeEntries.SyncUsers and SyncTimeEntries ask
            objAccess.ExecuteSelect("select *,\r\nDATEADD(second, tb_user.nStartDate, convert(datetime, '1970/1/1')) as Date_Started\r\nfrom tb_user where nUserIdn = 41");
            Assert.Equal(new DateTime(1970, 1, 2), objAccess.GetDataTable().Rows[0]["Date_Started"]);
            objAccess.ExecuteSelect(@"SELECT 
CAST(sUserID as Int) As UserID,
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 111)
+ ' ' +
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 108)
as LoggedTime
FROM TB_EVENT_LOG
inner join TB_User on TB_EVENT_LOG.nUserId = TB_User.sUserId
WHERE DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) between '2024/3/5 7:8' and '2024/3/5 7:9'
Order By CAST(sUserID as Int), LoggedTime");
            Assert.Equal(1, objAccess.RowCount);
            Assert.Equal("2024/03/05 07:08:09", objAccess.GetCellValue(0, "LoggedTime"));
            Assert.Equal(4100, objAccess.GetDataTable().Rows[0]["UserID"]);
        }

        [Fact]
        public void SavedImageComesBackAsTheSameBytes()
        {
            Bitmap objImage = new Bitmap(3, 2);
            objImage.SetPixel(1, 1, Color.Red);
            g_GlobalData.SaveImage("StandInLogo", objImage);

            // SQL Server compares text without regard to case
            Assert.Equal((byte[])new ImageConverter().ConvertTo(objImage, typeof(byte[])), g_GlobalData.GetLogoByteArray("standinlogo.JPG"));
        }

        [Fact]
        public void MissingDatabaseCannotBeOpenedThroughCAccess()
        {
            Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", Path.GetTempPath());
            try
            {
                Exception ex = Assert.ThrowsAny<Exception>(() => new CAccess().ExecuteSelect("Select * from TB_User"));
                Assert.Contains("Cannot open database \"" + DatabaseFixture.DatabaseName + "\"", ex.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", m_objDatabase.Folder);
            }
        }

        [Fact]
        public void MissingDatabaseCannotBeOpenedThroughSqlClient()
        {
            try
            {
                listener::SqlServerListener.Program.Start();
            }
            catch (SocketException)
            {
                // 1433 is taken, most likely by another stand-in listener
            }
            // The connection string frmSetupDatabase builds for a SQL Server login
            SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder();
            objBuilder.DataSource = "127.0.0.1";
            objBuilder.InitialCatalog = "NoSuchDatabase" + Guid.NewGuid().ToString("N");
            objBuilder.IntegratedSecurity = false;
            objBuilder.UserID = "sa";
            objBuilder.Password = "secret";
            SqlException ex = Assert.Throws<SqlException>(() => new SqlConnection(objBuilder.ConnectionString).Open());
            Assert.Contains("cannot open database", ex.Message.ToLower());
        }
    }
}
