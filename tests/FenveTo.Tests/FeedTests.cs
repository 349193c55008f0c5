/*
 * Drives the running console through the feed and checks what its controls show. Each test changes
 * the feed's prices or settings, makes the console read them (a timer tick, a config reread, a
 * click) and reads labels, combo boxes or dialogs on the UI thread through fx.Ui. Every test
 * shares one console through the "Console" collection, so a test that changes a feed setting, a
 * unit, a currency or the connection puts it back, often in a finally block. If it did not, the
 * tests after it would see the change.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenveTo.Tests
{
    /// <summary>The program against the feed stand-in: prices, conversions, market status,
    /// upgrades, notifications and the connection problem.</summary>
    [Collection("Console")]
    public class FeedTests
    {
        /// <summary>
        /// The shared fixture that owns the console and the feed; xUnit hands the same instance to
        /// every class in the "Console" collection.
        /// </summary>
        private readonly ConsoleFixture fx;
        public FeedTests(ConsoleFixture fx) { this.fx = fx; }

        /// <summary>
        /// Reads a row's bid label on the UI thread; rows are indexed in the list's display order.
        /// </summary>
        private string Bid(string list, int row)
        {
            return fx.Ui(() => Private.Text(fx.Rows(list)[row], "labelBid"));
        }

        [Fact]
        public void StartUpFillsTheRowsFromThePricesFile()
        {
            // Each row shows its symbol's last close in the file (currencies: the mid rate).
            var closes = System.IO.File.ReadAllLines(System.IO.Path.Combine(fx.Feed.Folder, "prices.csv"))
                .Where(l => !l.StartsWith("#")).ToDictionary(l => l.Split(',')[0], l => double.Parse(l.Split(',').Last(), System.Globalization.CultureInfo.InvariantCulture));
            // The file's first column is the symbol and its last column the close. Comment lines
            // starting with '#' are skipped, and the numbers are parsed with the invariant culture
            // so a decimal point reads the same on any machine. Metal rows show two decimals and
            // currency rows four, so PT is row 2 of the metals, CL row 0 of oil and CAD row 1 of
            // currencies.
            Assert.Equal(closes["PT"].ToString("#0.00"), Bid("PreciousMetalsControlList", 2));
            Assert.Equal(closes["CL"].ToString("#0.00"), Bid("OilIndicesControlList", 0));
            Assert.Equal(closes["CAD"].ToString("#0.0000"), Bid("CurrenciesControlList", 1));
        }

        [Fact]
        public void PriceTimerTickShowsAChangedPrice()
        {
            // The new price reaches the row only after the tick, which stands in for the refresh
            // timer firing.
            fx.Feed.Price("AG", "61.25");
            fx.Tick();
            Assert.Equal("61.25", Bid("PreciousMetalsControlList", 1));
        }

        [Fact]
        public void PreciousMetalsInAnotherCurrencyAndUnit()
        {
            // Gold is quoted per troy ounce in USD and the EUR rate is 0.8. In grams the expected
            // bid is 2000 × 0.8 / 31.1034768 ≈ 51.44 and in kilograms 1600 / 0.0311034768 ≈
            // 51441.19.
            fx.Feed.Price("AU", "2000");
            fx.Feed.Price("EUR", "0.8");
            fx.Ui(() =>
            {
                Private.Get<ComboBox>(fx.Console, "comboBoxCurrency").SelectedIndex = (int)KcastHelperClass.enumCurrencies.EUR;
                Private.Get<ComboBox>(fx.Console, "comboBoxUOM_PM").SelectedIndex = (int)KcastHelperClass.enumUOMPreciousMetals.g;
            });
            Assert.Equal((2000 * 0.8 / 31.1034768).ToString("#0.00"), Bid("PreciousMetalsControlList", 0));
            // The chart address follows the same selection, so its file name carries the currency
            // and the unit.
            Assert.EndsWith("live/gold/438_235/au_24h_EUR_g.gif", fx.Ui(() => Private.Get<string>(fx.Console, "chartUrl")));
            fx.Ui(() => Private.Get<ComboBox>(fx.Console, "comboBoxUOM_PM").SelectedIndex = (int)KcastHelperClass.enumUOMPreciousMetals.kg);
            Assert.Equal((2000 * 0.8 / 0.0311034768).ToString("#0.00"), Bid("PreciousMetalsControlList", 0));
            fx.Ui(() =>
            {
                // Going back to USD and ounces both checks the unconverted price and leaves the
                // shared console as the later tests expect it.
                Private.Get<ComboBox>(fx.Console, "comboBoxCurrency").SelectedIndex = (int)KcastHelperClass.enumCurrencies.USD;
                Private.Get<ComboBox>(fx.Console, "comboBoxUOM_PM").SelectedIndex = (int)KcastHelperClass.enumUOMPreciousMetals.oz;
            });
            Assert.Equal("2000.00", Bid("PreciousMetalsControlList", 0));
        }

        [Fact]
        public void BaseMetalsInKilogramsAndTonnes()
        {
            // Copper is quoted per pound. Kilograms give 5 / 0.45359237 ≈ 11.0231 and tonnes give
            // 5 / 0.00045359237 ≈ 11023.1131, both with four decimals.
            fx.Feed.Price("CU", "5");
            fx.Tick();
            var unit = fx.Ui(() => Private.Get<ComboBox>(fx.Console, "comboBoxUOM_BM"));
            fx.Ui(() => unit.SelectedIndex = (int)KcastHelperClass.enumUOMBaseMetals.kg);
            Assert.Equal((5 / 0.45359237).ToString("#0.0000"), Bid("BaseMetalsControlList", 0));
            fx.Ui(() => unit.SelectedIndex = (int)KcastHelperClass.enumUOMBaseMetals.ton);
            Assert.Equal((5 / 0.00045359237).ToString("#0.0000"), Bid("BaseMetalsControlList", 0));
            // Pounds show the feed's value unchanged and also restore the default unit.
            fx.Ui(() => unit.SelectedIndex = (int)KcastHelperClass.enumUOMBaseMetals.lb);
            Assert.Equal("5.0000", Bid("BaseMetalsControlList", 0));
        }

        [Theory]
        [InlineData("2026-12-18T16:37", true, "23 {Minutes}")]
        [InlineData("2026-12-18T12:00", true, "5 {Hours}")]
        [InlineData("2026-12-18T12:37", true, "4 {Hours} {And} 23 {Minutes}")]
        [InlineData("2026-12-19T17:59", false, "24 {Hours} {And} 1 {Minute}")]
        public void MarketStatusLineForOpenAndClosed(string newYorkTime, bool open, string time)
        {
            // The feed's "now" setting fixes the New York time the console reads. The cases count
            // down to 17:00 while the market is open and, when it is closed, up to 18:00 the next
            // day (17:59 gives 24 hours and 1 minute).
            fx.Feed.Setting("now", newYorkTime);
            try
            {
                fx.Tick();
                // The placeholders become the localized words, so the expected line is built
                // exactly as the console formats it.
                time = time.Replace("{Minutes}", Properties.Resources.Minutes).Replace("{Minute}", Properties.Resources.Minute)
                    .Replace("{Hours}", Properties.Resources.Hours).Replace("{And}", Properties.Resources.And);
                Assert.Equal(string.Format(open ? Properties.Resources.Label_MarketOpen : Properties.Resources.Label_MarketClosed, time),
                    fx.Ui(() => Private.Get<Label>(fx.Console, "labelMarketTime").Text));
            }
            finally
            {
                // Clearing the setting keeps the fixed time from leaking into later tests.
                fx.Feed.Setting("now", "");
            }
        }

        [Fact]
        public void UpdateLineOpensTheUpgradeDialogsAndASkippedVersionStaysSkipped()
        {
            try
            {
                // The update line's first field is the kind (1 gives the optional message, 2 the
                // mandatory one), followed by the setup address and the version.
                fx.Feed.Setting("update", "1,http://setup.example/kcast_9_9_9.exe,9.9.9");
                fx.Ui(() => KcastHelperClass.GetKDS2ConfigInfo());
                // checkUpgrade shows a modal dialog, so it is queued with UiLater and the test
                // waits for the form instead of blocking inside fx.Ui.
                fx.UiLater(() => Private.Call(fx.Console, "checkUpgrade"));
                var optional = fx.WaitForForm<KcastUpgradeForm>();
                fx.Ui(() =>
                {
                    Assert.Equal(Properties.Resources.Label_OptionalUpgrade, Private.Text(optional, "labelUpgradeMessage"));
                    Private.Get<CheckBox>(optional, "dontRemindMeCheckBox").Checked = true;
                    Private.Get<Button>(optional, "buttonRemindLater").PerformClick();
                });
                // Waiting for the dialog to close ensures the "don't remind me" choice has been
                // handled before the selections are saved.
                fx.WaitFor(() => !Application.OpenForms.OfType<KcastUpgradeForm>().Any());
                // Saved as Shutdown saves it; the next check shows nothing (ShowDialog would block).
                fx.Ui(() => Private.Call(fx.Console, "saveUserSelections"));
                // The skipped version is kept in the settings, and the next checkUpgrade runs
                // synchronously: it returns only if no dialog was shown.
                Assert.Equal("9.9.9", fx.Ui(() => RegistryInfoClass.Instance.OptionalUpgradeVersionToForget));
                fx.Ui(() => Private.Call(fx.Console, "checkUpgrade"));

                fx.Feed.Setting("update", "2,http://setup.example/kcast_10_0_0.exe,10.0.0");
                fx.Ui(() => KcastHelperClass.GetKDS2ConfigInfo());
                fx.UiLater(() => Private.Call(fx.Console, "checkUpgrade"));
                var mandatory = fx.WaitForForm<KcastUpgradeForm>();
                fx.Ui(() =>
                {
                    Assert.Equal(Properties.Resources.Label_MandatoryUpgrade, Private.Text(mandatory, "labelUpgradeMessage"));
                    // A mandatory upgrade disables the configuration menu item while the dialog is
                    // open.
                    Assert.False(Private.Get<ToolStripMenuItem>(fx.Console, "toolStripMenuItemConfigureKcast").Enabled);
                    mandatory.Close();
                });
            }
            finally
            {
                // Kind 0 turns upgrades off. The context menu items are re-enabled by hand because
                // the mandatory upgrade left them disabled.
                fx.Feed.Setting("update", "0,,");
                fx.Ui(() =>
                {
                    KcastHelperClass.GetKDS2ConfigInfo();
                    foreach (ToolStripItem item in Private.Get<ContextMenuStrip>(fx.Console, "kcastContextMenuStrip").Items) item.Enabled = true;
                });
            }
        }

        [Fact]
        public void NotificationLineShowsItsBalloon()
        {
            // Fields are separated by "||". The last two are the balloon's title and its text.
            fx.Feed.Setting("notification", "1||en||7||4000||info||Feed news||Gold is up");
            try
            {
                fx.Ui(() =>
                {
                    // The config is reread first, because DisplayNotification shows what the
                    // config last held.
                    KcastHelperClass.GetKDS2ConfigInfo();
                    Private.Call(fx.Console, "DisplayNotification");
                    var icon = Private.Get<NotifyIcon>(fx.Console, "kcastNotifyIcon");
                    Assert.Equal("Gold is up", icon.BalloonTipText);
                    Assert.Equal("Feed news", icon.BalloonTipTitle);
                });
            }
            finally
            {
                fx.Feed.Setting("notification", "");
            }
        }

        [Fact]
        public void ConnectionProblemShowsAndRecovers()
        {
            // With the feed stopped, the refresh fails. The console shows the feed-problem text
            // and zero prices.
            fx.Feed.Stop();
            try
            {
                fx.Ui(() => Private.Click(Private.Get<Button>(fx.Console, "buttonRefresh")));
                Assert.Equal(Properties.Resources.Label_KDSIssue, fx.Ui(() => Private.Get<Label>(fx.Console, "labelNoInternet").Text));
                Assert.Equal("0.00", Bid("PreciousMetalsControlList", 0));
            }
            finally
            {
                // Restarting in finally means the feed is back even if an assertion above fails.
                fx.Feed.Start();
            }
            // The longer wait lets the console reconnect and refill the prices, so the next test
            // starts with live data.
            fx.WaitFor(() => Private.Get<Label>(fx.Console, "labelNoInternet").Text == "" && Private.Text(fx.Rows("PreciousMetalsControlList")[0], "labelBid") != "0.00", 30);
        }
    }
}
