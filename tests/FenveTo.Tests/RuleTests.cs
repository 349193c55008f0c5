/*
 * Tests the rules behind the console's jobs: reading the feed's config and market status, storing
 * and reloading settings, and converting prices by currency and unit. The config tests route one
 * read through a Responder that serves a spoiled copy of the real config, then reread the real one
 * to check the status clears. The settings tests keep the raw registry strings and the in-memory
 * objects and write both back afterwards. The price tests build price objects from fixed feed rows
 * and compare every field with hand-worked numbers.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static FenveTo.KcastHelperClass;

namespace FenveTo.Tests
{
    /// <summary>The rules the console's jobs rest on: config and market-status parsing, the
    /// stored settings, and the price conversions.</summary>
    [Collection("Console")]
    public class RuleTests
    {
        private const string Timestamp = "2026-12-14T10:00:00";
        private readonly ConsoleFixture fx;
        public RuleTests(ConsoleFixture fx) { this.fx = fx; }

        /// <summary>The feed's config with one fault: a section dropped (header and value),
        /// "[Refresh rate]=x" for a bad value, or "" for an empty file.</summary>
        private string SpoiledConfig(string fault)
        {
            // An empty fault returns an empty file without reading the feed.
            if (fault == "") return "";
            string config;
            using (var web = new WebClient()) config = web.DownloadString("http://127.0.0.1:" + fx.Feed.Port + "/kcast/kcastwindows3/config_test.cfg");
            var lines = config.Replace("\r", "").Split('\n').ToList();
            var section = fault.Split('=')[0];
            // The section is found by its header line. The assertion names the header when the
            // feed's config lacks it.
            var at = lines.IndexOf(section);
            Assert.True(at >= 0, section);
            // With "=", the line after the header, which holds the section's value, is replaced.
            // Otherwise the header and its value are removed, but only the header for
            // [Notification].
            if (fault.Contains("=")) lines[at + 1] = fault.Split('=')[1];
            else lines.RemoveRange(at, section == "[Notification]" ? 1 : 2);
            return string.Join("\r\n", lines);
        }

        [Theory]
        [InlineData("[Data]", enumKDSConfigStatus.Data)]
        [InlineData("[charts]", enumKDSConfigStatus.Chart)]
        [InlineData("[Refresh rate]=soon", enumKDSConfigStatus.RefreshRate)]
        [InlineData("[Update]", enumKDSConfigStatus.Banner)]
        [InlineData("[Notification]", enumKDSConfigStatus.Notification)]
        [InlineData("", enumKDSConfigStatus.ConfigFile)]
        public void ConfigWithAFaultGetsItsStatusAndTheNextGoodOneClearsIt(string fault, enumKDSConfigStatus status)
        {
            var statuses = new enumKDSConfigStatus[2];
            using (var responder = new Responder(SpoiledConfig(fault)))
            {
                try
                {
                    fx.Ui(() =>
                    {
                        // Only this read goes through the responder and sees the spoiled text. The
                        // status is captured at once, because the next read overwrites it.
                        statuses[0] = responder.AsProxy(() =>
                        {
                            KcastHelperClass.GetKDS2ConfigInfo();
                            return KcastHelperClass.KDSConfigStatus;
                        });
                        KcastHelperClass.GetKDS2ConfigInfo(); // the feed's own config again
                        statuses[1] = KcastHelperClass.KDSConfigStatus;
                    });
                }
                finally
                {
                    // Leaves the shared console working even when the good config did not clear
                    // the status (the assertion below still reports it).
                    fx.Ui(() =>
                    {
                        var config = RegistryInfoClass.KDS2ConfigInfoClass.Instance;
                        // A failed read can leave the banner spots null. An empty list keeps the
                        // console's later work from meeting a null.
                        if (config.BannerSpots == null) config.BannerSpots = new System.Collections.Generic.List<KDSBannerInfo>();
                        KcastHelperClass.GetKDS2ConfigInfo();
                        // The connection status is reset by hand so the shared console shows no
                        // connection problem to later tests.
                        KcastHelperClass.ConnectionStatus = enumConnectionStatus.OK;
                    });
                }
            }
            Assert.Equal(status, statuses[0]);
            Assert.Equal(enumKDSConfigStatus.OK, statuses[1]);
        }

        [Theory]
        [InlineData("MAINTENANCE")]
        public void MarketStatusThatCannotBeReadBlanksTheLabel(string answer)
        {
            // Hours, minutes and both: FeedTests.MarketStatusLineForOpenAndClosed.
            var label = fx.Ui(() => Private.Get<Label>(fx.Console, "labelMarketTime"));
            // The tick first fills the label, so the blank checked below comes from the unreadable
            // answer, not from a label that was never set.
            fx.Tick();
            Assert.NotEqual("", fx.Ui(() => label.Text));
            using (var responder = new Responder(answer))
            {
                fx.Ui(() =>
                {
                    var config = RegistryInfoClass.KDS2ConfigInfoClass.Instance;
                    var feed = config.DataUri;
                    // The data address points at the responder only for this one update, and
                    // finally puts the feed's address back even if the update throws.
                    config.DataUri = responder.Address;
                    try { Private.Call(fx.Console, "updateMarketStatus"); }
                    finally { config.DataUri = feed; }
                });
            }
            Assert.Equal("", fx.Ui(() => label.Text));
            // A last tick refills the label for the tests after this one.
            fx.Tick();
        }

        private const string SettingsPath = @"Software\Telbeno\Kcast";
        /// <summary>
        /// The five string values that hold all the settings, one per registry object. The helpers
        /// below read and write them raw, so a test can restore them exactly.
        /// </summary>
        private static readonly string[] SettingsKeys = { "KcastKey", "PMKey", "BMKey", "OilIndexKey", "CurrencyKey" };

        private static string[] StoredSettings()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsPath))
            {
                return SettingsKeys.Select(k => (string)key.GetValue(k)).ToArray();
            }
        }

        private static void Store(string[] values)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(SettingsPath))
            {
                // values must have one entry per key, in the same order as SettingsKeys.
                for (var i = 0; i < SettingsKeys.Length; i++) key.SetValue(SettingsKeys[i], values[i]);
            }
        }

        [Fact]
        public void SavedSettingsReadBackTheSame()
        {
            fx.Ui(() =>
            {
                var general = RegistryInfoClass.Instance;
                var pm = general.PreciousMetalsRegistry;
                var bm = general.BaseMetalsRegistry;
                var curr = general.CurrenciesRegistry;
                var stored = StoredSettings();
                // Each Remember returns an action that puts that object's state back. They run in
                // finally together with the raw strings.
                var restore = new[] { Private.Remember(general), Private.Remember(pm), Private.Remember(bm), Private.Remember(general.OilIndicesRegistry), Private.Remember(curr) };
                try
                {
                    general.Email = "ann.lee@example.com";
                    general.RefreshRate = 120;
                    general.TimeZone = enumTimeZones.GMT;
                    general.CurrentTab = enumItemTypes.Currencies;
                    pm.Item = enumPreciousMetals.pd;
                    pm.ChartPeriod = enumChartPeriods._365d;
                    pm.Currency = enumCurrencies.GBP;
                    pm.UOM = enumUOMPreciousMetals.kg;
                    // Flipping an icon flag, rather than setting it, changes it whatever it was
                    // before, so the read-back compare means something.
                    pm.SelectedIcons[3, 0] = !pm.SelectedIcons[3, 0];
                    bm.Item = enumBaseMetals.zn;
                    bm.UOM = enumUOMBaseMetals.ton;
                    general.OilIndicesRegistry.Item = enumOilIndices.HUI;
                    curr.Item = enumCurrencies.JPY;
                    curr.ChartPeriod = enumChartPeriods._180d;
                    curr.SelectedIcons[5, 1] = !curr.SelectedIcons[5, 1];
                    Assert.True(general.WriteToRegistry());

                    // These objects are new instances and not the shared ones, so matching values
                    // must have come back from the registry.
                    var general2 = Private.New<RegistryInfoClass>();
                    var pm2 = Private.New<RegistryInfoClass.PreciousMetalRegistryClass>();
                    var bm2 = Private.New<RegistryInfoClass.BaseMetalRegistryClass>();
                    var curr2 = Private.New<RegistryInfoClass.CurrencyRegistryClass>();
                    Assert.Equal(
                        new object[] { "ann.lee@example.com", 120, enumTimeZones.GMT, enumItemTypes.Currencies },
                        new object[] { general2.Email, general2.RefreshRate, general2.TimeZone, general2.CurrentTab });
                    Assert.Equal(new object[] { pm.Item, pm.ChartPeriod, pm.Currency, pm.UOM }, new object[] { pm2.Item, pm2.ChartPeriod, pm2.Currency, pm2.UOM });
                    Assert.Equal(pm.SelectedIcons.Cast<bool>(), pm2.SelectedIcons.Cast<bool>());
                    Assert.Equal(new object[] { bm.Item, bm.UOM }, new object[] { bm2.Item, bm2.UOM });
                    Assert.Equal(enumOilIndices.HUI, Private.New<RegistryInfoClass.OilIndicesRegistryClass>().Item);
                    Assert.Equal(new object[] { curr.Item, curr.ChartPeriod }, new object[] { curr2.Item, curr2.ChartPeriod });
                    Assert.Equal(curr.SelectedIcons.Cast<bool>(), curr2.SelectedIcons.Cast<bool>());

                    // The feed's config, with fewer than four notifications.
                    var config = RegistryInfoClass.KDS2ConfigInfoClass.Instance;
                    // This checks the banner data and the notification count survive a round trip
                    // when there are fewer than four notifications.
                    Assert.True(config.WriteToRegistry());
                    var config2 = Private.New<RegistryInfoClass.KDS2ConfigInfoClass>();
                    Assert.Equal(config.BannerData, config2.BannerData);
                    Assert.Equal(config.BannerSpots.Count, config2.BannerSpots.Count);
                }
                finally
                {
                    foreach (var r in restore) r();
                    Store(stored);
                }
            });
        }

        [Theory]
        [InlineData("maybe~~True~False~False~~30~0~0~1~0~0~False")] // not a boolean
        public void DamagedSettingsFallBackToTheDefaults(string damaged)
        {
            fx.Feed.Setting("minrefresh", "15");
            var stored = StoredSettings();
            try
            {
                var settings = fx.Ui(() =>
                {
                    // Only the first string is damaged; the other keys keep their stored values.
                    Store(new[] { damaged }.Concat(stored.Skip(1)).ToArray());
                    return Private.New<RegistryInfoClass>();
                });
                Assert.Equal(
                    new object[] { true, true, false, false, false, "", enumTimeZones.LocalTime, enumIconStyles.Style1, enumItemTypes.PreciousMetals },
                    new object[] { settings.ShutdownTip, settings.LaunchKcast, settings.MinimizeOnStart, settings.HideIconText, settings.FlashIcon, settings.Email, settings.TimeZone, settings.IconStyle, settings.CurrentTab });
                // The default refresh rate follows the feed's minimum, which this test sets to 15
                // and finally puts back to 30.
                Assert.Equal(15, settings.RefreshRate); // the feed's minimum rate
            }
            finally
            {
                fx.Ui(() => Store(stored));
                fx.Feed.Setting("minrefresh", "30");
            }
        }

        [Fact]
        public void FeedTimestampReadsTheSameInFrench()
        {
            // Choosing French sets the thread's culture to fr-FR, which reads 12/14 as day 12 of
            // month 14.
            var machine = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is changed only for this test, and finally puts the machine's
            // culture back.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                var gold = new PMPriceInfoClass(enumPreciousMetals.au);
                gold.SetValues(new[] { "AU", "12/14/2026 10:00:00", "2000", "2010", "20", "1.01", "1975", "2015" });
                Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), gold.Timestamp);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = machine;
            }
        }

        private static PMPriceInfoClass Gold()
        {
            var gold = new PMPriceInfoClass(enumPreciousMetals.au);
            // A fixed gold row: bid 2000, ask 2010, change 20, percent 1.01, low 1975, high 2015.
            // Each test gets a fresh object, so a conversion in one test cannot affect another.
            gold.SetValues(new[] { "AU", Timestamp, "2000", "2010", "20", "1.01", "1975", "2015" });
            return gold;
        }

        [Theory]
        [InlineData("0.02", 55.6, 3.6001036, enumChangeStates.Up)]      // the close: 1980 USD at 0.78
        [InlineData("-0.05", -83.0, -4.9316696, enumChangeStates.Down)] // the close: 1980 USD at 0.85
        public void ForeignCurrencyChangeIsAgainstTheCloseInThatCurrency(string rateChange, double change, double percent, enumChangeStates state)
        {
            var euro = new CurrencyPriceInfoClass(enumCurrencies.EUR);
            // The EUR mid rate is (0.79 + 0.81) / 2 = 0.8, and the fifth value is the rate's
            // change.
            euro.SetValues(new[] { "EUR", Timestamp, "0.79", "0.81", rateChange, "0" });
            var gold = Gold();
            KcastHelperClass.CalculatePricesInForeignCurrency(euro, gold);
            // Prices scale by the mid rate: 2000 → 1600, 2010 → 1608, 1975 → 1580, 2015 → 1612.
            Assert.Equal(new[] { 1600.0, 1608, 1580, 1612 }, new[] { gold.CurrentBid, gold.CurrentAsk, gold.Low, gold.High }.Select(v => Math.Round(v, 6)));
            // The USD close is 2000 − 20 = 1980. At the previous rate 0.8 − 0.02 = 0.78 that is
            // 1544.4 EUR, so the change is 1600 − 1544.4 = 55.6 and the percent is 55.6 / 1544.4 ×
            // 100 ≈ 3.6001. With −0.05 the close is 1980 × 0.85 = 1683, which gives −83 and about
            // −4.9317.
            Assert.Equal(change, gold.Change, 6);
            Assert.Equal(percent, gold.PercentageChange, 6);
            Assert.Equal(state, gold.ChangeState);
        }

        [Fact]
        public void CurrencyRowIsTheMidRateAndItsInverse()
        {
            var euro = new CurrencyPriceInfoClass(enumCurrencies.EUR);
            euro.SetValues(new[] { "EUR", Timestamp, "0.79", "0.81", "0.02", "2.56" });
            // Bid shows the mid rate 0.8 and ask its inverse, 1 / 0.8 = 1.25.
            Assert.Equal(0.8, euro.CurrentBid, 10);
            Assert.Equal(1.25, euro.CurrentAsk, 10);
        }

        [Theory]
        [InlineData(enumItemTypes.PreciousMetals, enumUOMPreciousMetals.oz, 1.0)]
        [InlineData(enumItemTypes.PreciousMetals, enumUOMPreciousMetals.g, 31.1034768)]
        [InlineData(enumItemTypes.PreciousMetals, enumUOMPreciousMetals.kg, 0.0311034768)]
        [InlineData(enumItemTypes.BaseMetals, enumUOMBaseMetals.lb, 1.0)]
        [InlineData(enumItemTypes.BaseMetals, enumUOMBaseMetals.kg, 0.45359237)]
        [InlineData(enumItemTypes.BaseMetals, enumUOMBaseMetals.ton, 0.00045359237)]
        public void UnitConversionDividesEveryPriceButNotThePercent(enumItemTypes kind, object unit, double ouncesOrPounds)
        {
            // A price per ounce (pound) divided by ounces (pounds) in one unit: a price per unit.
            var price = fx.Ui(() =>
            {
                var pm = RegistryInfoClass.PreciousMetalRegistryClass.Instance;
                var bm = RegistryInfoClass.BaseMetalRegistryClass.Instance;
                // The shared units are saved before the test changes them and restored in finally,
                // so the console keeps its own choices.
                var units = new object[] { pm.UOM, bm.UOM };
                try
                {
                    PriceInfoClass p;
                    if (kind == enumItemTypes.PreciousMetals)
                    {
                        p = Gold();
                        pm.UOM = (enumUOMPreciousMetals)unit;
                        KcastHelperClass.CalculatePMPricesBasedOnUOM(p);
                    }
                    else
                    {
                        p = new BMPriceInfoClass(enumBaseMetals.cu);
                        p.SetValues(new[] { "CU", Timestamp, "2000", "2010", "20", "1.01", "1975", "2015" });
                        bm.UOM = (enumUOMBaseMetals)unit;
                        KcastHelperClass.CalculateBMPricesBasedOnUOM(p);
                    }
                    return p;
                }
                finally
                {
                    pm.UOM = (enumUOMPreciousMetals)units[0];
                    bm.UOM = (enumUOMBaseMetals)units[1];
                }
            });
            // Bid, ask, change, low and high are all divided by the amount of ounces or pounds in
            // one unit. For grams, 2000 / 31.1034768 ≈ 64.3015.
            Assert.Equal(
                new[] { 2000, 2010, 20, 1975, 2015 }.Select(v => Math.Round(v / ouncesOrPounds, 4)),
                new[] { price.CurrentBid, price.CurrentAsk, price.Change, price.Low, price.High }.Select(v => Math.Round(v, 4)));
            // The percent change is a ratio, so it stays at 1.01 in every unit.
            Assert.Equal(1.01, price.PercentageChange);
        }
    }
}
