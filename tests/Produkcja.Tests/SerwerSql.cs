// Test helper: starts the SQL Server stand-in (stubs/SqlServer, built beforehand) on a free port with a
// fresh data folder and the given --load databases, and stops it on Dispose.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Produkcja.Tests
{
    public class SerwerSql : IDisposable
    {
        /// <summary>Repository root: the folder above bin/ that holds stubs/.</summary>
        public static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SerwerSql).Assembly.Location), ".."));

        public int Port { get; }
        readonly string dane = Path.Combine(Path.GetTempPath(), "serwersql-" + Guid.NewGuid().ToString("N"));
        readonly Process proces;
        readonly StringBuilder log = new StringBuilder();

        /// <param name="bazy">"Baza=skrypt.sql[,skrypt2.sql]", paths relative to the repository.</param>
        public SerwerSql(params string[] bazy)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            var args = new StringBuilder($"\"{Path.Combine(Repo, "stubs", "SqlServer", "bin", "SqlServer.dll")}\" --port {Port} --data \"{dane}\"");
            foreach (var b in bazy)
            {
                int eq = b.IndexOf('=');
                var pliki = b.Substring(eq + 1).Split(',');
                for (int i = 0; i < pliki.Length; i++) pliki[i] = Path.Combine(Repo, pliki[i]);
                args.Append($" --load \"{b.Substring(0, eq)}={string.Join(",", pliki)}\"");
            }
            proces = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet", args.ToString())
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true }
            };
            proces.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            proces.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            proces.Start();
            // also when a fixture's Dispose is not reached
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            proces.BeginOutputReadLine();
            proces.BeginErrorReadLine();

            // The stand-in loads its scripts before it listens: the first accepted connection means ready.
            for (var koniec = DateTime.Now.AddSeconds(60); ; Thread.Sleep(200))
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { }
                if (proces.HasExited || DateTime.Now > koniec)
                {
                    Dispose();
                    lock (log) throw new InvalidOperationException("SQL Server stand-in did not start: " + log);
                }
            }
        }

        public string Polaczenie(string baza) =>
            $"Data Source=127.0.0.1,{Port};Initial Catalog={baza};User ID=sa;Password=sa;Pooling=false";

        public void Dispose()
        {
            try { if (!proces.HasExited) { proces.Kill(); proces.WaitForExit(5000); } } catch (InvalidOperationException) { }
            try { Directory.Delete(dane, true); } catch (IOException) { }
        }
    }
}
