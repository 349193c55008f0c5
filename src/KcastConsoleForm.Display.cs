/*
 * Keeps the console form's display in step with the active tab and with the timers. When taskbar
 * price forms need rebuilding, rearrangeTaskbarIcons closes the existing ones and starts new ones
 * from each item's checked icons. setKcastConsoleFormControls switches panels, buttons and combo
 * boxes to the layout for registryInfo.CurrentTab and marks the selected item. It then calls
 * updateChart, which calls getChartUrl to build the chart address (this can also rewrite the
 * stored chart period) and loadChart to fetch the image. Most methods share
 * registryInfo.CurrentTab, the four per-tab control lists, taskbarFormList and the chartUrl field.
 * The Shown handler runs the startup steps in a fixed order, and AddEventHandlerOnShown wires the
 * clickable labels, pictures and tray icon to their handlers.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Timers;
using System.IO.Pipes;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FenveTo.Properties;

namespace FenveTo
{
    /// <summary>
    /// This forms acts as the main Telbeno Kast Console.
    /// </summary>
    public partial class KcastConsoleForm : System.Windows.Forms.Form
    {
        #region Private Methods



        /// <summary>
        /// Closes taskbar forms and starts new ones from the items' checked icons, either for every
        /// tab or only for registryInfo.CurrentTab. isRearrangeIcon is true for the whole rebuild
        /// and is cleared only after the last start call returns, so other code can check it to
        /// tell this pass from normal form closing.
        /// </summary>
        private void rearrangeTaskbarIcons(bool currentTabOnly)
        {
            isRearrangeIcon = true;

            if (taskbarFormList != null)
            {
                // Walks the list from the end so RemoveAt does not shift entries still to be
                // visited. With three forms, removing index 2 leaves indexes 0 and 1 where the
                // loop expects them.
                for (int ctr = taskbarFormList.Count - 1; ctr >= 0; ctr--)
                {
                    // With currentTabOnly, only forms of the active tab are closed and dropped, and
                    // the other tabs keep theirs. Otherwise every form is closed here and the list
                    // is cleared afterwards.
                    if (currentTabOnly)
                    {

                        if (taskbarFormList[ctr].PriceInfo.ItemType == registryInfo.CurrentTab)
                        {
                            taskbarFormList[ctr].Close();
                            taskbarFormList.RemoveAt(ctr);
                        }
                    }
                    else
                    {
                        taskbarFormList[ctr].Close();
                    }
                }

                // The list is emptied in one call after the loop, so the indexes stay valid while
                // every form is closed.
                if (!currentTabOnly)
                {
                    taskbarFormList.Clear();
                }
            }

            // The rebuild mirrors the close step: only the current tab's forms are started, or all
            // four tabs in the order precious metals, base metals, oil/indices, currencies. A
            // CurrentTab value outside these four cases starts nothing, even though the matching
            // forms may already have been closed.
            if (currentTabOnly)
            {
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals:
                        rearrangePMTaskbarIcons();
                        break;
                    case KcastHelperClass.enumItemTypes.BaseMetals:
                        rearrangeBMTaskbarIcons();
                        break;
                    case KcastHelperClass.enumItemTypes.OilIndices:
                        rearrangeOilTaskbarIcons();
                        break;
                    case KcastHelperClass.enumItemTypes.Currencies:
                        rearrangeCurrTaskbarIcons();
                        break;
                }
            }
            else
            {
                rearrangePMTaskbarIcons();
                rearrangeBMTaskbarIcons();
                rearrangeOilTaskbarIcons();
                rearrangeCurrTaskbarIcons();
            }
            isRearrangeIcon = false;
        }

        /// <summary>
        /// Oil/index items look only at the second icon, which opens an Ask form. The first and
        /// third icons of these items are ignored here.
        /// </summary>
        private void rearrangeOilTaskbarIcons()
        {
            if (OilIndicesControlList != null)
            {
                foreach (ItemDetails item in OilIndicesControlList)
                {
                    if (item.TaskbarIcon2Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Ask, registryInfo.OilIndicesRegistry.GroupIcons);
                    }
                }
            }
        }

        /// <summary>
        /// Currency items map the first icon to Bid and the third to Ask, and the second icon is
        /// not read. The third icon means Ask here but Both on the metal tabs.
        /// </summary>
        private void rearrangeCurrTaskbarIcons()
        {
            if (CurrenciesControlList != null)
            {
                foreach (ItemDetails item in CurrenciesControlList)
                {
                    if (item.TaskbarIcon1Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Bid, registryInfo.CurrenciesRegistry.GroupIcons);
                    }
                    if (item.TaskbarIcon3Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Ask, registryInfo.CurrenciesRegistry.GroupIcons);
                    }
                }
            }
        }

        /// <summary>
        /// Each checked icon starts its own form: the first gives Bid, the second Ask and the third
        /// Both, so an item with all three checked gets three forms. All of them use the
        /// base-metals GroupIcons setting.
        /// </summary>
        private void rearrangeBMTaskbarIcons()
        {
            if (BaseMetalsControlList != null)
            {
                foreach (ItemDetails item in BaseMetalsControlList)
                {
                    if (item.TaskbarIcon1Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Bid, registryInfo.BaseMetalsRegistry.GroupIcons);
                    }

                    if (item.TaskbarIcon2Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Ask, registryInfo.BaseMetalsRegistry.GroupIcons);
                    }

                    if (item.TaskbarIcon3Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Both, registryInfo.BaseMetalsRegistry.GroupIcons);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same three-icon mapping as the base-metals version, with the precious-metals
        /// GroupIcons setting passed to each form.
        /// </summary>
        private void rearrangePMTaskbarIcons()
        {
            if (PreciousMetalsControlList != null)
            {
                foreach (ItemDetails item in PreciousMetalsControlList)
                {
                    if (item.TaskbarIcon1Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Bid, registryInfo.PreciousMetalsRegistry.GroupIcons);
                    }

                    if (item.TaskbarIcon2Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Ask, registryInfo.PreciousMetalsRegistry.GroupIcons);
                    }

                    if (item.TaskbarIcon3Checked == true)
                    {
                        startTaskbarForm(item.PriceInfo, KcastHelperClass.enumBidAsk.Both, registryInfo.PreciousMetalsRegistry.GroupIcons);
                    }
                }
            }
        }


        /// <summary>
        /// This is the event handler for the priceUpdateTimer timer class. This is called when the timer interval has
        /// elapsed. It retrieves the latest prices and display them in the KcastConsoleForm.
        /// </summary>
        /// <param name="sender">Instance of this form</param>
        /// <param name="e">Event arguments</param>
        private void priceUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Prices are refreshed first, then the market status, then the banners, all on the
            // same tick.
            updateLiveItemsPrices(true);
            updateMarketStatus();
            updateBanners();
        }

        #endregion         

        #region Timer events
        /// <summary>
        /// Event handler for upgrade timer.
        /// This event handler periodically checks for the latest KCast upgrade.
        /// </summary>
        /// <param name="sender">Instance of the form</param>
        /// <param name="e">Event arguement</param>
        private void upgradeTimer_Tick(object sender, EventArgs e)
        {
            //Check for new configurations that was download through the check for upgrade feature, before checking if any
            // Kcast upgrade is available.
            KcastHelperClass.GetKDS2ConfigInfo();

            // A new refresh rate from the downloaded config is applied only when it is positive
            // and differs from the current interval. Zero or a negative value leaves the timer as
            // it was.
            if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate > 0 && RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate != upgradeTimer.Interval)
            {
                upgradeTimer.Interval = RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate;
                upgradeTimer.Enabled = true;
                upgradeTimer.Start();
            }

            // A pending "remind me later" upgrade is checked only while no upgrade form is open
            // and the configured refresh rate exceeds the stored reminder interval. For example, a
            // refresh rate of 5000 with reminderTick 2000 calls checkUpgrade, but with
            // reminderTick 6000 this tick does nothing.
            if (!IsUpgradeFormOn)
            {
                if (RemindOptionalUpgrade) //User said "Remind me Later" for the previous optional upgrade - launch the optional upgrade
                {
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate > reminderTick) //refresh rate updated
                    {
                        checkUpgrade();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for reminder tick that will be cleared when the optional upgrade the "Remind me later" is clicked.
        /// </summary>
        /// <param name="sender">Instance of the form</param>
        /// <param name="e">Event arguement</param>
        private void optionalReminderTimer_Tick(object sender, EventArgs e)
        {
            // Shows the optional-upgrade form modally, and only while no upgrade form is open and
            // a reminder is pending. The using block disposes the form after its ReminderTick has
            // been copied into reminderTick.
            if (!IsUpgradeFormOn)
            {
                if (RemindOptionalUpgrade)
                {
                    using (KcastUpgradeForm form = new KcastUpgradeForm(KcastHelperClass.enumUpgrades.Optional, setupUri))
                    {
                        form.ShowDialog(this);
                        reminderTick = form.ReminderTick;
                    }

                    // A positive reminder interval stops the timer, sets the new interval and
                    // starts it again, so the next tick is a full interval away. A zero or
                    // negative value leaves this timer untouched.
                    if (reminderTick > 0)
                    {
                        optionalReminderTimer.Stop();
                        optionalReminderTimer.Interval = reminderTick;
                        optionalReminderTimer.Enabled = true;
                        optionalReminderTimer.Start();
                    }
                }
            }
        }
        #endregion

        #region Utility/Helper Methods
        /// <summary>
        /// This method sets all the controls associated with this form.
        /// </summary>
        private ItemDetails setKcastConsoleFormControls()
        {
            // The three period buttons are made visible again on every call, so buttons hidden for
            // rhodium, uranium or another tab don't stay hidden after a switch. Each tab case
            // below then hides what it doesn't use.
            setItemNameLabel();
            button24hrs.Visible = true;
            button3Days.Visible = true;
            button10Years.Visible = true;

            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    // Rhodium hides the 24-hour, 3-day and 10-year buttons and moves the periods
                    // panel from x 28 to x -5, 33 pixels to the left. getChartUrl also moves
                    // rhodium's stored period off the hidden choices.
                    if (SelectedPreciousMetals == KcastHelperClass.enumPreciousMetals.rh)
                    {
                        button24hrs.Visible = false;
                        button3Days.Visible = false;
                        button10Years.Visible = false;
                        panelChartPeriods.Location = new System.Drawing.Point(-5, 128);
                    }
                    else
                    {
                        panelChartPeriods.Location = new System.Drawing.Point(28, 128);
                    }
                    showTabPanelImage();
                    panelChartPeriods.Visible = true;
                    panelCurrencyHeader.Visible = false;
                    panelMetalHeader.Visible = true;
                    panelOilData.Visible = false;
                    panelBMData.Visible = false;
                    panelCurrData.Visible = false;
                    panelPMData.Visible = true;
                    labelViewTaskbar.Location = new Point(632, 128);
                    panelCurrencyBidAsk.Visible = false;
                    labelOilPrice.Visible = false;
                    panelBidAsk.Visible = true;
                    comboBoxUOM_PM.Visible = true;
                    comboBoxUOM_BM.Visible = false;
                    comboBoxCurrency.Visible = true;
                    groupPMIcons.Visible = true;
                    groupBMIcons.Visible = false;
                    groupOilIcons.Visible = false;
                    groupCurrIcons.Visible = false;


                    // Finds the first item whose metal equals the stored selection, marks it
                    // Selected and keeps it as the item to scroll to. Items with a null PriceInfo
                    // are skipped, and other items' Selected flags are not cleared here.
                    if (PreciousMetalsControlList != null)
                    {
                        foreach (ItemDetails item in PreciousMetalsControlList)
                        {
                            if (((PMPriceInfoClass)item.PriceInfo != null))
                            {
                                if (((PMPriceInfoClass)item.PriceInfo).Item == registryInfo.PreciousMetalsRegistry.Item)
                                {
                                    item.Selected = true;
                                    itemToScrollView = item;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Base metals always hide the 3-day and 10-year buttons and move the 24-hour
                // button to x 74. getChartUrl moves it back to x 16 when the precious-metals tab
                // is shown.
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    // for baseMetals panel initial disply version
                    button24hrs.Location = new System.Drawing.Point(74, 6);
                    button3Days.Visible = false;
                    button10Years.Visible = false;

                    // Uranium also hides the 24-hour button and shifts the panel left, the same
                    // way rhodium does on the precious-metals tab.
                    if (SelectedBaseMetals == KcastHelperClass.enumBaseMetals.ur)
                    {
                        button24hrs.Visible = false; // for button villability false
                        panelChartPeriods.Location = new System.Drawing.Point(-5, 128);
                    }
                    else
                    {
                        panelChartPeriods.Location = new System.Drawing.Point(28, 128);
                    }
                    showTabPanelImage();
                    panelChartPeriods.Visible = true;
                    panelCurrencyHeader.Visible = false;
                    panelMetalHeader.Visible = true;
                    panelPMData.Visible = false;
                    panelOilData.Visible = false;
                    panelCurrData.Visible = false;
                    panelBMData.Visible = true;
                    comboBoxUOM_PM.Visible = false;
                    comboBoxUOM_BM.Visible = true;
                    comboBoxCurrency.Visible = false;
                    groupBMIcons.Visible = true;
                    groupPMIcons.Visible = false;
                    groupOilIcons.Visible = false;
                    groupCurrIcons.Visible = false;
                    labelViewTaskbar.Location = new Point(632, 128);
                    panelCurrencyBidAsk.Visible = false;
                    labelOilPrice.Visible = false;
                    panelBidAsk.Visible = true;

                    if (BaseMetalsControlList != null)
                    {
                        foreach (ItemDetails item in BaseMetalsControlList)
                        {
                            if (((BMPriceInfoClass)item.PriceInfo != null))
                            {
                                if (((BMPriceInfoClass)item.PriceInfo).Item == registryInfo.BaseMetalsRegistry.Item)
                                {
                                    item.Selected = true;
                                    itemToScrollView = item;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Oil/indices hide the chart-periods panel and the metal and currency headers
                // entirely. They move the taskbar label down to y 143 (the other tabs use 128) and
                // show the oil price label in place of the bid/ask panel.
                case KcastHelperClass.enumItemTypes.OilIndices:
                    labelViewTaskbar.Location = new Point(632, 143);
                    showTabPanelImage();
                    panelChartPeriods.Visible = false;
                    panelCurrencyHeader.Visible = false;
                    panelMetalHeader.Visible = false;
                    panelBidAsk.Visible = false;
                    labelOilPrice.Visible = true;
                    panelCurrencyBidAsk.Visible = false;
                    panelPMData.Visible = false;
                    panelBMData.Visible = false;
                    panelCurrData.Visible = false;
                    panelOilData.Visible = true;
                    comboBoxUOM_PM.Visible = false;
                    comboBoxUOM_BM.Visible = false;
                    comboBoxCurrency.Visible = false;
                    groupOilIcons.Visible = true;
                    groupBMIcons.Visible = false;
                    groupPMIcons.Visible = false;
                    groupCurrIcons.Visible = false;

                    if (OilIndicesControlList != null)
                    {
                        foreach (ItemDetails item in OilIndicesControlList)
                        {
                            if ((OilIndexPriceInfoClass)item.PriceInfo != null)
                            {
                                if (((OilIndexPriceInfoClass)item.PriceInfo).Item == registryInfo.OilIndicesRegistry.Item)
                                {
                                    item.Selected = true;
                                    itemToScrollView = item;
                                    break;
                                }
                            }
                        }
                    }


                    break;
                // Currencies move the 24-hour button to x 74 and hide only the 3-day button, so
                // the 10-year button made visible at the top of this method stays visible. The
                // periods panel always sits at x -5 on this tab.
                case KcastHelperClass.enumItemTypes.Currencies:
                    //For Currency in panel for the initial display
                    button24hrs.Location = new System.Drawing.Point(74, 6);
                    button3Days.Visible = false;
                    panelChartPeriods.Location = new System.Drawing.Point(-5, 128);


                    showTabPanelImage();
                    panelChartPeriods.Visible = true;
                    panelMetalHeader.Visible = false;
                    panelCurrencyHeader.Visible = true;
                    panelPMData.Visible = false;
                    panelOilData.Visible = false;
                    panelBMData.Visible = false;
                    panelCurrData.Visible = true;
                    panelBidAsk.Visible = false;
                    labelViewTaskbar.Location = new Point(632, 128);
                    labelOilPrice.Visible = false;
                    panelCurrencyBidAsk.Visible = true;
                    comboBoxUOM_PM.Visible = false;
                    comboBoxUOM_BM.Visible = false;
                    comboBoxCurrency.Visible = false;
                    groupCurrIcons.Visible = true;
                    groupOilIcons.Visible = false;
                    groupBMIcons.Visible = false;
                    groupPMIcons.Visible = false;

                    if (CurrenciesControlList != null)
                    {
                        foreach (ItemDetails item in CurrenciesControlList)
                        {
                            if ((CurrencyPriceInfoClass)item.PriceInfo != null)
                            {
                                if (((CurrencyPriceInfoClass)item.PriceInfo).Item == registryInfo.CurrenciesRegistry.Item)
                                {
                                    item.Selected = true;
                                    itemToScrollView = item;
                                    break;
                                }
                            }
                        }
                    }
                    break;
            }

            // The chart is rebuilt after the layout is set because getChartUrl restyles the period
            // buttons and may move the 24-hour button. If the console has not been displayed yet,
            // updateChart returns at once and none of that happens.
            updateChart();
            setGroupIconsLabelText();

            //Restore the form to normal window after the configuration form is minimized.
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            // Returns the itemToScrollView field. When no item matches the stored selection, the
            // field still holds whatever it held before this call.
            return itemToScrollView;
        }

        /// <summary>
        /// Sets the title label to the localized name of the current tab's stored item. An item or
        /// tab with no matching case leaves the previous text on the label.
        /// </summary>
        private void setItemNameLabel()
        {
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    switch (registryInfo.PreciousMetalsRegistry.Item)
                    {
                        case KcastHelperClass.enumPreciousMetals.au:
                            labelItemName.Text = Resources.PM_Gold;
                            break;
                        case KcastHelperClass.enumPreciousMetals.ag:
                            labelItemName.Text = Resources.Title_Silver;
                            break;
                        case KcastHelperClass.enumPreciousMetals.pt:
                            labelItemName.Text = Resources.PM_Platinum;
                            break;
                        case KcastHelperClass.enumPreciousMetals.pd:
                            labelItemName.Text = Resources.PM_Palladium;
                            break;
                        case KcastHelperClass.enumPreciousMetals.rh:
                            labelItemName.Text = Resources.PM_Rhodium;
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    switch (registryInfo.BaseMetalsRegistry.Item)
                    {
                        case KcastHelperClass.enumBaseMetals.cu:
                            labelItemName.Text = Resources.BM_Copper;
                            break;
                        case KcastHelperClass.enumBaseMetals.ni:
                            labelItemName.Text = Resources.BM_Nickel;
                            break;
                        case KcastHelperClass.enumBaseMetals.al:
                            labelItemName.Text = Resources.BM_Aluminum;
                            break;
                        case KcastHelperClass.enumBaseMetals.zn:
                            labelItemName.Text = Resources.BM_Zinc;
                            break;
                        case KcastHelperClass.enumBaseMetals.pb:
                            labelItemName.Text = Resources.BM_Lead;
                            break;
                        case KcastHelperClass.enumBaseMetals.ur:
                            labelItemName.Text = Resources.BM_Uranium;
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    switch (registryInfo.OilIndicesRegistry.Item)
                    {
                        case KcastHelperClass.enumOilIndices.CL:
                            labelItemName.Text = Resources.I_CrudeOil;
                            break;
                        case KcastHelperClass.enumOilIndices.DJI:
                            labelItemName.Text = Resources.I_DJIA;
                            break;
                        case KcastHelperClass.enumOilIndices.IXIC:
                            labelItemName.Text = Resources.I_NASDAQ;
                            break;
                        case KcastHelperClass.enumOilIndices.SPX:
                            // Need '&&' as '&' has a special meaning in Labels
                            labelItemName.Text = Resources.I_SP500.Replace("&", "&&");
                            break;
                        case KcastHelperClass.enumOilIndices.USDX:
                            labelItemName.Text = Resources.I_USDIndex;
                            break;
                        case KcastHelperClass.enumOilIndices.NYA:
                            labelItemName.Text = Resources.I_NYSE;
                            break;
                        case KcastHelperClass.enumOilIndices.GSPTSE:
                            labelItemName.Text = Resources.I_TSX;
                            break;
                        case KcastHelperClass.enumOilIndices.N225:
                            labelItemName.Text = Resources.I_NIKKEI;
                            break;
                        case KcastHelperClass.enumOilIndices.XAU:
                            labelItemName.Text = Resources.I_XAU;
                            break;
                        case KcastHelperClass.enumOilIndices.HUI:
                            labelItemName.Text = Resources.I_HUI;
                            break;
                        case KcastHelperClass.enumOilIndices.GOX:
                            labelItemName.Text = Resources.I_GOX;
                            break;
                        case KcastHelperClass.enumOilIndices.JGLDX:
                            labelItemName.Text = Resources.I_JSEGold;
                            break;
                        case KcastHelperClass.enumOilIndices.SPTTGD:
                            labelItemName.Text = Resources.I_TSXGold;
                            break;
                        case KcastHelperClass.enumOilIndices.GFMS:
                            labelItemName.Text = Resources.I_GFMS;
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    switch (registryInfo.CurrenciesRegistry.Item)
                    {
                        case KcastHelperClass.enumCurrencies.USD:
                            labelItemName.Text = Resources.C_USD;
                            break;
                        case KcastHelperClass.enumCurrencies.CAD:
                            labelItemName.Text = Resources.C_CAD;
                            break;
                        case KcastHelperClass.enumCurrencies.INR:
                            labelItemName.Text = Resources.C_INR;
                            break;
                        case KcastHelperClass.enumCurrencies.AUD:
                            labelItemName.Text = Resources.C_AUD;
                            break;
                        case KcastHelperClass.enumCurrencies.EUR:
                            labelItemName.Text = Resources.C_EUR;
                            break;
                        case KcastHelperClass.enumCurrencies.GBP:
                            labelItemName.Text = Resources.C_GBP;
                            break;
                        case KcastHelperClass.enumCurrencies.JPY:
                            labelItemName.Text = Resources.C_JPY;
                            break;
                        case KcastHelperClass.enumCurrencies.CHF:
                            labelItemName.Text = Resources.C_CHF;
                            break;
                        case KcastHelperClass.enumCurrencies.ZAR:
                            labelItemName.Text = Resources.C_ZAR;
                            break;
                        case KcastHelperClass.enumCurrencies.CNY:
                            labelItemName.Text = Resources.C_CNY;
                            break;
                        case KcastHelperClass.enumCurrencies.BRL:
                            labelItemName.Text = Resources.C_BRL;
                            break;
                        case KcastHelperClass.enumCurrencies.MXN:
                            labelItemName.Text = Resources.C_MXN;
                            break;
                        case KcastHelperClass.enumCurrencies.HKD:
                            labelItemName.Text = Resources.C_HKD;
                            break;
                        case KcastHelperClass.enumCurrencies.RUB:
                            labelItemName.Text = Resources.C_RUB;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Assigning ImageLocation reloads the chart image from chartUrl. An empty URL, from missing
        /// config or an unknown tab, keeps the previous image.
        /// </summary>
        private void loadChart()
        {
            if (!string.IsNullOrEmpty(chartUrl))
            {
                try
                {
                    pictureBoxChart.ImageLocation = chartUrl;
                }
                catch (System.Net.WebException)
                {
                    // The chart loads as it is assigned (WaitOnLoad); one that can't be fetched
                    // leaves the last chart in place.
                }
                // Refresh repaints the picture box at once, whether or not the new image could be
                // fetched.
                pictureBoxChart.Refresh();
            }
        }

        /// <summary>
        /// This method is called to construct the URL of the Chart to be displayed in the Kcast Console.
        /// After constructing the URL, the URL will be assigned to the ImageLocation of the PictureBox which is
        /// responsible for displaying the chart.
        /// </summary>
        private void updateChart()
        {
            // Until the console has been displayed, nothing is rebuilt: the chart, the connection
            // label and the period tooltips all keep their current state.
            if (!isConsoleDisplayed)
            {
                return;
            }
            // loadChart reads the chartUrl field, not a parameter, so the field must be set before
            // the call.
            chartUrl = getChartUrl();
            loadChart();

            // The chart and banner are shown only when the connection status is OK. For Internet
            // or KDS problems the matching message goes in labelNoInternet, and any other status
            // leaves that label's text unchanged.
            pictureBoxChart.Visible = (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK);
            panelBanner.Visible = (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK);

            switch (KcastHelperClass.ConnectionStatus)
            {
                case KcastHelperClass.enumConnectionStatus.OK:
                    labelNoInternet.Text = string.Empty;
                    break;
                case KcastHelperClass.enumConnectionStatus.Internet:
                    labelNoInternet.Text = Resources.Label_NoInternet;
                    break;
                case KcastHelperClass.enumConnectionStatus.KDS:
                    labelNoInternet.Text = Resources.Label_KDSIssue;
                    break;
            }

            updateChartPeriodsToolTipText();
        }


        /// <summary>
        /// Builds the chart address for the current tab and marks the matching period button
        /// active. The local chartUrl hides the field of the same name. It stays null when the KDS2
        /// config instance is missing or the tab has no case, and the default 24h period then still
        /// gets the active button style.
        /// </summary>
        private string getChartUrl()
        {
            string chartUrl = null;
            KcastHelperClass.enumPreciousMetalsName itemName = KcastHelperClass.enumPreciousMetalsName.gold;
            KcastHelperClass.enumChartPeriods chartPeriod = KcastHelperClass.enumChartPeriods._24h;
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    //For Precious Metal test buttons position initial
                    button24hrs.Location = new System.Drawing.Point(16, 6);

                    switch (registryInfo.PreciousMetalsRegistry.Item)
                    {
                        case KcastHelperClass.enumPreciousMetals.au:
                            itemName = KcastHelperClass.enumPreciousMetalsName.gold;
                            break;
                        case KcastHelperClass.enumPreciousMetals.ag:
                            itemName = KcastHelperClass.enumPreciousMetalsName.silver;
                            break;
                        case KcastHelperClass.enumPreciousMetals.pt:
                            itemName = KcastHelperClass.enumPreciousMetalsName.platinum;
                            break;
                        case KcastHelperClass.enumPreciousMetals.pd:
                            itemName = KcastHelperClass.enumPreciousMetalsName.palladium;
                            break;
                        case KcastHelperClass.enumPreciousMetals.rh:
                            itemName = KcastHelperClass.enumPreciousMetalsName.rhodium;
                            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._24h, false);
                            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3d, false);
                            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3650d, false);

                            // Rhodium has no 24-hour, 3-day or 10-year chart, so the stored period
                            // is moved to the nearest allowed one and written back to
                            // PreciousMetalsRegistry. A stored _3d becomes _30d, and _3650d
                            // becomes _1825d.
                            if ((registryInfo.PreciousMetalsRegistry.ChartPeriod == KcastHelperClass.enumChartPeriods._24h) || (registryInfo.PreciousMetalsRegistry.ChartPeriod == KcastHelperClass.enumChartPeriods._3d))
                            {
                                registryInfo.PreciousMetalsRegistry.ChartPeriod = KcastHelperClass.enumChartPeriods._30d;
                            }
                            else if (registryInfo.PreciousMetalsRegistry.ChartPeriod == KcastHelperClass.enumChartPeriods._3650d)
                            {
                                registryInfo.PreciousMetalsRegistry.ChartPeriod = KcastHelperClass.enumChartPeriods._1825d;
                            }

                            break;
                    }

                    chartPeriod = registryInfo.PreciousMetalsRegistry.ChartPeriod;
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance != null)
                    {
                        // ChartsUri is joined to the precious-metal template before formatting.
                        // The template receives, in this order, the metal name, the item code, the
                        // period, the currency and the unit of measure, each as its enum member
                        // name (for example "gold", "au", "_30d").
                        chartUrl = string.Format(RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri + KcastHelperClass.PreciousMetalChartUrl, itemName.ToString(), registryInfo.PreciousMetalsRegistry.Item.ToString(), registryInfo.PreciousMetalsRegistry.ChartPeriod.ToString(), registryInfo.PreciousMetalsRegistry.Currency.ToString(), registryInfo.PreciousMetalsRegistry.UOM.ToString());
                    }

                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._24h, false);
                    setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3d, false);
                    setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3650d, false);
                    // Uranium keeps every stored period except 24h, which becomes _30d and is
                    // saved back like the rhodium case.
                    if (registryInfo.BaseMetalsRegistry.Item == KcastHelperClass.enumBaseMetals.ur)
                    {
                        if (registryInfo.BaseMetalsRegistry.ChartPeriod == KcastHelperClass.enumChartPeriods._24h)
                        {
                            registryInfo.BaseMetalsRegistry.ChartPeriod = KcastHelperClass.enumChartPeriods._30d;
                        }
                    }
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance != null)
                    {
                        // The base-metal template gets the item, period and unit of measure, with
                        // no currency argument.
                        chartUrl = string.Format(RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri + KcastHelperClass.BaseMetalChartUrl, registryInfo.BaseMetalsRegistry.Item.ToString(), registryInfo.BaseMetalsRegistry.ChartPeriod.ToString(), registryInfo.BaseMetalsRegistry.UOM.ToString());
                    }
                    chartPeriod = registryInfo.BaseMetalsRegistry.ChartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance != null)
                    {
                        chartUrl = string.Format(RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri + KcastHelperClass.OilIndicesChartUrl, registryInfo.OilIndicesRegistry.Item.ToString(), registryInfo.OilIndicesRegistry.ChartPeriod.ToString());
                    }
                    chartPeriod = registryInfo.OilIndicesRegistry.ChartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:

                    setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._24h, false);
                    setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3d, false);
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance != null)
                    {
                        // Remove(0, 1) drops the first character of the period's enum name, so
                        // _30d is passed as "30d". The period comes before the currency code in
                        // this template's arguments.
                        chartUrl = string.Format(RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri + KcastHelperClass.CurrenciesChartUrl, registryInfo.CurrenciesRegistry.ChartPeriod.ToString().Remove(0, 1), registryInfo.CurrenciesRegistry.Item.ToString());
                    }
                    chartPeriod = registryInfo.CurrenciesRegistry.ChartPeriod;
                    break;
                default:
                    break;
            }

            // Every period button is reset and then only chartPeriod is made active. The
            // tab-specific inactive calls above are therefore overridden whenever their period is
            // the chosen one.
            setAllButtonsInactive();

            setActiveInactiveButtonStyle(chartPeriod, true);
            if (!string.IsNullOrEmpty(chartUrl))
            {
                // Collapses each doubled underscore into one. This happens, for example, when a
                // template underscore meets a period name that starts with one, so "x__30d"
                // becomes "x_30d".
                chartUrl = chartUrl.Replace("__", "_");
            }
            return chartUrl;
        }

        /// <summary>
        /// Calls the style setter once for each of the eight chart periods with false.
        /// </summary>
        private void setAllButtonsInactive()
        {
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._24h, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._30d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._60d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._180d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._365d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._1825d, false);
            setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods._3650d, false);
        }

        #endregion      

        /// <summary>
        /// Runs the startup sequence once the form is first shown. Any exception ends the sequence
        /// silently, so later steps are skipped: the refresh interval, the balloons, the upgrade
        /// check, the registry write and clearing IsHiding.
        /// </summary>
        private void KcastConsoleForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // DoEvents processes pending window messages so the form finishes drawing before
                // the startup work begins.
                System.Windows.Forms.Application.DoEvents();

                StartKcastDummyForm();

                PanelScrollIntoView();

                // Minimizing comes before launchTaskbarForms, so the taskbar forms are started
                // whether or not the console is minimized.
                if (RegistryInfoClass.Instance.MinimizeOnStart)
                {
                    minimizeKcastConsole();
                }
                launchTaskbarForms();
                activateKcastDummyForm();
                // The stored refresh rate is in seconds and the timer needs milliseconds, so 30
                // becomes 30000.
                priceUpdateTimer.Interval = (registryInfo.RefreshRate * 1000); //milliseconds
                // The balloon text is set from the form caption only when the caption is
                // non-empty, so an empty caption leaves whatever text the icon already had.
                if (!String.IsNullOrEmpty(this.Text))  //Added to overcoming the "no message display" issue in WIN7
                    kcastNotifyIcon.BalloonTipText = this.Text;
                kcastNotifyIcon.BalloonTipTitle = KcastHelperClass.AssemblyTitle;
                // The startup balloon is requested with a 3000 ms timeout before any server
                // notification is shown.
                kcastNotifyIcon.ShowBalloonTip(3000);

                // Blocks for notification
                DisplayNotification();

                if (!IsUpgradeFormOn)
                {
                    // The upgrade check runs only when no upgrade form is open, and after the
                    // notification step.
                    checkUpgrade();
                }
                // Settings are written back after startup, including any chart period that
                // getChartUrl changed for rhodium or uranium.
                registryInfo.WriteToRegistry();
                activateKcastDummyForm();
                // IsHiding is cleared and the console activated as the last steps, after the dummy
                // form has been activated a second time.
                IsHiding = false;
                this.Activate();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Displays notification from KDS server.
        /// KDS config file will have the "notification" section 
        /// </summary>
        private void DisplayNotification()
        {
            // Does nothing unless the KDS2 config holds at least one notification. Only the first
            // notification that matches the user's language and is ON is shown, and later matches
            // are ignored.
            if ((RegistryInfoClass.KDS2ConfigInfoClass.Instance != null) && (RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification != null) && (RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification.Count > 0))
            {
                foreach (KcastHelperClass.KDSNotificationInfo notification in RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification)
                {
                    if (notification.Language == registryInfo.Language)
                    {
                        if (notification.Status == KcastHelperClass.enumStatus.ON)
                        {
                            kcastNotifyIcon.BalloonTipText = notification.Data;
                            // An empty or null optional title falls back to the assembly title,
                            // and the notification's own Timeout is passed to ShowBalloonTip.
                            kcastNotifyIcon.BalloonTipTitle = !string.IsNullOrEmpty(notification.OptionalTitle) ? notification.OptionalTitle : KcastHelperClass.AssemblyTitle;
                            kcastNotifyIcon.ShowBalloonTip(notification.Timeout);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each text label and its image label get the same click, hover and leave handlers, so
        /// clicking either part triggers the same action. Every += adds a new subscription, so
        /// calling this method twice makes each handler run twice per event.
        /// </summary>
        private void AddEventHandlerOnShown()
        {

            buttonRefresh.Click += new EventHandler(buttonRefresh_Click);
            labelConfiguration.Click += new EventHandler(labelConfiguration_Click);
            labelAboutKcast.Click += new EventHandler(labelAboutKcast_Click);
            labelTelbenoServices.Click += new EventHandler(labelTelbenoService_Click);
            labelFeedback.Click += new EventHandler(labelFeedback_Click);
            imageLabelConfiguration.Click += new EventHandler(labelConfiguration_Click);
            imageLabelAboutKcast.Click += new EventHandler(labelAboutKcast_Click);
            imageLabelTelbenoServices.Click += new EventHandler(labelTelbenoService_Click);
            imageLabelFeedback.Click += new EventHandler(labelFeedback_Click);

            labelConfiguration.MouseHover += new EventHandler(button_MouseHover);
            labelFeedback.MouseHover += new EventHandler(button_MouseHover);
            labelTelbenoServices.MouseHover += new EventHandler(button_MouseHover);
            labelAboutKcast.MouseHover += new EventHandler(button_MouseHover);
            imageLabelConfiguration.MouseHover += new EventHandler(button_MouseHover);
            imageLabelFeedback.MouseHover += new EventHandler(button_MouseHover);
            imageLabelTelbenoServices.MouseHover += new EventHandler(button_MouseHover);
            imageLabelAboutKcast.MouseHover += new EventHandler(button_MouseHover);



            labelConfiguration.MouseLeave += new EventHandler(button_MouseLeave);
            labelFeedback.MouseLeave += new EventHandler(button_MouseLeave);
            labelTelbenoServices.MouseLeave += new EventHandler(button_MouseLeave);
            labelAboutKcast.MouseLeave += new EventHandler(button_MouseLeave);
            imageLabelConfiguration.MouseLeave += new EventHandler(button_MouseLeave);
            imageLabelFeedback.MouseLeave += new EventHandler(button_MouseLeave);
            imageLabelTelbenoServices.MouseLeave += new EventHandler(button_MouseLeave);
            imageLabelAboutKcast.MouseLeave += new EventHandler(button_MouseLeave);


            toolStripMenuItemConfigureKcast.Click += new EventHandler(toolStripMenuItemConfigureKcast_Click);
            toolStripMenuItemFeedback.Click += new EventHandler(toolStripMenuItemFeedback_Click);
            toolStripMenuItemTelbenoProducts.Click += new EventHandler(toolStripMenuItemTelbenoServices_Click);

            // The exit, minimize and help pictures share one hover, one leave and one click
            // handler each.
            pictureBoxExit.MouseHover += new EventHandler(pictureBox_MouseHover);
            pictureBoxMinimize.MouseHover += new EventHandler(pictureBox_MouseHover);
            pictureBoxHelp.MouseHover += new EventHandler(pictureBox_MouseHover);
            pictureBoxExit.MouseLeave += new EventHandler(pictureBox_MouseLeave);
            pictureBoxMinimize.MouseLeave += new EventHandler(pictureBox_MouseLeave);
            pictureBoxHelp.MouseLeave += new EventHandler(pictureBox_MouseLeave);
            pictureBoxExit.Click += new EventHandler(pictureBox_Click);
            pictureBoxMinimize.Click += new EventHandler(pictureBox_Click);
            pictureBoxHelp.Click += new EventHandler(pictureBox_Click);
            kcastNotifyIcon.MouseClick += new MouseEventHandler(kcastNotifyIcon_MouseClick);
        }

    }
}
