using System;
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
        public readonly System.Collections.Generic.List<Exception> UiErrors = new System.Collections.Generic.List<Exception>();
        private readonly Thread uiThread;

        public ConsoleFixture()
        {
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

        public void Dispose()
        {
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
    }
}
