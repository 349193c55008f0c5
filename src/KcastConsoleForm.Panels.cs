/*
 * Handles the console form's upgrade prompts, connection retries, banners, item panels and
 * localized text. It works from the downloaded config in
 * RegistryInfoClass.KDS2ConfigInfoClass.Instance and the user's saved choices in registryInfo.
 * Failures are recorded in the static KcastHelperClass.ConnectionStatus and KDSConfigStatus flags.
 * internetConnectionTimer_Tick reads those flags to decide whether to fetch the config again and
 * redraw banners, prices and market status. The fill*Panel methods build the four ItemDetails
 * lists, which UncheckItemDetailsCheckbox later searches, so they must run first.
 * DisplayTextBasedOnLanguage reapplies every localized string and language-specific layout, and it
 * also refreshes the combo boxes and banners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenveTo;
using FenveTo.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Globalization;



namespace FenveTo
{
    public partial class KcastConsoleForm : Form
    {

        /// <summary>
        /// Reads the Update config field as "flag,uri,version" split on commas: field 0 becomes an
        /// enumUpgrades value, field 1 goes into setupUri and field 2 into upgradeVersion. It may
        /// then show the upgrade dialog and arm the reminder timer. A missing config, fewer than
        /// three fields or a non-numeric flag throws, and the catch at the end handles it.
        /// </summary>
        private void checkUpgrade()
        {
            KcastHelperClass.enumUpgrades enumUpgradeFlag = KcastHelperClass.enumUpgrades.None;
            string[] upgradeDetails = null;
                       
            try
            {
                // Timer.Interval must be at least 1, so a zero or negative refresh rate is
                // skipped. Comparing with the current interval avoids restarting the countdown
                // when the rate has not changed.
                if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate > 0 && 
                        RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate != upgradeTimer.Interval)
                {
                    upgradeTimer.Interval = RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate;
                    upgradeTimer.Enabled = true;
                    upgradeTimer.Start();
                }

                // The split fields are used in order with no length check, so a value like "x"
                // with no commas fails at the int conversion and lands in the catch.
                upgradeDetails = RegistryInfoClass.KDS2ConfigInfoClass.Instance.Update.Split(new char[] { ',' });
                enumUpgradeFlag = (KcastHelperClass.enumUpgrades)Convert.ToInt32(upgradeDetails[0]);
                setupUri = upgradeDetails[1];
                upgradeVersion = upgradeDetails[2];

                // For Optional, returning here skips both the dialog and the reminder timer when
                // this version is the one saved by saveUserSelections. For Mandatory, most menu
                // entries are disabled, but the shutdown, online store and chart items stay
                // enabled. None changes nothing here.
                switch (enumUpgradeFlag)          // check if user already unchecked this upgrade
                {
                    case KcastHelperClass.enumUpgrades.Optional:
                        if (upgradeVersion == registryInfo.OptionalUpgradeVersionToForget)
                        {
                            return;
                        }
                        break;
                    case KcastHelperClass.enumUpgrades.Mandatory:
                        this.toolStripMenuItemConfigureKcast.Enabled = false;
                        this.toolStripMenuItemFeedback.Enabled = false;
                        this.toolStripMenuItemTelbenoProducts.Enabled = false;
                        this.aboutKcastToolStripMenuItem.Enabled = false;
                        this.toolStripMenuItemRearrangeIcons.Enabled = false;
                        this.toolStripMenuItemReferenceGuide.Enabled = false;
                        this.pmToolStripMenuItem.Enabled = false;
                        this.bmToolStripMenuItem.Enabled = false;
                        this.oilToolStripMenuItem.Enabled = false;
                        this.currToolStripMenuItem.Enabled = false;
                        break;
                    case KcastHelperClass.enumUpgrades.None:  // no new upgrades
                        break;
                }

                // The dialog depends only on a non-empty URI, not on the flag. So a None flag that
                // still carries a URI also shows the dialog.
                if (!String.IsNullOrEmpty(setupUri))
                {
                    using (KcastUpgradeForm upgradeForm = new KcastUpgradeForm(enumUpgradeFlag, setupUri))
                    {
                        // The form is shown only if it did not end up disposed during
                        // construction. Otherwise reminderTick keeps its previous value.
                        if (!upgradeForm.IsDisposed)
                        {
                            upgradeForm.ShowDialog(this);
                            // The reminder delay is read after ShowDialog returns, while the form
                            // is still inside the using block and not yet disposed.
                            reminderTick = upgradeForm.ReminderTick;
                        }
                    }
                    // A positive tick restarts the reminder timer. Stopping it first makes the new
                    // interval count from now instead of from an earlier start.
                    if (reminderTick > 0)
                    { 
                        optionalReminderTimer.Stop();               
                        optionalReminderTimer.Interval = reminderTick;
                        optionalReminderTimer.Enabled = true;
                        optionalReminderTimer.Start();
                    }                      
                }
            }
            catch (Exception)
            {
                // Any failure marks the config as needing an update. This keeps KDSConfigStatus
                // not OK, so the connection timer keeps doing its refresh work.
                KcastHelperClass.KDSConfigStatus = KcastHelperClass.enumKDSConfigStatus.Update;
            }
        }
        /// <summary>
        /// Does nothing while both status flags are OK. Otherwise it may fetch the config again and
        /// then always refreshes banners, live prices and market status.
        /// </summary>
        private void internetConnectionTimer_Tick(object sender, EventArgs e)
        {

            if (KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.OK || KcastHelperClass.KDSConfigStatus != KcastHelperClass.enumKDSConfigStatus.OK)
            {
                // When the status is Internet, the config is not fetched again here, but the three
                // refresh calls below still run. Any other non-OK connection status triggers a
                // fresh GetKDS2ConfigInfo.
                if (KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.Internet) // this means timer Retry after ushering in kcast and after internet is back
                {
                    KcastHelperClass.GetKDS2ConfigInfo();
                    // Only ConnectionStatus is reset on a successful fetch. KDSConfigStatus keeps
                    // whatever value it had, so the refresh calls below keep running on later
                    // ticks until something else sets it to OK.
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance != null)
                    {
                        KcastHelperClass.ConnectionStatus = KcastHelperClass.enumConnectionStatus.OK;

                        // Same guard as in checkUpgrade: adopt a new positive refresh rate without
                        // restarting a timer whose interval already matches.
                        if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate > 0 && 
                            RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate != upgradeTimer.Interval)
                        {
                            upgradeTimer.Interval = RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate;
                            upgradeTimer.Enabled = true;
                            upgradeTimer.Start();
                        }
                    }
                }
                
                updateBanners();
                updateLiveItemsPrices(true);
                updateMarketStatus();
            }
        }

        /// <summary>
        /// Skips all work while the console is not shown. Otherwise it reloads the chart before the
        /// banners.
        /// </summary>
        private void updateBanners()
        {
            if (!isConsoleDisplayed)
            {
                return;
            }

            loadChart();

            refreshBanners();
        }

        /// <summary>
        /// A browser that already has a page other than about:blank is only reloaded. A null or
        /// blank one needs setBannerUrls to assign its address. setBannerUrls covers both spots, so
        /// either spot being empty reassigns both, and two empty spots make it run twice.
        /// </summary>
        private void refreshBanners()
        {
            if (webBrowserFlash1.Url != null && !webBrowserFlash1.Url.Equals("about:blank"))
            {
                webBrowserFlash1.Refresh();
            }
            else
            {
                setBannerUrls();
            }
            if (webBrowserFlash2.Url != null && !webBrowserFlash2.Url.Equals("about:blank"))
            {
                webBrowserFlash2.Refresh();
            }
            else
            {
                setBannerUrls();
            }
        }
        /// <summary>
        /// Applies the banner entries for the user's language to the two browser spots. Missing
        /// config or banner data is turned into status flags that the connection timer reacts to.
        /// </summary>
        private void setBannerUrls()
        {
            try
            {
                // With no config at all, the connection status is set to KDS, which makes the next
                // timer tick fetch the config again.
                if (RegistryInfoClass.KDS2ConfigInfoClass.Instance == null)
                {
                    KcastHelperClass.ConnectionStatus = KcastHelperClass.enumConnectionStatus.KDS;
                    return;
                }
                else
                {
                    if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots == null)
                    {
                        // When the connection is fine but banners are missing, the config is
                        // marked as needing banners and the method continues. The next null check
                        // then skips the loop, so the browsers stay as they are. Without a working
                        // connection, both spots are hidden instead.
                        if (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK)
                        {
                            KcastHelperClass.KDSConfigStatus = KcastHelperClass.enumKDSConfigStatus.Banner;
                        }
                        else
                        {
                            this.webBrowserFlash1.Hide();
                            this.webBrowserFlash2.Hide();
                            return;
                        }
                    }
                }

                if (RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots != null)
                {
                    // Only entries whose locale matches registryInfo.Language are used, and only
                    // SpotID 1 or 2 has any effect. If several matching entries share a spot, the
                    // last one decides whether it is shown and where it navigates.
                    foreach (KDSBannerInfo bannerInfo in RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots)
                    {
                        if (registryInfo.Language == bannerInfo.BannerLocale)
                        {
                            if (bannerInfo.BannerState == KcastHelperClass.enumStatus.OFF)
                            {
                                if (bannerInfo.SpotID == 1)
                                {
                                    this.webBrowserFlash1.Hide();
                                }
                                else if (bannerInfo.SpotID == 2)
                                {
                                    this.webBrowserFlash2.Hide();
                                }
                            }
                            else
                            {
                                if (bannerInfo.SpotID == 1)
                                {
                                    this.webBrowserFlash1.Show();
                                    // new Uri throws on a malformed BannerUri. The catch then
                                    // flags the banner config, and spots handled earlier in the
                                    // loop keep their new state.
                                    this.webBrowserFlash1.Url = new Uri(bannerInfo.BannerUri);
                                }
                                else if (bannerInfo.SpotID == 2)
                                {
                                    this.webBrowserFlash2.Show();
                                    this.webBrowserFlash2.Url = new Uri(bannerInfo.BannerUri);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                KcastHelperClass.KDSConfigStatus = KcastHelperClass.enumKDSConfigStatus.Banner;
            }
        }
        
        /// <summary>
        /// When the user turned off the reminder, the current upgrade version is stored as the one
        /// to forget, and checkUpgrade then skips that optional upgrade. The registry is written in
        /// every case.
        /// </summary>
        private void saveUserSelections()
        {
            if (!RemindOptionalUpgrade)
            {
                registryInfo.OptionalUpgradeVersionToForget = upgradeVersion;
            }         
            registryInfo.WriteToRegistry();
        }

        /// <summary>
        /// Brings forward the hidden form made by StartKcastDummyForm, and does nothing if it was
        /// never created.
        /// </summary>
        private void activateKcastDummyForm()
        {
            if (frmKcastDummy != null)
            {
                frmKcastDummy.Activate();
            }
        }

        /// <summary>
        /// Creates one ItemDetails row per precious metal, stacked with no overlap. Rows are 74 px
        /// tall at big resolution and 58 px otherwise, so on normal resolution row 2 sits at y =
        /// 116. Only index 4 gets true as the third constructor argument.
        /// </summary>
        private void fillPreciousMetalsPanel()
        {
            PreciousMetalsControlList = new List<ItemDetails>(KcastHelperClass.PreciousMetalsCount);
            ItemDetails details = null;
            for (int i = 0; i < KcastHelperClass.PreciousMetalsCount; i++)
            {
                details = new ItemDetails(KcastHelperClass.enumItemTypes.PreciousMetals, this, (i == 4) ? true : false);
                details.Height = (BigResolution) ? 74 : 58;
                details.Name = "PM" + i.ToString();
                details.Location = new Point(0, details.Height * i);
                // Every row reports radio and taskbar-icon changes to the same two form handlers.
                // UncheckItemDetailsCheckbox briefly detaches the taskbar one.
                details.RadioButtonCheckedChanged += new EventHandler<RadioCheckedChangedEventArgs>(itemDetails_RadioButtonCheckedChanged);
                details.TaskbarIconCheckedChanged += new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                panelPMData.Controls.Add(details);
                PreciousMetalsControlList.Add(details);
            }
        }

        private void fillBaseMetalsPanel()
        {
            BaseMetalsControlList = new List<ItemDetails>(KcastHelperClass.BaseMetalsCount);
            ItemDetails details = null;
            for (int i = 0; i < KcastHelperClass.BaseMetalsCount; i++)
            {
                details = new ItemDetails(KcastHelperClass.enumItemTypes.BaseMetals, this, (i == 5) ? true : false);
                details.Name = "BM" + i.ToString();
                // Rows keep the control's own height. At big resolution each row moves up one
                // pixel per index, so with height h, row i sits at (h-1)*i and neighbouring rows
                // overlap by one pixel.
                details.Location = new Point(0, ((BigResolution) ? details.Height - 1 : details.Height) * i);
                details.RadioButtonCheckedChanged += new EventHandler<RadioCheckedChangedEventArgs>(itemDetails_RadioButtonCheckedChanged);
                details.TaskbarIconCheckedChanged += new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                panelBMData.Controls.Add(details);
                BaseMetalsControlList.Add(details);
            }
        }

        /// <summary>
        /// Builds CurrenciesControlList with CurrenciesCount rows but puts only rows 1 and up on
        /// the panel. Row 0 stays in the list so list positions still match item indexes.
        /// </summary>
        private void fillCurrenciesPanel()
        {
            CurrenciesControlList = new List<ItemDetails>(KcastHelperClass.CurrenciesCount);
            ItemDetails details = null;
            for (int i = 0; i < KcastHelperClass.CurrenciesCount; i++)
            {
                details = new ItemDetails(KcastHelperClass.enumItemTypes.Currencies, this, false);
                details.Name = "Curr" + i.ToString();
                // y = h*(i-1) - i, so row 0 would sit at -h and is never added. With h = 30, rows
                // 1, 2 and 3 land at -1, 28 and 57, each overlapping the one above by one pixel.
                details.Location = new Point(0, details.Height * (i - 1) - (i));
                details.RadioButtonCheckedChanged += new EventHandler<RadioCheckedChangedEventArgs>(itemDetails_RadioButtonCheckedChanged);
                details.TaskbarIconCheckedChanged += new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                if (i > 0)
                {
                    panelCurrData.Controls.Add(details);
                }
                CurrenciesControlList.Add(details);
            }
        }

        /// <summary>
        /// Stacks the oil and index rows with a one-pixel overlap (y = h*i - i), and only index 13
        /// gets true as the third constructor argument.
        /// </summary>
        private void fillOilIndicesPanel()
        {
            OilIndicesControlList = new List<ItemDetails>(KcastHelperClass.OilIndicesCount);
            ItemDetails details = null;
            for (int i = 0; i < KcastHelperClass.OilIndicesCount; i++)
            {
                details = new ItemDetails(KcastHelperClass.enumItemTypes.OilIndices, this, (i == 13) ? true : false);
                details.Name = "oil" + i.ToString();
                details.Location = new Point(0, details.Height * i - (i));
                details.RadioButtonCheckedChanged += new EventHandler<RadioCheckedChangedEventArgs>(itemDetails_RadioButtonCheckedChanged);
                details.TaskbarIconCheckedChanged += new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                // Rows 0, 1, 8 and 13 each carry a subtitle that heads a group of rows in the
                // list.
                switch (i)
                {
                    case 0: details.SubTitle = Resources.Label_Oil; break;
                    case 1: details.SubTitle = Resources.Label_WorldMajorIndices; break;
                    case 8: details.SubTitle = Resources.Label_GoldIndices; break;
                    case 13: details.SubTitle = Resources.Label_BaseMetalsOilIndices; break;
                }
                panelOilData.Controls.Add(details);
                OilIndicesControlList.Add(details);
            }
        }

        /// <summary>
        /// Clears and refills the three combo boxes so their entries follow the current language.
        /// The order of added items must match the numeric values of the saved Currency and UOM
        /// enums, because the selection is restored by casting those values to indexes.
        /// </summary>
        private void fillComboBoxes()
        {
            comboBoxCurrency.Items.Clear();
            comboBoxCurrency.Items.Add(Resources.Title_USD);
            comboBoxCurrency.Items.Add(Resources.Title_CAD);
            comboBoxCurrency.Items.Add(Resources.Title_INR);
            comboBoxCurrency.Items.Add(Resources.Title_AUD);
            comboBoxCurrency.Items.Add(Resources.Title_EUR);
            comboBoxCurrency.Items.Add(Resources.Title_GBP);
            comboBoxCurrency.Items.Add(Resources.Title_JPY);
            comboBoxCurrency.Items.Add(Resources.Title_CHF);
            comboBoxCurrency.Items.Add(Resources.Title_ZAR);
            comboBoxCurrency.Items.Add(Resources.Title_CNY);
            comboBoxCurrency.Items.Add(Resources.Title_BRL);
            comboBoxCurrency.Items.Add(Resources.Title_MXN);
            comboBoxCurrency.Items.Add(Resources.Title_HKD);
            comboBoxCurrency.Items.Add(Resources.Title_RUB);
            
            comboBoxUOM_PM.Items.Clear();
            comboBoxUOM_PM.Items.Add(Resources.Ounce);
            comboBoxUOM_PM.Items.Add(Resources.Gram);
            comboBoxUOM_PM.Items.Add(Resources.Kilo);

            comboBoxUOM_BM.Items.Clear();
            comboBoxUOM_BM.Items.Add(Resources.Pound);
            comboBoxUOM_BM.Items.Add(Resources.Kilo);
            comboBoxUOM_BM.Items.Add(Resources.Tonne);

            // Setting SelectedIndex throws ArgumentOutOfRangeException if a saved enum value is
            // past the last item, and it raises any SelectedIndexChanged handlers.
            comboBoxCurrency.SelectedIndex = (int)registryInfo.PreciousMetalsRegistry.Currency;
            comboBoxUOM_PM.SelectedIndex = (int)registryInfo.PreciousMetalsRegistry.UOM;
            comboBoxUOM_BM.SelectedIndex = (int)registryInfo.BaseMetalsRegistry.UOM;
        }

        /// <summary>
        /// Builds the group-icons caption from the current tab's title label, lowercased with the
        /// current culture. DisplayTextBasedOnLanguage calls it after localizing those labels so
        /// the new names are used. An unmatched tab leaves the title empty.
        /// </summary>
        private void setGroupIconsLabelText()
        {
            string tabTitle = string.Empty;
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals: tabTitle = labelPM.Text; break;
                case KcastHelperClass.enumItemTypes.BaseMetals: tabTitle = labelBM.Text; break;
                case KcastHelperClass.enumItemTypes.OilIndices: tabTitle = labelOilIndices.Text; break;
                case KcastHelperClass.enumItemTypes.Currencies: tabTitle = labelCurrencies.Text; break;
            }

            groupIconsLabel.Text = string.Format(FenveTo.Properties.Resources.CheckBox_GroupIcons, tabTitle.ToLower(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Shows only the current tab's panel and hides its "off" label, while the other three
        /// "off" labels are shown. An unmatched tab changes nothing.
        /// </summary>
        private void showTabPanelImage()
        {
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    labelPMOff.Visible = false;
                    this.labelCurrenciesOff.Visible = true;
                    this.labelOilIndicesOff.Visible = true;
                    this.labelBMOff.Visible = true;
                    this.tabCurrencies.Visible = false;
                    this.tabBaseMetals.Visible = false;
                    this.tabPreciousMetals.Visible = true;
                    this.tabOilIndices.Visible = false;
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    labelBMOff.Visible = false;
                    this.labelCurrenciesOff.Visible = true;
                    this.labelOilIndicesOff.Visible = true;
                    this.labelPMOff.Visible = true;
                    this.tabCurrencies.Visible = false;
                    this.tabBaseMetals.Visible = true;
                    this.tabPreciousMetals.Visible = false;
                    this.tabOilIndices.Visible = false;
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    labelOilIndicesOff.Visible = false;
                    this.labelCurrenciesOff.Visible = true;
                    this.labelPMOff.Visible = true;
                    this.labelBMOff.Visible = true;
                    this.tabCurrencies.Visible = false;
                    this.tabBaseMetals.Visible = false;
                    this.tabPreciousMetals.Visible = false;
                    this.tabOilIndices.Visible = true;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    labelCurrenciesOff.Visible = false;
                    this.labelOilIndicesOff.Visible = true;
                    this.labelPMOff.Visible = true;
                    this.labelBMOff.Visible = true;
                    this.tabCurrencies.Visible = true;
                    this.tabBaseMetals.Visible = false;
                    this.tabPreciousMetals.Visible = false;
                    this.tabOilIndices.Visible = false;
                    break;
            }
            // DoEvents handles pending window messages so the switch repaints at once. It can also
            // run other queued event handlers before this method returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Recursively sets every control with non-empty text to Arial one point smaller, keeping
        /// its style. It goes into Panel containers, including types derived from Panel, but into
        /// no other container. A 1-point font would reach 0, which the Font constructor rejects.
        /// </summary>
        private void resizeLabelFont(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (control is Panel)
                {
                    resizeLabelFont(control);
                }

                if (!String.IsNullOrEmpty(control.Text))
                {
                    control.Font = new Font("Arial", control.Font.Size - 1, control.Font.Style);
                }
            }
        }

        /// <summary>
        /// Sets every visible string, menu text, tooltip and language-specific layout from the
        /// resources, then reloads banners and prices for the new locale.
        /// </summary>
        public void DisplayTextBasedOnLanguage()
        {
            // The comparison must come before SelectedLanguage is overwritten. Otherwise a
            // language change would never show the notification.
            if (KcastHelperClass.SelectedLanguage != registryInfo.Language)
            {
                DisplayNotification();
            }
            KcastHelperClass.SelectedLanguage = registryInfo.Language;
            
            setItemNameLabel();     // KCAST-71        
            // The combo boxes are rebuilt with their selections restored from the registry, so a
            // language change keeps the chosen currency and units.
            fillComboBoxes();
            // KCAST-127
            string bid = FenveTo.Properties.Resources.Bid;
            string ask = FenveTo.Properties.Resources.Ask;

            this.Text = FenveTo.Properties.Resources.ConsoleTitle;
            labelPM.Text = FenveTo.Properties.Resources.PreciousMetals;
            labelBM.Text = FenveTo.Properties.Resources.BaseMetals;
            labelOilIndices.Text = FenveTo.Properties.Resources.OilIndices;
            labelCurrencies.Text = FenveTo.Properties.Resources.Currencies;
            labelPMOff.Text = FenveTo.Properties.Resources.PreciousMetals;
            labelBMOff.Text = FenveTo.Properties.Resources.BaseMetals;
            labelOilIndicesOff.Text = FenveTo.Properties.Resources.OilIndices;
            labelCurrenciesOff.Text = FenveTo.Properties.Resources.Currencies;

            this.labelConfiguration.Text = Resources.Label_Configuration;
            this.labelFeedback.Text = Resources.Label_Feedback;
            this.labelTelbenoServices.Text = Resources.TelbenoProducts;

            updateMarketStatus();
            labelNoInternet.Text = FenveTo.Properties.Resources.Label_NoInternet;
            linkLabelOnlineStore.Text = FenveTo.Properties.Resources.LinkLabel_OnlineStore;
            linkToTelbeno.Text = FenveTo.Properties.Resources.LinkLabel_TelbenoSite;

            // Both bid and ask labels of each pair get the same cached strings read once above.
            labelBid1.Text = bid;
            labelBid2.Text = bid;
            labelAsk1.Text = ask;
            labelAsk2.Text = ask;
            labelBoth.Text = FenveTo.Properties.Resources.Both;
            labelCurrUSD.Text = FenveTo.Properties.Resources.Label_CurrUSD;
            labelCurrXUSD.Text = FenveTo.Properties.Resources.Label_CurrXUSD;
            labelX_1USD.Text = FenveTo.Properties.Resources.Label_CurrUSD.ToUpper(CultureInfo.CurrentCulture);
            labelXUSD_1.Text = FenveTo.Properties.Resources.Label_CurrXUSD.ToUpper(CultureInfo.CurrentCulture);
            labelOilPrice.Text = String.Format("{0}/{1}", FenveTo.Properties.Resources.Label_OilPrice, FenveTo.Properties.Resources.Label_IndexValue);
            labelDateTime.Text = KcastHelperClass.CurrentLongDateTimeDisplay;

            setGroupIconsLabelText();
            // Each chart period button joins a numeric constant with a localized unit
            // abbreviation, for example a "year" abbreviation after the 10-year constant.
            this.button24hrs.Text = KcastHelperClass._24Hour + FenveTo.Properties.Resources.Short_Hour;
            this.button3Days.Text = KcastHelperClass._3Day + FenveTo.Properties.Resources.Short_Day;
            this.button30Days.Text = KcastHelperClass._30Day + FenveTo.Properties.Resources.Short_Day;
            this.button60Days.Text = KcastHelperClass._60Day + FenveTo.Properties.Resources.Short_Day;
            this.button6Months.Text = KcastHelperClass._6Month + FenveTo.Properties.Resources.Short_Month;
            this.button1Year.Text = KcastHelperClass._1Year + FenveTo.Properties.Resources.Short_Year;
            this.button5Years.Text = KcastHelperClass._5Year + FenveTo.Properties.Resources.Short_Year;
            this.button10Years.Text = KcastHelperClass._10Year + FenveTo.Properties.Resources.Short_Year;

            goldChartToolStripMenuItem.Text = FenveTo.Properties.Resources.PM_Gold;
            silverChartsToolStripMenuItem.Text = FenveTo.Properties.Resources.PM_Silver;
            platinumChartsToolStripMenuItem.Text = FenveTo.Properties.Resources.PM_Platinum;
            palladiumChartsToolStripMenuItem.Text = FenveTo.Properties.Resources.PM_Palladium;
            rhodiumChartsToolStripMenuItem.Text = FenveTo.Properties.Resources.PM_Rhodium;
            copperToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Copper;
            nickelToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Nickel;
            aluminumToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Aluminum;
            zincToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Zinc;
            leadToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Lead;
            uraniumToolStripMenuItem.Text = FenveTo.Properties.Resources.BM_Uranium;
            crudeOilToolStripMenuItem.Text = FenveTo.Properties.Resources.I_CrudeOil;
            DJIAToolStripMenuItem.Text = FenveTo.Properties.Resources.I_DJIA;
            NASDAQToolStripMenuItem.Text = FenveTo.Properties.Resources.I_NASDAQ;
            // A single & in a menu item's text marks the next character as a keyboard mnemonic.
            // Doubling it makes the & appear in the text.
            SP500ToolStripMenuItem.Text = FenveTo.Properties.Resources.I_SP500.Replace("&", "&&");
            USDIndexToolStripMenuItem.Text = FenveTo.Properties.Resources.I_USDIndex;
            NYSEToolStripMenuItem.Text = FenveTo.Properties.Resources.I_NYSE;
            TSXToolStripMenuItem.Text = FenveTo.Properties.Resources.I_TSX;
            NIKKEIToolStripMenuItem.Text = FenveTo.Properties.Resources.I_NIKKEI;
            XAUToolStripMenuItem.Text = FenveTo.Properties.Resources.I_XAU;
            HUIToolStripMenuItem.Text = FenveTo.Properties.Resources.I_HUI;
            GOXToolStripMenuItem.Text = FenveTo.Properties.Resources.I_GOX;
            JSEGoldToolStripMenuItem.Text = FenveTo.Properties.Resources.I_JSEGold;
            TSXGoldToolStripMenuItem.Text = FenveTo.Properties.Resources.I_TSXGold;
            GFMSToolStripMenuItem.Text = FenveTo.Properties.Resources.I_GFMS;
            CADToolStripMenuItem.Text = FenveTo.Properties.Resources.C_CAD;
            INRToolStripMenuItem.Text = FenveTo.Properties.Resources.C_INR;
            AUDToolStripMenuItem.Text = FenveTo.Properties.Resources.C_AUD;
            EURToolStripMenuItem.Text = FenveTo.Properties.Resources.C_EUR;
            GBPToolStripMenuItem.Text = FenveTo.Properties.Resources.C_GBP;
            JPYToolStripMenuItem.Text = FenveTo.Properties.Resources.C_JPY;
            CHFToolStripMenuItem.Text = FenveTo.Properties.Resources.C_CHF;
            ZARToolStripMenuItem.Text = FenveTo.Properties.Resources.C_ZAR;
            CNYToolStripMenuItem.Text = FenveTo.Properties.Resources.C_CNY;
            BRLToolStripMenuItem.Text = FenveTo.Properties.Resources.C_BRL;
            MXNToolStripMenuItem.Text = FenveTo.Properties.Resources.C_MXN;
            HKDToolStripMenuItem.Text = FenveTo.Properties.Resources.C_HKD;
            RUBToolStripMenuItem.Text = FenveTo.Properties.Resources.C_RUB;
            labelChartDisplayed.Text = FenveTo.Properties.Resources.SelectChart;
            // Called here so each banner spot switches to the entry for the new language.
            setBannerUrls();
            toolTipText.SetToolTip(buttonRefresh, FenveTo.Properties.Resources.ToolTip_Refresh);
            toolTipText.SetToolTip(comboBoxCurrency, FenveTo.Properties.Resources.Tooltip_ChooseCurrency);
            toolTipText.SetToolTip(comboBoxUOM_PM, FenveTo.Properties.Resources.Tooltip_ChooseUOM);
            toolTipText.SetToolTip(comboBoxUOM_BM, FenveTo.Properties.Resources.Tooltip_ChooseUOM);

            onlineStoreToolStripMenuItem.Text = FenveTo.Properties.Resources.ToolStripMenuItem_OnlineStore;
            pmToolStripMenuItem.Text = FenveTo.Properties.Resources.PreciousMetals;
            bmToolStripMenuItem.Text = FenveTo.Properties.Resources.BaseMetals;
            oilToolStripMenuItem.Text = FenveTo.Properties.Resources.OilIndices;
            currToolStripMenuItem.Text = FenveTo.Properties.Resources.Currencies;
            this.toolStripMenuItemConfigureKcast.Text = FenveTo.Properties.Resources.ToolStripMenuItem_ConfigureKcast;
            this.toolStripMenuItemFeedback.Text = FenveTo.Properties.Resources.ToolStripMenuItem_Feedback;
            this.toolStripMenuItemTelbenoProducts.Text = FenveTo.Properties.Resources.TelbenoProducts;
            this.aboutKcastToolStripMenuItem.Text = FenveTo.Properties.Resources.Label_AboutKcast;
            this.toolStripMenuItemReferenceGuide.Text = FenveTo.Properties.Resources.ToolStripMenuItem_ReferenceGuide;
            this.toolStripMenuItemRearrangeIcons.Text = Resources.ToolStripMenuItem_RearrangeIcons;
            this.shutdownKcastToolStripMenuItem.Text = Resources.ToolStripMenuItem_ShutdownKcast;
            
            kcastNotifyIcon.Text = FenveTo.Properties.Resources.Tooltip_NotifyIcon;

            updateChartPeriodsToolTipText();
            labelUpdateAt.Text = FenveTo.Properties.Resources.Label_UpdateAt;
            labelChange.Text = FenveTo.Properties.Resources.Change;
            labelPercentChange.Text = "%" + FenveTo.Properties.Resources.Change;
            labelAboutKcast.Text = String.Format("{0} {1}", FenveTo.Properties.Resources.About, FenveTo.Properties.Resources.Kcast);
            this.labelViewTaskbar.Text = FenveTo.Properties.Resources.Label_ViewTaskbar;

            // These four positions are shared by all languages. The switch below then moves the
            // controls whose placement depends on language.
            labelDateTime.Location = new Point(536, 107);
            comboBoxUOM_PM.Location = new Point(888, 103);
            comboBoxUOM_BM.Location = new Point(888, 103);
            buttonRefresh.Location = new Point(965, 101);

            // LinkArea (start, length) picks the clickable part of each localized link text, so it
            // must match the resource strings of that language. Languages outside EN, FR, CN and
            // HK keep the shared positions above and whatever currency combo position, width and
            // link visibility an earlier call left.
            switch (registryInfo.Language)     // KCAST-73       
            {
                case KcastHelperClass.enumLanguages.EN:
                    linkLabelOnlineStore.LinkArea = new LinkArea(10, 12);
                    linkToTelbeno.LinkArea = new LinkArea(70, 13);
                    comboBoxCurrency.Location = new Point(803, 103);
                    comboBoxCurrency.Width = 82;
                    labelChange.Location = new Point(943, 129);
                    labelPercentChange.Location = new Point(934, 145);
                    labelBid1.Location = new Point(13, 2);
                    labelAsk1.Location = new Point(47, 2);
                    linkLabelOnlineStore.Visible = true;            // KCAST-591-595
                    break;
                case KcastHelperClass.enumLanguages.FR:
                    linkLabelOnlineStore.Visible = false; //KCAST-73
                    linkLabelOnlineStore.LinkArea = new LinkArea(13, 17);
                    linkToTelbeno.LinkArea = new LinkArea(97, 13);
                    comboBoxCurrency.Location = new Point(803, 103);
                    comboBoxCurrency.Width = 82;
                    labelBid1.Location = new Point(2, 2);
                    labelAsk1.Location = new Point(40, 2);
                    labelChange.Location = new Point(958, 129);
                    labelPercentChange.Location = new Point(949, 145);
                    break;
                case KcastHelperClass.enumLanguages.CN:
                case KcastHelperClass.enumLanguages.HK:
                    linkLabelOnlineStore.Visible = false; //KCAST-73
                    comboBoxCurrency.Location = new Point(775, 103);
                    comboBoxCurrency.Width = 110;
                    linkLabelOnlineStore.LinkArea = new LinkArea(5, 4);
                    linkToTelbeno.LinkArea = new LinkArea(23, 13);
                    labelChange.Location = new Point(958, 129);
                    labelPercentChange.Location = new Point(949, 145);
                    labelBid1.Location = new Point(14, 2);
                    labelAsk1.Location = new Point(48, 2);
                    break;
            }
            // Prices are redrawn last so their labels are formatted under the newly selected
            // language.
            updateLiveItemsPrices(true);
        }

        /// <summary>
        /// Creates the shared dummy form once, and later calls do nothing while it exists. It
        /// carries the app icon but is invisible: opacity 0, a back colour equal to its
        /// transparency key, placed at (-1000, -1000) and kept out of the taskbar.
        /// StartPosition.Manual is set before Show so the given Location is used.
        /// </summary>
        public static void StartKcastDummyForm()
        {
            if (frmKcastDummy == null)
            {
                frmKcastDummy = new Form();
                frmKcastDummy.Icon = FenveTo.Properties.Resources.app_icon_48x48;
                frmKcastDummy.ControlBox = false;
                frmKcastDummy.BackColor = Color.FromArgb(64, 64, 64);
                frmKcastDummy.TransparencyKey = Color.FromArgb(64, 64, 64);
                frmKcastDummy.Opacity = 0.0;
                frmKcastDummy.Location = new Point(-1000, -1000);
                frmKcastDummy.StartPosition = FormStartPosition.Manual;
                frmKcastDummy.ShowInTaskbar = false;
                frmKcastDummy.Show();
            }
        }

        /// <summary>
        /// Clears the taskbar-icon checkbox for one item in its type's list. While icons are being
        /// rearranged, it does nothing.
        /// </summary>
        public void UncheckItemDetailsCheckbox(KcastHelperClass.enumItemTypes itemType, string itemName, 
                                    KcastHelperClass.enumBidAsk eBidAsk)
        {
            if (isRearrangeIcon)
            {
                return;
            }

            List<ItemDetails> itemDetailsCtrl = null;
            switch (itemType)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals: itemDetailsCtrl = PreciousMetalsControlList; break;
                case KcastHelperClass.enumItemTypes.BaseMetals: itemDetailsCtrl = BaseMetalsControlList; break;
                case KcastHelperClass.enumItemTypes.OilIndices: itemDetailsCtrl = OilIndicesControlList; break;
                case KcastHelperClass.enumItemTypes.Currencies: itemDetailsCtrl = CurrenciesControlList; break;
            }
            IsTaskbarFormDisposed(itemType, itemName, eBidAsk, true);

            // Only the first row whose ItemName matches is changed. An unknown type or a missing
            // name leaves every checkbox as it was.
            if (itemDetailsCtrl != null)
            {
                foreach (ItemDetails details in itemDetailsCtrl)
                {
                    if (details.PriceInfo.ItemName == itemName)
                    {
                        // The form's handler is detached while the box is cleared so the change
                        // does not reach itemDetails_TaskbarIconCheckedChanged through this
                        // subscription. A new delegate with the same target and method is equal to
                        // the attached one, so it is the one removed and later re-added.
                        details.TaskbarIconCheckedChanged -= new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                        // Bid clears icon 1 and Both clears icon 3. Ask clears icon 2, except for
                        // currencies, where it clears icon 3.
                        switch (eBidAsk)
                        {
                            case KcastHelperClass.enumBidAsk.Bid: details.TaskbarIcon1Checked = false; break;
                            case KcastHelperClass.enumBidAsk.Ask:
                                {
                                    if (itemType == FenveTo.KcastHelperClass.enumItemTypes.Currencies)
                                        details.TaskbarIcon3Checked = false;
                                    else
                                        details.TaskbarIcon2Checked = false;
                                }
                                break;
                            case KcastHelperClass.enumBidAsk.Both: details.TaskbarIcon3Checked = false; break;
                        }
                        details.TaskbarIconCheckedChanged += new EventHandler<TaskbarIconCheckedChangedEventArgs>(itemDetails_TaskbarIconCheckedChanged);
                        break;
                    }
                }
            }
        }
    }
}
