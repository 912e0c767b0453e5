/*
 * Builds a file tree under a temporary Root and serves it over FTP, so that the program's jobs
 * have every file they fetch. Zips and a setup program go in public_html/staging, and loose qrp,
 * bat, sql and ini files go under public_html. The setup program is compiled at startup and
 * records each start in ran.txt. A python FTP server process is then started on a free loopback
 * port. Settings writes a config pointing the program at that server, and Runs reads and clears
 * the record of setup starts.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.CSharp;
using Xunit;

namespace GalviVio.Tests
{
    /// <summary>
    /// The name matches JobTests' Collection attribute, so xUnit makes one StandIn for all those
    /// tests and disposes it after the last one.
    /// </summary>
    [CollectionDefinition("GalviVio")]
    public class GalviVioCollection : ICollectionFixture<StandIn>
    {
    }

    //The stand-in FTP server of stubs/ftp, serving a tree with every file that the program's jobs fetch.
    //Its setup programs are one small exe that notes each start.
    public class StandIn : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "galvivio-" + Guid.NewGuid().ToString("N"));
        readonly string ran;
        public readonly string Staging;
        readonly int port;
        readonly Process server;

        public StandIn()
        {
            ran = Path.Combine(Root, "ran.txt");
            Staging = Path.Combine(Root, "public_html", "staging");
            string setup = Path.Combine(Root, "setup.exe");
            Directory.CreateDirectory(Staging);
            // The compiled Main appends its own file name and "\n" to ran.txt, so a copy saved as
            // Deploy71.exe writes "Deploy71.exe\n".
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = setup },
                "class Setup { static void Main() { System.IO.File.AppendAllText(@\"" + ran + "\", System.IO.Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location.Replace('\\\\', '/')) + \"\\n\"); } }");
            Assert.False(built.Errors.HasErrors);

            // Each zip holds one entry, such as capex71.txt inside capex71.zip containing
            // "capex71".
            foreach (string zip in "licclient71~utilcap71~capex71~commex71~fxfuture71~dgcx71~cdsl71~dpora71~global-ekra71~capfran71~mf71~capexsql71~comsql71".Split('~'))
                Zip(zip, zip + ".txt", Encoding.ASCII.GetBytes(zip));
            // The same setup program is stored twice in deploy71.zip, so both of its starts are
            // recorded under their own names.
            Zip("deploy71", "Deploy71.exe", File.ReadAllBytes(setup), "vc15redist/vcredist_x86.exe", File.ReadAllBytes(setup));
            File.Copy(setup, Path.Combine(Staging, "dllsetup71.exe"));
            // The content names the folder, such as "ekra" in ekra/ekra.qrp.
            foreach (string folder in "capex10,commex10,fxfutures,dgcx,mf10,spot10,dpora10,capfran,cdsl10,ekra,KRAFILES,capexsql,comsql".Split(','))
                Serve(folder + "/" + folder + ".qrp", folder);
            foreach (string folder in "capital,commex,currency,dgcx,mf10,spot,nsdl,cdsl,ekra,capfran".Split(','))
                Serve("PRINTBATFILES/" + folder + "/print" + folder + ".bat", "echo print\r\n");
            // Slashes in the folder become dashes in the file name, so SQL850/nse2425 gives
            // SQLPRODUCTS/SQL850/nse2425/SQL850-nse2425.sql.
            foreach (string folder in "SQL850,BACKUP,SQL850/nse2425,SQL850/comsql,capexsql,comsql".Split(','))
                Serve("SQLPRODUCTS/" + folder + "/" + folder.Replace('/', '-') + ".sql", folder);
            // The three ini files have different contents, so tests can tell which one ended up
            // where.
            Serve("SQLPRODUCTS/sql.ini", "served sql.ini");
            Serve("PRINTBATFILES/sql.ini", "installed sql.ini\r\n");
            Serve("PRINTBATFILES/sql_old.ini", "installed sql_old.ini\r\n");

            // Port 0 lets the system choose a free port; the listener is stopped so the server can
            // bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string top = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(top, "stubs")))
                top = Path.GetDirectoryName(top.TrimEnd('/'));
            // The server is given Root and the port, so FTP paths such as public_html/staging map
            // onto this tree.
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", Path.Combine(top, "stubs", "ftp", "server.py") + " " + Root + " " + port) { UseShellExecute = false });
            // Blocks until the port accepts a connection, polling within Ui.Wait's limit.
            Ui.Wait(() =>
            {
                try { new TcpClient("127.0.0.1", port).Close(); return true; }
                catch (SocketException) { return false; }
            });
        }

        //A settings file for the program: the saved installation folder, and the stand-in as its FTP server.
        public string Settings(string installationFolder)
        {
            string config = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".config");
            // host ends in a slash so the program can append file paths to it, while host1 names
            // the staging folder itself.
            File.WriteAllText(config, "<configuration><appSettings><add key=\"installationFolder\" value=\"" + installationFolder + "\" />"
                + "<add key=\"host\" value=\"ftp://127.0.0.1:" + port + "/public_html/\" /><add key=\"host1\" value=\"ftp://127.0.0.1:" + port + "/public_html/staging\" /></appSettings></configuration>");
            return config;
        }

        public string Runs()
        {
            // Returns "" when nothing ran, and deleting the file means each call sees only starts
            // since the last call.
            string runs = File.Exists(ran) ? File.ReadAllText(ran) : "";
            File.Delete(ran);
            return runs;
        }

        void Serve(string path, string text)
        {
            // Paths are relative to public_html, the folder that host points at.
            string file = Path.Combine(Root, "public_html", path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        void Zip(string name, params object[] entries)
        {
            // The entries alternate between entry name and bytes, as in Zip("capex71",
            // "capex71.txt", bytes).
            using (ZipArchive zip = ZipFile.Open(Path.Combine(Staging, name + ".zip"), ZipArchiveMode.Create))
                for (int i = 0; i < entries.Length; i += 2)
                    using (Stream s = zip.CreateEntry((string)entries[i]).Open())
                        s.Write((byte[])entries[i + 1], 0, ((byte[])entries[i + 1]).Length);
        }

        public void Dispose()
        {
            // The server is stopped before its tree is deleted.
            server.Kill();
            Directory.Delete(Root, true);
        }
    }
}
