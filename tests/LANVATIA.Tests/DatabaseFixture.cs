using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANVATIA;
using LANVATIA.Class.CustomEntities;
using LANVATIA.General.Updates;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>
    /// A fresh stand-in database "BioStar" in a temporary folder (LANVATIA_SQLDATA), with db.txt
    /// where CAccess reads it, the BioStar tables, the schema update and the seeded admin logged in.
    /// Under dotnet test on Mono, Application.StartupPath is the SDK's TestHostNetFramework folder,
    /// shared by every test run on the machine: db.txt must stay the same text for all of them (each
    /// run finds its own files through LANVATIA_SQLDATA).
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        public const string DatabaseName = "BioStar";

        public DatabaseFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "lanvatia-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", Folder);
            File.WriteAllText(Path.Combine(Application.StartupPath, "db.txt"),
                "Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=" + DatabaseName + ";Integrated Security=SSPI");
            File.WriteAllBytes(Path.Combine(Folder, DatabaseName + ".sqlite"), new byte[0]);
            new CAccess().ExecuteUpdate(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BioStar.sql")));
            BaseSchema.UpdateDatabase();
            g_Login.Login(new CLanvatiaUserList().First(x => x.Username == "admin"));
        }

        /// <summary>The folder holding the database files (LANVATIA_SQLDATA)</summary>
        public string Folder { get; private set; }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
