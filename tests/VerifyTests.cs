/*
 * Runs FixerService.verify against a local HttpListener that answers 200 for at most one path and
 * 404 for the rest, and against a port with nothing listening. Verify wraps the call, passing a
 * FixerInfo for the chosen port and returning the collected log text; VerifyAgainstServer starts
 * the listener on a free port and stops it afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace WebSecurityIssueFixer.Tests
{
    public class VerifyTests
    {
        private static int FreePort()
        {
            // Port 0 lets the system pick an unused port; the probe is stopped right away so the
            // caller can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Answers 200 for openUrl and 404 for every other URL.</summary>
        private static HttpListener Serve(int port, string openUrl)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // After Stop, GetContext throws and ends the loop; the thread is a
                        // background thread, so it never holds the test process open.
                        HttpListenerContext context = listener.GetContext();
                        // Only an exact match of the raw path with its query string gets 200.
                        context.Response.StatusCode = context.Request.RawUrl == openUrl ? 200 : 404;
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static bool Verify(int port, out string log)
        {
            StringBuilder buf = new StringBuilder();
            bool result = FixerService.verify(new FixerInfo("WIP", port, null, null), ref buf);
            log = buf.ToString();
            return result;
        }

        private static bool VerifyAgainstServer(string openUrl, out string log)
        {
            int port = FreePort();
            HttpListener listener = Serve(port, openUrl);
            try
            {
                return Verify(port, out log);
            }
            finally
            {
                // Stopped in finally, so the port and thread are released even if verify throws.
                listener.Stop();
            }
        }

        [Fact]
        public void VerifySucceedsWhenEveryConsoleAnswers404()
        {
            string log;
            // With null as openUrl no request path matches, so every console answers 404.
            Assert.True(VerifyAgainstServer(null, out log));
            Assert.Contains("驗證成功!", log);
        }

        [Fact]
        public void VerifyFailsWhileOneConsoleStillAnswers()
        {
            string log;
            Assert.False(VerifyAgainstServer("/jmx-console", out log));
            Assert.Contains("/jmx-console : 開啟中", log);
        }

        [Fact]
        public void VerifyFailsWithNoServer()
        {
            string log;
            // FreePort released the port and nothing listens on it, so verify finds no server.
            Assert.False(Verify(FreePort(), out log));
            Assert.Contains("伺服器尚未開啟", log);
        }
    }
}
