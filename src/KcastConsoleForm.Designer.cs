namespace FenveTo
{
    partial class KcastConsoleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KcastConsoleForm));
            this.priceUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutKcastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipText = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripMenuItemTelbenoProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownKcastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRearrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemConfigureKcast = new System.Windows.Forms.ToolStripMenuItem();
            this.kcastContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.onlineStoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goldChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silverChartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.platinumChartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.palladiumChartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rhodiumChartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nickelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aluminumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zincToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uraniumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crudeOilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.DJIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NASDAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SP500ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.USDIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NYSEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NIKKEIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.XAUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GOXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JSEGoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSXGoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.GFMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.INRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AUDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EURToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GBPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JPYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CHFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CNYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BRLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MXNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HKDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReferenceGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.kcastNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.upgradeTimer = new System.Windows.Forms.Timer(this.components);
            this.optionalReminderTimer = new System.Windows.Forms.Timer(this.components);
            this.internetConnectionTimer = new System.Windows.Forms.Timer(this.components);
            this.panelKcastConsole = new FenveTo.backgroundPanel();
            this.imageLabelAboutKcast = new System.Windows.Forms.PictureBox();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.pictureBoxExit = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.labelTelbenoServices = new System.Windows.Forms.Label();
            this.labelAboutKcast = new System.Windows.Forms.Label();
            this.panelPMData = new System.Windows.Forms.Panel();
            this.separator0 = new System.Windows.Forms.Panel();
            this.panelBidAsk = new System.Windows.Forms.Panel();
            this.labelBid2 = new System.Windows.Forms.Label();
            this.labelAsk2 = new System.Windows.Forms.Label();
            this.panelCurrencyBidAsk = new System.Windows.Forms.Panel();
            this.labelX_1USD = new System.Windows.Forms.Label();
            this.labelXUSD_1 = new System.Windows.Forms.Label();
            this.linkLabelOnlineStore = new System.Windows.Forms.LinkLabel();
            this.tabCurrencies = new System.Windows.Forms.Panel();
            this.labelCurrencies = new System.Windows.Forms.Label();
            this.imageCurr = new System.Windows.Forms.Panel();
            this.tabOilIndices = new System.Windows.Forms.Panel();
            this.labelOilIndices = new System.Windows.Forms.Label();
            this.imageOil = new System.Windows.Forms.Panel();
            this.tabBaseMetals = new System.Windows.Forms.Panel();
            this.labelBM = new System.Windows.Forms.Label();
            this.imageBM = new System.Windows.Forms.Panel();
            this.comboBoxCurrency = new System.Windows.Forms.ComboBox();
            this.labelUpdateAt = new System.Windows.Forms.Label();
            this.comboBoxUOM_PM = new System.Windows.Forms.ComboBox();
            this.tabPreciousMetals = new System.Windows.Forms.Panel();
            this.labelPM = new System.Windows.Forms.Label();
            this.imagePM = new System.Windows.Forms.Panel();
            this.pictureBoxChart = new System.Windows.Forms.PictureBox();
            this.labelOilPrice = new System.Windows.Forms.Label();
            this.panelMetalHeader = new System.Windows.Forms.Panel();
            this.labelAsk1 = new System.Windows.Forms.Label();
            this.labelBoth = new System.Windows.Forms.Label();
            this.labelBid1 = new System.Windows.Forms.Label();
            this.comboBoxUOM_BM = new System.Windows.Forms.ComboBox();
            this.groupBMIcons = new System.Windows.Forms.CheckBox();
            this.groupCurrIcons = new System.Windows.Forms.CheckBox();
            this.groupOilIcons = new System.Windows.Forms.CheckBox();
            this.groupIconsLabel = new System.Windows.Forms.Label();
            this.groupPMIcons = new System.Windows.Forms.CheckBox();
            this.panelOilData = new System.Windows.Forms.Panel();
            this.panelCurrData = new System.Windows.Forms.Panel();
            this.panelBMData = new System.Windows.Forms.Panel();
            this.linkToTelbeno = new System.Windows.Forms.LinkLabel();
            this.panelChartPeriods = new System.Windows.Forms.Panel();
            this.button60Days = new System.Windows.Forms.Button();
            this.button24hrs = new System.Windows.Forms.Button();
            this.button3Days = new System.Windows.Forms.Button();
            this.button6Months = new System.Windows.Forms.Button();
            this.button30Days = new System.Windows.Forms.Button();
            this.button10Years = new System.Windows.Forms.Button();
            this.button1Year = new System.Windows.Forms.Button();
            this.button5Years = new System.Windows.Forms.Button();
            this.labelViewTaskbar = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panelBanner = new System.Windows.Forms.Panel();
            this.webBrowserFlash1 = new System.Windows.Forms.WebBrowser();
            this.webBrowserFlash2 = new System.Windows.Forms.WebBrowser();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelItemName = new System.Windows.Forms.Label();
            this.imageLabelConfiguration = new System.Windows.Forms.PictureBox();
            this.imageLabelFeedback = new System.Windows.Forms.PictureBox();
            this.imageLabelTelbenoServices = new System.Windows.Forms.PictureBox();
            this.labelNoInternet = new System.Windows.Forms.Label();
            this.labelConfiguration = new System.Windows.Forms.Label();
            this.labelFeedback = new System.Windows.Forms.Label();
            this.labelPercentChange = new System.Windows.Forms.Label();
            this.labelChartDisplayed = new System.Windows.Forms.Label();
            this.labelMarketTime = new System.Windows.Forms.Label();
            this.separator1 = new System.Windows.Forms.Panel();
            this.separator2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelChange = new System.Windows.Forms.Label();
            this.labelPMOff = new System.Windows.Forms.Label();
            this.labelBMOff = new System.Windows.Forms.Label();
            this.panelCurrencyHeader = new System.Windows.Forms.Panel();
            this.labelCurrUSD = new System.Windows.Forms.Label();
            this.labelCurrXUSD = new System.Windows.Forms.Label();
            this.labelOilIndicesOff = new System.Windows.Forms.Label();
            this.labelCurrenciesOff = new System.Windows.Forms.Label();
            this.imagePMOff = new System.Windows.Forms.Panel();
            this.imageBMOff = new System.Windows.Forms.Panel();
            this.imageOilOff = new System.Windows.Forms.Panel();
            this.imageCurrOff = new System.Windows.Forms.Panel();
            this.kcastContextMenuStrip.SuspendLayout();
            this.panelKcastConsole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelAboutKcast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.panelBidAsk.SuspendLayout();
            this.panelCurrencyBidAsk.SuspendLayout();
            this.tabCurrencies.SuspendLayout();
            this.tabOilIndices.SuspendLayout();
            this.tabBaseMetals.SuspendLayout();
            this.tabPreciousMetals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChart)).BeginInit();
            this.panelMetalHeader.SuspendLayout();
            this.panelChartPeriods.SuspendLayout();
            this.panelBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelTelbenoServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelCurrencyHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // priceUpdateTimer
            // 
            this.priceUpdateTimer.Enabled = true;
            this.priceUpdateTimer.Interval = 15000;
            this.priceUpdateTimer.Tick += new System.EventHandler(this.priceUpdateTimer_Tick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // aboutKcastToolStripMenuItem
            // 
            this.aboutKcastToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_kcast_21x21;
            this.aboutKcastToolStripMenuItem.Name = "aboutKcastToolStripMenuItem";
            resources.ApplyResources(this.aboutKcastToolStripMenuItem, "aboutKcastToolStripMenuItem");
            this.aboutKcastToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAboutKcast_Click);
            // 
            // toolStripMenuItemFeedback
            // 
            this.toolStripMenuItemFeedback.Image = global::FenveTo.Properties.Resources.option_feedback_21x21;
            this.toolStripMenuItemFeedback.Name = "toolStripMenuItemFeedback";
            resources.ApplyResources(this.toolStripMenuItemFeedback, "toolStripMenuItemFeedback");
            // 
            // toolStripMenuItemTelbenoProducts
            // 
            this.toolStripMenuItemTelbenoProducts.Image = global::FenveTo.Properties.Resources.option_telbeno_21x21;
            this.toolStripMenuItemTelbenoProducts.Name = "toolStripMenuItemTelbenoProducts";
            resources.ApplyResources(this.toolStripMenuItemTelbenoProducts, "toolStripMenuItemTelbenoProducts");
            // 
            // shutdownKcastToolStripMenuItem
            // 
            this.shutdownKcastToolStripMenuItem.Image = global::FenveTo.Properties.Resources.delete2;
            this.shutdownKcastToolStripMenuItem.Name = "shutdownKcastToolStripMenuItem";
            resources.ApplyResources(this.shutdownKcastToolStripMenuItem, "shutdownKcastToolStripMenuItem");
            this.shutdownKcastToolStripMenuItem.Click += new System.EventHandler(this.shutdownKcastToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRearrangeIcons
            // 
            this.toolStripMenuItemRearrangeIcons.Image = global::FenveTo.Properties.Resources.rearrange1;
            this.toolStripMenuItemRearrangeIcons.Name = "toolStripMenuItemRearrangeIcons";
            resources.ApplyResources(this.toolStripMenuItemRearrangeIcons, "toolStripMenuItemRearrangeIcons");
            this.toolStripMenuItemRearrangeIcons.Click += new System.EventHandler(this.toolStripMenuItemRearrangeIcons_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemConfigureKcast
            // 
            this.toolStripMenuItemConfigureKcast.Image = global::FenveTo.Properties.Resources.option_cog_21x21;
            this.toolStripMenuItemConfigureKcast.Name = "toolStripMenuItemConfigureKcast";
            resources.ApplyResources(this.toolStripMenuItemConfigureKcast, "toolStripMenuItemConfigureKcast");
            // 
            // kcastContextMenuStrip
            // 
            this.kcastContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineStoreToolStripMenuItem,
            this.toolStripSeparator3,
            this.pmToolStripMenuItem,
            this.bmToolStripMenuItem,
            this.oilToolStripMenuItem,
            this.currToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemConfigureKcast,
            this.toolStripMenuItemFeedback,
            this.toolStripMenuItemTelbenoProducts,
            this.aboutKcastToolStripMenuItem,
            this.toolStripMenuItemReferenceGuide,
            this.toolStripMenuItemRearrangeIcons,
            this.toolStripSeparator1,
            this.shutdownKcastToolStripMenuItem});
            this.kcastContextMenuStrip.Name = "kcastContextMenuStrip";
            this.kcastContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.kcastContextMenuStrip, "kcastContextMenuStrip");
            // 
            // onlineStoreToolStripMenuItem
            // 
            resources.ApplyResources(this.onlineStoreToolStripMenuItem, "onlineStoreToolStripMenuItem");
            this.onlineStoreToolStripMenuItem.Name = "onlineStoreToolStripMenuItem";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // pmToolStripMenuItem
            // 
            this.pmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goldChartToolStripMenuItem,
            this.silverChartsToolStripMenuItem,
            this.platinumChartsToolStripMenuItem,
            this.palladiumChartsToolStripMenuItem,
            this.rhodiumChartsToolStripMenuItem});
            this.pmToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_pm_21x21;
            this.pmToolStripMenuItem.Name = "pmToolStripMenuItem";
            resources.ApplyResources(this.pmToolStripMenuItem, "pmToolStripMenuItem");
            // 
            // goldChartToolStripMenuItem
            // 
            resources.ApplyResources(this.goldChartToolStripMenuItem, "goldChartToolStripMenuItem");
            this.goldChartToolStripMenuItem.Name = "goldChartToolStripMenuItem";
            // 
            // silverChartsToolStripMenuItem
            // 
            resources.ApplyResources(this.silverChartsToolStripMenuItem, "silverChartsToolStripMenuItem");
            this.silverChartsToolStripMenuItem.Name = "silverChartsToolStripMenuItem";
            // 
            // platinumChartsToolStripMenuItem
            // 
            resources.ApplyResources(this.platinumChartsToolStripMenuItem, "platinumChartsToolStripMenuItem");
            this.platinumChartsToolStripMenuItem.Name = "platinumChartsToolStripMenuItem";
            // 
            // palladiumChartsToolStripMenuItem
            // 
            resources.ApplyResources(this.palladiumChartsToolStripMenuItem, "palladiumChartsToolStripMenuItem");
            this.palladiumChartsToolStripMenuItem.Name = "palladiumChartsToolStripMenuItem";
            // 
            // rhodiumChartsToolStripMenuItem
            // 
            resources.ApplyResources(this.rhodiumChartsToolStripMenuItem, "rhodiumChartsToolStripMenuItem");
            this.rhodiumChartsToolStripMenuItem.Name = "rhodiumChartsToolStripMenuItem";
            // 
            // bmToolStripMenuItem
            // 
            this.bmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copperToolStripMenuItem,
            this.nickelToolStripMenuItem,
            this.aluminumToolStripMenuItem,
            this.zincToolStripMenuItem,
            this.leadToolStripMenuItem,
            this.uraniumToolStripMenuItem});
            this.bmToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_bm_21x21;
            this.bmToolStripMenuItem.Name = "bmToolStripMenuItem";
            resources.ApplyResources(this.bmToolStripMenuItem, "bmToolStripMenuItem");
            // 
            // copperToolStripMenuItem
            // 
            resources.ApplyResources(this.copperToolStripMenuItem, "copperToolStripMenuItem");
            this.copperToolStripMenuItem.Name = "copperToolStripMenuItem";
            // 
            // nickelToolStripMenuItem
            // 
            resources.ApplyResources(this.nickelToolStripMenuItem, "nickelToolStripMenuItem");
            this.nickelToolStripMenuItem.Name = "nickelToolStripMenuItem";
            // 
            // aluminumToolStripMenuItem
            // 
            resources.ApplyResources(this.aluminumToolStripMenuItem, "aluminumToolStripMenuItem");
            this.aluminumToolStripMenuItem.Name = "aluminumToolStripMenuItem";
            // 
            // zincToolStripMenuItem
            // 
            resources.ApplyResources(this.zincToolStripMenuItem, "zincToolStripMenuItem");
            this.zincToolStripMenuItem.Name = "zincToolStripMenuItem";
            // 
            // leadToolStripMenuItem
            // 
            resources.ApplyResources(this.leadToolStripMenuItem, "leadToolStripMenuItem");
            this.leadToolStripMenuItem.Name = "leadToolStripMenuItem";
            // 
            // uraniumToolStripMenuItem
            // 
            resources.ApplyResources(this.uraniumToolStripMenuItem, "uraniumToolStripMenuItem");
            this.uraniumToolStripMenuItem.Name = "uraniumToolStripMenuItem";
            // 
            // oilToolStripMenuItem
            // 
            this.oilToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.crudeOilToolStripMenuItem,
            this.toolStripMenuItem1,
            this.DJIAToolStripMenuItem,
            this.NASDAQToolStripMenuItem,
            this.SP500ToolStripMenuItem,
            this.USDIndexToolStripMenuItem,
            this.NYSEToolStripMenuItem,
            this.TSXToolStripMenuItem,
            this.NIKKEIToolStripMenuItem,
            this.toolStripSeparator4,
            this.XAUToolStripMenuItem,
            this.HUIToolStripMenuItem,
            this.GOXToolStripMenuItem,
            this.JSEGoldToolStripMenuItem,
            this.TSXGoldToolStripMenuItem,
            this.toolStripSeparator5,
            this.GFMSToolStripMenuItem});
            this.oilToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_oil_21x21;
            this.oilToolStripMenuItem.Name = "oilToolStripMenuItem";
            resources.ApplyResources(this.oilToolStripMenuItem, "oilToolStripMenuItem");
            // 
            // crudeOilToolStripMenuItem
            // 
            resources.ApplyResources(this.crudeOilToolStripMenuItem, "crudeOilToolStripMenuItem");
            this.crudeOilToolStripMenuItem.Name = "crudeOilToolStripMenuItem";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // DJIAToolStripMenuItem
            // 
            this.DJIAToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.DJIAToolStripMenuItem.Name = "DJIAToolStripMenuItem";
            resources.ApplyResources(this.DJIAToolStripMenuItem, "DJIAToolStripMenuItem");
            // 
            // NASDAQToolStripMenuItem
            // 
            this.NASDAQToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.NASDAQToolStripMenuItem.Name = "NASDAQToolStripMenuItem";
            resources.ApplyResources(this.NASDAQToolStripMenuItem, "NASDAQToolStripMenuItem");
            // 
            // SP500ToolStripMenuItem
            // 
            this.SP500ToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.SP500ToolStripMenuItem.Name = "SP500ToolStripMenuItem";
            resources.ApplyResources(this.SP500ToolStripMenuItem, "SP500ToolStripMenuItem");
            // 
            // USDIndexToolStripMenuItem
            // 
            this.USDIndexToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.USDIndexToolStripMenuItem.Name = "USDIndexToolStripMenuItem";
            resources.ApplyResources(this.USDIndexToolStripMenuItem, "USDIndexToolStripMenuItem");
            // 
            // NYSEToolStripMenuItem
            // 
            this.NYSEToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.NYSEToolStripMenuItem.Name = "NYSEToolStripMenuItem";
            resources.ApplyResources(this.NYSEToolStripMenuItem, "NYSEToolStripMenuItem");
            // 
            // TSXToolStripMenuItem
            // 
            this.TSXToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.TSXToolStripMenuItem.Name = "TSXToolStripMenuItem";
            resources.ApplyResources(this.TSXToolStripMenuItem, "TSXToolStripMenuItem");
            // 
            // NIKKEIToolStripMenuItem
            // 
            this.NIKKEIToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.NIKKEIToolStripMenuItem.Name = "NIKKEIToolStripMenuItem";
            resources.ApplyResources(this.NIKKEIToolStripMenuItem, "NIKKEIToolStripMenuItem");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // XAUToolStripMenuItem
            // 
            this.XAUToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.XAUToolStripMenuItem.Name = "XAUToolStripMenuItem";
            resources.ApplyResources(this.XAUToolStripMenuItem, "XAUToolStripMenuItem");
            // 
            // HUIToolStripMenuItem
            // 
            this.HUIToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.HUIToolStripMenuItem.Name = "HUIToolStripMenuItem";
            resources.ApplyResources(this.HUIToolStripMenuItem, "HUIToolStripMenuItem");
            // 
            // GOXToolStripMenuItem
            // 
            this.GOXToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.GOXToolStripMenuItem.Name = "GOXToolStripMenuItem";
            resources.ApplyResources(this.GOXToolStripMenuItem, "GOXToolStripMenuItem");
            // 
            // JSEGoldToolStripMenuItem
            // 
            this.JSEGoldToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.JSEGoldToolStripMenuItem.Name = "JSEGoldToolStripMenuItem";
            resources.ApplyResources(this.JSEGoldToolStripMenuItem, "JSEGoldToolStripMenuItem");
            // 
            // TSXGoldToolStripMenuItem
            // 
            this.TSXGoldToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.TSXGoldToolStripMenuItem.Name = "TSXGoldToolStripMenuItem";
            resources.ApplyResources(this.TSXGoldToolStripMenuItem, "TSXGoldToolStripMenuItem");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // GFMSToolStripMenuItem
            // 
            this.GFMSToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_chart_oil_indices;
            this.GFMSToolStripMenuItem.Name = "GFMSToolStripMenuItem";
            resources.ApplyResources(this.GFMSToolStripMenuItem, "GFMSToolStripMenuItem");
            // 
            // currToolStripMenuItem
            // 
            this.currToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CADToolStripMenuItem,
            this.INRToolStripMenuItem,
            this.AUDToolStripMenuItem,
            this.EURToolStripMenuItem,
            this.GBPToolStripMenuItem,
            this.JPYToolStripMenuItem,
            this.CHFToolStripMenuItem,
            this.ZARToolStripMenuItem,
            this.CNYToolStripMenuItem,
            this.BRLToolStripMenuItem,
            this.MXNToolStripMenuItem,
            this.HKDToolStripMenuItem,
            this.RUBToolStripMenuItem});
            this.currToolStripMenuItem.Image = global::FenveTo.Properties.Resources.option_currency_21x21;
            this.currToolStripMenuItem.Name = "currToolStripMenuItem";
            resources.ApplyResources(this.currToolStripMenuItem, "currToolStripMenuItem");
            // 
            // CADToolStripMenuItem
            // 
            this.CADToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_CAD;
            this.CADToolStripMenuItem.Name = "CADToolStripMenuItem";
            resources.ApplyResources(this.CADToolStripMenuItem, "CADToolStripMenuItem");
            // 
            // INRToolStripMenuItem
            // 
            this.INRToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_INR;
            this.INRToolStripMenuItem.Name = "INRToolStripMenuItem";
            resources.ApplyResources(this.INRToolStripMenuItem, "INRToolStripMenuItem");
            // 
            // AUDToolStripMenuItem
            // 
            this.AUDToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_AUD;
            this.AUDToolStripMenuItem.Name = "AUDToolStripMenuItem";
            resources.ApplyResources(this.AUDToolStripMenuItem, "AUDToolStripMenuItem");
            // 
            // EURToolStripMenuItem
            // 
            this.EURToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_EUR;
            this.EURToolStripMenuItem.Name = "EURToolStripMenuItem";
            resources.ApplyResources(this.EURToolStripMenuItem, "EURToolStripMenuItem");
            // 
            // GBPToolStripMenuItem
            // 
            this.GBPToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_GBP;
            this.GBPToolStripMenuItem.Name = "GBPToolStripMenuItem";
            resources.ApplyResources(this.GBPToolStripMenuItem, "GBPToolStripMenuItem");
            // 
            // JPYToolStripMenuItem
            // 
            this.JPYToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_JPY;
            this.JPYToolStripMenuItem.Name = "JPYToolStripMenuItem";
            resources.ApplyResources(this.JPYToolStripMenuItem, "JPYToolStripMenuItem");
            // 
            // CHFToolStripMenuItem
            // 
            this.CHFToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_CHF;
            this.CHFToolStripMenuItem.Name = "CHFToolStripMenuItem";
            resources.ApplyResources(this.CHFToolStripMenuItem, "CHFToolStripMenuItem");
            // 
            // ZARToolStripMenuItem
            // 
            this.ZARToolStripMenuItem.Image = global::FenveTo.Properties.Resources.flag_ZAR;
            this.ZARToolStripMenuItem.Name = "ZARToolStripMenuItem";
            resources.ApplyResources(this.ZARToolStripMenuItem, "ZARToolStripMenuItem");
            // 
            // CNYToolStripMenuItem
            // 
            this.CNYToolStripMenuItem.Image = Properties.Resources.flag_CNY;
            this.CNYToolStripMenuItem.Name = "CNYToolStripMenuItem";
            resources.ApplyResources(this.CNYToolStripMenuItem, "CNYToolStripMenuItem");
            // 
            // BRLToolStripMenuItem
            // 
            this.BRLToolStripMenuItem.Image = Properties.Resources.flag_BRL;
            this.BRLToolStripMenuItem.Name = "BRLToolStripMenuItem";
            resources.ApplyResources(this.BRLToolStripMenuItem, "BRLToolStripMenuItem");
            // 
            // MXNToolStripMenuItem
            // 
            this.MXNToolStripMenuItem.Image = Properties.Resources.flag_MXN;
            this.MXNToolStripMenuItem.Name = "MXNToolStripMenuItem";
            resources.ApplyResources(this.MXNToolStripMenuItem, "MXNToolStripMenuItem");
            // 
            // HKDToolStripMenuItem
            // 
            this.HKDToolStripMenuItem.Image = Properties.Resources.flag_HKD;
            this.HKDToolStripMenuItem.Name = "HKDToolStripMenuItem";
            resources.ApplyResources(this.HKDToolStripMenuItem, "HKDToolStripMenuItem");
            // 
            // RUBToolStripMenuItem
            // 
            this.RUBToolStripMenuItem.Image = Properties.Resources.flag_RUB;
            this.RUBToolStripMenuItem.Name = "RUBToolStripMenuItem";
            resources.ApplyResources(this.RUBToolStripMenuItem, "RUBToolStripMenuItem");
            // 
            // toolStripMenuItemReferenceGuide
            // 
            this.toolStripMenuItemReferenceGuide.Image = global::FenveTo.Properties.Resources.option_help_21x21_1;
            this.toolStripMenuItemReferenceGuide.Name = "toolStripMenuItemReferenceGuide";
            resources.ApplyResources(this.toolStripMenuItemReferenceGuide, "toolStripMenuItemReferenceGuide");
            this.toolStripMenuItemReferenceGuide.Click += new System.EventHandler(this.toolStripMenuItemReferenceGuide_Click);
            // 
            // kcastNotifyIcon
            // 
            this.kcastNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.kcastNotifyIcon.ContextMenuStrip = this.kcastContextMenuStrip;
            resources.ApplyResources(this.kcastNotifyIcon, "kcastNotifyIcon");
            // 
            // upgradeTimer
            // 
            this.upgradeTimer.Tick += new System.EventHandler(this.upgradeTimer_Tick);
            // 
            // optionalReminderTimer
            // 
            this.optionalReminderTimer.Tick += new System.EventHandler(this.optionalReminderTimer_Tick);
            // 
            // internetConnectionTimer
            // 
            this.internetConnectionTimer.Enabled = true;
            this.internetConnectionTimer.Interval = 10000;
            this.internetConnectionTimer.Tick += new System.EventHandler(this.internetConnectionTimer_Tick);
            // 
            // panelKcastConsole
            // 
            this.panelKcastConsole.BackColor = System.Drawing.Color.Transparent;
            this.panelKcastConsole.BackgroundImage = global::FenveTo.Properties.Resources.bg_console;
            this.panelKcastConsole.Controls.Add(this.pictureBoxExit);
            this.panelKcastConsole.Controls.Add(this.pictureBoxMinimize);
            this.panelKcastConsole.Controls.Add(this.pictureBoxHelp);
            this.panelKcastConsole.Controls.Add(this.imageLabelAboutKcast);
            this.panelKcastConsole.Controls.Add(this.labelTelbenoServices);
            this.panelKcastConsole.Controls.Add(this.labelAboutKcast);
            this.panelKcastConsole.Controls.Add(this.panelPMData);
            this.panelKcastConsole.Controls.Add(this.separator0);
            this.panelKcastConsole.Controls.Add(this.panelBidAsk);
            this.panelKcastConsole.Controls.Add(this.panelCurrencyBidAsk);
            this.panelKcastConsole.Controls.Add(this.linkLabelOnlineStore);
            this.panelKcastConsole.Controls.Add(this.tabCurrencies);
            this.panelKcastConsole.Controls.Add(this.tabOilIndices);
            this.panelKcastConsole.Controls.Add(this.tabBaseMetals);
            this.panelKcastConsole.Controls.Add(this.comboBoxCurrency);
            this.panelKcastConsole.Controls.Add(this.labelUpdateAt);
            this.panelKcastConsole.Controls.Add(this.comboBoxUOM_PM);
            this.panelKcastConsole.Controls.Add(this.tabPreciousMetals);
            this.panelKcastConsole.Controls.Add(this.pictureBoxChart);
            this.panelKcastConsole.Controls.Add(this.labelOilPrice);
            this.panelKcastConsole.Controls.Add(this.panelMetalHeader);
            this.panelKcastConsole.Controls.Add(this.comboBoxUOM_BM);
            this.panelKcastConsole.Controls.Add(this.groupBMIcons);
            this.panelKcastConsole.Controls.Add(this.groupCurrIcons);
            this.panelKcastConsole.Controls.Add(this.groupOilIcons);
            this.panelKcastConsole.Controls.Add(this.groupIconsLabel);
            this.panelKcastConsole.Controls.Add(this.groupPMIcons);
            this.panelKcastConsole.Controls.Add(this.panelOilData);
            this.panelKcastConsole.Controls.Add(this.panelCurrData);
            this.panelKcastConsole.Controls.Add(this.panelBMData);
            this.panelKcastConsole.Controls.Add(this.linkToTelbeno);
            this.panelKcastConsole.Controls.Add(this.panelChartPeriods);
            this.panelKcastConsole.Controls.Add(this.labelViewTaskbar);
            this.panelKcastConsole.Controls.Add(this.buttonRefresh);
            this.panelKcastConsole.Controls.Add(this.panelBanner);
            this.panelKcastConsole.Controls.Add(this.labelDateTime);
            this.panelKcastConsole.Controls.Add(this.labelItemName);
            this.panelKcastConsole.Controls.Add(this.imageLabelConfiguration);
            this.panelKcastConsole.Controls.Add(this.imageLabelFeedback);
            this.panelKcastConsole.Controls.Add(this.imageLabelTelbenoServices);
            this.panelKcastConsole.Controls.Add(this.labelNoInternet);
            this.panelKcastConsole.Controls.Add(this.labelConfiguration);
            this.panelKcastConsole.Controls.Add(this.labelFeedback);
            this.panelKcastConsole.Controls.Add(this.labelPercentChange);
            this.panelKcastConsole.Controls.Add(this.labelChartDisplayed);
            this.panelKcastConsole.Controls.Add(this.labelMarketTime);
            this.panelKcastConsole.Controls.Add(this.separator1);
            this.panelKcastConsole.Controls.Add(this.separator2);
            this.panelKcastConsole.Controls.Add(this.pictureBox1);
            this.panelKcastConsole.Controls.Add(this.labelChange);
            this.panelKcastConsole.Controls.Add(this.labelPMOff);
            this.panelKcastConsole.Controls.Add(this.labelBMOff);
            this.panelKcastConsole.Controls.Add(this.panelCurrencyHeader);
            this.panelKcastConsole.Controls.Add(this.labelOilIndicesOff);
            this.panelKcastConsole.Controls.Add(this.labelCurrenciesOff);
            this.panelKcastConsole.Controls.Add(this.imagePMOff);
            this.panelKcastConsole.Controls.Add(this.imageBMOff);
            this.panelKcastConsole.Controls.Add(this.imageOilOff);
            this.panelKcastConsole.Controls.Add(this.imageCurrOff);
            resources.ApplyResources(this.panelKcastConsole, "panelKcastConsole");
            this.panelKcastConsole.Name = "panelKcastConsole";
            // 
            // imageLabelAboutKcast
            // 
            this.imageLabelAboutKcast.BackgroundImage = global::FenveTo.Properties.Resources.icon_tab_kcast;
            resources.ApplyResources(this.imageLabelAboutKcast, "imageLabelAboutKcast");
            this.imageLabelAboutKcast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageLabelAboutKcast.Name = "imageLabelAboutKcast";
            this.imageLabelAboutKcast.TabStop = false;
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxMinimize.Image = global::FenveTo.Properties.Resources.btn_minimize;
            resources.ApplyResources(this.pictureBoxMinimize, "pictureBoxMinimize");
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.TabStop = false;
            // 
            // pictureBoxExit
            // 
            this.pictureBoxExit.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxExit.Image = global::FenveTo.Properties.Resources.btn_close;
            resources.ApplyResources(this.pictureBoxExit, "pictureBoxExit");
            this.pictureBoxExit.Name = "pictureBoxExit";
            this.pictureBoxExit.TabStop = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = global::FenveTo.Properties.Resources.btn_help;
            resources.ApplyResources(this.pictureBoxHelp, "pictureBoxHelp");
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.TabStop = false;
            // 
            // labelTelbenoServices
            // 
            this.labelTelbenoServices.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTelbenoServices, "labelTelbenoServices");
            this.labelTelbenoServices.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelTelbenoServices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTelbenoServices.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTelbenoServices.Name = "labelTelbenoServices";
            // 
            // labelAboutKcast
            // 
            this.labelAboutKcast.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelAboutKcast, "labelAboutKcast");
            this.labelAboutKcast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAboutKcast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelAboutKcast.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelAboutKcast.Name = "labelAboutKcast";
            // 
            // panelPMData
            // 
            resources.ApplyResources(this.panelPMData, "panelPMData");
            this.panelPMData.BackColor = System.Drawing.Color.Transparent;
            this.panelPMData.Name = "panelPMData";
            // 
            // separator0
            // 
            this.separator0.BackColor = System.Drawing.Color.Transparent;
            this.separator0.BackgroundImage = global::FenveTo.Properties.Resources.kcast_win_separator_upper;
            resources.ApplyResources(this.separator0, "separator0");
            this.separator0.Name = "separator0";
            // 
            // panelBidAsk
            // 
            this.panelBidAsk.Controls.Add(this.labelBid2);
            this.panelBidAsk.Controls.Add(this.labelAsk2);
            resources.ApplyResources(this.panelBidAsk, "panelBidAsk");
            this.panelBidAsk.Name = "panelBidAsk";
            // 
            // labelBid2
            // 
            resources.ApplyResources(this.labelBid2, "labelBid2");
            this.labelBid2.BackColor = System.Drawing.Color.Transparent;
            this.labelBid2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelBid2.Name = "labelBid2";
            // 
            // labelAsk2
            // 
            resources.ApplyResources(this.labelAsk2, "labelAsk2");
            this.labelAsk2.BackColor = System.Drawing.Color.Transparent;
            this.labelAsk2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAsk2.Name = "labelAsk2";
            // 
            // panelCurrencyBidAsk
            // 
            this.panelCurrencyBidAsk.Controls.Add(this.labelX_1USD);
            this.panelCurrencyBidAsk.Controls.Add(this.labelXUSD_1);
            resources.ApplyResources(this.panelCurrencyBidAsk, "panelCurrencyBidAsk");
            this.panelCurrencyBidAsk.Name = "panelCurrencyBidAsk";
            // 
            // labelX_1USD
            // 
            resources.ApplyResources(this.labelX_1USD, "labelX_1USD");
            this.labelX_1USD.BackColor = System.Drawing.Color.Transparent;
            this.labelX_1USD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX_1USD.Name = "labelX_1USD";
            // 
            // labelXUSD_1
            // 
            resources.ApplyResources(this.labelXUSD_1, "labelXUSD_1");
            this.labelXUSD_1.BackColor = System.Drawing.Color.Transparent;
            this.labelXUSD_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelXUSD_1.Name = "labelXUSD_1";
            // 
            // linkLabelOnlineStore
            // 
            resources.ApplyResources(this.linkLabelOnlineStore, "linkLabelOnlineStore");
            this.linkLabelOnlineStore.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelOnlineStore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelOnlineStore.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelOnlineStore.Name = "linkLabelOnlineStore";
            this.linkLabelOnlineStore.TabStop = true;
            // 
            // tabCurrencies
            // 
            this.tabCurrencies.BackColor = System.Drawing.Color.Transparent;
            this.tabCurrencies.BackgroundImage = global::FenveTo.Properties.Resources.bg_tab_currencies;
            resources.ApplyResources(this.tabCurrencies, "tabCurrencies");
            this.tabCurrencies.Controls.Add(this.labelCurrencies);
            this.tabCurrencies.Controls.Add(this.imageCurr);
            this.tabCurrencies.Name = "tabCurrencies";
            // 
            // labelCurrencies
            // 
            resources.ApplyResources(this.labelCurrencies, "labelCurrencies");
            this.labelCurrencies.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.labelCurrencies.Name = "labelCurrencies";
            // 
            // imageCurr
            // 
            this.imageCurr.BackgroundImage = global::FenveTo.Properties.Resources.tab_currency_on;
            resources.ApplyResources(this.imageCurr, "imageCurr");
            this.imageCurr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageCurr.Name = "imageCurr";
            // 
            // tabOilIndices
            // 
            this.tabOilIndices.BackColor = System.Drawing.Color.Transparent;
            this.tabOilIndices.BackgroundImage = global::FenveTo.Properties.Resources.bg_tab_oil;
            resources.ApplyResources(this.tabOilIndices, "tabOilIndices");
            this.tabOilIndices.Controls.Add(this.labelOilIndices);
            this.tabOilIndices.Controls.Add(this.imageOil);
            this.tabOilIndices.Name = "tabOilIndices";
            // 
            // labelOilIndices
            // 
            resources.ApplyResources(this.labelOilIndices, "labelOilIndices");
            this.labelOilIndices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.labelOilIndices.Name = "labelOilIndices";
            // 
            // imageOil
            // 
            this.imageOil.BackColor = System.Drawing.Color.Transparent;
            this.imageOil.BackgroundImage = global::FenveTo.Properties.Resources.tab_oil_on;
            resources.ApplyResources(this.imageOil, "imageOil");
            this.imageOil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageOil.Name = "imageOil";
            // 
            // tabBaseMetals
            // 
            this.tabBaseMetals.BackColor = System.Drawing.Color.Transparent;
            this.tabBaseMetals.BackgroundImage = global::FenveTo.Properties.Resources.bg_tab_bm;
            resources.ApplyResources(this.tabBaseMetals, "tabBaseMetals");
            this.tabBaseMetals.Controls.Add(this.labelBM);
            this.tabBaseMetals.Controls.Add(this.imageBM);
            this.tabBaseMetals.Name = "tabBaseMetals";
            // 
            // labelBM
            // 
            resources.ApplyResources(this.labelBM, "labelBM");
            this.labelBM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.labelBM.Name = "labelBM";
            // 
            // imageBM
            // 
            this.imageBM.BackColor = System.Drawing.Color.Transparent;
            this.imageBM.BackgroundImage = global::FenveTo.Properties.Resources.tab_basemetal_on;
            resources.ApplyResources(this.imageBM, "imageBM");
            this.imageBM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageBM.Name = "imageBM";
            // 
            // comboBoxCurrency
            // 
            this.comboBoxCurrency.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxCurrency.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxCurrency.DropDownHeight = 300;
            this.comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCurrency, "comboBoxCurrency");
            this.comboBoxCurrency.FormattingEnabled = true;
            this.comboBoxCurrency.Name = "comboBoxCurrency";
            // 
            // labelUpdateAt
            // 
            resources.ApplyResources(this.labelUpdateAt, "labelUpdateAt");
            this.labelUpdateAt.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateAt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUpdateAt.Name = "labelUpdateAt";
            // 
            // comboBoxUOM_PM
            // 
            this.comboBoxUOM_PM.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxUOM_PM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxUOM_PM.DropDownHeight = 200;
            this.comboBoxUOM_PM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxUOM_PM, "comboBoxUOM_PM");
            this.comboBoxUOM_PM.FormattingEnabled = true;
            this.comboBoxUOM_PM.Name = "comboBoxUOM_PM";
            // 
            // tabPreciousMetals
            // 
            this.tabPreciousMetals.BackColor = System.Drawing.Color.Transparent;
            this.tabPreciousMetals.BackgroundImage = global::FenveTo.Properties.Resources.bg_tab_pm;
            resources.ApplyResources(this.tabPreciousMetals, "tabPreciousMetals");
            this.tabPreciousMetals.Controls.Add(this.labelPM);
            this.tabPreciousMetals.Controls.Add(this.imagePM);
            this.tabPreciousMetals.Name = "tabPreciousMetals";
            // 
            // labelPM
            // 
            this.labelPM.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelPM, "labelPM");
            this.labelPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.labelPM.Name = "labelPM";
            // 
            // imagePM
            // 
            this.imagePM.BackColor = System.Drawing.Color.Transparent;
            this.imagePM.BackgroundImage = global::FenveTo.Properties.Resources.tab_preciousmetal_on;
            resources.ApplyResources(this.imagePM, "imagePM");
            this.imagePM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePM.Name = "imagePM";
            // 
            // pictureBoxChart
            // 
            this.pictureBoxChart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxChart, "pictureBoxChart");
            this.pictureBoxChart.Name = "pictureBoxChart";
            this.pictureBoxChart.TabStop = false;
            // 
            // labelOilPrice
            // 
            resources.ApplyResources(this.labelOilPrice, "labelOilPrice");
            this.labelOilPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelOilPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOilPrice.Name = "labelOilPrice";
            // 
            // panelMetalHeader
            // 
            this.panelMetalHeader.Controls.Add(this.labelAsk1);
            this.panelMetalHeader.Controls.Add(this.labelBoth);
            this.panelMetalHeader.Controls.Add(this.labelBid1);
            resources.ApplyResources(this.panelMetalHeader, "panelMetalHeader");
            this.panelMetalHeader.Name = "panelMetalHeader";
            // 
            // labelAsk1
            // 
            resources.ApplyResources(this.labelAsk1, "labelAsk1");
            this.labelAsk1.BackColor = System.Drawing.Color.Transparent;
            this.labelAsk1.Name = "labelAsk1";
            // 
            // labelBoth
            // 
            this.labelBoth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelBoth, "labelBoth");
            this.labelBoth.Name = "labelBoth";
            // 
            // labelBid1
            // 
            resources.ApplyResources(this.labelBid1, "labelBid1");
            this.labelBid1.BackColor = System.Drawing.Color.Transparent;
            this.labelBid1.Name = "labelBid1";
            // 
            // comboBoxUOM_BM
            // 
            this.comboBoxUOM_BM.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxUOM_BM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxUOM_BM.DropDownHeight = 200;
            this.comboBoxUOM_BM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxUOM_BM, "comboBoxUOM_BM");
            this.comboBoxUOM_BM.FormattingEnabled = true;
            this.comboBoxUOM_BM.Name = "comboBoxUOM_BM";
            // 
            // groupBMIcons
            // 
            resources.ApplyResources(this.groupBMIcons, "groupBMIcons");
            this.groupBMIcons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBMIcons.Name = "groupBMIcons";
            this.groupBMIcons.UseVisualStyleBackColor = true;
            // 
            // groupCurrIcons
            // 
            resources.ApplyResources(this.groupCurrIcons, "groupCurrIcons");
            this.groupCurrIcons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupCurrIcons.Name = "groupCurrIcons";
            this.groupCurrIcons.UseVisualStyleBackColor = true;
            // 
            // groupOilIcons
            // 
            resources.ApplyResources(this.groupOilIcons, "groupOilIcons");
            this.groupOilIcons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupOilIcons.Name = "groupOilIcons";
            this.groupOilIcons.UseVisualStyleBackColor = true;
            // 
            // groupIconsLabel
            // 
            resources.ApplyResources(this.groupIconsLabel, "groupIconsLabel");
            this.groupIconsLabel.Name = "groupIconsLabel";
            // 
            // groupPMIcons
            // 
            resources.ApplyResources(this.groupPMIcons, "groupPMIcons");
            this.groupPMIcons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupPMIcons.Name = "groupPMIcons";
            this.groupPMIcons.UseVisualStyleBackColor = true;
            // 
            // panelOilData
            // 
            resources.ApplyResources(this.panelOilData, "panelOilData");
            this.panelOilData.BackColor = System.Drawing.Color.Transparent;
            this.panelOilData.Name = "panelOilData";
            // 
            // panelCurrData
            // 
            resources.ApplyResources(this.panelCurrData, "panelCurrData");
            this.panelCurrData.BackColor = System.Drawing.Color.Transparent;
            this.panelCurrData.Name = "panelCurrData";
            // 
            // panelBMData
            // 
            resources.ApplyResources(this.panelBMData, "panelBMData");
            this.panelBMData.BackColor = System.Drawing.Color.Transparent;
            this.panelBMData.Name = "panelBMData";
            // 
            // linkToTelbeno
            // 
            this.linkToTelbeno.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.linkToTelbeno, "linkToTelbeno");
            this.linkToTelbeno.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkToTelbeno.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkToTelbeno.Name = "linkToTelbeno";
            this.linkToTelbeno.UseCompatibleTextRendering = true;
            // 
            // panelChartPeriods
            // 
            this.panelChartPeriods.Controls.Add(this.button60Days);
            this.panelChartPeriods.Controls.Add(this.button24hrs);
            this.panelChartPeriods.Controls.Add(this.button3Days);
            this.panelChartPeriods.Controls.Add(this.button6Months);
            this.panelChartPeriods.Controls.Add(this.button30Days);
            this.panelChartPeriods.Controls.Add(this.button10Years);
            this.panelChartPeriods.Controls.Add(this.button1Year);
            this.panelChartPeriods.Controls.Add(this.button5Years);
            resources.ApplyResources(this.panelChartPeriods, "panelChartPeriods");
            this.panelChartPeriods.Name = "panelChartPeriods";
            // 
            // button60Days
            // 
            resources.ApplyResources(this.button60Days, "button60Days");
            this.button60Days.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button60Days.FlatAppearance.BorderSize = 0;
            this.button60Days.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button60Days.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button60Days.ForeColor = System.Drawing.Color.SlateGray;
            this.button60Days.Name = "button60Days";
            this.button60Days.TabStop = false;
            this.button60Days.UseVisualStyleBackColor = true;
            // 
            // button24hrs
            // 
            resources.ApplyResources(this.button24hrs, "button24hrs");
            this.button24hrs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button24hrs.FlatAppearance.BorderSize = 0;
            this.button24hrs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button24hrs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button24hrs.ForeColor = System.Drawing.Color.SlateGray;
            this.button24hrs.Name = "button24hrs";
            this.button24hrs.TabStop = false;
            this.button24hrs.UseVisualStyleBackColor = true;
            // 
            // button3Days
            // 
            this.button3Days.BackgroundImage = global::FenveTo.Properties.Resources.tab_ChartPeriod_off;
            resources.ApplyResources(this.button3Days, "button3Days");
            this.button3Days.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3Days.FlatAppearance.BorderSize = 0;
            this.button3Days.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button3Days.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button3Days.ForeColor = System.Drawing.Color.SlateGray;
            this.button3Days.Name = "button3Days";
            this.button3Days.TabStop = false;
            this.button3Days.UseVisualStyleBackColor = true;
            // 
            // button6Months
            // 
            resources.ApplyResources(this.button6Months, "button6Months");
            this.button6Months.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6Months.FlatAppearance.BorderSize = 0;
            this.button6Months.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button6Months.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button6Months.ForeColor = System.Drawing.Color.SlateGray;
            this.button6Months.Name = "button6Months";
            this.button6Months.TabStop = false;
            this.button6Months.UseVisualStyleBackColor = true;
            // 
            // button30Days
            // 
            resources.ApplyResources(this.button30Days, "button30Days");
            this.button30Days.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button30Days.FlatAppearance.BorderSize = 0;
            this.button30Days.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button30Days.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button30Days.ForeColor = System.Drawing.Color.SlateGray;
            this.button30Days.Name = "button30Days";
            this.button30Days.TabStop = false;
            this.button30Days.UseVisualStyleBackColor = true;
            // 
            // button10Years
            // 
            resources.ApplyResources(this.button10Years, "button10Years");
            this.button10Years.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button10Years.FlatAppearance.BorderSize = 0;
            this.button10Years.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button10Years.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button10Years.ForeColor = System.Drawing.Color.SlateGray;
            this.button10Years.Name = "button10Years";
            this.button10Years.TabStop = false;
            this.button10Years.UseVisualStyleBackColor = true;
            // 
            // button1Year
            // 
            resources.ApplyResources(this.button1Year, "button1Year");
            this.button1Year.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1Year.FlatAppearance.BorderSize = 0;
            this.button1Year.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button1Year.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button1Year.ForeColor = System.Drawing.Color.SlateGray;
            this.button1Year.Name = "button1Year";
            this.button1Year.TabStop = false;
            this.button1Year.UseVisualStyleBackColor = false;
            // 
            // button5Years
            // 
            resources.ApplyResources(this.button5Years, "button5Years");
            this.button5Years.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5Years.FlatAppearance.BorderSize = 0;
            this.button5Years.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.button5Years.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button5Years.ForeColor = System.Drawing.Color.SlateGray;
            this.button5Years.Name = "button5Years";
            this.button5Years.TabStop = false;
            this.button5Years.UseVisualStyleBackColor = true;
            // 
            // labelViewTaskbar
            // 
            this.labelViewTaskbar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelViewTaskbar, "labelViewTaskbar");
            this.labelViewTaskbar.Name = "labelViewTaskbar";
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.Image = global::FenveTo.Properties.Resources.refresh1;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            // 
            // panelBanner
            // 
            this.panelBanner.BackColor = System.Drawing.Color.White;
            this.panelBanner.Controls.Add(this.webBrowserFlash1);
            this.panelBanner.Controls.Add(this.webBrowserFlash2);
            resources.ApplyResources(this.panelBanner, "panelBanner");
            this.panelBanner.Name = "panelBanner";
            // 
            // webBrowserFlash1
            // 
            this.webBrowserFlash1.AllowWebBrowserDrop = false;
            this.webBrowserFlash1.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webBrowserFlash1, "webBrowserFlash1");
            this.webBrowserFlash1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserFlash1.Name = "webBrowserFlash1";
            this.webBrowserFlash1.ScriptErrorsSuppressed = true;
            this.webBrowserFlash1.ScrollBarsEnabled = false;
            this.webBrowserFlash1.TabStop = false;
            // 
            // webBrowserFlash2
            // 
            this.webBrowserFlash2.AllowWebBrowserDrop = false;
            this.webBrowserFlash2.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webBrowserFlash2, "webBrowserFlash2");
            this.webBrowserFlash2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserFlash2.Name = "webBrowserFlash2";
            this.webBrowserFlash2.ScriptErrorsSuppressed = true;
            this.webBrowserFlash2.ScrollBarsEnabled = false;
            this.webBrowserFlash2.TabStop = false;
            // 
            // labelDateTime
            // 
            resources.ApplyResources(this.labelDateTime, "labelDateTime");
            this.labelDateTime.BackColor = System.Drawing.Color.Transparent;
            this.labelDateTime.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDateTime.Name = "labelDateTime";
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.labelItemName.BackColor = System.Drawing.Color.Transparent;
            this.labelItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.labelItemName.Name = "labelItemName";
            // 
            // imageLabelConfiguration
            // 
            this.imageLabelConfiguration.BackgroundImage = global::FenveTo.Properties.Resources.icon_tab_cog;
            resources.ApplyResources(this.imageLabelConfiguration, "imageLabelConfiguration");
            this.imageLabelConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageLabelConfiguration.Name = "imageLabelConfiguration";
            this.imageLabelConfiguration.TabStop = false;
            // 
            // imageLabelFeedback
            // 
            this.imageLabelFeedback.BackgroundImage = global::FenveTo.Properties.Resources.icon_tab_feedback;
            resources.ApplyResources(this.imageLabelFeedback, "imageLabelFeedback");
            this.imageLabelFeedback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageLabelFeedback.Name = "imageLabelFeedback";
            this.imageLabelFeedback.TabStop = false;
            // 
            // imageLabelTelbenoServices
            // 
            this.imageLabelTelbenoServices.BackgroundImage = global::FenveTo.Properties.Resources.icon_tab_services;
            resources.ApplyResources(this.imageLabelTelbenoServices, "imageLabelTelbenoServices");
            this.imageLabelTelbenoServices.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageLabelTelbenoServices.Name = "imageLabelTelbenoServices";
            this.imageLabelTelbenoServices.TabStop = false;
            // 
            // labelNoInternet
            // 
            this.labelNoInternet.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelNoInternet, "labelNoInternet");
            this.labelNoInternet.ForeColor = System.Drawing.Color.Red;
            this.labelNoInternet.Name = "labelNoInternet";
            // 
            // labelConfiguration
            // 
            this.labelConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelConfiguration, "labelConfiguration");
            this.labelConfiguration.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelConfiguration.Name = "labelConfiguration";
            // 
            // labelFeedback
            // 
            this.labelFeedback.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelFeedback, "labelFeedback");
            this.labelFeedback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelFeedback.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelFeedback.Name = "labelFeedback";
            // 
            // labelPercentChange
            // 
            resources.ApplyResources(this.labelPercentChange, "labelPercentChange");
            this.labelPercentChange.BackColor = System.Drawing.Color.Transparent;
            this.labelPercentChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPercentChange.Name = "labelPercentChange";
            // 
            // labelChartDisplayed
            // 
            this.labelChartDisplayed.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelChartDisplayed, "labelChartDisplayed");
            this.labelChartDisplayed.Name = "labelChartDisplayed";
            // 
            // labelMarketTime
            // 
            resources.ApplyResources(this.labelMarketTime, "labelMarketTime");
            this.labelMarketTime.BackColor = System.Drawing.Color.Transparent;
            this.labelMarketTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.labelMarketTime.Name = "labelMarketTime";
            // 
            // separator1
            // 
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.BackgroundImage = global::FenveTo.Properties.Resources.kcast_win_separator_lower;
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // separator2
            // 
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.BackgroundImage = global::FenveTo.Properties.Resources.kcast_win_separator_lower;
            resources.ApplyResources(this.separator2, "separator2");
            this.separator2.Name = "separator2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::FenveTo.Properties.Resources.icon_info;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelChange
            // 
            resources.ApplyResources(this.labelChange, "labelChange");
            this.labelChange.BackColor = System.Drawing.Color.Transparent;
            this.labelChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelChange.Name = "labelChange";
            // 
            // labelPMOff
            // 
            this.labelPMOff.BackColor = System.Drawing.Color.Transparent;
            this.labelPMOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelPMOff, "labelPMOff");
            this.labelPMOff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelPMOff.Name = "labelPMOff";
            // 
            // labelBMOff
            // 
            this.labelBMOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelBMOff, "labelBMOff");
            this.labelBMOff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBMOff.Name = "labelBMOff";
            // 
            // panelCurrencyHeader
            // 
            this.panelCurrencyHeader.BackColor = System.Drawing.Color.Transparent;
            this.panelCurrencyHeader.Controls.Add(this.labelCurrUSD);
            this.panelCurrencyHeader.Controls.Add(this.labelCurrXUSD);
            resources.ApplyResources(this.panelCurrencyHeader, "panelCurrencyHeader");
            this.panelCurrencyHeader.Name = "panelCurrencyHeader";
            // 
            // labelCurrUSD
            // 
            resources.ApplyResources(this.labelCurrUSD, "labelCurrUSD");
            this.labelCurrUSD.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrUSD.Name = "labelCurrUSD";
            // 
            // labelCurrXUSD
            // 
            resources.ApplyResources(this.labelCurrXUSD, "labelCurrXUSD");
            this.labelCurrXUSD.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrXUSD.Name = "labelCurrXUSD";
            // 
            // labelOilIndicesOff
            // 
            this.labelOilIndicesOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelOilIndicesOff, "labelOilIndicesOff");
            this.labelOilIndicesOff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelOilIndicesOff.Name = "labelOilIndicesOff";
            // 
            // labelCurrenciesOff
            // 
            this.labelCurrenciesOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelCurrenciesOff, "labelCurrenciesOff");
            this.labelCurrenciesOff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelCurrenciesOff.Name = "labelCurrenciesOff";
            // 
            // imagePMOff
            // 
            this.imagePMOff.BackColor = System.Drawing.Color.Transparent;
            this.imagePMOff.BackgroundImage = global::FenveTo.Properties.Resources.tab_preciousmetal_off;
            resources.ApplyResources(this.imagePMOff, "imagePMOff");
            this.imagePMOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePMOff.Name = "imagePMOff";
            // 
            // imageBMOff
            // 
            this.imageBMOff.BackColor = System.Drawing.Color.Transparent;
            this.imageBMOff.BackgroundImage = global::FenveTo.Properties.Resources.tab_basemetal_off;
            resources.ApplyResources(this.imageBMOff, "imageBMOff");
            this.imageBMOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageBMOff.Name = "imageBMOff";
            // 
            // imageOilOff
            // 
            this.imageOilOff.BackColor = System.Drawing.Color.Transparent;
            this.imageOilOff.BackgroundImage = global::FenveTo.Properties.Resources.tab_oil_off;
            resources.ApplyResources(this.imageOilOff, "imageOilOff");
            this.imageOilOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageOilOff.Name = "imageOilOff";
            // 
            // imageCurrOff
            // 
            this.imageCurrOff.BackgroundImage = global::FenveTo.Properties.Resources.tab_currency_off;
            resources.ApplyResources(this.imageCurrOff, "imageCurrOff");
            this.imageCurrOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageCurrOff.Name = "imageCurrOff";
            // 
            // KcastConsoleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelKcastConsole);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KcastConsoleForm";
            this.ShowInTaskbar = false;
            this.kcastContextMenuStrip.ResumeLayout(false);
            this.panelKcastConsole.ResumeLayout(false);
            this.panelKcastConsole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelAboutKcast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.panelBidAsk.ResumeLayout(false);
            this.panelBidAsk.PerformLayout();
            this.panelCurrencyBidAsk.ResumeLayout(false);
            this.panelCurrencyBidAsk.PerformLayout();
            this.tabCurrencies.ResumeLayout(false);
            this.tabOilIndices.ResumeLayout(false);
            this.tabBaseMetals.ResumeLayout(false);
            this.tabPreciousMetals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChart)).EndInit();
            this.panelMetalHeader.ResumeLayout(false);
            this.panelMetalHeader.PerformLayout();
            this.panelChartPeriods.ResumeLayout(false);
            this.panelBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLabelTelbenoServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelCurrencyHeader.ResumeLayout(false);
            this.panelCurrencyHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripMenuItem AUDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BRLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CADToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CHFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CNYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DJIAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EURToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GBPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GFMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GOXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HKDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HUIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem INRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem JPYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem JSEGoldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MXNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NASDAQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NIKKEIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NYSEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RUBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SP500ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSXGoldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem USDIndexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem XAUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutKcastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aluminumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bmToolStripMenuItem;
        private System.Windows.Forms.Button button10Years;
        private System.Windows.Forms.Button button1Year;
        private System.Windows.Forms.Button button24hrs;
        private System.Windows.Forms.Button button30Days;
        private System.Windows.Forms.Button button3Days;
        private System.Windows.Forms.Button button5Years;
        private System.Windows.Forms.Button button60Days;
        private System.Windows.Forms.Button button6Months;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ComboBox comboBoxCurrency;
        private System.Windows.Forms.ComboBox comboBoxUOM_BM;
        private System.Windows.Forms.ComboBox comboBoxUOM_PM;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem copperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crudeOilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goldChartToolStripMenuItem;
        private System.Windows.Forms.CheckBox groupBMIcons;
        private System.Windows.Forms.CheckBox groupCurrIcons;
        private System.Windows.Forms.Label groupIconsLabel;
        private System.Windows.Forms.CheckBox groupOilIcons;
        private System.Windows.Forms.CheckBox groupPMIcons;
        private System.Windows.Forms.Panel imageBM;
        private System.Windows.Forms.Panel imageBMOff;
        private System.Windows.Forms.Panel imageCurr;
        private System.Windows.Forms.Panel imageCurrOff;
        private System.Windows.Forms.PictureBox imageLabelAboutKcast;
        private System.Windows.Forms.PictureBox imageLabelConfiguration;
        private System.Windows.Forms.PictureBox imageLabelFeedback;
        private System.Windows.Forms.PictureBox imageLabelTelbenoServices;
        private System.Windows.Forms.Panel imageOil;
        private System.Windows.Forms.Panel imageOilOff;
        private System.Windows.Forms.Panel imagePM;
        private System.Windows.Forms.Panel imagePMOff;
        private System.Windows.Forms.Timer internetConnectionTimer;
        private System.Windows.Forms.ContextMenuStrip kcastContextMenuStrip;
        private System.Windows.Forms.NotifyIcon kcastNotifyIcon;
        private System.Windows.Forms.Label labelAboutKcast;
        private System.Windows.Forms.Label labelAsk1;
        private System.Windows.Forms.Label labelAsk2;
        private System.Windows.Forms.Label labelBM;
        private System.Windows.Forms.Label labelBMOff;
        private System.Windows.Forms.Label labelBid1;
        private System.Windows.Forms.Label labelBid2;
        private System.Windows.Forms.Label labelBoth;
        private System.Windows.Forms.Label labelChange;
        private System.Windows.Forms.Label labelChartDisplayed;
        private System.Windows.Forms.Label labelConfiguration;
        private System.Windows.Forms.Label labelCurrUSD;
        private System.Windows.Forms.Label labelCurrXUSD;
        private System.Windows.Forms.Label labelCurrencies;
        private System.Windows.Forms.Label labelCurrenciesOff;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.Label labelFeedback;
        private System.Windows.Forms.Label labelItemName;
        private System.Windows.Forms.Label labelMarketTime;
        private System.Windows.Forms.Label labelNoInternet;
        private System.Windows.Forms.Label labelOilIndices;
        private System.Windows.Forms.Label labelOilIndicesOff;
        private System.Windows.Forms.Label labelOilPrice;
        private System.Windows.Forms.Label labelPM;
        private System.Windows.Forms.Label labelPMOff;
        private System.Windows.Forms.Label labelPercentChange;
        private System.Windows.Forms.Label labelTelbenoServices;
        private System.Windows.Forms.Label labelUpdateAt;
        private System.Windows.Forms.Label labelViewTaskbar;
        private System.Windows.Forms.Label labelXUSD_1;
        private System.Windows.Forms.Label labelX_1USD;
        private System.Windows.Forms.ToolStripMenuItem leadToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelOnlineStore;
        private System.Windows.Forms.LinkLabel linkToTelbeno;
        private System.Windows.Forms.ToolStripMenuItem nickelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineStoreToolStripMenuItem;
        private System.Windows.Forms.Timer optionalReminderTimer;
        private System.Windows.Forms.ToolStripMenuItem palladiumChartsToolStripMenuItem;
        private System.Windows.Forms.Panel panelBMData;
        private System.Windows.Forms.Panel panelBanner;
        private System.Windows.Forms.Panel panelBidAsk;
        private System.Windows.Forms.Panel panelChartPeriods;
        private System.Windows.Forms.Panel panelCurrData;
        private System.Windows.Forms.Panel panelCurrencyBidAsk;
        private System.Windows.Forms.Panel panelCurrencyHeader;
        private FenveTo.backgroundPanel panelKcastConsole;
        private System.Windows.Forms.Panel panelMetalHeader;
        private System.Windows.Forms.Panel panelOilData;
        private System.Windows.Forms.Panel panelPMData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxChart;
        private System.Windows.Forms.PictureBox pictureBoxExit;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
        private System.Windows.Forms.ToolStripMenuItem platinumChartsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pmToolStripMenuItem;
        internal System.Windows.Forms.Timer priceUpdateTimer;
        private System.Windows.Forms.ToolStripMenuItem rhodiumChartsToolStripMenuItem;
        private System.Windows.Forms.Panel separator0;
        private System.Windows.Forms.Panel separator1;
        private System.Windows.Forms.Panel separator2;
        private System.Windows.Forms.ToolStripMenuItem shutdownKcastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silverChartsToolStripMenuItem;
        private System.Windows.Forms.Panel tabBaseMetals;
        private System.Windows.Forms.Panel tabCurrencies;
        private System.Windows.Forms.Panel tabOilIndices;
        private System.Windows.Forms.Panel tabPreciousMetals;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConfigureKcast;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFeedback;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRearrangeIcons;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReferenceGuide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTelbenoProducts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolTip toolTipText;
        private System.Windows.Forms.Timer upgradeTimer;
        private System.Windows.Forms.ToolStripMenuItem uraniumToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowserFlash1;
        private System.Windows.Forms.WebBrowser webBrowserFlash2;
        private System.Windows.Forms.ToolStripMenuItem zincToolStripMenuItem;
    }
}
