/*
 * Exercises the console form's own jobs by driving its private controls as a user would, through
 * the shared ConsoleFixture. fx.Ui runs work on the UI thread, and Private reaches non-public
 * members. Tests that move the tab, the chosen items or the chart periods first snapshot them with
 * ConsoleState.Take, then put them back with Restore in a finally block, because every test in the
 * "Console" collection shares one console. Most checks read the private chartUrl or the private
 * taskbarFormList of open icons. Where a message box would block the UI thread, the triggering
 * action is queued with UiLaterChecked and the box is closed from the test thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FenveTo.KcastHelperClass;
using FenveTo.Properties;

namespace FenveTo.Tests
{
    /// <summary>The console's tab, items and chart periods, to put back after a test.</summary>
    internal sealed class ConsoleState
    {
        /// <summary>
        /// TabLabels and Lists are indexed by an enumItemTypes value cast to int, so entry i of
        /// each must belong to the same tab as enum value i.
        /// </summary>
        private static readonly string[] TabLabels = { "labelPMOff", "labelBMOff", "labelOilIndicesOff", "labelCurrenciesOff" };
        private static readonly string[] Lists = { "PreciousMetalsControlList", "BaseMetalsControlList", "OilIndicesControlList", "CurrenciesControlList" };
        private enumItemTypes tab;
        private string[] items;
        /// <summary>
        /// Only three periods are kept (precious metals, base metals, currencies), so the oil
        /// indices chart period is neither taken nor restored.
        /// </summary>
        private enumChartPeriods[] periods;

        public static ConsoleState Take(ConsoleFixture fx)
        {
            // The registry singleton is read on the UI thread, where the console's handlers change
            // it.
            return fx.Ui(() =>
            {
                var r = RegistryInfoClass.Instance;
                // Items are stored as text because each registry's Item has its own enum type;
                // Restore finds rows again by the same ToString text, in TabLabels order.
                return new ConsoleState
                {
                    tab = r.CurrentTab,
                    items = new object[] { r.PreciousMetalsRegistry.Item, r.BaseMetalsRegistry.Item, r.OilIndicesRegistry.Item, r.CurrenciesRegistry.Item }.Select(i => i.ToString()).ToArray(),
                    periods = new[] { r.PreciousMetalsRegistry.ChartPeriod, r.BaseMetalsRegistry.ChartPeriod, r.CurrenciesRegistry.ChartPeriod },
                };
            });
        }

        /// <summary>
        /// Reflection on the runtime type of PriceInfo lets one helper read Item for every tab,
        /// though each tab uses a different enum; a type without an Item property makes this throw.
        /// </summary>
        public static object Item(ItemDetails row)
        {
            return row.PriceInfo.GetType().GetProperty("Item").GetValue(row.PriceInfo);
        }

        /// <summary>Clicks the tab's label, as the user does.</summary>
        public static void ShowTab(ConsoleFixture fx, enumItemTypes tab)
        {
            // Callers run this on the UI thread inside fx.Ui.
            Private.Click(Private.Get<Label>(fx.Console, TabLabels[(int)tab]));
        }

        /// <summary>Ticks the row's radio button, as the user does.</summary>
        public static void Select(ConsoleFixture fx, enumItemTypes tab, string item)
        {
            // Single throws unless exactly one row's item prints as the given text, for example
            // "EUR" on the currencies list.
            fx.Rows(Lists[(int)tab]).Single(r => Item(r).ToString() == item).Selected = true;
        }

        public void Restore(ConsoleFixture fx)
        {
            fx.Ui(() =>
            {
                // All four saved items are selected and the periods set before the saved tab is
                // clicked, so the console ends on that tab.
                for (var t = 0; t < 4; t++) Select(fx, (enumItemTypes)t, items[t]);
                var r = RegistryInfoClass.Instance;
                r.PreciousMetalsRegistry.ChartPeriod = periods[0];
                r.BaseMetalsRegistry.ChartPeriod = periods[1];
                r.CurrenciesRegistry.ChartPeriod = periods[2];
                ShowTab(fx, tab);
            });
            // Visibility is checked separately; if the test hid the console, RestoreConsole is
            // called from the test thread to show it again.
            if (!fx.Ui(() => fx.Console.Visible)) fx.RestoreConsole();
        }
    }

    /// <summary>The console's own jobs: tray menu, chart periods, unit box, icon grouping, hiding.</summary>
    [Collection("Console")]
    public class ConsoleJobTests
    {
        private readonly ConsoleFixture fx;
        public ConsoleJobTests(ConsoleFixture fx) { this.fx = fx; }

        private List<TaskbarForm> Icons()
        {
            // A null field becomes an empty list, so callers can count and filter without a null
            // check.
            return Private.Get<List<TaskbarForm>>(fx.Console, "taskbarFormList") ?? new List<TaskbarForm>();
        }

        private static string Key(TaskbarForm f)
        {
            // The key pairs the item name with the bid/ask side, so an icon reopened as a new form
            // still matches its old key.
            return f.PriceInfo.ItemName + "/" + f.eBidAsk;
        }

        private string ChartUrl()
        {
            // Only the private field is read, on the UI thread.
            return fx.Ui(() => Private.Get<string>(fx.Console, "chartUrl"));
        }

        [Fact]
        public void TrayMenuItemShowsTheHiddenConsoleOnThatTabAndItem()
        {
            var state = ConsoleState.Take(fx);
            try
            {
                // Minimizing hides the console first, so the menu item has to bring it back.
                fx.Ui(() => Private.Click(Private.Get<PictureBox>(fx.Console, "pictureBoxMinimize")));
                fx.Ui(() =>
                {
                    Private.Get<ToolStripMenuItem>(fx.Console, "copperToolStripMenuItem").PerformClick();
                    Assert.True(fx.Console.Visible);
                    Assert.Equal(enumItemTypes.BaseMetals, RegistryInfoClass.Instance.CurrentTab);
                    Assert.True(Private.Get<Panel>(fx.Console, "panelBMData").Visible);
                    Assert.Equal(Resources.BM_Copper, Private.Get<Label>(fx.Console, "labelItemName").Text);
                    // The row is matched by comparing its item with enumBaseMetals.cu through
                    // Equals, not by text.
                    Assert.True(fx.Rows("BaseMetalsControlList").Single(r => ConsoleState.Item(r).Equals(enumBaseMetals.cu)).Selected);
                });
                // Read outside the Ui block, because ChartUrl makes its own UI call.
                Assert.Contains("/live/base/438_235/cu_", ChartUrl());
            }
            finally
            {
                state.Restore(fx);
            }
        }

        [Fact]
        public void RearrangeIconsReopensEveryTickedIcon()
        {
            var euro = fx.Rows("CurrenciesControlList").Single(r => ConsoleState.Item(r).Equals(enumCurrencies.EUR));
            try
            {
                // Ticking the euro row's first taskbar box opens its Bid icon, which the finally
                // block looks for and closes.
                fx.Ui(() => euro.TaskbarIcon1Checked = true);
                var before = fx.Ui(() => Icons().ToList());
                fx.Ui(() => Private.Get<ToolStripMenuItem>(fx.Console, "toolStripMenuItemRearrangeIcons").PerformClick());
                var after = fx.Ui(() => Icons().ToList());

                // Both key lists are sorted, so rearranging may reopen the icons in any order, but
                // each key must appear as often as before.
                Assert.Equal(before.Select(Key).OrderBy(k => k), after.Select(Key).OrderBy(k => k));
                // No form instance may survive the rearranging; each icon must be a new form.
                Assert.Empty(after.Intersect(before));
                Assert.All(before, f => Assert.True(f.IsDisposed));
                // The row's tick must survive the close and reopen.
                Assert.True(fx.Ui(() => euro.TaskbarIcon1Checked));
            }
            finally
            {
                fx.Ui(() =>
                {
                    // Single throws if rearranging left no euro Bid icon or two of them; closing
                    // the icon should untick the row.
                    Icons().Single(f => f.PriceInfo.ItemName == euro.PriceInfo.ItemName && f.eBidAsk == enumBidAsk.Bid).Close();
                    Assert.False(euro.TaskbarIcon1Checked);
                });
            }
        }

        [Fact]
        public void ShutdownSavesTheSelectionsBeforeClosing()
        {
            // Shutdown ends the program, and with it the shared console: the test cancels the
            // close in FormClosing, which OnFormClosing raises after it has saved.
            var silver = fx.Rows("PreciousMetalsControlList").Single(r => ConsoleState.Item(r).Equals(enumPreciousMetals.ag));
            // The handler cancels every close, which keeps the shared console alive after shutdown
            // has saved.
            FormClosingEventHandler stay = (s, e) => e.Cancel = true;
            var hiding = fx.Ui(() => fx.Console.IsHiding);
            // These two values are kept so the finally block can put them back and write them to
            // the registry.
            var forget = fx.Ui(() => RegistryInfoClass.Instance.OptionalUpgradeVersionToForget);
            try
            {
                fx.Ui(() =>
                {
                    silver.TaskbarIcon1Checked = true;
                    fx.Console.FormClosing += stay;
                    Private.Get<ToolStripMenuItem>(fx.Console, "shutdownKcastToolStripMenuItem").PerformClick();
                });
                // The console still being visible shows the close was cancelled.
                Assert.True(fx.Ui(() => fx.Console.Visible));
                // A fresh PreciousMetalRegistryClass, not the singleton, is checked, so the silver
                // tick in icon slot 0 must be in what shutdown saved.
                Assert.True(Private.New<RegistryInfoClass.PreciousMetalRegistryClass>().SelectedIcons[(int)enumPreciousMetals.ag, 0]);
            }
            finally
            {
                fx.Ui(() =>
                {
                    // The handler is removed first, so later closes in other tests are not
                    // cancelled.
                    fx.Console.FormClosing -= stay;
                    fx.Console.IsHiding = hiding;
                    Icons().Single(f => f.PriceInfo.ItemName == silver.PriceInfo.ItemName && f.eBidAsk == enumBidAsk.Bid).Close();
                    RegistryInfoClass.Instance.OptionalUpgradeVersionToForget = forget;
                    // Writing the restored values back keeps the stored settings as they were for
                    // later tests.
                    RegistryInfoClass.Instance.WriteToRegistry();
                });
            }
        }

        /// <summary>
        /// Where an item lacks the hovered period, the address falls back to one it has: rh at
        /// 24hrs charts rh_30d and at 10Years rh_1825d, CL at 5Years gives CL_24h, GFMS gives
        /// GFMS_30d.
        /// </summary>
        [Theory]
        [InlineData(enumItemTypes.PreciousMetals, "button30Days", "au", "/live/gold/438_235/au_30d_")]
        [InlineData(enumItemTypes.PreciousMetals, "button24hrs", "rh", "/live/rhodium/438_235/rh_30d_")]
        [InlineData(enumItemTypes.PreciousMetals, "button10Years", "rh", "/live/rhodium/438_235/rh_1825d_")]
        [InlineData(enumItemTypes.BaseMetals, "button24hrs", "ur", "/live/base/438_235/ur_30d_usd_")]
        [InlineData(enumItemTypes.OilIndices, "button5Years", "CL", "/live/indexes/438_235/CL_24h.gif")]
        [InlineData(enumItemTypes.OilIndices, "button5Years", "GFMS", "/live/indexes/438_235/GFMS_30d.gif")]
        [InlineData(enumItemTypes.Currencies, "button60Days", "EUR", "/live/exch/438_235/60d-EUR.gif")]
        public void HoveringAPeriodChartsItWhereTheItemHasIt(enumItemTypes tab, string period, string item, string address)
        {
            var state = ConsoleState.Take(fx);
            try
            {
                fx.Ui(() =>
                {
                    ConsoleState.ShowTab(fx, tab);
                    // The period is hovered before the item is selected, so the address for that
                    // item must be rebuilt and fall back where needed.
                    Private.Raise(Private.Get<Button>(fx.Console, period), "OnMouseEnter", EventArgs.Empty);
                    ConsoleState.Select(fx, tab, item);
                });
                Assert.Contains(address, ChartUrl());
            }
            finally
            {
                state.Restore(fx);
            }
        }

        [Fact]
        public void SelectedChartPeriodIsStoredForTheTabAndCharted()
        {
            var state = ConsoleState.Take(fx);
            try
            {
                fx.Ui(() =>
                {
                    ConsoleState.ShowTab(fx, enumItemTypes.Currencies);
                    // Setting the property directly must store the period for the currencies tab,
                    // not for another tab.
                    fx.Console.SelectedChartPeriod = enumChartPeriods._365d;
                    Assert.Equal(enumChartPeriods._365d, RegistryInfoClass.Instance.CurrenciesRegistry.ChartPeriod);
                });
                Assert.Contains("/live/exch/438_235/365d-", ChartUrl());
            }
            finally
            {
                state.Restore(fx);
            }
        }

        [Fact]
        public void BaseMetalUnitChangesTheChartAddress()
        {
            // Prices in other units: FeedTests.BaseMetalsInKilogramsAndTonnes.
            var state = ConsoleState.Take(fx);
            // The combo box is fetched once so the finally block can reset it.
            var unit = fx.Ui(() => Private.Get<ComboBox>(fx.Console, "comboBoxUOM_BM"));
            try
            {
                fx.Ui(() =>
                {
                    ConsoleState.ShowTab(fx, enumItemTypes.BaseMetals);
                    // The index comes from enumUOMBaseMetals, so the combo's items must follow
                    // that enum's order.
                    unit.SelectedIndex = (int)enumUOMBaseMetals.kg;
                });
                Assert.EndsWith("_usd_kg.gif", ChartUrl());
            }
            finally
            {
                // The unit is set back to lb before Restore, because ConsoleState does not record
                // units.
                fx.Ui(() => unit.SelectedIndex = (int)enumUOMBaseMetals.lb);
                state.Restore(fx);
            }
        }

        [Fact]
        public void GroupedIconsOfOneKindStopAtSix()
        {
            var state = ConsoleState.Take(fx);
            var group = fx.Ui(() => Private.Get<CheckBox>(fx.Console, "groupPMIcons"));
            // Keys of the icons open before the test let the finally block close only the icons
            // this test opened.
            var open = fx.Ui(() => Icons().Select(Key).ToList());
            // This counts open precious-metal icons, and it must run on the UI thread, which is
            // why it is called inside Ui or through fx.Ui(metals).
            Func<int> metals = () => Icons().Count(f => f.PriceInfo.ItemType == enumItemTypes.PreciousMetals);
            // The UI error count is recorded now and compared at the end, to show the grouped
            // icons were drawn without errors.
            var errors = fx.UiErrors.Count;
            // Every row has three taskbar boxes, and each box ticked here opens one icon.
            var boxes = fx.Rows("PreciousMetalsControlList").SelectMany(r => new[] { 1, 2, 3 }.Select(n => Private.Get<CheckBox>(r, "checkBoxTaskbarIcon" + n))).ToList();
            try
            {
                fx.Ui(() =>
                {
                    ConsoleState.ShowTab(fx, enumItemTypes.PreciousMetals);
                    group.Checked = true;
                    Assert.True(RegistryInfoClass.Instance.PreciousMetalsRegistry.GroupIcons);
                    // The unticked boxes are copied first, and ticking stops as soon as six icons
                    // are open, however many boxes that took.
                    foreach (var box in boxes.Where(b => !b.Checked).ToList())
                    {
                        if (metals() == 6) break;
                        box.Checked = true;
                    }
                    Assert.Equal(6, metals());
                });
                var seventh = fx.Ui(() => boxes.First(b => !b.Checked));
                // The expected refusal text is built from the tab name in lower case for the
                // current culture.
                var refusal = fx.Ui(() => string.Format(Resources.Error_GroupingIcons, Resources.PreciousMetals.ToLower(CultureInfo.CurrentCulture)));
                // The seventh tick brings up a blocking message box, so it is queued, and
                // CloseMessageBox returns the box's text from the test thread.
                fx.UiLaterChecked(() => seventh.Checked = true);
                Assert.Equal(refusal, fx.CloseMessageBox());
                // The console clears the refused tick after the box closes, and WaitFor polls
                // until it does.
                fx.WaitFor(() => !seventh.Checked);
                Assert.Equal(6, fx.Ui(metals));
                Assert.Equal(errors, fx.UiErrors.Count); // the grouped icons were drawn
            }
            finally
            {
                fx.Ui(() =>
                {
                    // Icons whose key was not open at the start are closed before grouping is
                    // turned off.
                    foreach (var icon in Icons().Where(f => !open.Contains(Key(f))).ToList()) icon.Close();
                    group.Checked = false;
                });
                state.Restore(fx);
            }
        }

        [Fact]
        public void MinimizePictureHidesTheConsoleUntilALeftClickOnTheTrayIcon()
        {
            try
            {
                fx.Ui(() => Private.Click(Private.Get<PictureBox>(fx.Console, "pictureBoxMinimize")));
                Assert.False(fx.Ui(() => fx.Console.Visible));
                // The handler is called directly with a right click, which must leave the console
                // hidden.
                fx.Ui(() => Private.Call(fx.Console, "kcastNotifyIcon_MouseClick", fx.Console, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                Assert.False(fx.Ui(() => fx.Console.Visible));
            }
            finally
            {
                // RestoreConsole sits in the finally block so later tests find a visible console,
                // and the assertion after it checks that it worked.
                fx.RestoreConsole();
            }
            Assert.True(fx.Ui(() => fx.Console.Visible));
        }
    }
}
