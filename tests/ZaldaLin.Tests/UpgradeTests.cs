using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using FenveRex.Core;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    // Program upgrade: update files from the HQ stand-in for the POS, and the server's own update
    // handed over to the updater (stubs/AutoUpdate) at start.
    public class UpgradeTests : IClassFixture<DialogsTests.Hq>
    {
        static readonly string Dir = CurConfig.StartupPath;
        readonly DialogsTests.Hq hq;

        public UpgradeTests(DialogsTests.Hq hq)
        {
            this.hq = hq;
        }

        // 程序升级: an older readme.txt in update\main (listed at start by MakeUpdateList) is replaced by
        // HQ's newer one; the POS then finds it in GetUpdateList with HQ's version and gets it by /DownFile.
        [Fact]
        public void UpgradeFile_BringsNewerFileAndListsItForPos()
        {
            ServerHttp.UpdateUrl = hq.Url() + "/syshandler.ashx";
            string main = Path.Combine(Dir, "update", "main");
            Directory.CreateDirectory(main);
            File.Delete(Path.Combine(main, "UpdateList.xml"));
            File.WriteAllText(Path.Combine(main, "readme.txt"), "pos demo file v0");
            CurConfig.MakeUpdateList();

            Upgrade.UpgradeFile();
            Assert.True(WaitFor(() => File.ReadAllText(Path.Combine(main, "UpdateList.xml")).Contains("1.0.0.1")));

            var server = StartServer(out string url);
            try
            {
                LocalServer.serverip = "127.0.0.1";
                LocalServer.port = url.Substring(url.LastIndexOf(':') + 1);
                DataRow row = LocalServer.GetUpdateFileList("pos").Select("filename='readme.txt'").Single();
                Assert.Equal("1.0.0.1", row["filever"]);
                string got = new WebClient().DownloadString(url + "/DownFile?filename=readme.txt&filetype=pos");
                Assert.Equal("pos demo file v1", got.Trim());
            }
            finally { server.Stop(); }
        }

        // A start with a server update waiting in update\server: Program.Upgrade writes upgrade.xml, starts
        // AutoUpdate.exe and exits; the updater copies the file into the program folder and starts the server again.
        [Fact]
        public void StartWithPendingServerUpdate_HandsOverToUpdater()
        {
            string app = Path.Combine(Path.GetTempPath(), "upgtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "update", "server"));
            foreach (string f in Directory.GetFiles(Dir).Where(f => f.EndsWith(".dll") || f.EndsWith(".config") || f.EndsWith("ZaldaLin.Server.exe") || f.EndsWith("AutoUpdate.exe")))
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(app, "update", "server", "server_readme.txt"), "server demo file v2");
            var list = new DataTable("server");
            list.Columns.Add("filename");
            list.Columns.Add("filever");
            list.Rows.Add("server_readme.txt", "1.0.0.2");
            list.WriteXml(Path.Combine(app, "update", "server", "UpdateList.xml"), XmlWriteMode.WriteSchema);

            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "ZaldaLin.Server.exe") + "\"") { UseShellExecute = false, WorkingDirectory = app };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process first = Process.Start(psi);
            try
            {
                Assert.True(first.WaitForExit(60000));
                Assert.Equal(0, first.ExitCode);
                Assert.Contains("server_readme.txt", File.ReadAllText(Path.Combine(app, "upgrade.xml")));
                Assert.True(WaitFor(() => File.Exists(Path.Combine(app, "server_readme.txt"))));
                Assert.Equal("server demo file v2", File.ReadAllText(Path.Combine(app, "server_readme.txt")));
            }
            finally
            {
                if (!first.HasExited) first.Kill();
                // the server the updater starts again from this folder waits at the shop-set message: end it
                Func<List<Process>> mine = () => Process.GetProcesses().Where(p => { try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(app); } catch { return false; } }).ToList();
                WaitFor(() => mine().Any(p => p.ProcessName == "ZaldaLin.Server"));
                foreach (Process p in mine()) try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { }
                Directory.Delete(app, true);
            }
        }
    }
}
