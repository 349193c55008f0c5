/*
 * Drives the shared console form through ConsoleFixture, reaching private controls by field name
 * with Private. The fixture's Ui is used for every read and click on the forms, UiLater queues the
 * exit click without waiting for it, and WaitForForm and WaitFor poll until the expected form or
 * state appears.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenveTo.Tests
{
    /// <summary>
    /// The "Console" collection gives these classes one shared fixture, so whatever a test leaves
    /// on the console carries into the next test.
    /// </summary>
    [Collection("Console")]
    public class StartTests
    {
        private readonly ConsoleFixture fx;
        public StartTests(ConsoleFixture fx) { this.fx = fx; }

        [Fact]
        public void ConsoleOpensWithItsFourTabsAndRows()
        {
            fx.Ui(() =>
            {
                Assert.True(fx.Console.Visible);
                // Expected rows per tab: 5 precious metals, 6 BM, 14 oil and indices, 13
                // currencies; changing a tab's rows means changing these numbers.
                Assert.Equal(5, Private.Get<List<ItemDetails>>(fx.Console, "PreciousMetalsControlList").Count);
                Assert.Equal(6, Private.Get<Panel>(fx.Console, "panelBMData").Controls.OfType<ItemDetails>().Count());
                Assert.Equal(14, Private.Get<Panel>(fx.Console, "panelOilData").Controls.OfType<ItemDetails>().Count());
                Assert.Equal(13, Private.Get<Panel>(fx.Console, "panelCurrData").Controls.OfType<ItemDetails>().Count());
                foreach (var tab in new[] { "labelPMOff", "labelBMOff", "labelOilIndicesOff", "labelCurrenciesOff" })
                {
                    Assert.False(string.IsNullOrEmpty(Private.Get<Label>(fx.Console, tab).Text));
                }
            });
        }
    }
}

namespace FenveTo.Tests
{
    [Collection("Console")]
    public class ExitPictureTests
    {
        private readonly ConsoleFixture fx;
        public ExitPictureTests(ConsoleFixture fx) { this.fx = fx; }

        [Fact]
        public void ExitPictureShowsTheTipThenHidesTheConsole()
        {
            // The tip is switched on first so that the exit click brings up KcastShutdownForm.
            fx.Ui(() => RegistryInfoClass.Instance.ShutdownTip = true);
            fx.UiLater(() => Private.Click(Private.Get<PictureBox>(fx.Console, "pictureBoxExit")));
            var tip = fx.WaitForForm<KcastShutdownForm>();
            fx.Ui(() =>
            {
                Assert.Same(fx.Console, tip.KcastConsole);
                Private.Get<CheckBox>(tip, "checkBoxDontShowAgain").Checked = true;
                Private.Get<Button>(tip, "okButton").PerformClick();
            });
            // The console hides only after OK, so this polls instead of asserting at once.
            fx.WaitFor(() => !fx.Console.Visible);
            Assert.False(fx.Ui(() => RegistryInfoClass.Instance.ShutdownTip));
            // The console is made visible again so later tests start from it shown.
            fx.RestoreConsole();
            Assert.True(fx.Ui(() => fx.Console.Visible));
        }

        [Fact]
        public void ExitPictureWithTheTipOffOnlyHidesTheConsole()
        {
            fx.Ui(() =>
            {
                RegistryInfoClass.Instance.ShutdownTip = false;
                // With the tip off, the console is already hidden when the click returns, and no
                // shutdown form is opened.
                Private.Click(Private.Get<PictureBox>(fx.Console, "pictureBoxExit"));
                Assert.False(fx.Console.Visible);
                Assert.Empty(Application.OpenForms.OfType<KcastShutdownForm>());
            });
            fx.RestoreConsole();
        }
    }
}
