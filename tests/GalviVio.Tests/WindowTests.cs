using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace GalviVio.Tests
{
    [Collection("GalviVio")]
    public class WindowTests : IDisposable
    {
        readonly StandIn server;
        readonly string target;

        public WindowTests(StandIn server)
        {
            this.server = server;
            target = Path.Combine(server.Root, Guid.NewGuid().ToString("N"), "Zendetia");
        }

        public void Dispose()
        {
            if (Directory.Exists(Path.GetDirectoryName(target)))
                Directory.Delete(Path.GetDirectoryName(target), true);
        }

        [Fact]
        public void StartsInUpdateModeWithTheSavedFolder()
        {
            string config = server.Settings(target);
            for (int start = 0; start < 2; start++)
            {
                Ui ui = Ui.Start(config);
                Assert.True(ui.Checked("radioButton1"));
                Assert.False(ui.Visible("groupBox1"));
                Assert.Equal(target, ui.Text("txtDrive"));
                ui.Close();
            }
        }

        [Fact]
        public void TargetFolderIsTheRootZendetiaAndAnInstalledOneOnlyUpdates()
        {
            Assert.False(Directory.Exists("/Zendetia"));
            Ui ui = Ui.Start(server.Settings(""));
            ui.Click("radioButton2");
            ui.Click("rbshilpi");
            try
            {
                ui.Click("btDrive");
                ui.Browse();
                Assert.Equal("/Zendetia", ui.Text("txtDrive"));
                Assert.True(ui.Visible("groupBox3") && ui.Visible("groupBox5"));
                Directory.CreateDirectory("/Zendetia");
                File.WriteAllText("/Zendetia/cdlli71.dll", "");
                ui.Click("btDrive");
                ui.Browse();
                Assert.False(ui.Visible("groupBox3") || ui.Visible("groupBox5") || ui.Visible("checkBox1"));
            }
            finally
            {
                ui.Close();
                if (Directory.Exists("/Zendetia"))
                    Directory.Delete("/Zendetia", true);
            }
        }

        [Fact]
        public void StartWithoutATargetFolderAsksForOne()
        {
            Ui ui = Ui.Start(server.Settings(""));
            ui.Click("btnStart");
            Assert.Equal("Please Select Installation Drive", ui.Answer("", "OK"));
            Ui.Wait(() => ui.Enabled("btnStart"));
            ui.Close();
        }

        [Fact]
        public void StartIsRefusedWhileAZendetiaProgramRuns()
        {
            Directory.CreateDirectory(target);
            string capex = Path.Combine(target, "capex62");
            File.Copy("/bin/sleep", capex);
            Process.Start("chmod", "+x " + capex).WaitForExit();
            Process running = Process.Start(capex, "60");
            try
            {
                Ui ui = Ui.Start(server.Settings(target));
                ui.Click("btnStart");
                Assert.Equal("Process is running , please close all Zendetia EXE then Try again !", ui.Answer("", "OK"));
                Ui.Wait(() => ui.Enabled("btnStart"));
                Assert.False(ui.Asks("Message"));
                Assert.False(File.Exists(Path.Combine(target, "deploy71.zip")));
            }
            finally
            {
                running.Kill();
            }
        }

        [Fact]
        public void LogWriterAppendsDatedLinesToTheDaysLog()
        {
            string text = Guid.NewGuid().ToString();
            LogWriter.WriteLog(new InvalidOperationException(text));
            LogWriter.WriteLog(text);
            LogWriter.WriteLog(text, "nse");
            string logs = Path.Combine(Directory.GetCurrentDirectory(), "logs");
            string[] written = File.ReadAllLines(Directory.GetFiles(Path.Combine(logs, DateTime.Now.ToString("dd-MM-yyyy")), "*.log").Single(f => File.ReadAllText(f).Contains(text)));
            string segment = File.ReadAllText(Directory.GetFiles(Path.Combine(logs, "nse", DateTime.Now.ToString("dd-MM-yyyy")), "*.log").Single());
            Directory.Delete(logs, true);
            Assert.Contains(text, segment);
            Assert.Equal(2, written.Count(l => l.StartsWith(DateTime.Now.ToString("dd-MM-yyyy ")) && l.Contains(text)));
        }
    }
}
