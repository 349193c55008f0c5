/*
 * Keeps a hidden window for each priced item so that its Windows taskbar button and thumbnail show
 * live prices. The constructor fits the layout to the screen and registers a taskbar application
 * id. The Shown handler makes the first refresh and clips the thumbnail to the price panel.
 * UpdateTaskbarData then rebuilds the labels, the window title, the change arrows and the button
 * icon, and flashes the window when the change values move. The icon is either a fixed picture per
 * item type or a small bitmap drawn by createIcon, using getBackgroundImage for the background and
 * getUpdatedTextAndPosition for each line's x offset. Activating the window opens a console form
 * shared through a static field, and closing it tells its own console to clear the matching
 * checkbox.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace FenveTo
{
	/// <summary>
	/// Each instance follows one PriceInfoClass object and one bid/ask choice. That pair is what
	/// OnFormClosed reports back to the console it was built with.
	/// </summary>
	public class TaskbarForm : Form
	{
		#region [ Varialbes ]
		/// <summary>
		/// Shared by every TaskbarForm. displayKcastConsole creates it on first activation, and the
		/// close handler sets it back to null so the next activation builds a new one. It is a
		/// separate reference from _frmKCast, and UpdateTaskbarData reads its BigResolution.
		/// </summary>
		public static KcastConsoleForm kcastConsoleForm;
        /// <summary>
        /// Defaults to Both, but the constructor always overwrites it. It decides which prices go
        /// on the icon and into the title, and it is part of the application id when icons are not
        /// grouped.
        /// </summary>
        private KcastHelperClass.enumBidAsk _eBidAsk = KcastHelperClass.enumBidAsk.Both;
		/// <summary>
		/// Static, so it covers all forms at once. Each constructor sets it true and each Shown
		/// handler clears it after the first refresh. If two forms are built before either is
		/// shown, the first Shown clears it while the second is still pending.
		/// </summary>
		public static bool InProgress;
        /// <summary>
        /// Stays true until the end of the first UpdateTaskbarData, so the refresh that fills the
        /// labels for the first time never flashes the window.
        /// </summary>
        public bool FirstFlash = true;
        /// <summary>
        /// The Windows API Code Pack's shared TaskbarManager. It sets this window's application id
        /// and its overlay icon.
        /// </summary>
        Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager windowsTaskbar = Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance;
		/// <summary>
		/// When true, the icon is a fixed picture for the item type instead of drawn price text,
		/// and the application id is shared by the whole type.
		/// </summary>
		private bool _groupIcons;
		/// <summary>
		/// Read by every display method. The code casts it to PMPriceInfoClass, BMPriceInfoClass,
		/// OilIndexPriceInfoClass or CurrencyPriceInfoClass according to ItemType, so the runtime
		/// class and ItemType must agree.
		/// </summary>
		private PriceInfoClass _priceInfo;
		/// <summary>
		/// Console given by the creator. It supplies BigResolution for layout and icon sizes and
		/// IsHiding for activation, and it receives the checkbox update when this form closes.
		/// </summary>
		private KcastConsoleForm _frmKCast;
		#endregion

		#region [ Properties ]
		/// <summary>
		/// Setting a different object only swaps the reference. Labels, title and icon keep their
		/// old values until UpdateTaskbarData runs again.
		/// </summary>
		public PriceInfoClass PriceInfo
		{
			get
			{
                return _priceInfo;
			}
			set
			{
				if (_priceInfo != value)
				{
					_priceInfo = value;
				}
			}
		}

        /// <summary>
        /// Read-only and fixed by the constructor. OnFormClosed uses it to tell the console which
        /// checkbox to clear.
        /// </summary>
        public KcastHelperClass.enumBidAsk eBidAsk
		{
			get
			{
                return _eBidAsk;
			}	
		}
		#endregion

		/// <summary>
		/// The order of steps matters here. _priceInfo must be assigned before hideLabels, which
		/// switches on its item type. The application id is set last, from fields assigned just
		/// before it. Reading Handle creates the native window here, before the form is ever shown.
		/// </summary>
		public TaskbarForm(PriceInfoClass priceInfo, KcastHelperClass.enumLanguages language, KcastHelperClass.enumBidAsk eBidAsk, KcastHelperClass.enumIconStyles eIconStyle, KcastHelperClass.enumIconColors eIconColor, bool groupIcons, KcastConsoleForm frmKCast)
		{
			InitializeComponent();
			this.Icon = global::FenveTo.Properties.Resources.app_icon_48x48;
            using (Graphics g = this.CreateGraphics())
            {
                // Scales the form's base font against the screen's horizontal DPI. At 96 DPI,
                // 8.25pt stays 8.25pt; at 120 DPI it becomes 8.25 × 96 / 120 = 6.6pt. The labels
                // set their own fonts in InitializeComponent, so this does not resize them.
                this.Font = new Font(this.Font.FontFamily, (this.Font.Size * 96) / g.DpiX);
                // On a big-resolution console the panel is compacted. The logo moves 25 px left,
                // every label in panelTaskbar and its nested panels loses 7.5pt, and the item name
                // loses a further 5pt in regular style, so its 36pt becomes 28.5pt and then
                // 23.5pt. Currencies also move the name to (-5, 3); UpdateTaskbarData later moves
                // its x to the right of the flag.
                if (frmKCast.BigResolution)
                {
                    this.pictureBoxTelbenoLogo.Location = new Point(this.pictureBoxTelbenoLogo.Location.X - 25, this.pictureBoxTelbenoLogo.Location.Y);
                    this.resizeLabelFont(this.panelTaskbar);
                    this.labelItemName.Font = new Font("Arial", labelItemName.Font.Size - 5f, FontStyle.Regular);
                    if (priceInfo.ItemType == KcastHelperClass.enumItemTypes.Currencies)
                    {
                        this.labelItemName.Location = new Point(-5, 3);
                    }
                }
            }

            // The Shown handler clears this once the first refresh is done.
            InProgress = true;
			_frmKCast = frmKCast;
			_priceInfo = priceInfo;
			_eBidAsk = eBidAsk;
			_groupIcons = groupIcons;
			// Needs _priceInfo, assigned just above, to know which labels its item type hides.
			this.hideLabels();
            // The first UpdateTaskbarData runs in this handler rather than in the constructor.
            this.Shown += new EventHandler(TaskbarForm_Shown);

            // With grouping, every button of one item type shares an application id, so Windows
            // groups them, for example all base metals under one button. Without it, the id also
            // includes the item name and the bid/ask setting, giving each form its own button. The
            // id is set on this window's handle, so each form keeps its own.
            if (groupIcons)
            {
                windowsTaskbar.SetApplicationIdForSpecificWindow(this.Handle, string.Format("Telbeno{0}", _priceInfo.ItemType.ToString()));
            }
            else
            {
                windowsTaskbar.SetApplicationIdForSpecificWindow(this.Handle, string.Format("Telbeno{0}{1}", _priceInfo.ItemName, _eBidAsk.ToString()));
            }
		}

		#region [ Public Methods ]
		/// <summary>
		/// Rebuilds the whole display from _priceInfo and the registry settings in one pass: change
		/// text and arrows, panel labels, icon text lines, the icon and the window title. Label
		/// texts left from the previous call are read before they are overwritten, to decide
		/// whether to flash. Any exception reaches the caller after the finally block has closed
		/// the resource stream. The Shown handler makes the first call.
		/// </summary>
		public void UpdateTaskbarData()
		{
			string displayText = null;
			string changeText = null;
			string bidCaption = null;
			string askCaption = null;
			string dateTimeDisplay = null;
            string bidAskPairText = null;
            string percentChangeText = null;
            string changeLabelText = null;
			// Lines to draw on the icon, from top to bottom. Index 0 is the header, either the
			// title or an empty string, and the item-type switch appends up to two more.
			// createIcon draws one, two or three entries.
			List<string> iconTextList = null;
			// Set only on the grouped-icon path, and closed in finally.
			Stream iconStream = null;

			try
			{
                //display text
                iconTextList = new List<string>();
				// Up and Down wrap the formatted Change in a resource pattern, and NoChange uses a
				// fixed text. Any other state leaves changeText null, which string.Format renders
				// as empty in the title.
				switch (_priceInfo.ChangeState)
				{
					case KcastHelperClass.enumChangeStates.Up:
                        changeText = string.Format(Properties.Resources.Change_Up, _priceInfo.Change.ToString(_priceInfo.PriceFormatString));
						break;
					case KcastHelperClass.enumChangeStates.Down:
						changeText = string.Format(Properties.Resources.Change_Down, _priceInfo.Change.ToString(_priceInfo.PriceFormatString));
						break;
					case KcastHelperClass.enumChangeStates.NoChange:
						changeText = Properties.Resources.Change_None;
						break;
				}
				// Picks the logo image by language. Any other language keeps the image already in
				// the box, which InitializeComponent sets to the _cn thumbnail.
				switch (RegistryInfoClass.Instance.Language)
				{
					case KcastHelperClass.enumLanguages.EN:
					case KcastHelperClass.enumLanguages.FR:
                        this.pictureBoxTelbenoLogo.Image = global::FenveTo.Properties.Resources.logo_thumbnail;
						break;
					case KcastHelperClass.enumLanguages.CN:
					case KcastHelperClass.enumLanguages.HK:
                        this.pictureBoxTelbenoLogo.Image = global::FenveTo.Properties.Resources.logo_thumbnail_cn;    
						break;
				}
				// Only at normal resolution does the footer get a fixed Arial size: 17pt for
				// French and 20pt otherwise. At big resolution it keeps the size resizeLabelFont
				// gave it in the constructor.
				if (!kcastConsoleForm.BigResolution)
				{
					if (RegistryInfoClass.Instance.Language == KcastHelperClass.enumLanguages.FR)
					{
						labelClickToViewChart.Font = new Font("Arial", 17f, labelClickToViewChart.Font.Style);
					}
					else
					{
                        labelClickToViewChart.Font = new Font("Arial", 20f, labelClickToViewChart.Font.Style);
					}
				}
                // Index 0 becomes the header line. Hidden icon text still adds an empty entry, so
                // the value lines added later stay at indexes 1 and 2.
                if (RegistryInfoClass.Instance.HideIconText)
                {
                    iconTextList.Add(string.Empty);
                }
                else
                {
                    iconTextList.Add(_priceInfo.TaskbarTitle);
                }
                dateTimeDisplay = KcastHelperClass.GetDateTimeDisplay(_priceInfo.Timestamp, KcastHelperClass.MediumDateTimeFormat_24);
				labelBid.Text = _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString);
				labelAsk.Text = _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString);
                labelChangeText.Text = Properties.Resources.Change;
                labelPercentChangeText.Text = string.Format("%{0}", Properties.Resources.Change);
                // A plus sign is added only to values above zero. Negatives get their minus from
                // ToString, and zero gets no sign. For example, 1.5 under a two-decimal format
                // becomes +1.50%, and -0.25 becomes -0.25%.
                percentChangeText = _priceInfo.PercentageChange > 0 ? string.Format("+{0}%", _priceInfo.PercentageChange.ToString(_priceInfo.PercentFormatString)) : string.Format("{0}%", _priceInfo.PercentageChange.ToString(_priceInfo.PercentFormatString));
                changeLabelText = _priceInfo.Change > 0 ? string.Format("+{0}", _priceInfo.Change.ToString(_priceInfo.PriceFormatString)) : _priceInfo.Change.ToString(_priceInfo.PriceFormatString);
                // Compares the new texts with what the labels still show from the last call, so
                // this must run before they are assigned below. A call whose change and percent
                // texts are unchanged does not flash, and neither does the first call.
                if (RegistryInfoClass.Instance.FlashIcon && !FirstFlash)
                {
                    if (this.labelChange.Text != changeLabelText || this.labelPercentChange.Text != percentChangeText)
                    {
                        Win32.FlashWindow(this.Handle, true);
                    }
                }
                labelPercentChange.Text = percentChangeText;
                labelChange.Text = changeLabelText;
                FirstFlash = false;
				this.setChangeStateArrows();
				// Each branch fills the panel labels for its type, appends the icon value lines
				// and builds displayText, the window title. An item type not listed here adds
				// nothing, leaving iconTextList with one entry and displayText null.
				switch (_priceInfo.ItemType)
				{
					case KcastHelperClass.enumItemTypes.PreciousMetals:
					case KcastHelperClass.enumItemTypes.BaseMetals:
                        bidCaption = Properties.Resources.Bid;
                        askCaption = Properties.Resources.Ask;
						// With Bid or Ask the icon gets the value and then its caption. With Both
						// it gets the bid value and then the ask value. For any of these three
						// settings the list ends with three entries, which the length check below
						// indexes.
						switch (_eBidAsk)
						{
						    case KcastHelperClass.enumBidAsk.Bid:
                                iconTextList.Add(_priceInfo.CurrentBid.ToString(_priceInfo.TaskbarFormatString));
                                // Ends with a comma because displayText appends changeText after
                                // it, giving for example "bid : 1234.50," followed by a space and
                                // the change text.
                                bidAskPairText = string.Format("{0} : {1},", bidCaption.ToLower(System.Globalization.CultureInfo.CurrentCulture), _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString));
                                iconTextList.Add(bidCaption);
							    break;
							case KcastHelperClass.enumBidAsk.Ask:
                                iconTextList.Add(_priceInfo.CurrentAsk.ToString(_priceInfo.TaskbarFormatString));
                                bidAskPairText = string.Format("{0} : {1},", askCaption.ToLower(System.Globalization.CultureInfo.CurrentCulture), _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString));
                                iconTextList.Add(askCaption);
							    break;
						    case KcastHelperClass.enumBidAsk.Both:
                                iconTextList.Add(_priceInfo.CurrentBid.ToString(_priceInfo.TaskbarFormatString));
                                iconTextList.Add(_priceInfo.CurrentAsk.ToString(_priceInfo.TaskbarFormatString));
                                bidAskPairText = string.Format("{0} : {1}, {2} : {3},", bidCaption.ToLower(System.Globalization.CultureInfo.CurrentCulture), _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString), askCaption.ToLower(System.Globalization.CultureInfo.CurrentCulture), _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString));
							    break;
						}

						this.labelItemName.Text = _priceInfo.ItemName;
						this.labelBidText.Text = bidCaption;
						this.labelAskText.Text = askCaption;
						this.labelLowText.Text = Properties.Resources.Label_Low;
						this.labelHighText.Text = Properties.Resources.Label_High;
						this.labelLow.Text = _priceInfo.Low.ToString(_priceInfo.PriceFormatString);
						this.labelHigh.Text = _priceInfo.High.ToString(_priceInfo.PriceFormatString);
                        // The unit text is lowercased in the current culture and placed in the
                        // Label_Per pattern.
                        this.labelUOM.Text = string.Format(Properties.Resources.Label_Per, KcastHelperClass.GetUOMText(_priceInfo.ItemType).ToLower(System.Globalization.CultureInfo.CurrentCulture));

						// Precious metals show the currency chosen in the precious-metal registry
						// settings. Base metals always show USD.
						if (_priceInfo.ItemType == KcastHelperClass.enumItemTypes.PreciousMetals)
						{
							this.pictureBoxCurrFlag.Image = KcastHelperClass.GetCurrencyFlag(RegistryInfoClass.PreciousMetalRegistryClass.Instance.Currency);
							labelCurrency.Text = KcastHelperClass.GetCurrencyText(RegistryInfoClass.PreciousMetalRegistryClass.Instance.Currency);
						}
						else
						{
							this.pictureBoxCurrFlag.Image = KcastHelperClass.GetCurrencyFlag(KcastHelperClass.enumCurrencies.USD);
							labelCurrency.Text = KcastHelperClass.GetCurrencyText(KcastHelperClass.enumCurrencies.USD);
						}

						this.labelClickToViewChart.Text = string.Format(Properties.Resources.ToolTip_ViewItemChart, _priceInfo.ItemName);

                        // The title reads: timestamp, a dash, the item name, the bid/ask pair,
                        // then the change text.
                        displayText = string.Format("{0} - {1} {2} {3}", dateTimeDisplay, _priceInfo.ItemName, bidAskPairText, changeText);
						if (iconTextList[1].Length > 7 || iconTextList[2].Length > 7)
						{
							iconTextList[1] = labelCurrency.Text;
                            iconTextList[2] = KcastHelperClass.GetUOMText(_priceInfo.ItemType);
						}
						break;
					case KcastHelperClass.enumItemTypes.OilIndices:
                        // Oil and indices put only the bid on the icon, so the list has two lines:
                        // header and value.
                        iconTextList.Add(_priceInfo.CurrentBid.ToString(_priceInfo.TaskbarFormatString));
						// A WinForms label treats & as a mnemonic marker, so it is doubled here to
						// show literally. The title built below keeps the name unchanged.
						this.labelItemName.Text = _priceInfo.ItemName.Replace("&", "&&");
						this.labelAsk.Visible = false;
						this.labelAskText.Visible = false;
						// The cast expects every OilIndices item to be an OilIndexPriceInfoClass.
						// CL gets the oil price caption; every other index gets the index value
						// caption.
						if (((OilIndexPriceInfoClass)_priceInfo).Item == KcastHelperClass.enumOilIndices.CL)
						{
                            bidCaption = Properties.Resources.Label_OilPrice;
						}
						else
						{
                            bidCaption = Properties.Resources.Label_IndexValue;
						}
						this.labelBidText.Text = bidCaption; 
						this.labelClickToViewChart.Text = string.Format(Properties.Resources.ToolTip_ViewItemChart, _priceInfo.ItemName.Replace("&", "&&"));
                        // The caption is lowercased with the invariant culture, while the metal
                        // captions use the current culture.
                        displayText = string.Format("{0} - {1} {2} : {3}, {4}", dateTimeDisplay, _priceInfo.ItemName, bidCaption.ToLower(System.Globalization.CultureInfo.InvariantCulture), _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString), changeText);   
						break;
					case KcastHelperClass.enumItemTypes.Currencies:
						// Currencies show the title next to a flag, hide both value labels, and
						// write each rate as a sentence in the caption labels. A bid of 1.35 reads
						// "1.35 <title> = 1 <USD title>", and the ask reads the other way round,
						// in USD per one unit.
						this.labelItemName.Text = _priceInfo.TaskbarTitle;
						this.pictureBoxFlag.Image = KcastHelperClass.GetCurrencyFlag(((CurrencyPriceInfoClass)_priceInfo).Item);
						// Places the name 5 px to the right of the flag. With the flag at x 0 and
						// 60 px wide, the name lands at x 65.
						this.labelItemName.Location = new Point(this.pictureBoxFlag.Location.X + this.pictureBoxFlag.Width + 5, this.labelItemName.Location.Y);
						this.pictureBoxFlag.Visible = true;
						this.labelBid.Visible = false;
						this.labelAsk.Visible = false;
                        this.labelBidText.Text = string.Format("{0} {1} = 1 {2}", _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString), _priceInfo.TaskbarTitle, Properties.Resources.Title_USD);
                        this.labelAskText.Text = string.Format("{0} {1} = 1 {2}", _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString), Properties.Resources.Title_USD, _priceInfo.TaskbarTitle);
						this.labelClickToViewChart.Text = string.Format(Properties.Resources.ToolTip_ViewItemChart, _priceInfo.TaskbarTitle);
                        // Currencies show only one rate on the icon. Bid gives [USD-to-X header,
                        // title, bid], and when icon text is hidden it gives ["", bid]. Ask gives
                        // [title, X-to-USD header, ask], or ["", ask] when hidden. With any other
                        // setting the list keeps only index 0 and displayText stays null.
                        if (_eBidAsk == KcastHelperClass.enumBidAsk.Bid)
                        {
                            if (!RegistryInfoClass.Instance.HideIconText)
                            {
                                iconTextList[0] = Properties.Resources.TaskbarIcon_USD_To_X;
                                iconTextList.Add(_priceInfo.TaskbarTitle);
                            }
                            iconTextList.Add(_priceInfo.CurrentBid.ToString(_priceInfo.TaskbarFormatString));
                            displayText = string.Format("{0} - {1} : {2}, {3}", dateTimeDisplay, string.Format(Properties.Resources.ToolTip_USD_To_X_Rate, _priceInfo.TaskbarTitle), _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString), changeText);
                        }
                        else if (_eBidAsk == KcastHelperClass.enumBidAsk.Ask)
                        {
                            if (!RegistryInfoClass.Instance.HideIconText)
                            {
                                iconTextList.Add(Properties.Resources.TaskbarIcon_X_To_USD);
                            }
                            iconTextList.Add(_priceInfo.CurrentAsk.ToString(_priceInfo.TaskbarFormatString));
                            displayText = string.Format("{0} - {1} : {2}, {3}", dateTimeDisplay, string.Format(Properties.Resources.ToolTip_X_To_USD_Rate, _priceInfo.TaskbarTitle), _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString), changeText);
                        }
						break;
				}
				// Grouped buttons show a fixed picture per item type, without prices. With icon
				// text shown, the picture comes from the embedded resource whose name is held in
				// the string resources, in its 40 px or 32 px form. With icon text hidden, a
				// built-in icon is used and iconStream stays null.
				if (_groupIcons)
				{
					// The 40 px picture is used with BigResolution, the same rule
					// getBackgroundImage follows for its _40 backgrounds.
					Assembly this_exe = System.Reflection.Assembly.LoadFrom(Application.ExecutablePath);
                    if (_priceInfo.ItemType == KcastHelperClass.enumItemTypes.PreciousMetals)
                    {
                        if (!RegistryInfoClass.Instance.HideIconText)
                        {
                            iconStream = this_exe.GetManifestResourceStream(_frmKCast.BigResolution ? Properties.Resources.icon_txt_pm_40 : Properties.Resources.icon_txt_pm_32);
                        }
                        else
                        {
                            this.Icon = global::FenveTo.Properties.Resources.preciousmetal_32;
                        }
                    }
                    else if (_priceInfo.ItemType == KcastHelperClass.enumItemTypes.BaseMetals)
                    {
                        if (!RegistryInfoClass.Instance.HideIconText)
                        {
                            iconStream = this_exe.GetManifestResourceStream(_frmKCast.BigResolution ? Properties.Resources.icon_txt_bm_40 : Properties.Resources.icon_txt_bm_32);
                        }
                        else
                        {
                            this.Icon = global::FenveTo.Properties.Resources.basemetal_32;
                        }
                    }
                    else if (_priceInfo.ItemType == KcastHelperClass.enumItemTypes.OilIndices)
                    {
                        if (!RegistryInfoClass.Instance.HideIconText)
                        {
                            iconStream = this_exe.GetManifestResourceStream(_frmKCast.BigResolution ? Properties.Resources.icon_txt_oil_40 : Properties.Resources.icon_txt_oil_32);
                        }
                        else
                        {
                            this.Icon = global::FenveTo.Properties.Resources.oil_32;
                        }
                    }
                    else if (_priceInfo.ItemType == KcastHelperClass.enumItemTypes.Currencies)
                    {
                        if (!RegistryInfoClass.Instance.HideIconText)
                        {
                            iconStream = this_exe.GetManifestResourceStream(_frmKCast.BigResolution ? Properties.Resources.icon_txt_currencies_40 : Properties.Resources.icon_txt_currencies_32);
                        }
                        else
                        {
                            this.Icon = global::FenveTo.Properties.Resources.currency_32;
                        }
                    }

                    // iconStream stays null when icon text is hidden, and the built-in icon set above is
                    // kept.
                    if (iconStream != null)
                    {
                        // createIcon disposes the bitmap it receives. The stream it was read from
                        // stays open until the finally below, because a GDI+ bitmap loaded from a
                        // stream needs that stream while the bitmap is in use.
                        this.Icon = this.createIcon((Bitmap)Bitmap.FromStream(iconStream));
                    }
				}
				else
				{
                    // Ungrouped buttons get a drawn icon: the lines in iconTextList on a
                    // background coloured by the change state.
                    this.Icon = this.createIcon(iconTextList, true);
				}

                // Any status other than OK shows the stop overlay. Internet and KDS replace the
                // title with a status message, and any other non-OK status leaves the previous
                // title. With OK the title becomes displayText, which is null for a currency whose
                // setting is Both.
                if (KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.OK)
                {
                    setNoInternetOverlayIcon(true);
                    if (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.Internet)
                        this.Text = Properties.Resources.Label_NoInternet;
                    else if (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.KDS)
                        this.Text = Properties.Resources.Label_KDSIssue;
                }
                else
                {
                    setNoInternetOverlayIcon(false);
                    this.Text = displayText;
                }
            }
            finally
            {
                // Runs whether or not the body throws, so the stream is released on both paths.
                if (iconStream != null)
                {
                    iconStream.Close();
                    iconStream.Dispose();
                }
            }
		}
		#endregion

		#region [ Events ]
        /// <summary>
        /// Makes the first full refresh. The overlay is set before UpdateTaskbarData, which sets it
        /// again from the same status. The thumbnail is then clipped to the bounds of panelTaskbar,
        /// which InitializeComponent places at (0, 0) with size 461 × 304, so the preview shows
        /// only the price panel.
        /// </summary>
        private void TaskbarForm_Shown(object sender, EventArgs e)
        {
            setNoInternetOverlayIcon(KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.OK);
            UpdateTaskbarData();
            Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.TabbedThumbnail.SetThumbnailClip(this.Handle, new Rectangle(panelTaskbar.Location.X, panelTaskbar.Location.Y, panelTaskbar.Width, panelTaskbar.Height));
            // Cleared only after the first refresh and the thumbnail clip are in place.
            InProgress = false;
        }

		/// <summary>
		/// The console learns which item and bid/ask pair closed. The try/finally makes
		/// base.OnFormClosed, and so the FormClosed event, run even if that call throws.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Keep the item details checkbox in sync with this window
			try
			{
				_frmKCast.UncheckItemDetailsCheckbox(this._priceInfo.ItemType, this._priceInfo.ItemName, this.eBidAsk);
			}
			finally
			{
				base.OnFormClosed(e);
			}
		}       
		#endregion

		#region [ Native Methods ]
		/// <summary>
		/// Releases the icon handles that Bitmap.GetHicon returns in both createIcon overloads.
		/// GetHicon hands the caller a handle it must free.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern bool DestroyIcon(IntPtr handle);
		#endregion

		#region [ Private Methods ]
        /// <summary>
        /// Activation, for example from a click on the taskbar button, brings up the shared console
        /// on this form's item unless the owning console reports IsHiding. The dummy form is
        /// created if missing and activated after the console, and then the owning console scrolls
        /// its panel into view. Every exception is swallowed, so a failure leaves this window
        /// active with nothing else shown.
        /// </summary>
        protected override void OnActivated(EventArgs e)
		{
			try
			{
				base.OnActivated(e);
				if (!this._frmKCast.IsHiding)
				{
					displayKcastConsole();
					if (KcastConsoleForm.frmKcastDummy == null)
					{
						KcastConsoleForm.StartKcastDummyForm();
					}
					KcastConsoleForm.frmKcastDummy.Activate();
					this._frmKCast.PanelScrollIntoView();
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Attached to the shared console's FormClosed, not to this form's. It detaches itself,
		/// disposes the console and nulls the static field so that displayKcastConsole builds a new
		/// one next time. The delegate belongs to the form that created the console, so that form's
		/// handler is the one removed.
		/// </summary>
		private void TaskbarForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			kcastConsoleForm.FormClosed -= new FormClosedEventHandler(this.TaskbarForm_FormClosed);
			kcastConsoleForm.Dispose();
			kcastConsoleForm = null;
		}

		/// <summary>
		/// Creates the shared console on first use. It then sets the registry item for this form's
		/// item type to this form's item and selects that type, so the console opens on it. The
		/// subclass checks run in order and only the first match applies; any other price class
		/// leaves the selection unchanged. The console is kept off the taskbar and restored to
		/// Normal before it is activated, and exceptions are swallowed.
		/// </summary>
		private void displayKcastConsole()
		{
			try
			{
				if (kcastConsoleForm == null)
				{
					kcastConsoleForm = new KcastConsoleForm();
					kcastConsoleForm.FormClosed += new FormClosedEventHandler(this.TaskbarForm_FormClosed);
				}
				kcastConsoleForm.ShowInTaskbar = false;

				// introduced _priceInfo.ItemType for item change awareness
				if (this._priceInfo is PMPriceInfoClass)
				{
					RegistryInfoClass.PreciousMetalRegistryClass.Instance.Item = ((PMPriceInfoClass)this._priceInfo).Item;
					kcastConsoleForm.SelectedItemType = KcastHelperClass.enumItemTypes.PreciousMetals;
				}
				else if (this._priceInfo is BMPriceInfoClass)
				{
					RegistryInfoClass.BaseMetalRegistryClass.Instance.Item = ((BMPriceInfoClass)this._priceInfo).Item;
					kcastConsoleForm.SelectedItemType = KcastHelperClass.enumItemTypes.BaseMetals;
				}
				else if (this._priceInfo is OilIndexPriceInfoClass)
				{
					RegistryInfoClass.OilIndicesRegistryClass.Instance.Item = ((OilIndexPriceInfoClass)this._priceInfo).Item;
					kcastConsoleForm.SelectedItemType = KcastHelperClass.enumItemTypes.OilIndices;
				}
				else if (this._priceInfo is CurrencyPriceInfoClass)
				{
					RegistryInfoClass.CurrencyRegistryClass.Instance.Item = ((CurrencyPriceInfoClass)this._priceInfo).Item;
					kcastConsoleForm.SelectedItemType = KcastHelperClass.enumItemTypes.Currencies;
				}

				kcastConsoleForm.Visible = true;
				kcastConsoleForm.WindowState = FormWindowState.Normal;
				kcastConsoleForm.Activate();
			}
			catch (Exception)
			{
				
			}
		}

		/// <summary>
		/// Walks the panel recursively: a nested panel is searched first, and any Label directly
		/// inside gets Arial at its size minus 7.5pt, keeping its style. With the designer sizes,
		/// 24pt becomes 16.5pt and the smallest, 18pt, becomes 10.5pt. A label at 7.5pt or less
		/// would give a size Font rejects. Controls that are neither panels nor labels are left
		/// alone.
		/// </summary>
		private void resizeLabelFont(Panel panel)
		{
			foreach (Control control in panel.Controls)
			{
				if (control is Panel)
				{
					resizeLabelFont((Panel)control);
				}
				if (control is Label)
				{
					control.Font = new Font("Arial", (control.Font.Size - 7.5f), control.Font.Style);
				}
			}
		}

		/// <summary>
		/// Called once, from the constructor. Metals keep every label. Oil and indices hide the
		/// currency flag and text, the unit and the low/high rows, then lower the bid caption and
		/// value. Currencies hide the same controls without moving anything. Other item types
		/// change nothing.
		/// </summary>
		private void hideLabels()
		{
			switch (_priceInfo.ItemType)
			{
				case KcastHelperClass.enumItemTypes.PreciousMetals:
				case KcastHelperClass.enumItemTypes.BaseMetals:
					break;
				case KcastHelperClass.enumItemTypes.OilIndices:
					// Pixels by which the bid row moves down once the rows around it are hidden.
					int offset = 15;
					this.pictureBoxCurrFlag.Visible = false;
					this.labelCurrency.Visible = false;
					this.labelUOM.Visible = false;
					this.labelLowText.Visible = false;
					this.labelLow.Visible = false;
					this.labelHighText.Visible = false;
					this.labelHigh.Visible = false;
					this.labelBidText.Location = new Point(this.labelBidText.Location.X, this.labelBidText.Location.Y + offset);
					this.labelBid.Location = new Point(this.labelBid.Location.X, this.labelBid.Location.Y + offset);
					break;
				case KcastHelperClass.enumItemTypes.Currencies:
					this.pictureBoxCurrFlag.Visible = false;
					this.labelCurrency.Visible = false;
					this.labelUOM.Visible = false;
					this.labelLowText.Visible = false;
					this.labelLow.Visible = false;
					this.labelHighText.Visible = false;
					this.labelHigh.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Draws up to three lines onto a background bitmap and turns it into an Icon.
		/// getUpdatedTextAndPosition supplies each line's final text and x, while y depends on the
		/// line count and on BigResolution. With fillRectangle true the background and header brush
		/// come from getBackgroundImage; with false the background is a blank 32 × 32 bitmap and
		/// the header is black. On an exception null is returned.
		/// </summary>
		private Icon createIcon(List<string> iconTextList, bool fillRectangle)
		{
			Bitmap bmp = null;
			Graphics graph = null;
			Icon icon = null;
            IntPtr handle = new IntPtr();
            Brush btText = Brushes.Black;
            Brush headerTextColor = Brushes.Black;
			Font fontBig = null;
            Font fontSmall = null;
			// Both fonts are 6.5pt: fontBig is bold Arial for values, and fontSmall is regular
			// sans-serif for headers and captions.
			float fSize = 6.5f;

            try
			{
                fontBig = new Font("Arial", fSize, FontStyle.Bold);
                fontSmall = new Font(FontFamily.GenericSansSerif, fSize, FontStyle.Regular);

				Graphics graphControl = this.CreateGraphics();
				
				handle = new IntPtr();
                if (fillRectangle)
                {
                    getBackgroundImage(ref bmp, ref headerTextColor);
                }
                else
                {
                    bmp = new Bitmap(32, 32);
                }
				graph = Graphics.FromImage(bmp);
				graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // Passed by ref to every getUpdatedTextAndPosition call, so a line whose case sets
                // no x keeps the x of the line before it.
                int pointX = 0;
				string text = null;
				switch (RegistryInfoClass.Instance.Language)
				{
					case KcastHelperClass.enumLanguages.EN:
					case KcastHelperClass.enumLanguages.FR:
                        // Three lines sit at y 0, 14 and 25 at big resolution and at y -1, 10 and
                        // 20 otherwise. With two lines the value sits at y 18 or 14. With one line
                        // only the header is drawn.
                        if (iconTextList.Count == 3)
                        {
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, headerTextColor, new Point(pointX, _frmKCast.BigResolution ? 0 : -1));
                            text = iconTextList[1];
                            getUpdatedTextAndPosition(1, ref text, ref pointX);
                            graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 14 : 10));
                            text = iconTextList[2];
                            getUpdatedTextAndPosition(2, ref text, ref pointX);
                            graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 25 : 20));
                        }
                        else if (iconTextList.Count == 2)
                        {
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, headerTextColor, new Point(pointX, _frmKCast.BigResolution ? 0 : -1));
                            text = iconTextList[1];
                            getUpdatedTextAndPosition(1, ref text, ref pointX);
                            graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 18 : 14));
                        }
                        else if (iconTextList.Count == 1)
                        {
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, headerTextColor, new Point(pointX, _frmKCast.BigResolution ? 0 : -1));
                        }
						break;
					case KcastHelperClass.enumLanguages.CN:
					case KcastHelperClass.enumLanguages.HK:
                        if (iconTextList.Count == 3)
                        {
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, headerTextColor, new Point(pointX, _frmKCast.BigResolution ? 0 : -1));
                            if (KcastHelperClass.IsNumeric(iconTextList[1].ToString(), System.Globalization.NumberStyles.Any))
                            {
                                text = iconTextList[1];
                                getUpdatedTextAndPosition(1, ref text, ref pointX);
                                graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 12 : 10));
                            }
                            else
                            {
                                text = iconTextList[1];
                                getUpdatedTextAndPosition(1, ref text, ref pointX);
                                graph.DrawString(text, fontSmall, btText, new Point(pointX, _frmKCast.BigResolution ? 14 : 10));
                            }

                            if (KcastHelperClass.IsNumeric(iconTextList[2].ToString(), System.Globalization.NumberStyles.Any))
                            {
                                text = iconTextList[2];
                                getUpdatedTextAndPosition(2, ref text, ref pointX);
                                graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 25 : 20));
                            }
                            else
                            {
                                text = iconTextList[2];
                                getUpdatedTextAndPosition(2, ref text, ref pointX);
                                graph.DrawString(text, fontSmall, btText, new Point(pointX, _frmKCast.BigResolution ? 25 : 20));
                            }
                        }
                        else if (iconTextList.Count == 2)
                        {
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, headerTextColor, new Point(pointX, _frmKCast.BigResolution ? 0 : -1));
                            text = iconTextList[1];
                            getUpdatedTextAndPosition(1, ref text, ref pointX);
                            graph.DrawString(text, fontBig, btText, new Point(pointX, _frmKCast.BigResolution ? 18 : 14));
                        }
                        else if (iconTextList.Count == 1)
                        {
                            // A lone Chinese header is drawn in black at y 2, whatever the header
                            // brush and resolution.
                            text = iconTextList[0];
                            getUpdatedTextAndPosition(0, ref text, ref pointX);
                            graph.DrawString(text, fontSmall, Brushes.Black, new Point(pointX, 2));
                        }
						break; 
				}

                graph.Dispose();
                graphControl.Dispose();

                // The clone is what gets returned. The FromHandle wrapper is not kept, and finally
                // destroys the raw handle.
                handle = bmp.GetHicon();
                icon = System.Drawing.Icon.FromHandle(handle).Clone() as System.Drawing.Icon;
			}
			catch (Exception)
			{

			}
			finally
			{
				bmp.Dispose();
				graph.Dispose();
				DestroyIcon(handle);
			}

			return icon;
		}

        /// <summary>
        /// Turns a ready picture into an Icon without drawing on it. The bitmap is disposed in
        /// finally, so the caller passes one it no longer needs. On failure it returns null.
        /// </summary>
        private Icon createIcon(Bitmap bmp)
        {
            Graphics graph = null;
            Icon icon = null;
            IntPtr handle = new IntPtr();
            try
            {
                Graphics graphControl = this.CreateGraphics();
                handle = new IntPtr();
                
                graph = Graphics.FromImage(bmp);
                graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graph.Dispose();
                graphControl.Dispose();
                handle = bmp.GetHicon();
                icon = System.Drawing.Icon.FromHandle(handle).Clone() as System.Drawing.Icon;
            }
            catch (Exception)
            {

            }
            finally
            {
                bmp.Dispose();
                graph.Dispose();
                DestroyIcon(handle);
            }

            return icon;
        }

        /// <summary>
        /// One character starts at x 10, two at x 5, and empty or longer text at x 0.
        /// </summary>
        private int getChinesePointX(int strLength)
        {
            int pointX = 0;
            if (strLength == 1)
            {
                pointX = 10;
            }
            else if (strLength == 2)
            {
                pointX = 5;
            }
            return pointX;
        }

        /// <summary>
        /// Places short captions further right: fewer than 4 characters start at x 7, exactly 4 at
        /// x 5, 5 or 6 at x 2, and 7 or more at x 0. For example, a 3-letter caption starts at x 7.
        /// </summary>
        private int get_EN_FR_PointX(int strLength)
        {
            int pointX = 0;
            if (strLength < 4)
            {
                pointX = 7;
            }
            else if (strLength < 5)
            {
                pointX = 5;
            }
            else if (strLength < 7)
            {
                pointX = 2;
            }
            return pointX;
        }

        /// <summary>
        /// Decides where one icon line starts. Text that IsNumeric accepts is padded on the left to
        /// 7 characters and drawn from x -1, so "12.5" becomes three spaces followed by 12.5, and
        /// shorter numbers move right. Other text keeps its content and gets an x from tables keyed
        /// by item type, item, language, line level (0 is the header) and length. Where no case
        /// matches, pointX keeps the value passed in.
        /// </summary>
        private void getUpdatedTextAndPosition(int level, ref string text, ref int pointX)
        {
            int textLength = text.Length;

            if (KcastHelperClass.IsNumeric(text, System.Globalization.NumberStyles.Any))
            {
                if (textLength < 7)
                {
                    text = text.PadLeft(7, ' ');
                }
                pointX = -1;
                return;
            }

            // PreciousMetals, BaseMetals, OilIndices, Currencies
            switch (_priceInfo.ItemType)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    switch (((PMPriceInfoClass)_priceInfo).Item)
                    {
                        case KcastHelperClass.enumPreciousMetals.au:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 4;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 1;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 9;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 4;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumPreciousMetals.ag:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 3;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 1;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 0;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 4;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumPreciousMetals.pt:
                        case KcastHelperClass.enumPreciousMetals.pd:
                        case KcastHelperClass.enumPreciousMetals.rh:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 7;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 1;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 7;
                                            break;
                                        case 1:
                                            pointX = 6;
                                            break;
                                        case 2:
                                            switch (textLength)
                                            {
                                                case 1:
                                                    pointX = 9;
                                                    break;
                                                case 3:
                                                    pointX = 7;
                                                    break;
                                                case 4:
                                                    pointX = 6;
                                                    break;
                                                case 5:
                                                    pointX = 4;
                                                    break;
                                                default:
                                                    pointX = 0;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    switch (((BMPriceInfoClass)_priceInfo).Item)
                    {
                        case KcastHelperClass.enumBaseMetals.cu:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            // Copper's English header moves 1 px further left at
                                            // big resolution.
                                            pointX = _frmKCast.BigResolution ? -1 : 0;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = textLength < 4 ? 7 : 1;
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 2;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            // French uses a cut-off of 5: shorter text starts at x
                                            // 4 and longer text at x 2.
                                            pointX = textLength < 5 ? 4 : 2;
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumBaseMetals.ni:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 2;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = textLength < 4 ? 7 : 1;
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 2;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = textLength < 5 ? 4 : 2;
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumBaseMetals.zn:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 6;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            // Zinc shares the English/French length table, so for
                                            // example a 4-character caption starts at x 5.
                                            pointX = get_EN_FR_PointX(textLength);
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumBaseMetals.pb:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 4;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = get_EN_FR_PointX(textLength);
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 2;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = get_EN_FR_PointX(textLength);
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumBaseMetals.al:
                        case KcastHelperClass.enumBaseMetals.ur:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    switch (level)
                                    {
                                        case 0:
                                            pointX = 4;
                                            break;
                                        case 1:
                                            pointX = 4;
                                            break;
                                        case 2:
                                            pointX = get_EN_FR_PointX(textLength);
                                            break;
                                    }
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = getChinesePointX(textLength);
                                    break;
                            }
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    // Oil and index positions ignore the line level and length: each index has one
                    // x per language group. CL in French sets nothing, so the x from the previous
                    // line stays.
                    switch (((OilIndexPriceInfoClass)_priceInfo).Item)
                    {
                        case KcastHelperClass.enumOilIndices.CL:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                    pointX = 9;
                                    break;
                                case KcastHelperClass.enumLanguages.FR:
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 5;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.DJI:
                            pointX = 5;
                            break;
                        case KcastHelperClass.enumOilIndices.GSPTSE:
                        case KcastHelperClass.enumOilIndices.XAU:
                        case KcastHelperClass.enumOilIndices.GOX:
                            pointX = 5;
                            break;
                        case KcastHelperClass.enumOilIndices.IXIC:
                            pointX = -1;
                            break;
                        case KcastHelperClass.enumOilIndices.SPX:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    pointX = -1;
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 4;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.JGLDX:
                        case KcastHelperClass.enumOilIndices.SPTTGD:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    pointX = -1;
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 2;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.USDX:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    pointX = -1;
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 5;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.NYA:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    pointX = 2;
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 0;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.N225:
                            switch (RegistryInfoClass.Instance.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    pointX = 1;
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    pointX = 5;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumOilIndices.HUI:
                            pointX = 6;
                            break;
                        case KcastHelperClass.enumOilIndices.GFMS:
                            pointX = 2;
                            break;
                    }
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    // In English, text longer than 3 characters starts at x -1; in French at x 0.
                    // Three characters or fewer start at x 4 in both.
                    switch (RegistryInfoClass.Instance.Language)
                    {
                        case KcastHelperClass.enumLanguages.EN:
                            if (text.Length > 3)
                            {
                                pointX = -1;
                            }
                            else
                            {
                                pointX = 4;
                            }
                            break;
                        case KcastHelperClass.enumLanguages.FR:
                            if (text.Length > 3)
                            {
                                pointX = 0;
                            }
                            else
                            {
                                pointX = 4;
                            }
                            break;
                        case KcastHelperClass.enumLanguages.CN:
                        case KcastHelperClass.enumLanguages.HK:
                            pointX = getChinesePointX(textLength);
                            break;
                    }
                    break;
            }
        }

		/// <summary>
		/// Chooses the icon background from the change state, the colour scheme and the icon style,
		/// using the _40 resource at big resolution. GreenUp shows green for Up and red for Down,
		/// and RedUp swaps them. NoChange is grey under either scheme. The header brush is white
		/// except in Style3, where it takes the matching IconTextColor. Each call builds a new
		/// Bitmap, which createIcon disposes.
		/// </summary>
		private void getBackgroundImage(ref Bitmap bmp, ref Brush headerTextColor)
		{
            // Both outputs are reset first, so a scheme or style that matches no case leaves bmp
            // null.
            bmp = null;
			headerTextColor = Brushes.White;

            switch (_priceInfo.ChangeState)
            {
                case KcastHelperClass.enumChangeStates.Up:
                    switch (RegistryInfoClass.Instance.IconColor)
                    {
                        case KcastHelperClass.enumIconColors.GreenUp:
                            switch (RegistryInfoClass.Instance.IconStyle)
                            {
                                case KcastHelperClass.enumIconStyles.Style1:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle1_Green_40 : Properties.Resources.iconStyle1_Green);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style2:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle2_Green_40 : Properties.Resources.iconStyle2_Green);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style3:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle3_Green_40 : Properties.Resources.iconStyle3_Green);
                                    headerTextColor = KcastHelperClass.IconTextColorGreen;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumIconColors.RedUp:
                            switch (RegistryInfoClass.Instance.IconStyle)
                            {
                                case KcastHelperClass.enumIconStyles.Style1:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle1_Red_40 : Properties.Resources.iconStyle1_Red);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style2:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle2_Red_40 :Properties.Resources.iconStyle2_Red);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style3:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle3_Red_40 : Properties.Resources.iconStyle3_Red);
                                    headerTextColor = KcastHelperClass.IconTextColorRed;
                                    break;
                            }
                            break;
                    }
                    break;
                case KcastHelperClass.enumChangeStates.Down:
                    switch (RegistryInfoClass.Instance.IconColor)
                    {
                        case KcastHelperClass.enumIconColors.GreenUp:
                            switch (RegistryInfoClass.Instance.IconStyle)
                            {
                                case KcastHelperClass.enumIconStyles.Style1:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle1_Red_40 : Properties.Resources.iconStyle1_Red);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style2:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle2_Red_40 : Properties.Resources.iconStyle2_Red);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style3:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle3_Red_40 : Properties.Resources.iconStyle3_Red);
                                    headerTextColor = KcastHelperClass.IconTextColorRed;
                                    break;
                            }
                            break;
                        case KcastHelperClass.enumIconColors.RedUp:
                            switch (RegistryInfoClass.Instance.IconStyle)
                            {
                                case KcastHelperClass.enumIconStyles.Style1:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle1_Green_40 : Properties.Resources.iconStyle1_Green);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style2:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle2_Green_40 : Properties.Resources.iconStyle2_Green);
                                    break;
                                case KcastHelperClass.enumIconStyles.Style3:
                                    bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle3_Green_40 : Properties.Resources.iconStyle3_Green);
                                    headerTextColor = KcastHelperClass.IconTextColorGreen;
                                    break;
                            }
                            break;
                    }
                    break;
                case KcastHelperClass.enumChangeStates.NoChange:
                    switch (RegistryInfoClass.Instance.IconStyle)
                    {
                        case KcastHelperClass.enumIconStyles.Style1:
                            bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle1_Gray_40 : Properties.Resources.iconStyle1_Gray);
                            break;
                        case KcastHelperClass.enumIconStyles.Style2:
                            bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle2_Gray_40 : Properties.Resources.iconStyle2_Gray);
                            break;
                        case KcastHelperClass.enumIconStyles.Style3:
                            bmp = new Bitmap(_frmKCast.BigResolution ? Properties.Resources.iconStyle3_Gray_40 : Properties.Resources.iconStyle3_Gray);
                            headerTextColor = KcastHelperClass.IconTextColorGray;
                            break;
                    }
                    break;
                default:
                    // A change state outside the three known ones gets a blank bitmap and keeps
                    // the white header brush.
                    bmp = new Bitmap(32, 32);
                    break;
            }
		}

		/// <summary>
		/// Both arrow boxes get the same image. Up and Down follow the colour scheme the same way
		/// the icon background does, and NoChange clears both. An unmatched scheme leaves the
		/// previous arrows in place.
		/// </summary>
		private void setChangeStateArrows()
		{
			switch (_priceInfo.ChangeState)
			{
				case KcastHelperClass.enumChangeStates.Up:
					switch (RegistryInfoClass.Instance.IconColor)
					{
						case KcastHelperClass.enumIconColors.GreenUp:
							this.pictureBoxChange.Image = Properties.Resources.arrow_green_up;
							this.pictureBoxPercentChange.Image = Properties.Resources.arrow_green_up;
							break;
						case KcastHelperClass.enumIconColors.RedUp:
							this.pictureBoxChange.Image = Properties.Resources.arrow_red_up;
							this.pictureBoxPercentChange.Image = Properties.Resources.arrow_red_up;
							break;
					}
					break;
				case KcastHelperClass.enumChangeStates.Down:
					switch (RegistryInfoClass.Instance.IconColor)
					{
						case KcastHelperClass.enumIconColors.GreenUp:
							this.pictureBoxChange.Image = Properties.Resources.arrow_red_down;
							this.pictureBoxPercentChange.Image = Properties.Resources.arrow_red_down;
							break;
						case KcastHelperClass.enumIconColors.RedUp:
							this.pictureBoxChange.Image = Properties.Resources.arrow_green_down;
							this.pictureBoxPercentChange.Image = Properties.Resources.arrow_green_down;
							break;
					}
					break;
				case KcastHelperClass.enumChangeStates.NoChange:
					pictureBoxChange.Image = null;
					this.pictureBoxPercentChange.Image = null;	
					break;
			}
		}

        /// <summary>
        /// True shows the stop overlay, with the no-internet text as its accessibility description.
        /// False clears the overlay.
        /// </summary>
        private void setNoInternetOverlayIcon(bool value)
        {
            if (value)
            {
                windowsTaskbar.SetOverlayIcon(this.Handle, Properties.Resources.stop, Properties.Resources.Label_NoInternet);
            }
            else
            {
                windowsTaskbar.SetOverlayIcon(this.Handle, null, "");
            }
        }
		#endregion

        /// <summary>
        /// FlashWindow with bInvert true toggles the window's caption and taskbar button highlight
        /// once per call, so each detected change gives a single flash.
        /// </summary>
        internal static class Win32
        {
            [DllImport("user32.dll")]
            public static extern bool FlashWindow(IntPtr hwnd, bool bInvert);
        }

		#region [ Windows Form Designer generated code ]
		/// <summary>
		/// Nothing in InitializeComponent adds a component to this container, so it stays null and
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the 461 × 304 price panel with white labels on a grey of 64, 64, 64. The form
		/// uses that same grey as its TransparencyKey and has Opacity 0, so the window itself is
		/// never seen; the Shown handler clips the taskbar thumbnail to panelTaskbar. The logo box
		/// and the currency flag box start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTaskbar = new System.Windows.Forms.Panel();
			this.labelAskText = new System.Windows.Forms.Label();
			this.labelBidText = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBoxCurrFlag = new System.Windows.Forms.PictureBox();
			this.labelUOM = new System.Windows.Forms.Label();
			this.labelCurrency = new System.Windows.Forms.Label();
			this.panelLowHigh = new System.Windows.Forms.Panel();
			this.labelHighText = new System.Windows.Forms.Label();
			this.labelLowText = new System.Windows.Forms.Label();
			this.labelHigh = new System.Windows.Forms.Label();
			this.labelLow = new System.Windows.Forms.Label();
			this.panelChangeState = new System.Windows.Forms.Panel();
			this.labelPercentChangeText = new System.Windows.Forms.Label();
			this.labelChangeText = new System.Windows.Forms.Label();
			this.pictureBoxPercentChange = new System.Windows.Forms.PictureBox();
			this.pictureBoxChange = new System.Windows.Forms.PictureBox();
			this.labelPercentChange = new System.Windows.Forms.Label();
			this.labelChange = new System.Windows.Forms.Label();
			this.pictureBoxFlag = new System.Windows.Forms.PictureBox();
			this.pictureBoxTelbenoLogo = new System.Windows.Forms.PictureBox();
			this.labelAsk = new System.Windows.Forms.Label();
			this.labelBid = new System.Windows.Forms.Label();
			this.labelClickToViewChart = new System.Windows.Forms.Label();
			this.labelItemName = new System.Windows.Forms.Label();
			this.panelTaskbar.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrFlag)).BeginInit();
			this.panelLowHigh.SuspendLayout();
			this.panelChangeState.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPercentChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTelbenoLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTaskbar
			// 
			this.panelTaskbar.BackColor = System.Drawing.Color.Transparent;
			this.panelTaskbar.Controls.Add(this.labelAskText);
			this.panelTaskbar.Controls.Add(this.labelBidText);
			this.panelTaskbar.Controls.Add(this.panel1);
			this.panelTaskbar.Controls.Add(this.panelLowHigh);
			this.panelTaskbar.Controls.Add(this.panelChangeState);
			this.panelTaskbar.Controls.Add(this.pictureBoxFlag);
			this.panelTaskbar.Controls.Add(this.pictureBoxTelbenoLogo);
			this.panelTaskbar.Controls.Add(this.labelAsk);
			this.panelTaskbar.Controls.Add(this.labelBid);
			this.panelTaskbar.Controls.Add(this.labelClickToViewChart);
			this.panelTaskbar.Controls.Add(this.labelItemName);
			this.panelTaskbar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelTaskbar.Location = new System.Drawing.Point(0, 0);
			this.panelTaskbar.Name = "panelTaskbar";
			this.panelTaskbar.Size = new System.Drawing.Size(461, 304);
			this.panelTaskbar.TabIndex = 0;
			// 
			// labelAskText
			// 
			this.labelAskText.AutoSize = true;
			this.labelAskText.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAskText.ForeColor = System.Drawing.Color.White;
			this.labelAskText.Location = new System.Drawing.Point(0, 96);
			this.labelAskText.Name = "labelAskText";
			this.labelAskText.Size = new System.Drawing.Size(28, 37);
			this.labelAskText.TabIndex = 4;
			this.labelAskText.Text = "-";
			// 
			// labelBidText
			// 
			this.labelBidText.AutoSize = true;
			this.labelBidText.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBidText.ForeColor = System.Drawing.Color.White;
			this.labelBidText.Location = new System.Drawing.Point(0, 60);
			this.labelBidText.Name = "labelBidText";
			this.labelBidText.Size = new System.Drawing.Size(28, 37);
			this.labelBidText.TabIndex = 3;
			this.labelBidText.Text = "-";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pictureBoxCurrFlag);
			this.panel1.Controls.Add(this.labelUOM);
			this.panel1.Controls.Add(this.labelCurrency);
			this.panel1.Location = new System.Drawing.Point(330, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(131, 61);
			this.panel1.TabIndex = 24;
			// 
			// pictureBoxCurrFlag
			// 
			this.pictureBoxCurrFlag.Location = new System.Drawing.Point(3, 0);
			this.pictureBoxCurrFlag.Name = "pictureBoxCurrFlag";
			this.pictureBoxCurrFlag.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxCurrFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCurrFlag.TabIndex = 23;
			this.pictureBoxCurrFlag.TabStop = false;
			// 
			// labelUOM
			// 
			this.labelUOM.AutoSize = true;
			this.labelUOM.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUOM.ForeColor = System.Drawing.Color.White;
			this.labelUOM.Location = new System.Drawing.Point(0, 33);
			this.labelUOM.Name = "labelUOM";
			this.labelUOM.Size = new System.Drawing.Size(21, 29);
			this.labelUOM.TabIndex = 22;
			this.labelUOM.Text = "-";
			// 
			// labelCurrency
			// 
			this.labelCurrency.AutoSize = true;
			this.labelCurrency.Font = new System.Drawing.Font("Arial", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCurrency.ForeColor = System.Drawing.Color.White;
			this.labelCurrency.Location = new System.Drawing.Point(41, 2);
			this.labelCurrency.Name = "labelCurrency";
			this.labelCurrency.Size = new System.Drawing.Size(24, 33);
			this.labelCurrency.TabIndex = 21;
			this.labelCurrency.Text = "-";
			this.labelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLowHigh
			// 
			this.panelLowHigh.Controls.Add(this.labelHighText);
			this.panelLowHigh.Controls.Add(this.labelLowText);
			this.panelLowHigh.Controls.Add(this.labelHigh);
			this.panelLowHigh.Controls.Add(this.labelLow);
			this.panelLowHigh.Location = new System.Drawing.Point(0, 204);
			this.panelLowHigh.Name = "panelLowHigh";
			this.panelLowHigh.Size = new System.Drawing.Size(367, 71);
			this.panelLowHigh.TabIndex = 22;
			// 
			// labelHighText
			// 
			this.labelHighText.AutoSize = true;
			this.labelHighText.Font = new System.Drawing.Font("Arial", 22F);
			this.labelHighText.ForeColor = System.Drawing.Color.White;
			this.labelHighText.Location = new System.Drawing.Point(1, 35);
			this.labelHighText.Name = "labelHighText";
			this.labelHighText.Size = new System.Drawing.Size(25, 35);
			this.labelHighText.TabIndex = 20;
			this.labelHighText.Text = "-";
			// 
			// labelLowText
			// 
			this.labelLowText.AutoSize = true;
			this.labelLowText.Font = new System.Drawing.Font("Arial", 22F);
			this.labelLowText.ForeColor = System.Drawing.Color.White;
			this.labelLowText.Location = new System.Drawing.Point(1, 1);
			this.labelLowText.Name = "labelLowText";
			this.labelLowText.Size = new System.Drawing.Size(25, 35);
			this.labelLowText.TabIndex = 19;
			this.labelLowText.Text = "-";
			// 
			// labelHigh
			// 
			this.labelHigh.Font = new System.Drawing.Font("Arial", 22F);
			this.labelHigh.ForeColor = System.Drawing.Color.White;
			this.labelHigh.Location = new System.Drawing.Point(93, 34);
			this.labelHigh.Name = "labelHigh";
			this.labelHigh.Size = new System.Drawing.Size(230, 37);
			this.labelHigh.TabIndex = 18;
			this.labelHigh.Text = "-";
			this.labelHigh.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelLow
			// 
			this.labelLow.Font = new System.Drawing.Font("Arial", 22F);
			this.labelLow.ForeColor = System.Drawing.Color.White;
			this.labelLow.Location = new System.Drawing.Point(93, 0);
			this.labelLow.Name = "labelLow";
			this.labelLow.Size = new System.Drawing.Size(230, 37);
			this.labelLow.TabIndex = 17;
			this.labelLow.Text = "-";
			this.labelLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelChangeState
			// 
			this.panelChangeState.Controls.Add(this.labelPercentChangeText);
			this.panelChangeState.Controls.Add(this.labelChangeText);
			this.panelChangeState.Controls.Add(this.pictureBoxPercentChange);
			this.panelChangeState.Controls.Add(this.pictureBoxChange);
			this.panelChangeState.Controls.Add(this.labelPercentChange);
			this.panelChangeState.Controls.Add(this.labelChange);
			this.panelChangeState.Location = new System.Drawing.Point(0, 132);
			this.panelChangeState.Name = "panelChangeState";
			this.panelChangeState.Size = new System.Drawing.Size(367, 78);
			this.panelChangeState.TabIndex = 23;
			// 
			// labelPercentChangeText
			// 
			this.labelPercentChangeText.AutoSize = true;
			this.labelPercentChangeText.Font = new System.Drawing.Font("Arial", 22F);
			this.labelPercentChangeText.ForeColor = System.Drawing.Color.White;
			this.labelPercentChangeText.Location = new System.Drawing.Point(1, 39);
			this.labelPercentChangeText.Name = "labelPercentChangeText";
			this.labelPercentChangeText.Size = new System.Drawing.Size(25, 35);
			this.labelPercentChangeText.TabIndex = 25;
			this.labelPercentChangeText.Text = "-";
			// 
			// labelChangeText
			// 
			this.labelChangeText.AutoSize = true;
			this.labelChangeText.Font = new System.Drawing.Font("Arial", 22F);
			this.labelChangeText.ForeColor = System.Drawing.Color.White;
			this.labelChangeText.Location = new System.Drawing.Point(1, 4);
			this.labelChangeText.Name = "labelChangeText";
			this.labelChangeText.Size = new System.Drawing.Size(25, 35);
			this.labelChangeText.TabIndex = 24;
			this.labelChangeText.Text = "-";
			// 
			// pictureBoxPercentChange
			// 
			this.pictureBoxPercentChange.Location = new System.Drawing.Point(325, 48);
			this.pictureBoxPercentChange.Name = "pictureBoxPercentChange";
			this.pictureBoxPercentChange.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxPercentChange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxPercentChange.TabIndex = 23;
			this.pictureBoxPercentChange.TabStop = false;
			// 
			// pictureBoxChange
			// 
			this.pictureBoxChange.Location = new System.Drawing.Point(325, 17);
			this.pictureBoxChange.Name = "pictureBoxChange";
			this.pictureBoxChange.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxChange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxChange.TabIndex = 22;
			this.pictureBoxChange.TabStop = false;
			// 
			// labelPercentChange
			// 
			this.labelPercentChange.Font = new System.Drawing.Font("Arial", 22F);
			this.labelPercentChange.ForeColor = System.Drawing.Color.White;
			this.labelPercentChange.Location = new System.Drawing.Point(170, 38);
			this.labelPercentChange.Name = "labelPercentChange";
			this.labelPercentChange.Size = new System.Drawing.Size(153, 37);
			this.labelPercentChange.TabIndex = 21;
			this.labelPercentChange.Text = "-";
			this.labelPercentChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelChange
			// 
			this.labelChange.Font = new System.Drawing.Font("Arial", 22F);
			this.labelChange.ForeColor = System.Drawing.Color.White;
			this.labelChange.Location = new System.Drawing.Point(152, 3);
			this.labelChange.Name = "labelChange";
			this.labelChange.Size = new System.Drawing.Size(171, 37);
			this.labelChange.TabIndex = 20;
			this.labelChange.Text = "-";
			this.labelChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pictureBoxFlag
			// 
			this.pictureBoxFlag.Location = new System.Drawing.Point(0, -3);
			this.pictureBoxFlag.Name = "pictureBoxFlag";
			this.pictureBoxFlag.Size = new System.Drawing.Size(60, 60);
			this.pictureBoxFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxFlag.TabIndex = 21;
			this.pictureBoxFlag.TabStop = false;
			this.pictureBoxFlag.Visible = false;
			// 
			// pictureBoxTelbenoLogo
			// 
			this.pictureBoxTelbenoLogo.Image = global::FenveTo.Properties.Resources.logo_thumbnail_cn;
			this.pictureBoxTelbenoLogo.Location = new System.Drawing.Point(293, -5);
			this.pictureBoxTelbenoLogo.Name = "pictureBoxTelbenoLogo";
			this.pictureBoxTelbenoLogo.Size = new System.Drawing.Size(163, 55);
			this.pictureBoxTelbenoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxTelbenoLogo.TabIndex = 17;
			this.pictureBoxTelbenoLogo.TabStop = false;
			this.pictureBoxTelbenoLogo.Visible = false;
			// 
			// labelAsk
			// 
			this.labelAsk.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAsk.ForeColor = System.Drawing.Color.White;
			this.labelAsk.Location = new System.Drawing.Point(77, 96);
			this.labelAsk.Name = "labelAsk";
			this.labelAsk.Size = new System.Drawing.Size(250, 37);
			this.labelAsk.TabIndex = 6;
			this.labelAsk.Text = "-";
			this.labelAsk.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelBid
			// 
			this.labelBid.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBid.ForeColor = System.Drawing.Color.White;
			this.labelBid.Location = new System.Drawing.Point(77, 60);
			this.labelBid.Name = "labelBid";
			this.labelBid.Size = new System.Drawing.Size(250, 37);
			this.labelBid.TabIndex = 5;
			this.labelBid.Text = "-";
			this.labelBid.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelClickToViewChart
			// 
			this.labelClickToViewChart.AutoSize = true;
			this.labelClickToViewChart.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Italic);
			this.labelClickToViewChart.ForeColor = System.Drawing.Color.White;
			this.labelClickToViewChart.Location = new System.Drawing.Point(0, 273);
			this.labelClickToViewChart.Name = "labelClickToViewChart";
			this.labelClickToViewChart.Size = new System.Drawing.Size(23, 31);
			this.labelClickToViewChart.TabIndex = 2;
			this.labelClickToViewChart.Text = "-";
			// 
			// labelItemName
			// 
			this.labelItemName.AutoSize = true;
			this.labelItemName.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelItemName.ForeColor = System.Drawing.Color.White;
			this.labelItemName.Location = new System.Drawing.Point(-5, -3);
			this.labelItemName.Name = "labelItemName";
			this.labelItemName.Size = new System.Drawing.Size(40, 56);
			this.labelItemName.TabIndex = 1;
			this.labelItemName.Text = "-";
			// 
			// TaskbarForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ClientSize = new System.Drawing.Size(456, 303);
			this.ControlBox = false;
			this.Controls.Add(this.panelTaskbar);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TaskbarForm";
			this.Opacity = 0D;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.panelTaskbar.ResumeLayout(false);
			this.panelTaskbar.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrFlag)).EndInit();
			this.panelLowHigh.ResumeLayout(false);
			this.panelLowHigh.PerformLayout();
			this.panelChangeState.ResumeLayout(false);
			this.panelChangeState.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPercentChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTelbenoLogo)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelTaskbar;
		/// <summary>
		/// Bid and ask value labels, right-aligned. Currencies hide both and write their rates into
		/// the caption labels instead; oil and indices hide only the ask.
		/// </summary>
		private System.Windows.Forms.Label labelAsk;
		private System.Windows.Forms.Label labelBid;
		/// <summary>
		/// Caption labels for the two value rows. For currencies they carry the whole rate
		/// sentence.
		/// </summary>
		private System.Windows.Forms.Label labelAskText;
		private System.Windows.Forms.Label labelBidText;
		/// <summary>
		/// Footer text naming the item. Its font is reset on each update at normal resolution.
		/// </summary>
		private System.Windows.Forms.Label labelClickToViewChart;
		/// <summary>
		/// Item name, or the currency title. Ampersands are doubled for oil and indices.
		/// </summary>
		private System.Windows.Forms.Label labelItemName;
		private System.Windows.Forms.PictureBox pictureBoxTelbenoLogo;
		/// <summary>
		/// Flag shown beside the name, only for currencies. pictureBoxCurrFlag is the separate flag
		/// for a metal's quote currency.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxFlag;
		/// <summary>
		/// Holds the change and percent-change rows with their arrows. Its labels sit one level
		/// down, so resizeLabelFont reaches them by recursion.
		/// </summary>
		private System.Windows.Forms.Panel panelChangeState;
		private System.Windows.Forms.Label labelPercentChangeText;
		private System.Windows.Forms.Label labelChangeText;
		private System.Windows.Forms.PictureBox pictureBoxPercentChange;
		private System.Windows.Forms.PictureBox pictureBoxChange;
		private System.Windows.Forms.Label labelPercentChange;
		private System.Windows.Forms.Label labelChange;
		/// <summary>
		/// Low and high rows. Oil, indices and currencies hide their labels.
		/// </summary>
		private System.Windows.Forms.Panel panelLowHigh;
		private System.Windows.Forms.Label labelHighText;
		private System.Windows.Forms.Label labelLowText;
		private System.Windows.Forms.Label labelHigh;
		private System.Windows.Forms.Label labelLow;
		/// <summary>
		/// Holds the quote currency flag, the currency text and the unit. Oil, indices and
		/// currencies hide all three.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBoxCurrFlag;
		private System.Windows.Forms.Label labelUOM;
		private System.Windows.Forms.Label labelCurrency;
		#endregion
    }

}
