/*
 * Runs whole jobs of the program end to end: each test starts it in its own application domain
 * with a settings file that points at the shared local FTP server and a fresh installation folder.
 * The test then picks options and fills text boxes in the window, starts the job and answers the
 * closing message box. Afterwards it checks the files left on disk and the setup programs that
 * were run. Fixed paths such as /zendetia62 sit outside each test's folder, so the constructor
 * checks that they are absent and Dispose removes them.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GalviVio.Tests
{
    /// <summary>
    /// Sharing the collection with StandIn gives every test the same server. xUnit does not run
    /// tests of one collection in parallel, so /zendetia62 and the server's record of setup runs
    /// are never used by two tests at once.
    /// </summary>
    [Collection("GalviVio")]
    public class JobTests : IDisposable
    {
        readonly StandIn server;
        readonly string home;
        readonly string target;

        public JobTests(StandIn server)
        {
            this.server = server;
            // Each test gets its own folder under the server's Root, so leftovers also go when the
            // fixture deletes Root.
            home = Path.Combine(server.Root, Guid.NewGuid().ToString("N"));
            target = Path.Combine(home, "Zendetia");
            // Migration moves the old folder to /zendetia62, so a leftover one would change what a
            // test sees.
            Assert.False(Directory.Exists("/zendetia62"));
            // Clears the record of setup programs started by an earlier test.
            server.Runs();
        }

        public void Dispose()
        {
            foreach (string made in new[] { home, "/zendetia62" })
                if (Directory.Exists(made))
                    Directory.Delete(made, true);
        }

        //A folder of the old installation with a file in each of its subfolders.
        string Old(string name, params string[] files)
        {
            // An absolute name wins in Path.Combine, so Old("/zendetia62", "in-use") writes
            // /zendetia62/in-use.
            string old = Path.Combine(home, name);
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(old, file)));
                // The content names the file, such as "old sql.ini", so later checks can tell kept
                // files from fetched ones.
                File.WriteAllText(Path.Combine(old, file), "old " + file);
            }
            return old;
        }

        void AssertFiles(string folder, params string[] files)
        {
            // Lists every missing name in one failure; an empty result means all exist.
            Assert.Empty(files.Where(f => !File.Exists(Path.Combine(folder, f))));
        }

        [Fact]
        public void UpdateFetchesWhatIsMissingOrOutOfDateAndUnzipsIt()
        {
            Directory.CreateDirectory(target);
            string stale = Path.Combine(target, "capex71.zip"), current = Path.Combine(target, "mf71.zip");
            File.WriteAllText(stale, "stale");
            // The stale zip is two minutes older than the server's copy and must be fetched again,
            // while the current zip carries the same time and must be left alone.
            File.SetLastWriteTime(stale, File.GetLastWriteTime(Path.Combine(server.Staging, "capex71.zip")).AddMinutes(-2));
            File.WriteAllText(current, "current");
            File.SetLastWriteTime(current, File.GetLastWriteTime(Path.Combine(server.Staging, "mf71.zip")));

            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("btnStart");
            Assert.StartsWith("Product Successfully Updated", ui.Answer("Message", "Yes"));

            AssertFiles(target, "deploy71.zip", "dllsetup71.exe", "licclient71.txt", "capex71.txt", "vc15redist/vcredist_x86.exe");
            // The refetched zip matches the server bytes, and its write time is set to the server
            // file's time within two seconds.
            Assert.Equal(File.ReadAllBytes(Path.Combine(server.Staging, "capex71.zip")), File.ReadAllBytes(stale));
            Assert.True(Math.Abs((File.GetLastWriteTime(stale) - File.GetLastWriteTime(Path.Combine(server.Staging, "capex71.zip"))).TotalSeconds) < 2);
            Assert.Equal("current", File.ReadAllText(current));
            // mf71.zip was skipped, so nothing was unzipped from it.
            Assert.False(File.Exists(Path.Combine(target, "mf71.txt")));
        }

        [Fact]
        public void MigrationFromAZendetiaFolderInstallsAndKeepsTheOldFiles()
        {
            // Product folders plus sql.ini and cofile.dll at the top of the old folder.
            string old = Old("old", "capital/a.qrp", "commex/a.qrp", "currency/a.qrp", "dgcx/a.qrp", "mf10/a.qrp", "spot/a.qrp", "sql.ini", "cofile.dll");
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton2");
            ui.Click("rbshilpi");
            ui.Click("checkBox1");
            ui.Type("txtZendetia", old);
            ui.Type("txtNsdl", Old("nsdl", "n.qrp"));
            ui.Type("txtCdsl", Old("cdsl", "c.qrp"));
            ui.Type("txtCapfran", Old("capfran", "f.qrp"));
            ui.Click("btnStart");
            Assert.StartsWith("Migration Successfully Completed", ui.Answer("Message", "Yes"));

            // The old folder is moved, not copied: it is gone from its place and its files are
            // under /zendetia62.
            Assert.False(Directory.Exists(old));
            AssertFiles("/zendetia62", "capital/a.qrp", "sql.ini");
            // Old product folders, the three extra folders typed in, and fresh files from the
            // server all land in the target; the server's capex10/capex10.qrp arrives as
            // capital/capex10.qrp.
            AssertFiles(target, "capital/a.qrp", "commex/a.qrp", "currency/a.qrp", "dgcx/a.qrp", "mf10/a.qrp", "spot/a.qrp", "nsdl/n.qrp", "cdsl/c.qrp", "capfran/f.qrp",
                "capital/capex10.qrp", "nsdl/dpora10.qrp", "ekra/ekra.qrp", "KRAFILES.qrp", "capital/printcapital.bat", "licclient71.txt");
            // Each setup run writes its own file name and a newline, so this is the order in which
            // the three were started.
            Assert.Equal("Deploy71.exe\nvcredist_x86.exe\ndllsetup71.exe\n", server.Runs());
            // The old sql.ini is kept with a line ending added, and the served "echo print\r\n"
            // arrives ending in Environment.NewLine.
            Assert.Equal("old sql.ini" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "sql.ini")));
            Assert.Equal("old cofile.dll", File.ReadAllText(Path.Combine(target, "cofile.dll")));
            Assert.Equal("echo print" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "capital/printcapital.bat")));
        }

        [Fact]
        public void MigrationStopsWhenTheOldFolderCannotBeMoved()
        {
            string old = Old("old", "capital/a.qrp");
            // A folder already at /zendetia62 blocks the move.
            Old("/zendetia62", "in-use");
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton2");
            ui.Click("rbshilpi");
            ui.Type("txtZendetia", old);
            ui.Click("btnStart");
            // The box has an empty caption, and the job stops before the target folder is made.
            Assert.StartsWith("zendetia62 folder exists", ui.Answer("", "OK"));
            Assert.False(Directory.Exists(target));
        }

        [Fact]
        public void MigrationFromProductFoldersCopiesEachOnesQrpFiles()
        {
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton2");
            ui.Click("rbnonshilpi");
            // Each product has its own folder; the typed folders land under capital, commex,
            // currency, dgcx, mf10 and spot.
            ui.Type("txtCapex", Old("capex", "x.qrp"));
            ui.Type("txtCommex", Old("commex", "x.qrp"));
            ui.Type("txtCurrency", Old("currency", "x.qrp"));
            ui.Type("txtDgcx", Old("dgcx", "x.qrp"));
            ui.Type("txtMf", Old("mf", "x.qrp"));
            ui.Type("txtSpot", Old("spot", "x.qrp"));
            ui.Click("btnStart");
            Assert.StartsWith("Migration Successfully Completed", ui.Answer("Message", "Yes"));

            AssertFiles(target, "capital/x.qrp", "commex/x.qrp", "currency/x.qrp", "dgcx/x.qrp", "mf10/x.qrp", "spot/x.qrp", "KRAFILES.qrp", "licclient71.txt");
            // This route copies the old qrp files and does not fetch capex10.qrp.
            Assert.False(File.Exists(Path.Combine(target, "capital/capex10.qrp")));
        }

        [Fact]
        public void NewInstallationFetchesFreshQrpAndPutsTheOldSqlIniInPlace()
        {
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton3");
            // Choosing radioButton3 leaves checkBox1 checked without a click.
            Assert.True(ui.Checked("checkBox1"));
            ui.Click("btnStart");
            Assert.StartsWith("Installation Successfully Completed", ui.Answer("Message", "Yes"));

            AssertFiles(target, "capital/capex10.qrp", "KRAFILES.qrp", "spot/printspot.bat", "licclient71.txt");
            Assert.Equal("Deploy71.exe\nvcredist_x86.exe\ndllsetup71.exe\n", server.Runs());
            // The two served files swap places: sql.ini gets the content of sql_old.ini, and
            // sql.ini_old gets that of sql.ini.
            Assert.Equal("installed sql_old.ini" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "sql.ini")));
            Assert.Equal("installed sql.ini" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "sql.ini_old")));
        }

        [Fact]
        public void NewSqlInstallationFetchesTheSqlProducts()
        {
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton3");
            ui.Click("checkBox2");
            ui.Click("btnStart");
            Assert.StartsWith("Installation Successfully Completed", ui.Answer("Message", "Yes"));

            // checkBox2 brings the SQL zips and the SQLPRODUCTS tree, nested folders included, and
            // no capital folder.
            AssertFiles(target, "capexsql71.txt", "comsql71.txt", "SQL850/SQL850.sql", "BACKUP/BACKUP.sql", "SQL850/nse2425/SQL850-nse2425.sql", "SQL850/comsql/SQL850-comsql.sql",
                "capexsql/capexsql.qrp", "capexsql/capexsql.sql", "comsql/comsql.sql");
            Assert.False(Directory.Exists(Path.Combine(target, "capital")));
        }

        [Fact]
        public void SqlMigrationWithoutAnOldFolderStillInstalls()
        {
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton2");
            ui.Click("checkBox2");
            ui.Click("btnStart");
            Assert.StartsWith("Migration Successfully Completed", ui.Answer("Message", "Yes"));

            AssertFiles(target, "capexsql71.txt", "comsql71.txt");
            // With no old folder typed, sql.ini comes from SQLPRODUCTS/sql.ini.
            Assert.Equal("served sql.ini" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "sql.ini")));
            Assert.Equal("Deploy71.exe\nvcredist_x86.exe\ndllsetup71.exe\n", server.Runs());
        }

        [Fact]
        public void SqlMigrationCopiesTheOldSqlFolders()
        {
            string old = Old("old", "SQL850/db.sql", "SQL850/nse2425/n.sql", "BACKUP/b.bak", "capexsql/c.sql", "comsql/m.sql", "cofile.dll");
            Ui ui = Ui.Start(server.Settings(target));
            ui.Click("radioButton2");
            ui.Click("rbshilpi");
            ui.Click("checkBox2");
            ui.Type("txtZendetia", old);
            ui.Click("btnStart");
            Assert.StartsWith("Migration Successfully Completed", ui.Answer("Message", "Yes"));

            AssertFiles(target, "SQL850/db.sql", "SQL850/nse2425/n.sql", "BACKUP/b.bak", "capexsql/c.sql", "comsql/m.sql", "capexsql71.txt");
            Assert.Equal("old cofile.dll", File.ReadAllText(Path.Combine(target, "cofile.dll")));
            Assert.Equal("served sql.ini" + Environment.NewLine, File.ReadAllText(Path.Combine(target, "sql.ini")));
            // The old SQL850 folder is copied in place of the served one.
            Assert.False(File.Exists(Path.Combine(target, "SQL850/SQL850.sql")));
        }
    }
}
