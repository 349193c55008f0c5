/*
 * Checks one price row and the taskbar icons its check boxes open. A row redraws from whatever
 * price object it is given. The first box opens a bid icon and the second an ask icon, both in the
 * console's taskbarFormList and recorded in the registry's SelectedIcons array. Closing an icon
 * clears its box and its registry flag, and a price refresh still reaches the open icons when the
 * list holds a closed one. All work runs on the UI thread, and each test restores the row and the
 * icons it changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenveTo.Tests
{
    [Collection("Console")]
    public class ItemDetailsTests
    {
        private readonly ConsoleFixture fx;
        public ItemDetailsTests(ConsoleFixture fx) { this.fx = fx; }

        private List<ItemDetails> Rows(string list)
        {
            return fx.Rows(list);
        }

        private TaskbarForm OpenForm(string itemName, KcastHelperClass.enumBidAsk side)
        {
            // The list can be null before any icon has been opened, which counts here as no open
            // icon. SingleOrDefault throws if two icons share an item and a side.
            var forms = Private.Get<List<TaskbarForm>>(fx.Console, "taskbarFormList") ?? new List<TaskbarForm>();
            return forms.SingleOrDefault(f => f.PriceInfo.ItemName == itemName && f.eBidAsk == side);
        }

        [Fact]
        public void RowShowsThePriceInfoItIsGiven()
        {
            fx.Ui(() =>
            {
                var price = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.pt);
                // The values are symbol, timestamp, bid, ask, change, percent change, low and
                // high.
                price.SetValues(new[] { "PT", "2026-12-14T10:00:00", "1012.5", "1017.25", "-3.5", "-0.34", "1001", "1020" });
                var row = Rows("PreciousMetalsControlList")[2];
                var fromFeed = row.PriceInfo;
                // Setting PriceInfo redraws the labels at once. The feed's object is put back
                // afterwards so later ticks update the row as before.
                row.PriceInfo = price;
                Assert.Equal(Properties.Resources.PM_Platinum, Private.Text(row, "radioButtonItem"));
                Assert.Equal("1012.50", Private.Text(row, "labelBid"));
                Assert.Equal("1017.25", Private.Text(row, "labelAsk"));
                Assert.Equal("-3.50", Private.Text(row, "labelChange"));
                Assert.Equal("-0.34%", Private.Text(row, "labelPercentChange"));
                row.PriceInfo = fromFeed;
            });
        }

        [Fact]
        public void TickingAnIconBoxOpensItsTaskbarIconAndClosingItClearsTheBox()
        {
            fx.Ui(() =>
            {
                var gold = Rows("PreciousMetalsControlList")[0];
                var icons = RegistryInfoClass.Instance.PreciousMetalsRegistry.SelectedIcons;
                // The second box is the ask side, and it sets column 1 of the item's SelectedIcons
                // row.
                gold.TaskbarIcon2Checked = true;
                var form = OpenForm(gold.PriceInfo.ItemName, KcastHelperClass.enumBidAsk.Ask);
                Assert.NotNull(form);
                Assert.True(icons[(int)KcastHelperClass.enumPreciousMetals.au, 1]);
                // Ungrouped, the window has a taskbar button of its own.
                Assert.Equal("Telbeno" + gold.PriceInfo.ItemName + "Ask", Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.GetApplicationIdForSpecificWindow(form.Handle));

                // Closing the window from outside has to clear both the box and the registry flag,
                // and remove the form from the list.
                form.Close();
                Assert.False(gold.TaskbarIcon2Checked);
                Assert.False(icons[(int)KcastHelperClass.enumPreciousMetals.au, 1]);
                Assert.Null(OpenForm(gold.PriceInfo.ItemName, KcastHelperClass.enumBidAsk.Ask));
            });
        }

        [Fact]
        public void PriceRefreshUpdatesTheIconsListedAfterAClosedOne()
        {
            var gold = Rows("PreciousMetalsControlList")[0];
            var silver = Rows("PreciousMetalsControlList")[1];
            List<TaskbarForm> forms = null;
            TaskbarForm closed = null;
            try
            {
                fx.Ui(() =>
                {
                    gold.TaskbarIcon2Checked = true;
                    silver.TaskbarIcon1Checked = true;
                    forms = Private.Get<List<TaskbarForm>>(fx.Console, "taskbarFormList");
                    closed = OpenForm(gold.PriceInfo.ItemName, KcastHelperClass.enumBidAsk.Ask);
                    // The closed form is put back at the head of the list, so the refresh meets it
                    // before silver's open icon. Silver still getting 48.5 shows the refresh keeps
                    // going past it.
                    closed.Close();
                    forms.Insert(0, closed);
                });
                fx.Feed.Price("AG", "48.5");
                fx.Tick();
                Assert.Equal(48.5, fx.Ui(() => OpenForm(silver.PriceInfo.ItemName, KcastHelperClass.enumBidAsk.Bid).PriceInfo.CurrentBid));
            }
            finally
            {
                fx.Ui(() =>
                {
                    // Removing the closed form and unchecking silver leaves the list as the other
                    // tests expect it.
                    forms.Remove(closed);
                    silver.TaskbarIcon1Checked = false;
                });
            }
        }

        [Fact]
        public void CurrencyFirstBoxOpensTheUsdToCurrencyIconWithItsRate()
        {
            fx.Ui(() =>
            {
                var euro = Rows("CurrenciesControlList").First(r => ((CurrencyPriceInfoClass)r.PriceInfo).Item == KcastHelperClass.enumCurrencies.EUR);
                euro.TaskbarIcon1Checked = true;
                var form = OpenForm(euro.PriceInfo.ItemName, KcastHelperClass.enumBidAsk.Bid);
                Assert.NotNull(form);
                // The currencies' SelectedIcons rows are offset by one from the enum value, unlike
                // the metals'.
                Assert.True(RegistryInfoClass.Instance.CurrenciesRegistry.SelectedIcons[(int)KcastHelperClass.enumCurrencies.EUR - 1, 0]);
                // The icon's window text carries the row's bid in the row's own format.
                Assert.Contains(euro.PriceInfo.CurrentBid.ToString(euro.PriceInfo.PriceFormatString), form.Text);
                form.Close();
                Assert.False(euro.TaskbarIcon1Checked);
            });
        }
    }
}
