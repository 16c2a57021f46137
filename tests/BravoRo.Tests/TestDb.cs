using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

// The data folder (AppDomain "DataDirectory") is one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BravoRo.Tests
{
    /// <summary>
    /// Gives each test its own data folder; the data layer then creates a fresh database in it.
    /// </summary>
    public static class TestDb
    {
        public static string NewDataFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            return dir;
        }

        /// <summary>
        /// A data layer over a fresh database in a new data folder.
        /// </summary>
        public static clsDBLayer NewDb()
        {
            NewDataFolder();
            return new clsDBLayer();
        }
    

        /// <summary>A free port on this machine for a stand-in server.</summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Starts a stand-in server from stubs/ and waits until it listens on the port.</summary>
        public static Process StartServer(string script, string args, int port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", script)))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", script) + "\" " + args) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        /// <summary>A form's private field.</summary>
        public static T Get<T>(object frm, string field)
        {
            return (T)frm.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>A form's private method (its handlers among them).</summary>
        public static object Call(object frm, string method, params object[] args)
        {
            return frm.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, args);
        }
    }
}
