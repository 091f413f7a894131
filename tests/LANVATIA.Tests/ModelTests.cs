/*
 * Tests for the schema step, an entity link with a date and a bit, global and per-user settings
 * and a saved image, all run on the shared database fixture. The collection attribute puts this
 * class with the others that share that fixture, so xUnit runs them one after another rather than
 * in parallel. The schema test runs the update twice and compares a snapshot of every table's
 * columns and row count taken after each run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LANVATIA.Class.DataBaseUpdate;
using LANVATIA.Class.Global;
using LANVATIA.General.Updates;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>The schema step and the entity, list and setting classes on the fixture's database.</summary>
    [Collection("Database")]
    public class ModelTests
    {
        /// <summary>
        /// Tables the schema step must create; they are checked as a subset of the listed tables,
        /// so extra tables do not fail the test
        /// </summary>
        private static readonly string[] BaseTables = { "tblShift", "tblGroup", "tblGroupAllocation", "tblGroupGroupAllocation", "tblShiftGroup", "tblHoursRequiredInterval", "tblShiftRounding", "tblLanvatiaUserDepartment" };

        /// <summary>
        /// The fixture is unused here; asking for it makes xUnit build the shared database before
        /// any test in this class runs
        /// </summary>
        public ModelTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void SchemaStepLeavesEveryTableAndTheSeedRowsAndChangesNothingTheSecondTime()
        {
            BaseSchema.UpdateDatabase();
            // Only names starting with "tbl" are counted, so other entries in the list leave the
            // count unchanged
            List<string> lstTables = g_DataBaseUpdate.TableStringList.Where(x => x.StartsWith("tbl")).ToList();
            Assert.Equal(45, lstTables.Count);
            // Except yields each base table missing from the list, so an empty result means all of
            // them exist
            Assert.Empty(BaseTables.Except(lstTables));

            Assert.Single(new CLanvatiaUserList().Where(x => x.Username == "admin"));
            // Each of the custom fields 1 to 16 must have a non-empty seeded name
            Assert.All(Enumerable.Range(1, 16), i => Assert.NotEqual("", new CLanvatiaCustomField(i).Name));
            Assert.Equal("VIP Company ID", new CLanvatiaCustomField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.VIPCompanyId).Name);
            Assert.Equal(0, new CLanvatiaCustomField(15).DisplayIndex);
            Assert.Equal("Custom distribution", new CSplitLunch_Option((int)CShift.SPLITLUNCHOPTIONS.DistributeAccordingToPercentages).Description);
            Assert.Equal(4, new CHoursRequiredIntervalList().Count);
            Assert.Equal("Off", new CShiftRounding(1).Description);

            // Taken after the first update, so a second update that changed any column or row
            // count would give a different snapshot
            string strBefore = Snapshot(lstTables);
            BaseSchema.UpdateDatabase();
            Assert.Equal(strBefore, Snapshot(lstTables));
        }

        [Fact]
        public void LinkWithDateAndBitIsSavedReloadedFilteredAndDeleted()
        {
            CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaDepartmentLanvatiaEmployee();
            // The 7:30 time part is kept so that the reload below shows whether the time survives
            // the round trip, not just the date
            objLink.Date_From = new DateTime(2024, 3, 1, 7, 30, 0);
            objLink.Date_To = new DateTime(1900, 1, 1);
            objLink.IsTerminated = true;
            objLink.Save();

            CLanvatiaDepartmentLanvatiaEmployee objLoaded = new CLanvatiaDepartmentLanvatiaEmployee(objLink.LanvatiaDepartmentLanvatiaEmployeeID);
            Assert.Equal(new DateTime(2024, 3, 1, 7, 30, 0), objLoaded.Date_From);
            Assert.True(objLoaded.IsTerminated);

            CLanvatiaDepartmentLanvatiaEmployeeList lstLinks = new CLanvatiaDepartmentLanvatiaEmployeeList(false);
            // Midnight of the same day lies before 7:30, so the saved row passes this filter as
            // well as the bit filter
            lstLinks.AddFilter(CLanvatiaDepartmentLanvatiaEmployee.Fields.Date_From, FieldComparer.GreaterOrEqual, new DateTime(2024, 3, 1));
            lstLinks.AddFilter(CLanvatiaDepartmentLanvatiaEmployee.Fields.IsTerminated, FieldComparer.Equal, true);
            lstLinks.Reload();
            Assert.Contains(lstLinks, x => x.LanvatiaDepartmentLanvatiaEmployeeID == objLink.LanvatiaDepartmentLanvatiaEmployeeID);

            objLoaded.Delete();
            // Reloading with the same filters after the delete must drop the row
            lstLinks.Reload();
            Assert.DoesNotContain(lstLinks, x => x.LanvatiaDepartmentLanvatiaEmployeeID == objLink.LanvatiaDepartmentLanvatiaEmployeeID);
        }

        [Fact]
        public void SettingsAreKeptGloballyAndPerUser()
        {
            int intAdminID = new CLanvatiaUserList().First(x => x.Username == "admin").LanvatiaUserID;
            CSetting.SetValue("ModelTests_Colour", "blue");
            CSetting.SetValue("ModelTests_Colour", intAdminID, "green");

            // One key holds "blue" globally and "green" for admin, and each read must return its
            // own value
            CSetting.ForceNew();
            Assert.Equal("blue", CSetting.GetValue("ModelTests_Colour"));
            Assert.Equal("green", CSetting.GetValue("ModelTests_Colour", intAdminID));
        }

        [Fact]
        public void SavedImageComesBackAsTheSameBytes()
        {
            Bitmap objImage = new Bitmap(3, 2);
            objImage.SetPixel(1, 1, Color.Red);
            g_GlobalData.SaveImage("ModelTestsLogo", objImage);

            // SQL Server compares text without regard to case
            Assert.Equal((byte[])new ImageConverter().ConvertTo(objImage, typeof(byte[])), g_GlobalData.GetLogoByteArray("modeltestslogo.JPG"));
        }

        /// <summary>Every column of the given tables and their row counts</summary>
        private static string Snapshot(List<string> lstTables)
        {
            // The column list is reloaded on each call, so the second snapshot sees the columns as
            // they are after the second update
            g_DataBaseUpdate.LoadTableColumnList();
            CAccess objAccess = new CAccess();
            return string.Join("\n", lstTables.Select(x =>
            {
                objAccess.ExecuteSelect("SELECT COUNT(*) AS MyCount FROM " + x);
                // One line per table, as "name count col1,col2,..."; for a table with 3 rows and
                // columns A and B this gives "name 3 A,B"
                return x + " " + objAccess.GetCellValue(0, "MyCount") + " " + string.Join(",", g_DataBaseUpdate.TableColumnValues[x]);
            }));
        }
    }
}
