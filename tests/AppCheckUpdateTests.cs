/*
 * Tests the update check from start to end. Each test points WebRequest.DefaultWebProxy at a local
 * port, calls AppCheckUpdate.CheckUpdate and reads the result from the log's last messages. A
 * Python server from stubs/update-server listens on that port and serves an easysync.xml with the
 * version the test chooses. A much higher version must be announced, the program's own version
 * must give the no-update text, and a port with no listener must log the failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using EASYnc_Lite;
using EASYnc_Lite.Properties;
using Xunit;

namespace EASYnc_Lite.Tests
{
    /// <summary>
    /// Runs the check for updates against the update-server stand-in (stubs/update-server), which
    /// the request reaches as its proxy, as http_proxy makes it in the README's start command.
    /// </summary>
    public class AppCheckUpdateTests : SyncTestBase
    {
        /// <summary>
        /// Binding to port 0 lets the system choose a free port; the listener is stopped so the
        /// server or the proxy can use that port.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string ServerScript()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder, one level per pass, until a folder containing
            // stubs/update-server/server.py is found.
            while (!File.Exists(Path.Combine(dir, "stubs", "update-server", "server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "stubs", "update-server", "server.py");
        }

        /// <summary>
        /// Serves an easysync.xml of that version, runs the check and returns the log's last lines.
        /// </summary>
        private string CheckAgainstServer(string version)
        {
            string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(ServerScript()), "easysync.xml"));
            File.WriteAllText(Path.Combine(root, "easysync.xml"), text.Replace("1.1.0.0", version));
            int port = FreePort();
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + ServerScript() + "\" " + port + " \"" + root + "\"") { UseShellExecute = false });
            try
            {
                // Tries to connect up to 50 times, 100 ms apart (about 5 s), until the server
                // accepts; the check runs even if it never does.
                for (int i = 0; i < 50; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                // Every web request goes through this proxy, so the local server answers the check
                // whatever its URL.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                AppCheckUpdate.CheckUpdate();
                return Utilities.protocol.GetLastLogMessages();
            }
            finally
            {
                // Killed in finally, so the server stops even when the check throws.
                server.Kill();
            }
        }

        [Fact]
        public void NewerVersionIsAnnounced()
        {
            string log = CheckAgainstServer("999.0.0.0");

            Assert.Contains("Easy Sync 999.0.0.0 is available.", log);
        }

        [Fact]
        public void SameVersionIsNoUpdate()
        {
            // The version that Application.ProductVersion gives the program.
            string version = typeof(AppCheckUpdate).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

            string log = CheckAgainstServer(version);

            // EndsWith, because the no-update message is the last line the check logs.
            Assert.EndsWith(Settings.Default.chkUpdate_msgNoPopupText.Replace("%1", version), log);
        }

        [Fact]
        public void NoServerLogsTheFailure()
        {
            // The port has no listener, so the connection is refused and the check must fail.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", FreePort());

            AppCheckUpdate.CheckUpdate();

            Assert.EndsWith(Settings.Default.msg_CheckUpdateFailed_Text, Utilities.protocol.GetLastLogMessages());
        }
    }
}
