using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenveTo.Tests
{
    /// <summary>
    /// Runs the program as Program.Main does, on one UI thread for the whole test run. test.sh
    /// gives the test host a fresh HOME, where Mono keeps the registry.
    /// </summary>
    public sealed class ConsoleFixture : IDisposable
    {
        public KcastConsoleForm Console;
        public readonly FeedServer Feed = new FeedServer();
        public readonly System.Collections.Generic.List<Exception> UiErrors = new System.Collections.Generic.List<Exception>();
        private readonly Thread uiThread;

        public ConsoleFixture()
        {
            ProgramResources.Use();
            // The start command's setting: every request goes through the stand-in.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + Feed.Port);
            var shown = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { lock (UiErrors) UiErrors.Add(e.Exception); };
                Application.EnableVisualStyles();
                Console = new KcastConsoleForm();
                Console.Shown += (s, e) => shown.Set();
                Application.Run(Console);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            Assert.True(shown.WaitOne(60000), "the console did not open");
            // On a first run the program asks the https default data address first, which the
            // stand-in refuses; its connection timer recovers within 10 s.
            WaitFor(() => KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK
                && Private.Get<System.Collections.Generic.List<PriceInfoClass>>(Console, "_priceInfoList")[0].CurrentBid > 0, 40);
        }

        /// <summary>Polls condition on the UI thread until it holds, failing after seconds.</summary>
        public void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting; UI errors: " + string.Join("\n", UiErrors));
                Thread.Sleep(200);
            }
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public T Ui<T>(Func<T> f)
        {
            var result = Console.BeginInvoke(f);
            Assert.True(result.AsyncWaitHandle.WaitOne(60000), "the UI thread did not answer; its errors: " + string.Join("\n", UiErrors));
            return (T)Console.EndInvoke(result);
        }

        public void Ui(Action a)
        {
            Ui<object>(() => { a(); return null; });
        }

        /// <summary>Starts a on the UI thread without waiting, for what opens a modal dialog.</summary>
        public void UiLater(Action a)
        {
            Console.BeginInvoke(a);
        }

        /// <summary>Waits for an open form of type T and returns it.</summary>
        public T WaitForForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return form;
        }

        /// <summary>Shows the console again, as a left click on the tray icon does.</summary>
        public void RestoreConsole()
        {
            Ui(() => Private.Call(Console, "kcastNotifyIcon_MouseClick", Console, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        public System.Collections.Generic.List<ItemDetails> Rows(string list)
        {
            return Private.Get<System.Collections.Generic.List<ItemDetails>>(Console, list);
        }

        /// <summary>A price timer tick: prices, market status and banners are fetched again.</summary>
        public void Tick()
        {
            Ui(() => Private.Call(Console, "priceUpdateTimer_Tick", Console, EventArgs.Empty));
        }

        /// <summary>UiLater that records an exception of a in UiErrors (BeginInvoke would drop it).</summary>
        public void UiLaterChecked(Action a)
        {
            UiLater(() =>
            {
                try { a(); }
                catch (Exception e) { lock (UiErrors) UiErrors.Add(e); }
            });
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            return Ui(() =>
            {
                var text = Private.Get<string>(box, "msgbox_text");
                box.Close();
                return text;
            });
        }

        public void Dispose()
        {
            Feed.Dispose();
        }
    }

    [CollectionDefinition("Console")]
    public class ConsoleCollection : ICollectionFixture<ConsoleFixture> { }

    public static class Private
    {
        public static T Get<T>(object o, string name)
        {
            var t = o.GetType();
            while (t != null)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null) return (T)p.GetValue(o);
                t = t.BaseType;
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>The text of a named control inside parent.</summary>
        public static string Text(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single().Text;
        }

        /// <summary>A fresh T built through its private constructor (the registry singletons read
        /// what is stored there).</summary>
        public static T New<T>()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        /// <summary>Copies o's fields (arrays cloned) and returns what puts them back.</summary>
        public static Action Remember(object o)
        {
            var fields = o.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Select(f => Tuple.Create(f, f.GetValue(o) is Array a ? a.Clone() : f.GetValue(o))).ToList();
            return () => fields.ForEach(f => f.Item1.SetValue(o, f.Item2));
        }

        /// <summary>Calls a control's protected On... method (OnMouseEnter, OnScroll, ...), as the input would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Runs a control's Click handlers, as a mouse click does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}

namespace FenveTo.Tests
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    /// <summary>
    /// The program reads some embedded images (the configuration dialog's previews, grouped
    /// taskbar icons) from the assembly at Application.ExecutablePath, which in the test host is
    /// testhost.exe. Mono asks AppDomain.ResourceResolve for a manifest resource an assembly
    /// lacks; this answers with FenveTo.exe, as the real process has it.
    /// </summary>
    public static class ProgramResources
    {
        public static void Use()
        {
            var program = typeof(KcastConsoleForm).Assembly;
            var names = new HashSet<string>(program.GetManifestResourceNames());
            AppDomain.CurrentDomain.ResourceResolve += (s, e) => names.Contains(e.Name) ? program : null;
        }
    }

    /// <summary>A loopback HTTP server answering every request with one fixed body.</summary>
    public sealed class Responder : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly string Address;

        public Responder(string body)
        {
            listener.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            var content = Encoding.UTF8.GetBytes(body);
            var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (var client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            var request = new StreamReader(stream, Encoding.ASCII);
                            while (!string.IsNullOrEmpty(request.ReadLine())) { }
                            stream.Write(head, 0, head.Length);
                            stream.Write(content, 0, content.Length);
                        }
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        /// <summary>Runs f with this responder as the proxy of every web request (loopback
        /// addresses bypass a proxy, so the feed's own data address still reaches the feed).</summary>
        public T AsProxy<T>(Func<T> f)
        {
            var feed = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(Address);
            try { return f(); }
            finally { WebRequest.DefaultWebProxy = feed; }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// Stands in for the desktop's browser while it lives. Mono's Process.Start(url) first tries
    /// the url itself as a program on PATH (its xdg-open fallback is never reached in this Mono
    /// build), so an executable at &lt;folder&gt;/&lt;url&gt;, with the folder first on PATH, receives
    /// each expected address and writes it to a list.
    /// </summary>
    public sealed class FakeBrowser : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fenveto-browser-" + Guid.NewGuid().ToString("N"));
        private readonly string path = Environment.GetEnvironmentVariable("PATH");

        public FakeBrowser(params string[] urls)
        {
            foreach (var url in urls)
            {
                var file = folder + "/" + url;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "#!/bin/sh\necho \"${0#" + folder + "/}\" >> '" + folder + "/opened'\n");
                using (var chmod = Process.Start("chmod", "+x '" + file + "'")) chmod.WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        }

        /// <summary>The addresses opened so far, once there are count of them (10 s at most).</summary>
        public string[] Opened(int count)
        {
            var list = Path.Combine(folder, "opened");
            for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(100))
            {
                if (File.Exists(list) && File.ReadAllLines(list).Length >= count) break;
            }
            return File.Exists(list) ? File.ReadAllLines(list) : new string[0];
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(folder, true);
        }
    }
}
