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

        /// <summary>Runs a control's Click handlers, as a mouse click does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
