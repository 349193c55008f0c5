/*
 * Builds one price row for the console. The constructor picks which columns and boxes show for the
 * item type and wires the child controls, and the PriceInfo setter fills the labels from a price
 * object. Clicks on the radio button and on the icon boxes become the row's own two events. A box
 * change is first written into the RegistryInfoClass settings under an index taken from the price
 * object's Item, so a PriceInfo must be set before box changes are kept. OnPaint adds the
 * separator lines, and the buy link opens an address held in a resource.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace FenveTo
{
    /// <summary>
    /// One price row of a console tab: a radio button with the item name that selects the item's
    /// chart, the prices, the change and three check boxes that open taskbar price icons.
    /// </summary>
    public class ItemDetails : UserControl
    {
        #region Variables
        /// <summary>
        /// Fixed at construction; it decides which controls are hidden, which bid/ask side each box
        /// stands for, and which settings array a box change is written to.
        /// </summary>
        private readonly KcastHelperClass.enumItemTypes _itemType;
        private readonly KcastConsoleForm _frmKCast;
        /// <summary>
        /// Read only in OnPaint, where it suppresses the bottom line.
        /// </summary>
        private readonly bool _isLastRow;
        /// <summary>
        /// Stays null until PriceInfo is set; while it is null, box changes are not saved and
        /// RadioButtonCheckedChanged carries a null price.
        /// </summary>
        private PriceInfoClass _priceInfo;
        private bool _enableMiddleSeparator;

        /// <summary>
        /// Raised on every change of the item's radio button, including unchecking, with the button
        /// and the current price object.
        /// </summary>
        public event EventHandler<RadioCheckedChangedEventArgs> RadioButtonCheckedChanged;
        /// <summary>
        /// Raised on every change of any icon box, after that box's state has been written to the
        /// settings.
        /// </summary>
        public event EventHandler<TaskbarIconCheckedChangedEventArgs> TaskbarIconCheckedChanged;
        #endregion

        /// <summary>
        /// Metals show bid and ask with all three icon boxes (1 Bid, 2 Ask, 3 Both); oil and
        /// indices show one value and box 2 (Ask); currencies show both rates and boxes 1 (Bid)
        /// and 3 (Ask).
        /// </summary>
        public ItemDetails(KcastHelperClass.enumItemTypes itemType, KcastConsoleForm frmKCast, bool isLastRow)
        {
            _itemType = itemType;
            _frmKCast = frmKCast;
            _isLastRow = isLastRow;
            // Must run first: it creates the controls that the switch hides and that the handlers
            // below attach to.
            InitializeComponent();

            // Metals keep every control, and so does any item type with no case here.
            switch (_itemType)
            {
                case KcastHelperClass.enumItemTypes.OilIndices:
                    labelAsk.Visible = false;
                    checkBoxTaskbarIcon1.Visible = false;
                    checkBoxTaskbarIcon3.Visible = false;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    labelPercentChange.Visible = false;
                    checkBoxTaskbarIcon2.Visible = false;
                    break;
            }

            // The handlers are attached after InitializeComponent, so the designer's initial
            // values raise no events. From here on, setting Selected or a TaskbarIconNChecked
            // property in code also raises them whenever the value changes.
            radioButtonItem.CheckedChanged += new EventHandler(radioButtonItem_CheckedChanged);
            checkBoxTaskbarIcon1.CheckedChanged += new EventHandler(checkBoxTaskbarIcon_CheckedChanged);
            checkBoxTaskbarIcon2.CheckedChanged += new EventHandler(checkBoxTaskbarIcon_CheckedChanged);
            checkBoxTaskbarIcon3.CheckedChanged += new EventHandler(checkBoxTaskbarIcon_CheckedChanged);
            linkLabelBuyNow.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelBuyNow_LinkClicked);
        }

        #region Properties
        /// <summary>
        /// Setting it shows the item's latest values in the row.
        /// </summary>
        public PriceInfoClass PriceInfo
        {
            get { return _priceInfo; }
            set
            {
                _priceInfo = value;
                // A null value is stored, but the labels keep showing the previous values.
                if (_priceInfo != null)
                {
                    showPriceInfo();
                }
            }
        }

        /// <summary>
        /// Each row's radio button is alone in its own container, so checking it does not by itself
        /// uncheck the button of any other row.
        /// </summary>
        public bool Selected
        {
            get { return radioButtonItem.Checked; }
            set { radioButtonItem.Checked = value; }
        }

        /// <summary>
        /// Setting a box in code takes the same path as a click: if the value changes, the state is
        /// saved and TaskbarIconCheckedChanged is raised.
        /// </summary>
        public bool TaskbarIcon1Checked
        {
            get { return checkBoxTaskbarIcon1.Checked; }
            set { checkBoxTaskbarIcon1.Checked = value; }
        }

        public bool TaskbarIcon2Checked
        {
            get { return checkBoxTaskbarIcon2.Checked; }
            set { checkBoxTaskbarIcon2.Checked = value; }
        }

        public bool TaskbarIcon3Checked
        {
            get { return checkBoxTaskbarIcon3.Checked; }
            set { checkBoxTaskbarIcon3.Checked = value; }
        }

        /// <summary>
        /// A heading shown above the row's content.
        /// </summary>
        public string SubTitle
        {
            set
            {
                labelSubTitle.Text = value;
                // A null or empty heading hides the label.
                labelSubTitle.Visible = !String.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Draws a separator line at the top of the row, over the heading.
        /// </summary>
        public bool EnableMiddleSeparator
        {
            set
            {
                _enableMiddleSeparator = value;
                // Forces a repaint, so OnPaint draws or drops the top line at once.
                Invalidate();
            }
        }

        public string TooltipText
        {
            set
            {
                // A ToolTip shows only over the control it is set on, so the text goes on both the
                // row and its radio button; the labels and boxes show none.
                toolTipItem.SetToolTip(this, value);
                toolTipItem.SetToolTip(radioButtonItem, value);
            }
        }

        public bool ShowBuyNowLink
        {
            set { linkLabelBuyNow.Visible = value; }
        }
        #endregion

        #region Private Methods
        private void showPriceInfo()
        {
            Image panelImage = null;
            Color textColor = Color.Black;

            // '&' would otherwise mark a mnemonic, as in "S&P 500".
            radioButtonItem.Text = _priceInfo.ItemName.Replace("&", "&&");
            // Each price object supplies its own format strings, so the number of decimals can
            // differ from item to item.
            labelBid.Text = _priceInfo.CurrentBid.ToString(_priceInfo.PriceFormatString);
            labelAsk.Text = _priceInfo.CurrentAsk.ToString(_priceInfo.PriceFormatString);
            // Only a positive change gets a "+" added. A negative one keeps its own minus and zero
            // gets no sign; with a format of "0.00", 1.5 gives "+1.50" and -0.3 gives "-0.30".
            labelChange.Text = _priceInfo.Change > 0 ? string.Format("+{0}", _priceInfo.Change.ToString(_priceInfo.PriceFormatString)) : _priceInfo.Change.ToString(_priceInfo.PriceFormatString);
            // The percentage follows the same sign rule and always ends in "%".
            labelPercentChange.Text = _priceInfo.PercentageChange > 0 ? string.Format("+{0}%", _priceInfo.PercentageChange.ToString(_priceInfo.PercentFormatString)) : string.Format("{0}%", _priceInfo.PercentageChange.ToString(_priceInfo.PercentFormatString));

            // The ref arguments start as no image and black. Whatever the call leaves in them is
            // applied to the change panel and to both change labels, and the icon colour setting
            // is read anew on every update.
            KcastHelperClass.GetPanelImageAndTextColor(_priceInfo.ChangeState, RegistryInfoClass.Instance.IconColor, ref panelImage, ref textColor);
            panelChange.BackgroundImage = panelImage;
            labelChange.ForeColor = textColor;
            labelPercentChange.ForeColor = textColor;
        }

        /// <summary>
        /// The bid/ask side each box opens for this row's item type.
        /// </summary>
        private KcastHelperClass.enumBidAsk getBidAsk(CheckBox checkBox)
        {
            // Box 1 always means bid, whatever the item type.
            if (checkBox == checkBoxTaskbarIcon1)
            {
                return KcastHelperClass.enumBidAsk.Bid;
            }
            // Box 2 gives Ask. A currency's box 3 also gives Ask, while a metal's box 3 falls
            // through to Both.
            if (checkBox == checkBoxTaskbarIcon2 || _itemType == KcastHelperClass.enumItemTypes.Currencies)
            {
                return KcastHelperClass.enumBidAsk.Ask;
            }
            return KcastHelperClass.enumBidAsk.Both;
        }

        /// <summary>
        /// Keeps the box's state in the registry settings, where launchTaskbarForms reads it back
        /// at the next start.
        /// </summary>
        private void saveTaskbarIconState(CheckBox checkBox)
        {
            // Maps boxes 1, 2 and 3 to indices 0, 1 and 2.
            int box = (checkBox == checkBoxTaskbarIcon1) ? 0 : (checkBox == checkBoxTaskbarIcon2) ? 1 : 2;
            // Without a price object there is no Item to index the settings by, so the change is
            // not kept.
            if (_priceInfo == null)
            {
                return;
            }
            // The price object must be the subclass that matches the row's item type; otherwise
            // the cast below throws InvalidCastException.
            switch (_itemType)
            {
                case KcastHelperClass.enumItemTypes.PreciousMetals:
                    RegistryInfoClass.Instance.PreciousMetalsRegistry.SelectedIcons[(int)((PMPriceInfoClass)_priceInfo).Item, box] = checkBox.Checked;
                    break;
                case KcastHelperClass.enumItemTypes.BaseMetals:
                    RegistryInfoClass.Instance.BaseMetalsRegistry.SelectedIcons[(int)((BMPriceInfoClass)_priceInfo).Item, box] = checkBox.Checked;
                    break;
                case KcastHelperClass.enumItemTypes.OilIndices:
                    // Oil and indices rows show a single box, so one flag is kept per item and the
                    // box index is not used.
                    RegistryInfoClass.Instance.OilIndicesRegistry.OilIndicesIcons[(int)((OilIndexPriceInfoClass)_priceInfo).Item] = checkBox.Checked;
                    break;
                case KcastHelperClass.enumItemTypes.Currencies:
                    // USD has no row in the currency icons.
                    if (((CurrencyPriceInfoClass)_priceInfo).Item != KcastHelperClass.enumCurrencies.USD)
                    {
                        // Currency settings have two columns: box 1 writes column 0 and box 3
                        // writes column 1. The row index is Item less one, so Item 3 with box 3
                        // writes [2, 1].
                        RegistryInfoClass.Instance.CurrenciesRegistry.SelectedIcons[(int)((CurrencyPriceInfoClass)_priceInfo).Item - 1, box == 0 ? 0 : 1] = checkBox.Checked;
                    }
                    break;
            }
        }
        #endregion

        #region Event handlers
        private void radioButtonItem_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonCheckedChanged != null)
            {
                RadioButtonCheckedChanged(this, new RadioCheckedChangedEventArgs(radioButtonItem, _priceInfo));
            }
        }

        private void checkBoxTaskbarIcon_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // The state is saved before the event is raised, so the settings already hold it when
            // handlers run.
            saveTaskbarIconState(checkBox);
            if (TaskbarIconCheckedChanged != null)
            {
                TaskbarIconCheckedChanged(this, new TaskbarIconCheckedChangedEventArgs(checkBox, getBidAsk(checkBox)));
            }
        }

        private void linkLabelBuyNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The resource string is handed to the shell, which opens it with the default handler
            // for that address.
            Process.Start(FenveTo.Properties.Resources.Url_TelbenoOnlineStore);
        }

        /// <summary>
        /// Every row but a panel's last draws a line under itself; the separator is drawn over the
        /// heading.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call comes first, so the lines are drawn over whatever the Paint event
            // draws.
            base.OnPaint(e);
            if (!_isLastRow)
            {
                // The line sits at Height - 1 because a line at Height would fall just outside the
                // control and not show.
                e.Graphics.DrawLine(Pens.LightGray, 0, Height - 1, Width, Height - 1);
            }
            if (_enableMiddleSeparator)
            {
                e.Graphics.DrawLine(Pens.DarkGray, 0, 0, Width, 0);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Owns the tool tip, which InitializeComponent creates with this container, so disposing
        /// the row also disposes the tool tip.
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
        /// Columns, left to right: name (with the buy link under it), the three icon boxes, bid,
        /// ask, and the change panel with change over % change. Content keeps to the top 40 px; the
        /// console sets the row's height after construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButtonItem = new System.Windows.Forms.RadioButton();
            this.labelSubTitle = new System.Windows.Forms.Label();
            this.linkLabelBuyNow = new System.Windows.Forms.LinkLabel();
            this.checkBoxTaskbarIcon1 = new System.Windows.Forms.CheckBox();
            this.checkBoxTaskbarIcon2 = new System.Windows.Forms.CheckBox();
            this.checkBoxTaskbarIcon3 = new System.Windows.Forms.CheckBox();
            this.labelBid = new System.Windows.Forms.Label();
            this.labelAsk = new System.Windows.Forms.Label();
            this.panelChange = new System.Windows.Forms.Panel();
            this.labelChange = new System.Windows.Forms.Label();
            this.labelPercentChange = new System.Windows.Forms.Label();
            this.toolTipItem = new System.Windows.Forms.ToolTip(this.components);
            this.panelChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonItem
            // 
            this.radioButtonItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radioButtonItem.Location = new System.Drawing.Point(4, 10);
            this.radioButtonItem.Name = "radioButtonItem";
            this.radioButtonItem.Size = new System.Drawing.Size(150, 20);
            this.radioButtonItem.Text = "-";
            // 
            // labelSubTitle
            // 
            this.labelSubTitle.AutoSize = true;
            this.labelSubTitle.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.labelSubTitle.ForeColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.labelSubTitle.Location = new System.Drawing.Point(4, 1);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Visible = false;
            // 
            // linkLabelBuyNow
            // 
            this.linkLabelBuyNow.Font = new System.Drawing.Font("Arial", 7.5F);
            this.linkLabelBuyNow.Location = new System.Drawing.Point(22, 32);
            this.linkLabelBuyNow.Name = "linkLabelBuyNow";
            this.linkLabelBuyNow.Size = new System.Drawing.Size(80, 14);
            this.linkLabelBuyNow.Text = FenveTo.Properties.Resources.LinkLabel_BuyNow;
            this.linkLabelBuyNow.Visible = false;
            // 
            // checkBoxTaskbarIcon1
            // 
            this.checkBoxTaskbarIcon1.Location = new System.Drawing.Point(170, 12);
            this.checkBoxTaskbarIcon1.Name = "checkBoxTaskbarIcon1";
            this.checkBoxTaskbarIcon1.Size = new System.Drawing.Size(16, 16);
            // 
            // checkBoxTaskbarIcon2
            // 
            this.checkBoxTaskbarIcon2.Location = new System.Drawing.Point(204, 12);
            this.checkBoxTaskbarIcon2.Name = "checkBoxTaskbarIcon2";
            this.checkBoxTaskbarIcon2.Size = new System.Drawing.Size(16, 16);
            // 
            // checkBoxTaskbarIcon3
            // 
            this.checkBoxTaskbarIcon3.Location = new System.Drawing.Point(238, 12);
            this.checkBoxTaskbarIcon3.Name = "checkBoxTaskbarIcon3";
            this.checkBoxTaskbarIcon3.Size = new System.Drawing.Size(16, 16);
            // 
            // labelBid
            // 
            this.labelBid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelBid.Location = new System.Drawing.Point(268, 10);
            this.labelBid.Name = "labelBid";
            this.labelBid.Size = new System.Drawing.Size(90, 20);
            this.labelBid.Text = "-";
            this.labelBid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAsk
            // 
            this.labelAsk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelAsk.Location = new System.Drawing.Point(362, 10);
            this.labelAsk.Name = "labelAsk";
            this.labelAsk.Size = new System.Drawing.Size(90, 20);
            this.labelAsk.Text = "-";
            this.labelAsk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelChange
            // 
            this.panelChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelChange.Controls.Add(this.labelChange);
            this.panelChange.Controls.Add(this.labelPercentChange);
            this.panelChange.Location = new System.Drawing.Point(460, 3);
            this.panelChange.Name = "panelChange";
            this.panelChange.Size = new System.Drawing.Size(76, 34);
            // 
            // labelChange
            // 
            this.labelChange.BackColor = System.Drawing.Color.Transparent;
            this.labelChange.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelChange.Location = new System.Drawing.Point(0, 1);
            this.labelChange.Name = "labelChange";
            this.labelChange.Size = new System.Drawing.Size(74, 16);
            this.labelChange.Text = "-";
            this.labelChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPercentChange
            // 
            this.labelPercentChange.BackColor = System.Drawing.Color.Transparent;
            this.labelPercentChange.Font = new System.Drawing.Font("Arial", 8.25F);
            this.labelPercentChange.Location = new System.Drawing.Point(0, 17);
            this.labelPercentChange.Name = "labelPercentChange";
            this.labelPercentChange.Size = new System.Drawing.Size(74, 16);
            this.labelPercentChange.Text = "-";
            this.labelPercentChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemDetails
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelSubTitle);
            this.Controls.Add(this.radioButtonItem);
            this.Controls.Add(this.linkLabelBuyNow);
            this.Controls.Add(this.checkBoxTaskbarIcon1);
            this.Controls.Add(this.checkBoxTaskbarIcon2);
            this.Controls.Add(this.checkBoxTaskbarIcon3);
            this.Controls.Add(this.labelBid);
            this.Controls.Add(this.labelAsk);
            this.Controls.Add(this.panelChange);
            this.Name = "ItemDetails";
            this.Size = new System.Drawing.Size(540, 40);
            this.panelChange.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButtonItem;
        private System.Windows.Forms.Label labelSubTitle;
        private System.Windows.Forms.LinkLabel linkLabelBuyNow;
        private System.Windows.Forms.CheckBox checkBoxTaskbarIcon1;
        private System.Windows.Forms.CheckBox checkBoxTaskbarIcon2;
        private System.Windows.Forms.CheckBox checkBoxTaskbarIcon3;
        private System.Windows.Forms.Label labelBid;
        private System.Windows.Forms.Label labelAsk;
        private System.Windows.Forms.Panel panelChange;
        private System.Windows.Forms.Label labelChange;
        private System.Windows.Forms.Label labelPercentChange;
        private System.Windows.Forms.ToolTip toolTipItem;
        #endregion
    }
}
