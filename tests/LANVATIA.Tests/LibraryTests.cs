using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using Lanvatia.Licence;
using ReportLibrary;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>The licence library's encryption and key reading, and the report library's layout.</summary>
    public class LibraryTests
    {
        [Fact]
        public void EncryptedTextComesBackOnlyWithTheSamePassword()
        {
            string strEncrypted = new CEncrypt("first password").EncrypText("Proxy user");

            Assert.Equal("Proxy user", new CEncrypt("first password").DecreyptText(strEncrypted));
            Assert.NotEqual("Proxy user", new CEncrypt("another password").DecreyptText(strEncrypted));
        }

        [Fact]
        public void DamagedKeyXmlIsRefused()
        {
            CKey objKey = new CKey("CLIENT01", CEncrypt.ComputeHash("secret"));

            Assert.False(objKey.ReadXml("<key><reference>not a serial</reference><company>x</company></key>"));
            Assert.False(objKey.ReadXml(""));
        }

        [Fact]
        public void ReportIsLaidOutOnMorePagesForALongerTable()
        {
            Assert.Equal(1, PreviewPages(3));
            Assert.True(PreviewPages(200) > 1);
        }

        /// <summary>Lays a table out the way ucPrinting's preview does and counts the pages</summary>
        private static int PreviewPages(int intRows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Employee");
            dt.Columns.Add("Hours");
            for (int i = 0; i < intRows; i++)
                dt.Rows.Add("Employee " + i, "8.00");

            ReportClass objReport = new ReportClass();
            objReport.ReportSourceSet = new Dictionary<int, DataTable> { { 0, dt } };
            objReport.ReportTitleSet = new Dictionary<int, Dictionary<string, string>> { { 0, new Dictionary<string, string> { { "Department", "All" } } } };
            objReport.ReportTitleSet2 = new Dictionary<int, Dictionary<string, string>> { { 0, new Dictionary<string, string>() } };
            objReport.ReportTitle = "Attendance Register";
            objReport.HasTitle = true;
            objReport.IsLandscape = true;

            PrintDocument objDocument = objReport.ReportPrintDocument;
            PreviewPrintController objController = new PreviewPrintController();
            objDocument.PrintController = objController;
            objDocument.Print();
            return objController.GetPreviewPageInfo().Length;
        }
    }
}
