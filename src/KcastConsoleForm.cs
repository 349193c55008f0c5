/*
 * Builds and runs the main console window. The constructor first adjusts the font for the screen's
 * DPI. It then wires hover, click and selection handlers, reads saved settings from the registry
 * singleton, fills the four category panels and shows current prices and market status. The
 * current tab, the chosen item in each category and each category's chart period are all stored in
 * that shared registryInfo object; the Selected... properties write into it and then call
 * setKcastConsoleFormControls to redraw. Menu items and labels go through those properties or
 * through openPopupForms, which shows one modal dialog at a time. The exit and minimize pictures
 * only hide the console behind a dummy form, while a real Close saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Media;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.ComponentModel;
using System.Security.Principal;

namespace FenveTo
{
    public partial class KcastConsoleForm : Form
    {
        /// <summary>
        /// Order matters here. The font is set before InitializeComponent builds the child
        /// controls. The registry singleton and the language are loaded before any text or panel is
        /// filled. Prices, market status and the final control setup run only after all four panels
        /// have been filled.
        /// </summary>
        public KcastConsoleForm()
        {
            // workaround for Designer bug:
            using (var g = this.CreateGraphics())
            {
                // The font size is divided by the DPI scale factor: at 144 DPI a 12-point font
                // becomes 12 * 96 / 144 = 8 points, and at 96 DPI it is unchanged.
                this.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size * 96 / g.DpiX);
                // Exactly 96 DPI counts as normal. Only higher values set BigResolution and switch
                // to Dpi auto-scaling, and the Load handler later switches back to font scaling on
                // such screens.
                if (g.DpiX > 96.0)
                {
                    BigResolution = true;
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                }
            }

            InitializeComponent();

            // Load event handler; new visual button handler
            // on Load show splash window
            Load += new System.EventHandler(KcastConsoleForm_Load);
            Shown += new System.EventHandler(KcastConsoleForm_Shown);
            // add logic for button hover effect
            button24hrs.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            // All eight chart-period buttons share one MouseEnter handler.
            button3Days.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button30Days.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button60Days.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button6Months.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button1Year.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button5Years.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            button10Years.MouseEnter += new System.EventHandler(buttonChartPeriods_MouseEnter);
            // Three controls share one click handler, which picks the web address from the sender.
            onlineStoreToolStripMenuItem.Click += new System.EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelOnlineStore.Click += new System.EventHandler(TelbenoWebLinkLabels_Click);
            linkToTelbeno.Click += new System.EventHandler(TelbenoWebLinkLabels_Click);
            // add logic for tabs
            imagePMOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            // Each category's image and label get the same hover, leave and click handlers, so
            // either one can be used to point at or pick the category.
            imageBMOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            imageOilOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            imageCurrOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            labelPMOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            labelBMOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            labelOilIndicesOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            labelCurrenciesOff.MouseHover += new System.EventHandler(panelCategory_MouseHover);
            imagePMOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            imageBMOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            imageOilOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            imageCurrOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            labelPMOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            labelBMOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            labelOilIndicesOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            labelCurrenciesOff.MouseLeave += new System.EventHandler(panelCategory_MouseLeave);
            imagePMOff.Click += new System.EventHandler(panelCategory_Click);
            imageBMOff.Click += new System.EventHandler(panelCategory_Click);
            imageOilOff.Click += new System.EventHandler(panelCategory_Click);
            imageCurrOff.Click += new System.EventHandler(panelCategory_Click);
            labelPMOff.Click += new System.EventHandler(panelCategory_Click);
            labelBMOff.Click += new System.EventHandler(panelCategory_Click);
            labelOilIndicesOff.Click += new System.EventHandler(panelCategory_Click);
            labelCurrenciesOff.Click += new System.EventHandler(panelCategory_Click);
            // add logic for context menu
            AddEventHandlerToolStripMenuItem_Click();
            AddEventHandlerOnShown();

            // initialize the class using static assignments
            TaskbarForm.kcastConsoleForm = this;
            // These forms reach back to this console through static fields, so the most recently
            // constructed console is the one they see.
            KcastConfigForm.kcastConsoleForm = this;
            KcastUpgradeForm.kcastConsoleForm = this;

            // change the icon used to be more appropriate
            this.Icon = FenveTo.Properties.Resources.app_icon_48x48;

            // get registry info
            registryInfo = RegistryInfoClass.Instance;

            // determine if the console is displayed
            isConsoleDisplayed = registryInfo.MinimizeOnStart ? false : true;

            // set selected language and read kds config info
            KcastHelperClass.SetLanguage();
            // Get KDS2 Config for Open Market Status
            KcastHelperClass.GetKDS2ConfigInfo();

            // display text on console
            DisplayTextBasedOnLanguage();

            // mark combo boxes as owner draw
            comboBoxCurrency.DrawMode = DrawMode.OwnerDrawVariable;
            // In owner-draw variable mode each of these combo boxes paints its own items through
            // the DrawItem handlers attached just below.
            comboBoxUOM_PM.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxUOM_BM.DrawMode = DrawMode.OwnerDrawVariable;
            // add owner drawn combo box event handlers
            comboBoxCurrency.DrawItem += new DrawItemEventHandler(comboBoxCurrency_DrawItem);
            comboBoxCurrency.SelectedIndexChanged += new System.EventHandler(comboBoxCurrency_SelectedIndexChanged);
            comboBoxUOM_PM.DrawItem += new DrawItemEventHandler(comboBoxUOM_PM_DrawItem);
            comboBoxUOM_PM.SelectedIndexChanged += new System.EventHandler(comboBoxUOM_PM_SelectedIndexChanged);
            comboBoxUOM_BM.DrawItem += new DrawItemEventHandler(comboBoxUOM_BM_DrawItem);
            comboBoxUOM_BM.SelectedIndexChanged += new System.EventHandler(comboBoxUOM_BM_SelectedIndexChanged);

            // set controls with registry values
            KcastHelperClass.SelectedLanguage = registryInfo.Language;
            // select to group tray icons
            groupPMIcons.Checked = registryInfo.PreciousMetalsRegistry.GroupIcons;
            groupBMIcons.Checked = registryInfo.BaseMetalsRegistry.GroupIcons;
            groupOilIcons.Checked = registryInfo.OilIndicesRegistry.GroupIcons;
            groupCurrIcons.Checked = registryInfo.CurrenciesRegistry.GroupIcons;
            // Checked is loaded from the registry before the CheckedChanged handlers are attached,
            // so setting the saved values does not run groupTaskbarIcons_CheckedChanged.
            groupPMIcons.CheckedChanged += new System.EventHandler(groupTaskbarIcons_CheckedChanged);
            groupBMIcons.CheckedChanged += new System.EventHandler(groupTaskbarIcons_CheckedChanged);
            groupOilIcons.CheckedChanged += new System.EventHandler(groupTaskbarIcons_CheckedChanged);
            groupCurrIcons.CheckedChanged += new System.EventHandler(groupTaskbarIcons_CheckedChanged);

            //filling panels with what's available from kds2
            fillPreciousMetalsPanel();
            fillBaseMetalsPanel();
            fillOilIndicesPanel();
            fillCurrenciesPanel();

            //set prices on the panels ;)
            updateLiveItemsPrices(false);
            // update market status and color
            updateMarketStatus();

            // call set console controls method
            setKcastConsoleFormControls();
        }

        #region Properties
        public KcastHelperClass.enumChartPeriods SelectedChartPeriod
        {
            get
            {
                // Returns the period saved for the current tab, or 24 hours if the tab matches
                // none of the four categories.
                var chartPeriod = KcastHelperClass.enumChartPeriods._24h;
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals: chartPeriod = registryInfo.PreciousMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.BaseMetals: chartPeriod = registryInfo.BaseMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.OilIndices: chartPeriod = registryInfo.OilIndicesRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.Currencies: chartPeriod = registryInfo.CurrenciesRegistry.ChartPeriod; break;
                }
                return chartPeriod;
            }
            set
            {
                // The period being replaced is looked up first so that its button can be styled
                // inactive before the new value is stored and its button highlighted.
                var chartPeriod = KcastHelperClass.enumChartPeriods._24h;
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals: chartPeriod = registryInfo.PreciousMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.BaseMetals: chartPeriod = registryInfo.BaseMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.OilIndices: chartPeriod = registryInfo.OilIndicesRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.Currencies: chartPeriod = registryInfo.CurrenciesRegistry.ChartPeriod; break;
                }
                setActiveInactiveButtonStyle(chartPeriod, false);
                // The new period is stored for the tab; oil and indices take theirs from the item.
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals: registryInfo.PreciousMetalsRegistry.ChartPeriod = value; break;
                    case KcastHelperClass.enumItemTypes.BaseMetals: registryInfo.BaseMetalsRegistry.ChartPeriod = value; break;
                    case KcastHelperClass.enumItemTypes.Currencies: registryInfo.CurrenciesRegistry.ChartPeriod = value; break;
                }
                setActiveInactiveButtonStyle(value, true);
                setKcastConsoleFormControls();
            }
        }
        public KcastHelperClass.enumItemTypes SelectedItemType
        {
            get { return registryInfo.CurrentTab; }
            set
            {
                registryInfo.CurrentTab = value;
                // The redraw runs after the tab is stored in registryInfo, and the control it
                // returns is kept in itemToScrollView.
                itemToScrollView = setKcastConsoleFormControls();
                showTabPanelImage();
                // reset value since we are opening the console form
                isConsoleDisplayed = true;
            }
        }
        public KcastHelperClass.enumPreciousMetals SelectedPreciousMetals
        {
            get { return registryInfo.PreciousMetalsRegistry.Item; }
            set
            {
                // Choosing an item also makes its category the current tab. Both values are
                // written before isConsoleDisplayed is raised and the controls are redrawn.
                registryInfo.CurrentTab = KcastHelperClass.enumItemTypes.PreciousMetals;
                registryInfo.PreciousMetalsRegistry.Item = value;
                // reset value since we are opening the console form
                isConsoleDisplayed = true;
                itemToScrollView = setKcastConsoleFormControls();
            }
        }
        public KcastHelperClass.enumBaseMetals SelectedBaseMetals
        {
            get { return registryInfo.BaseMetalsRegistry.Item; }
            set
            {
                // Same order as for precious metals: tab, then item, then the displayed flag, then
                // the redraw.
                registryInfo.CurrentTab = KcastHelperClass.enumItemTypes.BaseMetals;
                registryInfo.BaseMetalsRegistry.Item = value;
                // reset value since we are opening the console form
                isConsoleDisplayed = true;
                itemToScrollView = setKcastConsoleFormControls();
            }
        }
        public KcastHelperClass.enumOilIndices SelectedOilIndices
        {
            get { return registryInfo.OilIndicesRegistry.Item; }
            set
            {
                // Same order again, for the oil and indices category.
                registryInfo.CurrentTab = KcastHelperClass.enumItemTypes.OilIndices;
                registryInfo.OilIndicesRegistry.Item = value;
                // reset value since we are opening the console form
                isConsoleDisplayed = true;
                itemToScrollView = setKcastConsoleFormControls();
            }
        }
        public KcastHelperClass.enumCurrencies SelectedCurrencies
        {
            get { return registryInfo.CurrenciesRegistry.Item; }
            set
            {
                // Same order again, for the currencies category.
                registryInfo.CurrentTab = KcastHelperClass.enumItemTypes.Currencies;
                registryInfo.CurrenciesRegistry.Item = value;
                // reset value since we are opening the console form
                isConsoleDisplayed = true;
                itemToScrollView = setKcastConsoleFormControls();
            }
        }
        #endregion

        // Override the protected method
        protected override Point ScrollToControl(Control activeControl)
        {
            return base.ScrollToControl(activeControl);
        }

        /// <summary>
        /// The splash runs first and blocks this handler for several seconds. After that, on
        /// screens above 96 DPI only, auto-scaling is switched back to font mode and a set of fonts
        /// is trimmed.
        /// </summary>
        private void KcastConsoleForm_Load(object sender, System.EventArgs e)
        {
            // execute do splash
            doSplash();

            // re-position controls if we are on bigger resolutions
            if (BigResolution)
            {
                // turn off auto scale
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

                // resizeLabelFont handles the console panel. Each control listed after it becomes
                // Arial one point smaller than its current size, so 10-point text becomes 9-point,
                // with the style kept.
                resizeLabelFont(panelKcastConsole);
                labelDateTime.Font = new System.Drawing.Font("Arial", labelDateTime.Font.Size - 1, labelDateTime.Font.Style);
                labelBid1.Font = new System.Drawing.Font("Arial", labelBid1.Font.Size - 1, labelBid1.Font.Style);
                labelAsk1.Font = new System.Drawing.Font("Arial", labelAsk1.Font.Size - 1, labelAsk1.Font.Style);
                labelBoth.Font = new System.Drawing.Font("Arial", labelBoth.Font.Size - 1, labelBoth.Font.Style);
                labelFeedback.Font = new System.Drawing.Font("Arial", labelFeedback.Font.Size - 1, labelFeedback.Font.Style);
                labelTelbenoServices.Font = new System.Drawing.Font("Arial", labelTelbenoServices.Font.Size - 1, labelTelbenoServices.Font.Style);
                labelConfiguration.Font = new System.Drawing.Font("Arial", labelConfiguration.Font.Size - 1, labelConfiguration.Font.Style);
                labelAboutKcast.Font = new System.Drawing.Font("Arial", labelAboutKcast.Font.Size - 1, labelAboutKcast.Font.Style);
                labelPM.Font = new System.Drawing.Font("Arial", labelPM.Font.Size - 1, labelPM.Font.Style);
                labelPMOff.Font = new System.Drawing.Font("Arial", labelPMOff.Font.Size - 1, labelPMOff.Font.Style);
                labelBM.Font = new System.Drawing.Font("Arial", labelBM.Font.Size - 1, labelBM.Font.Style);
                labelBMOff.Font = new System.Drawing.Font("Arial", labelBMOff.Font.Size - 1, labelBMOff.Font.Style);
                labelOilIndices.Font = new System.Drawing.Font("Arial", labelOilIndices.Font.Size - 1, labelOilIndices.Font.Style);
                labelOilIndicesOff.Font = new System.Drawing.Font("Arial", labelOilIndicesOff.Font.Size - 1, labelOilIndicesOff.Font.Style);
                labelCurrencies.Font = new System.Drawing.Font("Arial", labelCurrencies.Font.Size - 1, labelCurrencies.Font.Style);
                labelCurrenciesOff.Font = new System.Drawing.Font("Arial", labelCurrenciesOff.Font.Size - 1, labelCurrenciesOff.Font.Style);
                labelCurrUSD.Font = new System.Drawing.Font("Arial", labelCurrUSD.Font.Size - 1, labelCurrUSD.Font.Style);
                labelCurrXUSD.Font = new System.Drawing.Font("Arial", labelCurrXUSD.Font.Size - 1, labelCurrXUSD.Font.Style);
                // On large-DPI screens the currency bid/ask panel is moved to a fixed position.
                panelCurrencyBidAsk.Location =new System.Drawing.Point(863, 128);
                button24hrs.Font = new System.Drawing.Font("Arial", button24hrs.Font.Size - 1, button24hrs.Font.Style);
                button6Months.Font = new System.Drawing.Font("Arial", button6Months.Font.Size - 1, button6Months.Font.Style);
            }
        }

        /// <summary>
        /// Hides the console and shows the splash on a thread-pool thread, which pumps messages
        /// until done turns true. This thread sleeps 3000 ms, then sets done and shows and
        /// activates the console. The lambda captures the local done, so the write here is what
        /// ends the worker's loop.
        /// </summary>
        private void doSplash()
        {
            // Splash screen thread
            Hide();
            bool done = false;
            ThreadPool.QueueUserWorkItem(x =>
            {
                using (KcastSplashScreen splashScreen = new KcastSplashScreen(BigResolution))
                {
                    splashScreen.Show();
                    while (!done)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // The splash is closed on the worker thread that created it, and the using
                    // block then disposes it.
                    splashScreen.Close();
                }
            });
            // A poor-man's pause
            System.Threading.Thread.Sleep(3000);

            // Load kcast
            done = true;
            Show();
            Activate();
        }
        /// <summary>
        /// Restores the normal icon and inactive text color. Each label shares this handler with
        /// its image, so leaving either one resets both. A sender outside the four pairs changes
        /// nothing.
        /// </summary>
        private void button_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == labelConfiguration || sender == imageLabelConfiguration)
            {
                imageLabelConfiguration.BackgroundImage = FenveTo.Properties.Resources.icon_tab_cog;
                labelConfiguration.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == labelFeedback || sender == imageLabelFeedback)
            {
                imageLabelFeedback.BackgroundImage = FenveTo.Properties.Resources.icon_tab_feedback;
                labelFeedback.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == labelTelbenoServices || sender == imageLabelTelbenoServices)
            {
                imageLabelTelbenoServices.BackgroundImage = FenveTo.Properties.Resources.icon_tab_services;
                labelTelbenoServices.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
            else if (sender == labelAboutKcast || sender == imageLabelAboutKcast)
            {
                imageLabelAboutKcast.BackgroundImage = FenveTo.Properties.Resources.icon_tab_kcast;
                labelAboutKcast.ForeColor = KcastHelperClass.InactiveButtonColor;
            }
        }
        /// <summary>
        /// The hover counterpart of button_MouseLeave: it swaps in the focused icon and the
        /// enabled-tab text color for the label/image pair under the pointer.
        /// </summary>
        private void button_MouseHover(object sender, System.EventArgs e)
        {
            if (sender == labelConfiguration || sender == imageLabelConfiguration)
            {
                imageLabelConfiguration.BackgroundImage = FenveTo.Properties.Resources.icon_tab_cog_focused;
                labelConfiguration.ForeColor = KcastHelperClass.EnabledTabTextColor;
            }
            else if (sender == labelFeedback || sender == imageLabelFeedback)
            {
                imageLabelFeedback.BackgroundImage = FenveTo.Properties.Resources.icon_tab_feedback_focused;
                labelFeedback.ForeColor = KcastHelperClass.EnabledTabTextColor;
            }
            else if (sender == labelTelbenoServices || sender == imageLabelTelbenoServices)
            {
                imageLabelTelbenoServices.BackgroundImage = FenveTo.Properties.Resources.icon_tab_services_focused;
                labelTelbenoServices.ForeColor = KcastHelperClass.EnabledTabTextColor;
            }
            else if (sender == labelAboutKcast || sender == imageLabelAboutKcast)
            {
                imageLabelAboutKcast.BackgroundImage = FenveTo.Properties.Resources.icon_tab_kcast_focused;
                labelAboutKcast.ForeColor = KcastHelperClass.EnabledTabTextColor;
            }
        }
        /// <summary>
        /// The exit picture does not quit. It minimizes, first showing the shutdown tip dialog when
        /// the registry flag asks for it. ShowDialog blocks, so the minimize runs only after the
        /// tip is dismissed. The help picture opens the reference guide address through the shell.
        /// </summary>
        private void pictureBox_Click(object sender, System.EventArgs e)
        {
            if (sender == pictureBoxExit)
            {
                // show tip
                if (registryInfo.ShutdownTip)
                {
                    using (KcastShutdownForm dialogForm = new KcastShutdownForm())
                    {
                        dialogForm.KcastConsole = this;
                        dialogForm.ShowDialog(this);
                        minimizeKcastConsole();
                    }
                }
                else
                {
                    minimizeKcastConsole();
                }
            }
            else if (sender == pictureBoxMinimize)
            {
                minimizeKcastConsole();
            }
            else if (sender == pictureBoxHelp)
            {
                Process.Start(FenveTo.Properties.Resources.ReferenceGuideUrl);
            }
        }
        /// <summary>
        /// The dummy form is started before the console hides and activated afterwards, so another
        /// window of this program becomes active once the console is gone.
        /// </summary>
        private void minimizeKcastConsole()
        {
            StartKcastDummyForm();
            // IsHiding is raised only for the duration of the Hide call and dropped right after
            // it.
            IsHiding = true;
            Hide();
            IsHiding = false;
            activateKcastDummyForm();
            // value will be set to displayed when we open a menu selection
            isConsoleDisplayed = false;
        }
        /// <summary>
        /// Starts true and stays true until the first minimize.
        /// shutdownKcastToolStripMenuItem_Click sets it to true again before Close.
        /// </summary>
        public bool IsHiding = true;
        /// <summary>
        /// Puts back the normal image of the exit, help or minimize picture; pictureBox_MouseHover
        /// below swaps in the selected image for the same three.
        /// </summary>
        private void pictureBox_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == pictureBoxExit)
            {
                pictureBoxExit.Image = FenveTo.Properties.Resources.btn_close;
            }
            else if (sender == pictureBoxHelp)
            {
                pictureBoxHelp.Image = FenveTo.Properties.Resources.btn_help;
            }
            else if (sender == pictureBoxMinimize)
            {
                pictureBoxMinimize.Image = FenveTo.Properties.Resources.btn_minimize;
            }
        }
        private void pictureBox_MouseHover(object sender, System.EventArgs e)
        {
            if (sender == pictureBoxExit)
            {
                pictureBoxExit.Image = FenveTo.Properties.Resources.btn_close_selected;
            }
            else if (sender == pictureBoxHelp)
            {
                pictureBoxHelp.Image = FenveTo.Properties.Resources.btn_help_selected;
            }
            else if (sender == pictureBoxMinimize)
            {
                pictureBoxMinimize.Image = FenveTo.Properties.Resources.btn_minimize_selected;
            }
        }
        
        bool firstLoad = true;

        /// <summary>
        /// If any popup is already open, it is only brought forward and no new form is built.
        /// Otherwise the chosen dialog is created, centered on the console, shown modally, and
        /// disposed after it closes. The Config case passes the minimum refresh rate from
        /// KcastHelperClass to the new form.
        /// </summary>
        private void openPopupForms(enumPopups ePopupWindow)
        {
            // user clicks on the same menu item before the popup window closes, bring the window to top
            if (checkOpenPopups()) { return;}
            
            switch (ePopupWindow)
            {
                case enumPopups.Config:
                    configForm = new KcastConfigForm(KcastHelperClass.ReadMinimumRefreshRate());
                    configForm.StartPosition = FormStartPosition.CenterParent;
                    configForm.BringToFront();
                    // ShowDialog blocks until the popup closes, so the Activate call below runs
                    // only after it is gone. Each call builds a fresh form instance and disposes
                    // it once it is closed.
                    configForm.ShowDialog(this);
                    configForm.Activate();
                    configForm.Dispose();
                    break;

                case enumPopups.FeedBack:
                    // The feedback, services and about dialogs receive BigResolution in their
                    // constructors.
                    frmFeedBackForm = new FeedBackForm(BigResolution);
                    frmFeedBackForm.StartPosition = FormStartPosition.CenterParent;
                    frmFeedBackForm.BringToFront();
                    frmFeedBackForm.ShowDialog(this);
                    frmFeedBackForm.Activate();
                    frmFeedBackForm.Dispose();
                    break;

                case enumPopups.TelbenoProducts:
                    frmTelbenoServices = new TelbenoServicesForm(BigResolution);
                    frmTelbenoServices.StartPosition = FormStartPosition.CenterParent;
                    frmTelbenoServices.BringToFront();
                    frmTelbenoServices.ShowDialog(this);
                    frmTelbenoServices.Activate();
                    frmTelbenoServices.Dispose();
                    break;

                case enumPopups.AboutKcast:
                    frmAboutKcast = new KcastAboutForm(BigResolution);
                    frmAboutKcast.StartPosition = FormStartPosition.CenterParent;
                    frmAboutKcast.BringToFront();
                    frmAboutKcast.ShowDialog(this);
                    frmAboutKcast.Activate();
                    frmAboutKcast.Dispose();
                    break;
            }

        }
        /// <summary>
        /// Check if one of the popups is open
        /// </summary>
        /// <returns></returns>
        private Boolean checkOpenPopups()
        {
            // Checks run in a fixed order: About, Config, Feedback, Services. The first popup
            // whose field is set and whose class-wide OpenedInstance flag is true gets activated.
            // openPopupForms never sets these fields back to null after Dispose, so the static
            // flag decides whether a popup counts as open.
            if (frmAboutKcast != null && KcastAboutForm.OpenedInstance)
            {
                frmAboutKcast.Activate();
                return true;
            }
            else if (configForm != null && KcastConfigForm.OpenedInstance)
            {
                configForm.Activate();
                return true;
            }
            else if (frmFeedBackForm != null && FeedBackForm.OpenedInstance)
            {
                frmFeedBackForm.Activate();
                return true;
            }
            else if (frmTelbenoServices != null && TelbenoServicesForm.OpenedInstance)
            {
                frmTelbenoServices.Activate();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// These menu and label handlers only choose which popup openPopupForms should show. The
        /// context menu and the console labels lead to the same four dialogs.
        /// </summary>
        private void toolStripMenuItemTelbenoServices_Click(object sender, EventArgs e)
        {
            openPopupForms(enumPopups.TelbenoProducts);
        }
        private void toolStripMenuItemAboutKcast_Click(object sender, EventArgs e)
        {
            openPopupForms(enumPopups.AboutKcast);
        }
        private void toolStripMenuItemFeedback_Click(object sender, EventArgs e)
        {
            openPopupForms(enumPopups.FeedBack);
        }
        /// <summary>
        /// Opens the same reference guide address as the help picture.
        /// </summary>
        private void toolStripMenuItemReferenceGuide_Click(object sender, EventArgs e)
        {
            Process.Start(FenveTo.Properties.Resources.ReferenceGuideUrl);
        }
        private void toolStripMenuItemConfigureKcast_Click(object sender, EventArgs e)
        {
            openPopupForms(enumPopups.Config);
        }
        private void labelFeedback_Click(object sender, System.EventArgs e)
        {
            openPopupForms(enumPopups.FeedBack);
        }
        private void labelTelbenoService_Click(object sender, System.EventArgs e)
        {
            openPopupForms(enumPopups.TelbenoProducts);
        }
        private void labelAboutKcast_Click(object sender, EventArgs e)
        {
            openPopupForms(enumPopups.AboutKcast);
        }
        private void labelConfiguration_Click(object sender, System.EventArgs e)
        {
            openPopupForms(enumPopups.Config);
        }
        /// <summary>
        /// Each chart menu item maps to its category's Selected... setter, which stores the tab and
        /// the item and redraws. The method then scrolls the item into view and makes the console
        /// visible and active. A sender that matches no item still shows the console with its
        /// previous selection.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (sender == goldChartToolStripMenuItem) { SelectedPreciousMetals = KcastHelperClass.enumPreciousMetals.au; }
            else if (sender == silverChartsToolStripMenuItem) { SelectedPreciousMetals = KcastHelperClass.enumPreciousMetals.ag; }
            else if (sender == platinumChartsToolStripMenuItem) { SelectedPreciousMetals = KcastHelperClass.enumPreciousMetals.pt; }
            else if (sender == palladiumChartsToolStripMenuItem) { SelectedPreciousMetals = KcastHelperClass.enumPreciousMetals.pd; }
            else if (sender == rhodiumChartsToolStripMenuItem) { SelectedPreciousMetals = KcastHelperClass.enumPreciousMetals.rh; }
            else if (sender == copperToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.cu; }
            else if (sender == nickelToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.ni; }
            else if (sender == aluminumToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.al; }
            else if (sender == zincToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.zn; }
            else if (sender == leadToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.pb; }
            else if (sender == uraniumToolStripMenuItem) { SelectedBaseMetals = KcastHelperClass.enumBaseMetals.ur; }
            else if (sender == crudeOilToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.CL; }
            else if (sender == DJIAToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.DJI; }
            else if (sender == NASDAQToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.IXIC; }
            else if (sender == SP500ToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.SPX; }
            else if (sender == USDIndexToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.USDX; }
            else if (sender == NYSEToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.NYA; }
            else if (sender == TSXToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.GSPTSE; }
            else if (sender == NIKKEIToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.N225; }
            else if (sender == XAUToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.XAU; }
            else if (sender == HUIToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.HUI; }
            else if (sender == GOXToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.GOX; }
            else if (sender == JSEGoldToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.JGLDX; }
            else if (sender == TSXGoldToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.SPTTGD; }
            else if (sender == GFMSToolStripMenuItem) { SelectedOilIndices = KcastHelperClass.enumOilIndices.GFMS; }
            else if (sender == CADToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.CAD; }
            else if (sender == INRToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.INR; }
            else if (sender == AUDToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.AUD; }
            else if (sender == EURToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.EUR; }
            else if (sender == GBPToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.GBP; }
            else if (sender == JPYToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.JPY; }
            else if (sender == CHFToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.CHF; }
            else if (sender == ZARToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.ZAR; }
            else if (sender == CNYToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.CNY; }
            else if (sender == BRLToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.BRL; }
            else if (sender == MXNToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.MXN; }
            else if (sender == HKDToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.HKD; }
            else if (sender == RUBToolStripMenuItem) { SelectedCurrencies = KcastHelperClass.enumCurrencies.RUB; }
            PanelScrollIntoView();
            Visible = true;
            StartPosition = FormStartPosition.CenterScreen;
            Activate();
        }
        /// <summary>
        /// Repaints the chart picture box, then reloads prices and market status. The constructor
        /// runs the same price update with false instead of true.
        /// </summary>
        private void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            pictureBoxChart.Refresh();
            updateLiveItemsPrices(true);
            updateMarketStatus();
        }
        /// <summary>
        /// url stays null for any other sender, so nothing is launched.
        /// </summary>
        private void TelbenoWebLinkLabels_Click(object sender, System.EventArgs e)
        {
            string url = null;
            if (sender == linkToTelbeno) { url = FenveTo.Properties.Resources.Url_TelbenoSite; }
            else if (sender == linkLabelOnlineStore || sender == onlineStoreToolStripMenuItem) { url = FenveTo.Properties.Resources.Url_TelbenoOnlineStore; }
            if (!String.IsNullOrEmpty(url)) { Process.Start(url); }
        }
        /// <summary>
        /// Finds a taskbar form by item name and bid/ask side; itemType only picks which counter to
        /// decrement. The result is false when a match exists and disposeForm is false. It is true
        /// otherwise: when there is no list, no match, or a match that was removed, closed and
        /// disposed. Example: with disposeForm true and a match found, the form leaves the list,
        /// its type's count drops from 2 to 1, and true is returned.
        /// </summary>
        private Boolean IsTaskbarFormDisposed(KcastHelperClass.enumItemTypes itemType, String itemName,
            KcastHelperClass.enumBidAsk eBidAsk, Boolean disposeForm)
        {
            Boolean returnValue = true;
            TaskbarForm formToDelete = null;
            if (taskbarFormList != null)
            {
                foreach (TaskbarForm taskbarForm in taskbarFormList)
                {
                    // Removal waits until after the loop, because changing a List during foreach
                    // throws. The break keeps only the first match.
                    if (taskbarForm.PriceInfo.ItemName == itemName && taskbarForm.eBidAsk == eBidAsk)
                    {
                        formToDelete = taskbarForm;
                        returnValue = false;
                        break;
                    }
                }
                if (disposeForm && formToDelete != null)
                {
                    taskbarFormList.Remove(formToDelete);
                    formToDelete.Close();
                    formToDelete.Dispose();
                    returnValue = true;
                    // decrement instance count
                    iconsCount[(int)itemType]--;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// On exit event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The finally block ensures that base.OnFormClosing still runs and raises FormClosing
            // even if saving the settings throws. The exception is not caught, so it still
            // propagates.
            try
            {
                // save kcast settings to registry
                saveUserSelections();
            }
            finally
            {
                base.OnFormClosing(e);
            }
        }
        /// <summary>
        /// Each time the console loses activation the dummy form is activated. The base call comes
        /// first, so Deactivate subscribers are notified before that happens.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // start a dummy form that takes focus
            activateKcastDummyForm();
        }
        /// <summary>
        /// Unlike the exit picture, this really closes the console, which leads to OnFormClosing
        /// and the settings save.
        /// </summary>
        private void shutdownKcastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IsHiding = true;
            Close();
        }
        private void toolStripMenuItemRearrangeIcons_Click(object sender, EventArgs e)
        {
            rearrangeTaskbarIcons(false);
        }
        /// <summary>
        /// False when MinimizeOnStart hides the console at startup or after a minimize; each
        /// selection setter sets it back to true.
        /// </summary>
        private bool isConsoleDisplayed = true;
        private string chartUrl = "";
        private string setupUri = "";
        /// <summary>
        /// One counter per item category, indexed by the category's integer value;
        /// IsTaskbarFormDisposed decrements it.
        /// </summary>
        private int[] iconsCount = new int[4];
        private RegistryInfoClass registryInfo;
        /// <summary>
        /// Open taskbar forms. A null list is treated by IsTaskbarFormDisposed as having no forms.
        /// </summary>
        private List<TaskbarForm> taskbarFormList;
        private List<ItemDetails> PreciousMetalsControlList;
        private List<ItemDetails> BaseMetalsControlList;
        private List<ItemDetails> OilIndicesControlList;
        private List<ItemDetails> CurrenciesControlList;
        private List<PriceInfoClass> _priceInfoList;
        /// <summary>
        /// The latest instance of each popup. openPopupForms does not clear these fields after
        /// Dispose, and checkOpenPopups reads them together with each class's OpenedInstance flag.
        /// </summary>
        private KcastConfigForm configForm;
        private FeedBackForm frmFeedBackForm;
        private TelbenoServicesForm frmTelbenoServices;
        private KcastAboutForm frmAboutKcast;
        private bool isRearrangeIcon = false;
        private bool isTimerActive = false;
        /// <summary>
        /// Control returned by the last redraw that a Selected... setter triggered.
        /// </summary>
        private ItemDetails itemToScrollView;
        private int reminderTick = 0;
        private string upgradeVersion = "";
        /// <summary>
        /// True above 96 DPI; read by the taskbar and configuration forms for their layout.
        /// </summary>
        public bool BigResolution = false;
        /// <summary>
        /// Handed to every taskbar form before its update; true suppresses the next flash.
        /// </summary>
        public bool FirstFlash = false;
    }
}
