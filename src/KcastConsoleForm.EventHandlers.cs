/*
 * Handles the console form's UI events and refreshes its live prices. Menu items, category tabs,
 * chart-period buttons, unit and currency combo boxes and item-details controls write their
 * choices into the shared registryInfo settings, then call the redraw and refresh methods.
 * updateLiveItemsPrices reads one line per item from an HTTP feed, converts prices to the chosen
 * currency and unit, stores the result in _priceInfoList, and pushes it to the console and to any
 * open taskbar forms. The refresh button shows a loading image while refreshTimer runs, with
 * isTimerActive guarding against restarts. iconsCount, indexed by item type, counts the taskbar
 * icons started per category and feeds the icon-grouping limit checks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using FenveTo.Properties;

namespace FenveTo
{
    public partial class KcastConsoleForm : Form
    {
        /// <summary>
        /// One-shot tick that ends the loading animation: it stops the timer, restores the static
        /// refresh image and clears isTimerActive so that rotateRefreshButton can start the timer
        /// again. The Enabled check ignores a tick that arrives after the timer has already been
        /// stopped.
        /// </summary>
        private void timerEventProcessor(Object sender, EventArgs e) 
        { 
            if (!refreshTimer.Enabled)
            {
                return;
            }
            refreshTimer.Stop();
            buttonRefresh.Image = Resources.refresh1;
            isTimerActive = false;
        }

        /// <summary>
        /// Shows the loading image on the refresh button for 1500 ms. It acts only while
        /// isTimerActive is false, so refreshes that repeat within that window neither restart the
        /// timer nor extend the animation.
        /// </summary>
        private void rotateRefreshButton()
        {
            if (!isTimerActive)
            {
                // Removing the handler before adding it keeps exactly one subscription on Tick,
                // however often this runs. Removing a delegate that was never added does nothing.
                // Without the removal, each refresh would add another handler, and
                // timerEventProcessor would run once per subscription on every tick.
                refreshTimer.Tick -= new EventHandler(timerEventProcessor);
                refreshTimer.Tick += new EventHandler(timerEventProcessor);
                buttonRefresh.Image = Resources.loading2;
                isTimerActive = true;

                // The interval is in milliseconds, so the loading image stays up for about 1.5
                // seconds before timerEventProcessor restores the normal image.
                refreshTimer.Interval = 1500;
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// Routes every chart menu item to the single toolStripMenuItem_Click handler, which must
        /// tell the items apart by sender. Calling this method a second time would subscribe each
        /// item again, and the handler would then run twice per click.
        /// </summary>
        private void AddEventHandlerToolStripMenuItem_Click()
        {
            goldChartToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            silverChartsToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            platinumChartsToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            palladiumChartsToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            rhodiumChartsToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            copperToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            nickelToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            aluminumToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            zincToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            leadToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            uraniumToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            crudeOilToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            DJIAToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            NASDAQToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            SP500ToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            USDIndexToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            NYSEToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            TSXToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            NIKKEIToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            XAUToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            HUIToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            GOXToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            JSEGoldToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            TSXGoldToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            GFMSToolStripMenuItem.Click+= new EventHandler(toolStripMenuItem_Click);
            CADToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            INRToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            AUDToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            EURToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            GBPToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            JPYToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            CHFToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            ZARToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            CNYToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            BRLToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            MXNToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            HKDToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);
            RUBToolStripMenuItem.Click += new EventHandler(toolStripMenuItem_Click);                     
        }


        /// <summary>
        /// Only a left click on the tray icon brings the console back. Show and Activate make it
        /// visible and move it to the front, and isConsoleDisplayed records that it is now shown.
        /// Other mouse buttons do nothing here.
        /// </summary>
        private void kcastNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                base.Show();
                this.Activate();
                isConsoleDisplayed = true;
            }                        
        }  

        /// <summary>
        /// Hovering a period button takes effect at once. The button of the period stored for the
        /// current tab loses its highlight, the hovered button's period is written to that tab's
        /// registry, and the chart is repainted. For example, on the BaseMetals tab with _30d
        /// stored, entering button1Year unstyles the 30-day button, stores _365d in
        /// BaseMetalsRegistry and redraws.
        /// </summary>
        private void buttonChartPeriods_MouseEnter(object sender, EventArgs e)
        {
            // _24h is the fallback. It applies when the current tab matches no case below and when
            // the sender matches none of the eight period buttons.
            KcastHelperClass.enumChartPeriods chartPeriod = KcastHelperClass.enumChartPeriods._24h;

            switch (registryInfo.CurrentTab)  // unhighlight current chart period
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    chartPeriod = registryInfo.PreciousMetalsRegistry.ChartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    chartPeriod = registryInfo.BaseMetalsRegistry.ChartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    chartPeriod = registryInfo.OilIndicesRegistry.ChartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    chartPeriod = registryInfo.CurrenciesRegistry.ChartPeriod;
                    break;
                default:
                    break;
            }
            // Passing false applies the inactive style to the button of the previously stored
            // period.
            setActiveInactiveButtonStyle(chartPeriod, false);

            // highlight new chart period
            if (sender == button24hrs)
            {
                chartPeriod =KcastHelperClass.enumChartPeriods._24h; 
            }
            else if (sender == button3Days)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._3d;
            }
            else if (sender == button30Days)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._30d;
            }
            else if (sender == button60Days)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._60d;
            }
            else if (sender == button6Months)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._180d;
            }
            else if (sender == button1Year)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._365d;
            }
            else if (sender == button5Years)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._1825d;
            }
            else if (sender == button10Years)
            {
                chartPeriod = KcastHelperClass.enumChartPeriods._3650d;
            }

            // Update the registry with this new chart period
            // Oil and indices have no case: their period comes from the item, and their tab hides
            // the period buttons.
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    registryInfo.PreciousMetalsRegistry.ChartPeriod = chartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    registryInfo.BaseMetalsRegistry.ChartPeriod = chartPeriod;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    registryInfo.CurrenciesRegistry.ChartPeriod = chartPeriod;
                    break;
            }

            // Refresh forces an immediate repaint of the chart for the new period;
            // setKcastConsoleFormControls then runs for the rest of the form.
            pictureBoxChart.Refresh();

            setKcastConsoleFormControls();
        }

        /// <summary>
        /// Each category tab is an image plus a label, and a click on either selects the category
        /// through the SelectedItemType setter. Only the oil/indices and currency tabs also call
        /// PanelScrollIntoView. A sender that matches no tab changes nothing.
        /// </summary>
        private void panelCategory_Click(object sender, EventArgs e)
        {
            if (sender == imagePMOff || sender == labelPMOff)
            {
                SelectedItemType = KcastHelperClass.enumItemTypes.PreciousMetals;
            }
            else if (sender == imageBMOff || sender == labelBMOff)
            {
                SelectedItemType = KcastHelperClass.enumItemTypes.BaseMetals;
            }
            else if (sender == imageOilOff || sender == labelOilIndicesOff)
            {
                SelectedItemType = KcastHelperClass.enumItemTypes.OilIndices;
                PanelScrollIntoView();
            }
            else if (sender == imageCurrOff || sender == labelCurrenciesOff)
            {
                SelectedItemType = KcastHelperClass.enumItemTypes.Currencies;
                PanelScrollIntoView();
            }     
        }

        /// <summary>
        /// Reverts a tab to its "off" image and InactiveButtonColor when the mouse leaves it. It
        /// pairs with panelCategory_MouseHover, which applies the "on" look. Because the image and
        /// label of a tab are restyled together, leaving either one restores both.
        /// </summary>
        private void panelCategory_MouseLeave(object sender, EventArgs e)
        {
            if (sender == imageCurrOff || sender == labelCurrenciesOff)
            {
                imageCurrOff.BackgroundImage = FenveTo.Properties.Resources.tab_currency_off;
                labelCurrenciesOff.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == imagePMOff || sender == labelPMOff)
            {
                imagePMOff.BackgroundImage = FenveTo.Properties.Resources.tab_preciousmetal_off;
                labelPMOff.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == imageBMOff || sender == labelBMOff)
            {
                imageBMOff.BackgroundImage =FenveTo.Properties.Resources.tab_basemetal_off;
                labelBMOff.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == imageOilOff || sender == labelOilIndicesOff)
            {
                imageOilOff.BackgroundImage = FenveTo.Properties.Resources.tab_oil_off;
                labelOilIndicesOff.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
        }

        /// <summary>
        /// Applies the "on" background image and EnabledTabColor to whichever tab the mouse rests
        /// on. The image and the label of a tab are matched together, as in the MouseLeave handler.
        /// </summary>
        private void panelCategory_MouseHover(object sender, EventArgs e)
        {
            if (sender == imageCurrOff || sender == labelCurrenciesOff)
            {
                imageCurrOff.BackgroundImage = FenveTo.Properties.Resources.tab_currency_on;
                labelCurrenciesOff.ForeColor = KcastHelperClass.EnabledTabColor;
            }
            else if (sender == imagePMOff || sender == labelPMOff)
            {
                imagePMOff.BackgroundImage = FenveTo.Properties.Resources.tab_preciousmetal_on;
                labelPMOff.ForeColor = KcastHelperClass.EnabledTabColor;
            }
            else if (sender == imageBMOff || sender == labelBMOff)
            {
                imageBMOff.BackgroundImage = FenveTo.Properties.Resources.tab_basemetal_on;
                labelBMOff.ForeColor = KcastHelperClass.EnabledTabColor;
            }
            else if (sender == imageOilOff || sender == labelOilIndicesOff)
            {
                imageOilOff.BackgroundImage = FenveTo.Properties.Resources.tab_oil_on;
                labelOilIndicesOff.ForeColor = KcastHelperClass.EnabledTabColor;
            }
        }        

        /// <summary>
        /// Starts a taskbar form when an item's taskbar checkbox becomes checked. The sender is the
        /// ItemDetails control, and the checkbox itself arrives in e.Sender. Any other kind of
        /// e.Sender is ignored, and unchecking starts nothing here.
        /// </summary>
        private void itemDetails_TaskbarIconCheckedChanged(Object sender, TaskbarIconCheckedChangedEventArgs e)
        {
            ItemDetails itemDetails = (ItemDetails)sender;
            bool isGrouping = false;

            if(e.Sender is CheckBox)
            {
                CheckBox checkBoxSender = (CheckBox)e.Sender;

                // IsHiding is set while the check and the form start run, and it is cleared again
                // at the end of this block.
                this.IsHiding = true;

                // A form is started only when IsTaskbarFormDisposed reports true for this item
                // type, name and bid/ask side and the box is now checked.
                if (IsTaskbarFormDisposed(itemDetails.PriceInfo.ItemType, 
                                        itemDetails.PriceInfo.ItemName, 
                                        e.BidAsk, 
                                        !checkBoxSender.Checked) && checkBoxSender.Checked)
                {
                    // This taskbar icon is not displayed

                    // Check if the number of icons has exceeded the limit
                    if (iconsCount == null)
                    {
                        // The counter array is created on first use with one slot per item type.
                        // It is indexed by the item type cast to int, so the four categories must
                        // map to 0 through 3 or the indexing throws.
                        iconsCount = new int[4];
                    }

                    switch (itemDetails.PriceInfo.ItemType)
                    {
                        case KcastHelperClass.enumItemTypes.PreciousMetals:
                            // With grouping on, a category that already has more than 5 icons
                            // refuses another. For example, at a count of 5 the check fails, the
                            // form starts and the count becomes 6; the next attempt at 6 shows the
                            // message, unchecks the box and returns without starting a form.
                            if (groupPMIcons.Checked && iconsCount[(int)itemDetails.PriceInfo.ItemType] > 5)
                            {
                                MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.PreciousMetals.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                checkBoxSender.Checked = false;
                                return;
                            }
                            // The grouping flag passed to startTaskbarForm comes from the
                            // category's registry setting, while the limit check above reads the
                            // checkbox.
                            isGrouping = registryInfo.PreciousMetalsRegistry.GroupIcons;
                            break;
                        case KcastHelperClass.enumItemTypes.BaseMetals:
                            if (groupBMIcons.Checked && iconsCount[(int)itemDetails.PriceInfo.ItemType] > 5)
                            {
                                MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.BaseMetals.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                checkBoxSender.Checked = false;
                                return;
                            }
                            isGrouping = registryInfo.BaseMetalsRegistry.GroupIcons;
                            break;
                        case KcastHelperClass.enumItemTypes.OilIndices:
                            if (groupOilIcons.Checked && iconsCount[(int)itemDetails.PriceInfo.ItemType] > 5)
                            {
                                // The resource text doubles the ampersand so that controls show a
                                // literal "&". The message box needs it single before lower-casing
                                // it for the sentence.
                                MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.OilIndices.Replace("&&", "&").ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                checkBoxSender.Checked = false;
                                return;
                            }
                            isGrouping = registryInfo.OilIndicesRegistry.GroupIcons;
                            break;
                        case KcastHelperClass.enumItemTypes.Currencies:
                            if (groupCurrIcons.Checked && iconsCount[(int)itemDetails.PriceInfo.ItemType] > 5)
                            {
                                MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.Currencies.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                checkBoxSender.Checked = false;
                                return;
                            }
                            isGrouping = registryInfo.CurrenciesRegistry.GroupIcons;
                            break;                      
                        default:
                            break;
                    }

                    // The form is started first and counted afterwards, so the slot grows only on
                    // the path that reaches this call.
                    this.startTaskbarForm(itemDetails.PriceInfo, e.BidAsk, isGrouping);

                    iconsCount[(int)itemDetails.PriceInfo.ItemType] += 1;
                }
                this.IsHiding = false;
            }
       }

        /// <summary>
        /// Keeps one selected item per category across separate ItemDetails controls. When a
        /// control reports itself selected, the chosen item is stored in the category's Selected
        /// property and Selected is cleared on every other control in the same list. Events from a
        /// control that is not selected skip this, but IsHiding and firstLoad are still cleared at
        /// the end.
        /// </summary>
        private void itemDetails_RadioButtonCheckedChanged(Object sender, RadioCheckedChangedEventArgs e)
        {
            ItemDetails itemDetails = (ItemDetails)sender;
            if (e.Sender is RadioButton && itemDetails.Selected)
            {
                if (e.PriceInfo is PMPriceInfoClass)
                {
                    this.SelectedPreciousMetals = ((PMPriceInfoClass)e.PriceInfo).Item;

                    foreach (ItemDetails item in this.PreciousMetalsControlList)
                    {
                        // Controls are compared by Item, and every control in
                        // PreciousMetalsControlList is cast to PMPriceInfoClass. A control holding
                        // another price-info type would throw InvalidCastException. The same rule
                        // holds for each of the lists below.
                        if (((PMPriceInfoClass)item.PriceInfo).Item != ((PMPriceInfoClass)e.PriceInfo).Item)
                        {
                            item.Selected = false;
                        }
                    }
                } 
                else if (e.PriceInfo is BMPriceInfoClass)
                {
                    this.SelectedBaseMetals = ((BMPriceInfoClass)e.PriceInfo).Item;

                    foreach (ItemDetails item in this.BaseMetalsControlList)
                    {
                        if (((BMPriceInfoClass)item.PriceInfo).Item != ((BMPriceInfoClass)e.PriceInfo).Item)
                        {
                            item.Selected = false;
                        }
                    }
                }
                else if (e.PriceInfo is OilIndexPriceInfoClass)
                {
                    this.SelectedOilIndices = ((OilIndexPriceInfoClass)e.PriceInfo).Item;

                    foreach (ItemDetails item in this.OilIndicesControlList)
                    {
                        if (((OilIndexPriceInfoClass)item.PriceInfo).Item != ((OilIndexPriceInfoClass)e.PriceInfo).Item)
                        {
                            item.Selected = false;
                        }
                    }
                }
                else if (e.PriceInfo is CurrencyPriceInfoClass)
                {
                    this.SelectedCurrencies = ((CurrencyPriceInfoClass)e.PriceInfo).Item;

                    foreach (ItemDetails item in this.CurrenciesControlList)
                    {
                        if (((CurrencyPriceInfoClass)item.PriceInfo).Item != ((CurrencyPriceInfoClass)e.PriceInfo).Item)
                        {
                            item.Selected = false;
                        }
                    }                    
                }
                
            }
            // These run for every event, whether or not a selection was made. firstLoad is cleared
            // here, so later radio changes are treated as user actions.
            this.IsHiding = false;
            this.firstLoad = false;
        }

        /// <summary>
        /// Turns taskbar-icon grouping on or off for one category. The checkbox is disabled while
        /// this runs so repeated clicks cannot re-enter during the rearrangement. The finally block
        /// re-enables it and returns focus even after an early return or an exception.
        /// </summary>
        private void groupTaskbarIcons_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkBoxSender = (CheckBox)sender;
                checkBoxSender.Enabled = false;
                bool isChecked = checkBoxSender.Checked;

                if (sender == groupPMIcons)
                {
                    // Turning grouping on is refused once the category already has more than
                    // MaxGroupingIcons icons. Turning it off is always accepted, because isChecked
                    // is false then.
                    if(isChecked && this.iconsCount[(int)KcastHelperClass.enumItemTypes.PreciousMetals] > KcastHelperClass.MaxGroupingIcons)
                    {
                        MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.PreciousMetals.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Reverts the box to unchecked without running this handler again, and
                        // leaves the registry value as it was.
                        resetGroupTaskbarIconsCheckbox(sender, false);
                        return;
                    }
                    // The registry takes the checkbox's current state, so it holds either value
                    // depending on the direction of the toggle.
                    registryInfo.PreciousMetalsRegistry.GroupIcons = this.groupPMIcons.Checked;
                }
                else if (sender == groupBMIcons)
                {
                    if (isChecked && this.iconsCount[(int)KcastHelperClass.enumItemTypes.BaseMetals]> KcastHelperClass.MaxGroupingIcons)
                    {
                        MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.BaseMetals.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        resetGroupTaskbarIconsCheckbox(sender, false);
                        return;
                    }
                    registryInfo.BaseMetalsRegistry.GroupIcons = this.groupBMIcons.Checked;
                }
                else if (sender == groupOilIcons)
                {
                    if (isChecked && this.iconsCount[(int)KcastHelperClass.enumItemTypes.OilIndices] > KcastHelperClass.MaxGroupingIcons)
                    {
                        MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.OilIndices.Replace("&&","&").ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        resetGroupTaskbarIconsCheckbox(sender, false);
                        return;
                    }
                    registryInfo.OilIndicesRegistry.GroupIcons = this.groupOilIcons.Checked;
                }
                else if (sender == groupCurrIcons)
                {
                    if (isChecked && this.iconsCount[(int)KcastHelperClass.enumItemTypes.Currencies] > KcastHelperClass.MaxGroupingIcons)
                    {
                        MessageBox.Show(String.Format(Resources.Error_GroupingIcons, Resources.Currencies.ToLower(CultureInfo.CurrentCulture)), KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        resetGroupTaskbarIconsCheckbox(sender, false);
                        return;
                    }
                    registryInfo.CurrenciesRegistry.GroupIcons = this.groupCurrIcons.Checked;
                }

                // Rearrangement runs after any accepted toggle, and also for a sender that matches
                // none of the four checkboxes.
                this.rearrangeTaskbarIcons(true);

            }
            finally
            {
                ((CheckBox)sender).Enabled = true;
                ((CheckBox)sender).Focus();
            }
        }

        /// <summary>
        /// Changes Checked without triggering groupTaskbarIcons_CheckedChanged. The handler is
        /// detached, the value is set, and the handler is reattached. Without the detach, setting
        /// Checked would raise CheckedChanged and repeat the limit check and message. The handler
        /// is reattached even if it was not attached before the call.
        /// </summary>
        private void resetGroupTaskbarIconsCheckbox(object sender, bool isChecked)
        {
            ((CheckBox)sender).CheckedChanged -= groupTaskbarIcons_CheckedChanged;
            ((CheckBox)sender).Checked = isChecked;
            ((CheckBox)sender).CheckedChanged += groupTaskbarIcons_CheckedChanged;

        }
        #region Settings Datagrid & ComboBox

        /// <summary>
        /// The selected index is cast straight to enumUOMBaseMetals, so the combo items must be
        /// listed in enum order. Prices are then recomputed and pushed to taskbars, and the chart
        /// is redrawn with the new unit.
        /// </summary>
        private void comboBoxUOM_BM_SelectedIndexChanged(object sender, EventArgs e)
        {
           registryInfo.BaseMetalsRegistry.UOM = (KcastHelperClass.enumUOMBaseMetals)comboBoxUOM_BM.SelectedIndex;
           this.updateLiveItemsPrices(true);
           this.updateChart();
        }

        /// <summary>
        /// Owner-draw handler for the base-metal unit combo. Index is -1 when there is no item to
        /// draw, for example in an empty selection area, and then nothing is painted.
        /// </summary>
        private void comboBoxUOM_BM_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            // The text is drawn in black with the combo's own font inside the item bounds.
            // DrawBackground and DrawFocusRectangle supply the selection highlight and focus cue.
            e.Graphics.DrawString(comboBoxUOM_BM.Items[e.Index].ToString(), comboBoxUOM_BM.Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            e.DrawFocusRectangle();        }

        /// <summary>
        /// Same flow as the base-metal handler. The index is cast to enumUOMPreciousMetals, so the
        /// item order must match that enum, and oz is the unit that needs no conversion.
        /// </summary>
        private void comboBoxUOM_PM_SelectedIndexChanged(object sender, EventArgs e)
        {
            registryInfo.PreciousMetalsRegistry.UOM = (KcastHelperClass.enumUOMPreciousMetals)comboBoxUOM_PM.SelectedIndex;
            this.updateLiveItemsPrices(true);
            this.updateChart();
        }

        /// <summary>
        /// Same owner-draw handler as for base metals, with a guard on Index -1 for an empty draw
        /// request.
        /// </summary>
        private void comboBoxUOM_PM_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.Graphics.DrawString(comboBoxUOM_PM.Items[e.Index].ToString(), comboBoxUOM_PM.Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The display currency is stored in PreciousMetalsRegistry. updateLiveItemsPrices reads it
        /// as the conversion target, and only precious-metal prices are converted. The
        /// index-to-enum cast requires the combo items in enumCurrencies order.
        /// </summary>
        private void comboBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            registryInfo.PreciousMetalsRegistry.Currency = (KcastHelperClass.enumCurrencies)comboBoxCurrency.SelectedIndex;
            this.updateLiveItemsPrices(true);
            this.updateChart();
        }

        private void comboBoxCurrency_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            // The flag is looked up by item index cast to enumCurrencies, which relies on the same
            // ordering. It is drawn 18 by 18 pixels, raised 2 pixels above the item's top edge.
            // The text starts 20 pixels to the right so it clears the flag.
            Image flag = KcastHelperClass.GetCurrencyFlag((KcastHelperClass.enumCurrencies)e.Index);
            e.Graphics.DrawImage(flag, e.Bounds.X, e.Bounds.Y-2, 18, 18);
            e.Graphics.DrawString(comboBoxCurrency.Items[e.Index].ToString(), comboBoxCurrency.Font, Brushes.Black, new RectangleF(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            e.DrawFocusRectangle();
        }

        #endregion

        /// <summary>
        /// Rebuilds the price list and sends it everywhere it is shown. When offline,
        /// initializePriceInfoList supplies the list. When online, KDSItemsCount comma-separated
        /// lines are read, each beginning with its symbol. Any exception while reading, such as a
        /// failed request or a feed with fewer lines, where ReadLine returns null and Split throws,
        /// also ends in initializePriceInfoList. Conversions follow, then the console update and,
        /// if requested, the taskbar forms.
        /// </summary>
        private void updateLiveItemsPrices(bool updateMetalsTaskbars)
        {
            bool currencyConvertion = false;
            bool weightConversionPM = false;
            bool weightConversionBM = false;
            string symbol = null;
            string line = null;
            StreamReader feedReader = null;
            List<PriceInfoClass> priceInfoList = null;
            string[] data;
            PriceInfoClass priceInfo = null;
            CurrencyPriceInfoClass currencyPriceInfo = null;

            try
            {
                priceInfoList = new List<PriceInfoClass>();

                // The chart is shown only while the connection status is OK, and it is hidden on
                // the offline path.
                pictureBoxChart.Visible = (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK);

                if (KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.OK)
                {
                    this.initializePriceInfoList(ref priceInfoList);
                }
                else
                {
                    try
                    {
                        // The loading animation starts before the request, so it shows even when
                        // the fetch fails right away.
                        this.rotateRefreshButton();

                        // The request URI is the configured data URI followed by the all-items
                        // path.
                        feedReader = KcastHelperClass.GetHTTPResponse(RegistryInfoClass.KDS2ConfigInfoClass.Instance.DataUri + KcastHelperClass.AllItemsPricesUri);

                        if (priceInfoList != null)
                        {
                            priceInfoList.Clear();
                        }

                        // get live item prices
                        for (int i = 0; i < KcastHelperClass.KDSItemsCount; i++) // 39 symbols in our system. Update this if we add new symbol
                        {
                            // Each line is one item. A comma-separated line whose first field is
                            // the symbol is parsed into the PriceInfoClass object that
                            // getPriceInfoBasedOnID returns.
                            line = feedReader.ReadLine();
                            data = line.Split(new char[] { ',' });
                            symbol = data[0];

                            // The lookup supplies the object with ItemType and ItemName already
                            // set for this symbol, and SetValues then fills it from the remaining
                            // fields.
                            priceInfo = getPriceInfoBasedOnID(symbol); // to get ItemType & ItemName property
                            priceInfo.SetValues(data);
                            // The feed's timestamp is replaced by the version GetFormattedDate
                            // produces, before any conversion runs.
                            priceInfo.Timestamp = KcastHelperClass.GetFormattedDate(priceInfo.Timestamp, true);

                            // Any currency other than USD sets the conversion flag. The feed row
                            // for that currency is kept as the rate source. For example, with EUR
                            // chosen, the Currencies row whose Item is EUR becomes
                            // currencyPriceInfo. If no row matches, the flag is still set but
                            // conversion is skipped below.
                            if (registryInfo.PreciousMetalsRegistry.Currency != KcastHelperClass.enumCurrencies.USD)
                            {
                                currencyConvertion = true;
                                if (priceInfo.ItemType == KcastHelperClass.enumItemTypes.Currencies)
                                {
                                    if (((CurrencyPriceInfoClass)priceInfo).Item == registryInfo.PreciousMetalsRegistry.Currency)
                                    {
                                        currencyPriceInfo = (CurrencyPriceInfoClass)priceInfo;
                                    }
                                }
                            }
                            priceInfoList.Add(priceInfo);
                        }
                    }
                    catch (Exception)
                    {
                        // Lines parsed before the failure do not survive on their own, because the
                        // list is handed to initializePriceInfoList for the offline fallback.
                        this.initializePriceInfoList(ref priceInfoList);
                    }
                }
                // The chart is redrawn before the conversions below run on the new list.
                updateChart();

                // Ounces for precious metals and pounds for base metals are the units that need no
                // conversion. Any other choice sets the matching flag.
                if (registryInfo.PreciousMetalsRegistry.UOM != KcastHelperClass.enumUOMPreciousMetals.oz)
                {
                    weightConversionPM = true;
                }
                if (registryInfo.BaseMetalsRegistry.UOM != KcastHelperClass.enumUOMBaseMetals.lb)
                {
                    weightConversionBM = true;
                }

                // Precious metals get currency conversion and then unit conversion. Base metals
                // get only unit conversion. Oil, indices and currencies are left as read from the
                // feed.
                if (currencyConvertion || weightConversionBM || weightConversionPM)
                {
                    foreach (PriceInfoClass itemPriceInfo in priceInfoList)
                    {
                        switch(itemPriceInfo.ItemType)
                        {
                            case KcastHelperClass.enumItemTypes.PreciousMetals:
                                // Both the flag and a captured rate row are needed. On the offline
                                // path currencyPriceInfo stays null, so precious metals are not
                                // currency-converted there.
                                if (currencyConvertion && (currencyPriceInfo != null))
                                {
                                    KcastHelperClass.CalculatePricesInForeignCurrency(currencyPriceInfo, itemPriceInfo);
                                }
                                if (weightConversionPM)
                                {
                                    KcastHelperClass.CalculatePMPricesBasedOnUOM(itemPriceInfo);
                                }
                                break;
                            case KcastHelperClass.enumItemTypes.BaseMetals:
                                if (weightConversionBM)
                                {
                                    KcastHelperClass.CalculateBMPricesBasedOnUOM(itemPriceInfo);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }    
                // The shared list is replaced as a whole, so readers of _priceInfoList see either
                // the previous set or the fully converted new one.
                this._priceInfoList = priceInfoList;

                this.updateKcastConsoleMetalsData(this._priceInfoList);

                // Each live taskbar form is matched to the new prices first by item type and then
                // by Item. A matching form is given the new price object and redraws itself.
                if (updateMetalsTaskbars && this.taskbarFormList != null)
                {
                        foreach (TaskbarForm taskbarForm in this.taskbarFormList)
                        {
                            // Null or disposed forms in the list are skipped rather than removed.
                            if (taskbarForm == null || taskbarForm.IsDisposed)
                            {
                                continue;
                            }
                            foreach (PriceInfoClass itemPriceInfo in this._priceInfoList)
                            {
                                if (itemPriceInfo.ItemType == taskbarForm.PriceInfo.ItemType)
                                {
                                    // FirstFlash is copied from the console to every form of the
                                    // same type, whether or not its item matches.
                                    taskbarForm.FirstFlash = this.FirstFlash;
                                    switch (itemPriceInfo.ItemType)
                                    {
                                        case KcastHelperClass.enumItemTypes.PreciousMetals:
                                            if (((PMPriceInfoClass)itemPriceInfo).Item == ((PMPriceInfoClass)taskbarForm.PriceInfo).Item)
                                            {
                                                taskbarForm.PriceInfo = itemPriceInfo;
                                                taskbarForm.UpdateTaskbarData();
                                            }
                                            break;
                                        case KcastHelperClass.enumItemTypes.BaseMetals:
                                            if (((BMPriceInfoClass)itemPriceInfo).Item == ((BMPriceInfoClass)taskbarForm.PriceInfo).Item)
                                            {
                                                taskbarForm.PriceInfo = itemPriceInfo;
                                                taskbarForm.UpdateTaskbarData();
                                            }
                                            break;
                                        case KcastHelperClass.enumItemTypes.OilIndices:
                                            if (((OilIndexPriceInfoClass)itemPriceInfo).Item == ((OilIndexPriceInfoClass)taskbarForm.PriceInfo).Item)
                                            {
                                                taskbarForm.PriceInfo = itemPriceInfo;
                                                taskbarForm.UpdateTaskbarData();
                                            }
                                            break;
                                        case KcastHelperClass.enumItemTypes.Currencies:
                                            if (((CurrencyPriceInfoClass)itemPriceInfo).Item == ((CurrencyPriceInfoClass)taskbarForm.PriceInfo).Item)
                                            {
                                                taskbarForm.PriceInfo = itemPriceInfo;
                                                taskbarForm.UpdateTaskbarData();
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                }
            }
            finally
            {
                // feedReader stays null on the offline path, hence the check. This finally also runs when
                // an exception escapes the method.
                if (feedReader != null)
                {
                    // Close and then Dispose release the HTTP response stream that backs the
                    // reader.
                    feedReader.Close();
                    feedReader.Dispose();
                }
            }
        }
    }
}
