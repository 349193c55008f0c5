using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace FenveTo.Tests
{
    /// <summary>
    /// The feed stand-in (stubs/FeedServer) on a free loopback port, with its own copies of the
    /// prices and settings files so that tests can edit them.
    /// </summary>
    public sealed class FeedServer : IDisposable
    {
        public readonly string Folder;
        public int Port;
        private readonly string exe;
        private Process process;

        public FeedServer()
        {
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            var root = bin;
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs", "FeedServer"))) root = root.Parent;
            var stub = Path.Combine(root.FullName, "stubs", "FeedServer");
            exe = Path.Combine(stub, "bin", bin.Parent.Name, "net48", "FeedServer.exe");
            Folder = Path.Combine(Path.GetTempPath(), "fenveto-feed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(stub, "prices.csv"), Path.Combine(Folder, "prices.csv"));
            File.Copy(Path.Combine(stub, "feedserver.ini"), Path.Combine(Folder, "feedserver.ini"));
            Start();
        }

        /// <summary>Starts it, on the port it had before if it ran already.</summary>
        public void Start()
        {
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --prices \"{2}\" --settings \"{3}\"", exe, Port, Path.Combine(Folder, "prices.csv"), Path.Combine(Folder, "feedserver.ini")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(psi);
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            Port = int.Parse(Regex.Match(process.StandardOutput.ReadLine(), @":(\d+)/").Groups[1].Value);
        }

        public void Stop()
        {
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>Sets a key of feedserver.ini; the stand-in reads it at the next request.</summary>
        public void Setting(string key, string value)
        {
            var path = Path.Combine(Folder, "feedserver.ini");
            var lines = File.ReadAllLines(path).Where(l => !l.StartsWith(key + "=")).ToList();
            lines.Add(key + "=" + value);
            File.WriteAllLines(path, lines);
        }

        /// <summary>Replaces a symbol's current price (its last close) in prices.csv.</summary>
        public void Price(string symbol, string value)
        {
            var path = Path.Combine(Folder, "prices.csv");
            var lines = File.ReadAllLines(path).Select(l => l.StartsWith(symbol + ",") ? l.Substring(0, l.LastIndexOf(',') + 1) + value : l).ToArray();
            File.WriteAllLines(path, lines);
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(Folder, true);
        }
    }
}
