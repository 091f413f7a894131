/*
 * Checks the licence library's CEncrypt and CKey and the report library's ReportClass page layout.
 * Each report test builds DataTables, hands them to a ReportClass keyed by table index, and prints
 * its ReportPrintDocument through a PreviewPrintController. That controller keeps the pages in
 * memory, so GetPreviewPageInfo().Length gives the page count without a printer. Table and SetOf
 * build multi-table report sets. PrintedPages and PreviewPages do the printing and return the
 * count.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
            // The text is encrypted by one CEncrypt and decrypted by new instances, so the round
            // trip can depend only on the password passed to the constructor, not on state left in
            // the encrypting object.
            string strEncrypted = new CEncrypt("first password").EncrypText("Proxy user");

            Assert.Equal("Proxy user", new CEncrypt("first password").DecreyptText(strEncrypted));
            // Only inequality is checked here, so any text other than the original counts as a
            // pass for the wrong password.
            Assert.NotEqual("Proxy user", new CEncrypt("another password").DecreyptText(strEncrypted));
        }

        [Fact]
        public void DamagedKeyXmlIsRefused()
        {
            // Both a well-formed document whose reference is not a serial and an empty string must
            // make ReadXml return false, not true.
            CKey objKey = new CKey("CLIENT01", CEncrypt.ComputeHash("secret"));

            Assert.False(objKey.ReadXml("<key><reference>not a serial</reference><company>x</company></key>"));
            Assert.False(objKey.ReadXml(""));
        }

        [Fact]
        public void ReportIsLaidOutOnMorePagesForALongerTable()
        {
            // Three rows must fit on one landscape page; 200 rows must spill onto a second page or
            // more.
            Assert.Equal(1, PreviewPages(3));
            Assert.True(PreviewPages(200) > 1);
        }

        [Fact]
        public void ReportSetPrintedTwiceGivesEveryTableEachTime()
        {
            // A short two-column table, then a long three-column one, printed twice
            ReportClass objReport = SetOf(Table(3, "Employee", "Hours"), Table(100, "Employee", "Hours", "Overtime"));
            // Two tables, one of them 100 rows long, must give more than two pages, so the long
            // table itself has to run over at least two pages.
            int intFirst = PrintedPages(objReport);
            Assert.True(intFirst > 2);
            // Printing the same ReportClass again must give the same count, so any page or table
            // position the first print leaves behind has to be reset at the start of each print.
            Assert.Equal(intFirst, PrintedPages(objReport));
        }

        [Fact]
        public void PageThatFailsToDrawStopsThePrintWithItsError()
        {
            // The second table has no header values
            ReportClass objReport = SetOf(Table(3, "Employee", "Hours"), Table(3, "Employee", "Hours"));
            // With key 1 gone from ReportTitleSet, drawing the second table's header looks up a
            // missing key. The KeyNotFoundException must come out of Print rather than be
            // swallowed with a short page count.
            objReport.ReportTitleSet.Remove(1);

            Assert.Throws<KeyNotFoundException>(() => PrintedPages(objReport));
        }

        private static DataTable Table(int intRows, params string[] arrColumns)
        {
            DataTable dt = new DataTable();
            foreach (string strColumn in arrColumns)
                dt.Columns.Add(strColumn);
            for (int i = 0; i < intRows; i++)
                dt.Rows.Add(arrColumns.Select(x => x == "Employee" ? "Employee " + i : "8.00").ToArray());
            return dt;
        }

        /// <summary>A report of one table per employee, laid out as ucPrinting.BuildDocument sets it</summary>
        private static ReportClass SetOf(params DataTable[] arrTables)
        {
            ReportClass objReport = new ReportClass();
            // The tables are keyed 0, 1, 2 and so on by their position in the argument list.
            objReport.ReportSourceSet = arrTables.Select((dt, i) => new { dt, i }).ToDictionary(x => x.i, x => x.dt);
            // Each table gets a one-entry header keyed "Employee" whose value is "E" plus the
            // table's key; table 1 gives "E1".
            objReport.ReportTitleSet = objReport.ReportSourceSet.ToDictionary(x => x.Key, x => new Dictionary<string, string> { { "Employee", "E" + x.Key } });
            objReport.ReportTitleFirstPageOnly = false;
            objReport.TableWidth = 1050;
            objReport.HasTitle = true;
            objReport.IsLandscape = true;
            objReport.HideGrid = false;
            objReport.ReportTitle = "Employee Report";
            return objReport;
        }

        private static int PrintedPages(ReportClass objReport)
        {
            PreviewPrintController objController = new PreviewPrintController();
            objReport.ReportPrintDocument.PrintController = objController;
            objReport.ReportPrintDocument.Print();
            return objController.GetPreviewPageInfo().Length;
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
