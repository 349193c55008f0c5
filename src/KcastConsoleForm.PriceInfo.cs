/*
 * Models price-feed quotes and banner rows, and adds a few display helpers to the console form.
 * The form part holds shared static flags, a user32 FlashWindow import, a static refresh timer and
 * a method that scrolls a chosen control into view on the panel of the current tab. KDSBannerInfo
 * parses one five-field banner row into a spot id, locale, width, on/off state and a full URI.
 * PriceInfoClass parses a quote row into bid, ask, change, range and an up/down state, choosing
 * the columns by its ItemType. Each subclass fixes that type in its constructor, and after parsing
 * it sets number format strings and localized names from resources. The two EventArgs classes
 * carry either a quote or a bid/ask choice, together with the sender.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
namespace FenveTo
{
    public partial class KcastConsoleForm : Form
    {
        /// <summary>
        /// These three fields are static, so every form instance and any other class reads and
        /// writes the same values; they start as false, true and null.
        /// </summary>
        public static bool IsUpgradeFormOn = false;
        public static bool RemindOptionalUpgrade = true;
        public static Form frmKcastDummy = null;

        /// <summary>
        /// Nested and internal, so code anywhere in this assembly can call the native function, but
        /// code outside it cannot.
        /// </summary>
        internal static class Win32
        {
            /// <summary>
            /// FlashWindow flips the window's caption and taskbar highlight once when bInvert is
            /// true; the returned bool reports whether the window was active before the call, not
            /// whether the call succeeded.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern bool FlashWindow(IntPtr hwnd, bool bInvert);
        }

        /// <summary>
        /// Scrolls a user defined widget into view within the Parent Panel.
        /// </summary>
        public void PanelScrollIntoView()
        {
            // Nothing to do until a target control has been chosen.
            if (itemToScrollView == null) { return; }
            // While firstLoad is set, the panels are not scrolled, so start-up layout is left
            // alone.
            if (firstLoad) { return; }

            // The tab currently shown decides which panel scrolls, so the same target control is
            // only moved on the panel of that tab.
            switch (registryInfo.CurrentTab)
            {
                case KcastHelperClass.enumItemTypes.OilIndices:
                    panelOilData.ScrollControlIntoView(itemToScrollView);
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    panelCurrData.ScrollControlIntoView(itemToScrollView);
                    break;
                // Tabs other than these two have no panel handled here, so the call returns
                // without scrolling.
                default:
                    return;
            }
        }

        /// <summary>
        /// Private, so only code of this form uses these four popup kinds.
        /// </summary>
        private enum enumPopups
        {
            Config, FeedBack, TelbenoProducts, AboutKcast
        }
       
        /// <summary>
        /// This is a System.Windows.Forms.Timer, created once when the class is first used and
        /// shared by all form instances; its Tick runs on the UI thread, so handlers can touch
        /// controls directly.
        /// </summary>
        static Timer refreshTimer = new Timer();
    
    }

    /// <summary>
    /// Built from one banner row: the five-argument constructor parses the fields into this
    /// instance, and afterwards the values are read-only through the getters.
    /// </summary>
    public class KDSBannerInfo
    {
        /// <summary>
        /// Both stay 0 when the parameterless constructor is used.
        /// </summary>
        private Int32 spotId = 0;
        private Int32 bannerWidth = 0;
        /// <summary>
        /// The raw strings from the row are kept so the switches below can turn them into enum
        /// values.
        /// </summary>
        private string localeCode;
        private string uri;
        private string state;
        private string completeBannerUri;

        /// <summary>
        /// Both keep the enum's default value when the row carries a locale or state code that the
        /// switches below do not recognise.
        /// </summary>
        private KcastHelperClass.enumLanguages eBannerLocale;
        private KcastHelperClass.enumStatus eBannerState;

        /// <summary>Complete Banner Uri without need for Base uri to be provided</summary>
        public string BannerUri
        {
            // Null until createKDSBannerInfo has run, for example after the parameterless
            // constructor.
            get { return completeBannerUri; }
        }

        /// <summary>Banner SpotID</summary>
        public int SpotID
        {
            get { return spotId; }
        }

        /// <summary>Banner Locale (eg en,fr)</summary>
        public KcastHelperClass.enumLanguages BannerLocale
        {
            get { return eBannerLocale; }
        }

        /// <summary>Banner Width (eg 320)</summary>
        public int BannerWidth
        {
            get { return bannerWidth; }
        }

        /// <summary>Banner State (eg 1=ON 0=OFF)</summary>
        public KcastHelperClass.enumStatus BannerState
        {
            get { return eBannerState; }
        }



        /// <summary>
        /// Constructor method used to create new KDSBannerInfo Class.
        /// </summary>
        /// <param name="baseUri">Base/Folder Uri used by all Weekly Banners on the Server.</param>
        /// <param name="kdsRawInfo">The actual Banner Uri and Details as a string[] array.</param>
        /// <returns>A Raw string[] array containing a defined Banner (ie 1,en,320,uri.jpg,1)</returns>
        public KDSBannerInfo(string baseUri, string[] kdsRawInfo)
        {
            // A parse failure propagates out of the constructor, so the caller never receives a
            // half-built object.
            createKDSBannerInfo(baseUri, kdsRawInfo);
        }
        /// <summary>
        /// Leaves every field at its default: SpotID and BannerWidth are 0 and BannerUri is null.
        /// </summary>
        public KDSBannerInfo()
        {

        }

        /// <summary>
        /// Fills this instance's fields from the row. kdsRawInfo must hold at least five elements,
        /// and a null baseUri or a null kdsRawInfo throws NullReferenceException.
        /// </summary>
        private KDSBannerInfo createKDSBannerInfo(string baseUri, string[] kdsRawInfo)
        {
            KDSBannerInfo bannerInfo = null;

            try
            {
                bannerInfo = new KDSBannerInfo();
                // Removes every occurrence of "Base=" from the string, so a value like
                // "Base=/banners/" becomes "/banners/".
                baseUri = baseUri.Replace("Base=", "");

                // Data is passed in as:
                // SpotId => kdsRawInfo[0]
                // BannerLocale => kdsRawInfo[1]
                // BannerWidth => kdsRawInfo[2]
                // Banner Uri => kdsRawInfo[3]
                // Banner State => kdsRawInfo[4]

                spotId = Convert.ToInt32(kdsRawInfo[0]);
                localeCode = kdsRawInfo[1];
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside Int32, and it returns 0 for a null element.
                // A row with fewer than five elements throws IndexOutOfRangeException.
                bannerWidth = Convert.ToInt32(kdsRawInfo[2]);
                uri = kdsRawInfo[3];
                state = kdsRawInfo[4];

                // Convert localeCode string to ENUM value for faster comparison later.
                switch (localeCode)
                {
                    // Matching is exact and case-sensitive, so "EN" or "zh-cn" match no case and
                    // leave the locale at its default; "zh-TW" maps to the HK member.
                    case "en":
                        eBannerLocale = KcastHelperClass.enumLanguages.EN;
                        break;
                    case "fr":
                        eBannerLocale = KcastHelperClass.enumLanguages.FR;
                        break;
                    case "zh-CN":
                        eBannerLocale = KcastHelperClass.enumLanguages.CN;
                        break;
                    case "zh-TW":
                        eBannerLocale = KcastHelperClass.enumLanguages.HK;
                        break;
                }

                // Convert state String to ENUM value for faster comparison later.
                switch (state)
                {
                    // Only "1" and "0" are recognised; the text is not trimmed, so " 1" or "on"
                    // leave the state at its default.
                    case "1":
                        eBannerState = KcastHelperClass.enumStatus.ON;
                        break;
                    case "0":
                        eBannerState = KcastHelperClass.enumStatus.OFF;
                        break;
                }

                // Only the file part is trimmed: base "/banners/" with uri " ad.jpg " gives
                // "/banners/ad.jpg". No separator is inserted, so the slash has to come from
                // baseUri.
                completeBannerUri = String.Format("{0}{1}", baseUri, uri.Trim());
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the exception reaches the
                // constructor's caller unchanged.
                throw;
            }

            return bannerInfo;
        }

    }

    /// <summary>
    /// Carries the quote whose radio button changed, together with the object that raised the
    /// event; both values are fixed at construction.
    /// </summary>
    public class RadioCheckedChangedEventArgs : EventArgs
    {
        private readonly PriceInfoClass m_PriceInfo;
        private readonly object m_Sender;

        public RadioCheckedChangedEventArgs(object sender, PriceInfoClass priceInfo)
        {
            this.m_Sender = sender;
            this.m_PriceInfo = priceInfo;
        }
        public PriceInfoClass PriceInfo
        {
            get { return m_PriceInfo; }
        }

        public object Sender
        {
            get { return m_Sender; }
        }

    }

    /// <summary>
    /// Follows the same pattern for the taskbar icon, carrying which side, bid or ask, was chosen.
    /// </summary>
    public class TaskbarIconCheckedChangedEventArgs : EventArgs
    {
        private readonly KcastHelperClass.enumBidAsk m_BidAsk;
        private readonly object m_Sender;

        public TaskbarIconCheckedChangedEventArgs(object sender, KcastHelperClass.enumBidAsk eBidAsk)
        {
            this.m_Sender = sender;
            this.m_BidAsk = eBidAsk;
        }
        public KcastHelperClass.enumBidAsk BidAsk
        {
            get { return m_BidAsk; }
        }

        public object Sender
        {
            get { return m_Sender; }
        }

    }

    /// <summary>
    /// One instance per tracked item, refreshed in place by SetValues on each feed row. ItemType
    /// decides which columns are read, so it must be set before the first parse; the subclasses set
    /// it in their constructors.
    /// </summary>
    public class PriceInfoClass
    {
        #region Properties
        /// <summary>
        /// A field that the current item type does not read keeps its previous value, such as Low
        /// and High for oil, indices and currencies.
        /// </summary>
        private DateTime timestamp;
        private double currentBid;
        private double currentAsk;
        private double change;
        private double percentChange;
        private double low;
        private double high;

        private string itemName;
        private KcastHelperClass.enumItemTypes itemType;

        /// <summary>
        /// The three format strings are assigned by the subclasses' SetValues, not by parsing.
        /// </summary>
        private string taskbarTitle;
        private string taskbarFormatString;
        private string priceFormatString;
        private string percentFormatString;

        public KcastHelperClass.enumItemTypes ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        public string TaskbarTitle
        {
            get { return taskbarTitle; }
            set { taskbarTitle = value; }
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public double CurrentBid
        {
            get { return currentBid; }
            set { currentBid = value; }
        }

        public double CurrentAsk
        {
            get { return currentAsk; }
            set { currentAsk = value; }
        }

        public double Change
        {
            get { return change; }
            set { change = value; }
        }

        public double PercentageChange
        {
            get { return percentChange; }
            set { percentChange = value; }
        }

        public double High
        {
            get { return high; }
            set { high = value; }
        }

        public double Low
        {
            get { return low; }
            set { low = value; }
        }

        /// <summary>
        /// SetValues derives this from the sign of PercentageChange. A value set through this
        /// setter lasts only until the next parse.
        /// </summary>
        public KcastHelperClass.enumChangeStates ChangeState
        {
            get { return changeState; }
            set { changeState = value; }
        }

        public string TaskbarFormatString
        {
            get { return taskbarFormatString; }
            set { taskbarFormatString = value; }
        }

        public string PriceFormatString
        {
            get { return priceFormatString; }
            set { priceFormatString = value; }
        }

        public string PercentFormatString
        {
            get { return percentFormatString; }
            set { percentFormatString = value; }
        }
        #endregion
        /// <summary>
        /// Starts at NoChange, so a quote that has never been parsed shows no direction.
        /// </summary>
        private KcastHelperClass.enumChangeStates changeState = KcastHelperClass.enumChangeStates.NoChange;

        /// <summary>
        /// Virtual, so each subclass can run this parse first and then set its own names and
        /// formats.
        /// </summary>
        public virtual void SetValues(string[] value)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            // The timestamp and the numbers below are parsed with the invariant culture, as the
            // feed writes them whatever the machine's regional settings. Element 0 is never read
            // here. A null array throws NullReferenceException, which is why the overrides only
            // call this when value is not null.
            timestamp = DateTime.Parse(value[1], culture);

            // Required row length per type: metals need eight elements (up to index 7), oil and
            // indices five, and currencies six. A shorter row throws IndexOutOfRangeException
            // after the fields before the missing one have already been updated. An item type with
            // no case here parses only the timestamp.
            switch (itemType)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    currentBid = Convert.ToDouble(value[2], culture);
                    currentAsk = Convert.ToDouble(value[3], culture);
                    change = Convert.ToDouble(value[4], culture);
                    percentChange = Convert.ToDouble(value[5], culture);
                    low = Convert.ToDouble(value[6], culture);
                    high = Convert.ToDouble(value[7], culture);
                    break;
                // This type reads only bid, change and percent; CurrentAsk, Low and High keep
                // their previous values.
                case KcastHelperClass.enumItemTypes.OilIndices:
                    currentBid = Convert.ToDouble(value[2], culture);
                    change = Convert.ToDouble(value[3], culture);
                    percentChange = Convert.ToDouble(value[4], culture);
                    break;
                // The casts below require this object to be a CurrencyPriceInfoClass. Any other
                // class whose ItemType is set to Currencies throws InvalidCastException here.
                case KcastHelperClass.enumItemTypes.Currencies:
                    ((CurrencyPriceInfoClass)this).RawBid = Convert.ToDouble(value[2], culture);
                    ((CurrencyPriceInfoClass)this).RawAsk = Convert.ToDouble(value[3], culture);
                    // The displayed bid comes from KcastHelperClass.CalculateCurrencyBidValue over
                    // the raw bid and ask, while RawBid and RawAsk keep the feed's own numbers.
                    currentBid = KcastHelperClass.CalculateCurrencyBidValue(Convert.ToDouble(value[2], culture), Convert.ToDouble(value[3], culture));
                    // The ask is the reciprocal of the computed bid, so 1.25 gives 0.8. A bid of 0
                    // gives PositiveInfinity, because double division does not throw.
                    currentAsk = 1 / currentBid;
                    change = Convert.ToDouble(value[4], culture);
                    percentChange = Convert.ToDouble(value[5], culture);
                    break;
            }
            // Determines the Change State via Percent Change
            if (percentChange > 0)
            {
                // Any positive value counts, even 0.01; there is no threshold.
                changeState = KcastHelperClass.enumChangeStates.Up;
            }
            else if (percentChange < 0)
            {
                changeState = KcastHelperClass.enumChangeStates.Down;
            }
            else
            {
                // Reached for exactly 0 and also for NaN, since every comparison with NaN is
                // false.
                changeState = KcastHelperClass.enumChangeStates.NoChange;
            }
        }
    }

    /// <summary>
    /// Quote for a precious metal; the metal code picks the resource names, and every number is
    /// shown with two decimals.
    /// </summary>
    public class PMPriceInfoClass : PriceInfoClass
    {
        KcastHelperClass.enumPreciousMetals _eItem;
        public PMPriceInfoClass(KcastHelperClass.enumPreciousMetals eItem, bool setValue = false)
        {
            // ItemType is set before any parse, because the base SetValues chooses its columns
            // from it. _eItem is stored before SetValues runs, so the name switch sees the chosen
            // metal.
            this.ItemType = KcastHelperClass.enumItemTypes.PreciousMetals;
            this._eItem = eItem;

            if (setValue)
            {
                // The virtual call reaches this class's override, which skips parsing for null and
                // only sets names and formats, so the quote numbers stay 0 until a real row
                // arrives.
                this.SetValues(null);
            }
        }
        public KcastHelperClass.enumPreciousMetals Item
        {
            get { return this._eItem; }
            set { this._eItem = value; }
        }
        public override void SetValues(string[] value = null)
        {
            // Parsing runs first, so if a row throws, the names and formats are not updated during
            // that call.
            if (value != null) { base.SetValues(value); }

            // "#0.00" shows at least one integer digit and exactly two decimals, with rounding:
            // 1234.567 becomes "1234.57" and 0.5 becomes "0.50".
            this.TaskbarFormatString = "#0.00";
            this.PercentFormatString = "#0.00";
            this.PriceFormatString = "#0.00";

            // A metal without a case here keeps its previous ItemName and TaskbarTitle, which are
            // null on a new object.
            switch (this._eItem)
            {
                case KcastHelperClass.enumPreciousMetals.au:
                    this.ItemName = Properties.Resources.PM_Gold;
                    this.TaskbarTitle = Properties.Resources.Title_Gold;
                    break;
                case KcastHelperClass.enumPreciousMetals.ag:
                    this.ItemName = Properties.Resources.PM_Silver;
                    this.TaskbarTitle = Properties.Resources.Title_Silver;
                    break;
                case KcastHelperClass.enumPreciousMetals.pt:
                    this.ItemName = Properties.Resources.PM_Platinum;
                    this.TaskbarTitle = Properties.Resources.Title_Platinum;
                    break;
                case KcastHelperClass.enumPreciousMetals.pd:
                    this.ItemName = Properties.Resources.PM_Palladium;
                    this.TaskbarTitle = Properties.Resources.Title_Palladium;
                    break;
                case KcastHelperClass.enumPreciousMetals.rh:
                    this.ItemName = Properties.Resources.PM_Rhodium;
                    this.TaskbarTitle = Properties.Resources.Title_Rhodium;
                    break;
            }
        }
    }

    /// <summary>
    /// Quote for a base metal; prices and the taskbar use four decimals, so 3.5 shows as "3.5000",
    /// while percentages keep two.
    /// </summary>
    public class BMPriceInfoClass : PriceInfoClass
    {
        KcastHelperClass.enumBaseMetals _eItem;
        public BMPriceInfoClass(KcastHelperClass.enumBaseMetals eItem, bool setValue = false)
        {
            // Uses the same order as the precious-metal class: the type first, then the item, then
            // the optional name setup.
            this.ItemType = KcastHelperClass.enumItemTypes.BaseMetals;
            this._eItem = eItem;

            if (setValue)
            {
                this.SetValues(null);
            }
        }

        public KcastHelperClass.enumBaseMetals Item
        {
            get { return this._eItem; }
            set { this._eItem = value; }
        }

        public override void SetValues(string[] value = null)
        {
            if (value != null) { base.SetValues(value); }

            this.TaskbarFormatString = "#0.0000";
            this.PercentFormatString = "#0.00";
            this.PriceFormatString = "#0.0000";

            // Six metal codes are mapped here; any other value keeps the names the object already
            // had.
            switch (this._eItem)
            {
                case KcastHelperClass.enumBaseMetals.cu:
                    this.ItemName = Properties.Resources.BM_Copper;
                    this.TaskbarTitle = Properties.Resources.Title_Copper;
                    break;
                case KcastHelperClass.enumBaseMetals.ni:
                    this.ItemName = Properties.Resources.BM_Nickel;
                    this.TaskbarTitle = Properties.Resources.Title_Nickel;
                    break;
                case KcastHelperClass.enumBaseMetals.al:
                    this.ItemName = Properties.Resources.BM_Aluminum;
                    this.TaskbarTitle = Properties.Resources.Title_Aluminium;
                    break;
                case KcastHelperClass.enumBaseMetals.zn:
                    this.ItemName = Properties.Resources.BM_Zinc;
                    this.TaskbarTitle = Properties.Resources.Title_Zinc;
                    break;
                case KcastHelperClass.enumBaseMetals.pb:
                    this.ItemName = Properties.Resources.BM_Lead;
                    this.TaskbarTitle = Properties.Resources.Title_Lead;
                    break;
                case KcastHelperClass.enumBaseMetals.ur:
                    this.ItemName = Properties.Resources.BM_Uranium;
                    this.TaskbarTitle = Properties.Resources.Title_Uranium;
                    break;
            }
        }
    }

    /// <summary>
    /// Oil and the stock and gold indices share one enum and this class; the base parse reads only
    /// bid, change and percent for them.
    /// </summary>
    public class OilIndexPriceInfoClass : PriceInfoClass
    {
        KcastHelperClass.enumOilIndices _eItem;
        public OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices eItem, bool setValue = false)
        {
            // The type is set before the optional SetValues(null), which only loads names and
            // formats.
            this.ItemType = KcastHelperClass.enumItemTypes.OilIndices;
            this._eItem = eItem;

            if (setValue)
            {
                this.SetValues(null);
            }
        }

        public KcastHelperClass.enumOilIndices Item
        {
            get { return this._eItem; }
            set { this._eItem = value; }
        }

        public override void SetValues(string[] value = null)
        {
            if (value != null) { base.SetValues(value); }

            this.TaskbarFormatString = "#0.00";
            this.PercentFormatString = "#0.00";
            this.PriceFormatString = "#0.00";

            // Fourteen codes are mapped here; any other value leaves ItemName and TaskbarTitle as
            // they were.
            switch (this._eItem)
            {
                case KcastHelperClass.enumOilIndices.CL:
                    this.ItemName = Properties.Resources.I_CrudeOil;
                    this.TaskbarTitle = Properties.Resources.Title_CrudeOil;
                    break;
                case KcastHelperClass.enumOilIndices.DJI:
                    this.ItemName = Properties.Resources.I_DJIA;
                    this.TaskbarTitle = Properties.Resources.Title_DJIA;
                    break;
                case KcastHelperClass.enumOilIndices.IXIC:
                    this.ItemName = Properties.Resources.I_NASDAQ;
                    this.TaskbarTitle = Properties.Resources.Title_NASDAQ;
                    break;
                case KcastHelperClass.enumOilIndices.SPX:
                    this.ItemName = Properties.Resources.I_SP500;
                    this.TaskbarTitle = Properties.Resources.Title_SP500;
                    break;
                case KcastHelperClass.enumOilIndices.USDX:
                    this.ItemName = Properties.Resources.I_USDIndex;
                    this.TaskbarTitle = Properties.Resources.Title_USDIndex;
                    break;
                case KcastHelperClass.enumOilIndices.NYA:
                    this.ItemName = Properties.Resources.I_NYSE;
                    this.TaskbarTitle = Properties.Resources.Title_NYSE;
                    break;
                case KcastHelperClass.enumOilIndices.GSPTSE:
                    this.ItemName = Properties.Resources.I_TSX;
                    this.TaskbarTitle = Properties.Resources.Title_TSX;
                    break;
                case KcastHelperClass.enumOilIndices.N225:
                    this.ItemName = Properties.Resources.I_NIKKEI;
                    this.TaskbarTitle = Properties.Resources.Title_NIKKEI;
                    break;
                case KcastHelperClass.enumOilIndices.XAU:
                    this.ItemName = Properties.Resources.I_XAU;
                    this.TaskbarTitle = Properties.Resources.Title_XAU;
                    break;
                case KcastHelperClass.enumOilIndices.HUI:
                    this.ItemName = Properties.Resources.I_HUI;
                    this.TaskbarTitle = Properties.Resources.Title_HUI;
                    break;
                case KcastHelperClass.enumOilIndices.GOX:
                    this.ItemName = Properties.Resources.I_GOX;
                    this.TaskbarTitle = Properties.Resources.Title_GOX;
                    break;
                case KcastHelperClass.enumOilIndices.JGLDX:
                    this.ItemName = Properties.Resources.I_JSEGold;
                    this.TaskbarTitle = Properties.Resources.Title_JSEGold;
                    break;
                case KcastHelperClass.enumOilIndices.SPTTGD:
                    this.ItemName = Properties.Resources.I_TSXGold;
                    this.TaskbarTitle = Properties.Resources.Title_TSXGold;
                    break;
                case KcastHelperClass.enumOilIndices.GFMS:
                    this.ItemName = Properties.Resources.I_GFMS;
                    this.TaskbarTitle = Properties.Resources.Title_GFMS;
                    break;
            }
        }
    }

    /// <summary>
    /// Quote for a currency. Besides names and four-decimal formats, it holds the feed's
    /// unconverted bid and ask, which the base SetValues writes through a cast before it computes
    /// the displayed bid and ask.
    /// </summary>
    public class CurrencyPriceInfoClass : PriceInfoClass
    {
        KcastHelperClass.enumCurrencies _eItem;
        /// <summary>
        /// Set by the base SetValues on every currency row; both stay 0 until the first row is
        /// parsed.
        /// </summary>
        private double rawBid;
        private double rawAsk;

        public CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies eItem, bool setValue = false)
        {
            // The type must be Currencies before parsing, since that case of the base SetValues
            // casts this object to this class.
            this.ItemType = KcastHelperClass.enumItemTypes.Currencies;
            this._eItem = eItem;

            if (setValue)
            {
                this.SetValues(null);
            }
        }

        public KcastHelperClass.enumCurrencies Item
        {
            get { return this._eItem; }
            set { this._eItem = value; }
        }

        public double RawBid
        {
            get { return rawBid; }
            set { rawBid = value; }
        }

        public double RawAsk
        {
            get { return rawAsk; }
            set { rawAsk = value; }
        }

        public override void SetValues(string[] value = null)
        {
            // For currencies the parse also refreshes RawBid and RawAsk before the names and
            // formats below are set.
            if (value != null) { base.SetValues(value);}

            this.TaskbarFormatString = "#0.0000";
            this.PercentFormatString = "#0.00";
            this.PriceFormatString = "#0.0000";

            // Fourteen currencies have names here; any other value leaves ItemName and
            // TaskbarTitle unchanged.
            switch (this._eItem)
            {
                case KcastHelperClass.enumCurrencies.USD:
                    this.ItemName = Properties.Resources.C_USD;
                    this.TaskbarTitle = Properties.Resources.Title_USD;
                    break;
                case KcastHelperClass.enumCurrencies.CAD:
                    this.ItemName = Properties.Resources.C_CAD;
                    this.TaskbarTitle = Properties.Resources.Title_CAD;
                    break;
                case KcastHelperClass.enumCurrencies.INR:
                    this.ItemName = Properties.Resources.C_INR;
                    this.TaskbarTitle = Properties.Resources.Title_INR;
                    break;
                case KcastHelperClass.enumCurrencies.AUD:
                    this.ItemName = Properties.Resources.C_AUD;
                    this.TaskbarTitle = Properties.Resources.Title_AUD;
                    break;
                case KcastHelperClass.enumCurrencies.EUR:
                    this.ItemName = Properties.Resources.C_EUR;
                    this.TaskbarTitle = Properties.Resources.Title_EUR;
                    break;
                case KcastHelperClass.enumCurrencies.GBP:
                    this.ItemName = Properties.Resources.C_GBP;
                    this.TaskbarTitle = Properties.Resources.Title_GBP;
                    break;
                case KcastHelperClass.enumCurrencies.JPY:
                    this.ItemName = Properties.Resources.C_JPY;
                    this.TaskbarTitle = Properties.Resources.Title_JPY;
                    break;
                case KcastHelperClass.enumCurrencies.CHF:
                    this.ItemName = Properties.Resources.C_CHF;
                    this.TaskbarTitle = Properties.Resources.Title_CHF;
                    break;
                case KcastHelperClass.enumCurrencies.ZAR:
                    this.ItemName = Properties.Resources.C_ZAR;
                    this.TaskbarTitle = Properties.Resources.Title_ZAR;
                    break;
                case KcastHelperClass.enumCurrencies.CNY:
                    this.ItemName = Properties.Resources.C_CNY;
                    this.TaskbarTitle = Properties.Resources.Title_CNY;
                    break;
                case KcastHelperClass.enumCurrencies.BRL:
                    this.ItemName = Properties.Resources.C_BRL;
                    this.TaskbarTitle = Properties.Resources.Title_BRL;
                    break;
                case KcastHelperClass.enumCurrencies.MXN:
                    this.ItemName = Properties.Resources.C_MXN;
                    this.TaskbarTitle = Properties.Resources.Title_MXN;
                    break;
                case KcastHelperClass.enumCurrencies.HKD:
                    this.ItemName = Properties.Resources.C_HKD;
                    this.TaskbarTitle = Properties.Resources.Title_HKD;
                    break;
                case KcastHelperClass.enumCurrencies.RUB:
                    this.ItemName = Properties.Resources.C_RUB;
                    this.TaskbarTitle = Properties.Resources.Title_RUB;
                    break;
            }
        }
    }

}
