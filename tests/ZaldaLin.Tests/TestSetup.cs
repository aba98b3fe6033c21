using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenveRex.Core;
using ZaldaLin.Server;

// The programs keep their state in statics (GlobalVar, ServerHttp, DbHelper): the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZaldaLin.Tests
{
    // Helpers the test classes share.
    static class TestSetup
    {
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // The store server's HTTP service on a free 127.0.0.1 port.
        public static HttpServer StartServer(out string url)
        {
            string port = FreePort().ToString();
            var server = new HttpServer(new List<string> { "127.0.0.1" }, port, CurConfig.StartupPath, "pic");
            server.Start();
            url = "http://127.0.0.1:" + port;
            return server;
        }

        public static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 300 && !cond(); i++) Thread.Sleep(100);
            return cond();
        }

        public static T Ctl<T>(object f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // Runs a private handler of the form; a message box it opens is closed by a timer so the call returns.
        public static void Run(Form f, string handler, params object[] args)
        {
            var t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o.GetType().FullName.Contains("MessageBox")).ToList()) o.Close();
            };
            t.Start();
            try
            {
                f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args.Length > 0 ? args : new object[] { f, EventArgs.Empty });
            }
            finally
            {
                t.Stop();
                t.Dispose();
            }
        }
    }
}
