/*
 * Dialog for editing the settings held in RegistryInfoClass.Instance: time zone, language, startup
 * options, tray icon style and color, and price refresh interval. The constructor fills every
 * control from the stored settings, and event handlers refresh the previews while the user works.
 * Only Save copies all controls back and calls WriteToRegistry. Language is the exception: picking
 * one writes it to the settings at once, so initialLanguage is kept and written back on every
 * close path unless Save has replaced it. The refresh slider is an index into trackBarValues, a
 * list of seconds, and the chosen rate is pushed into the console form's priceUpdateTimer.
 */
using System;
using System.Collections.Generic;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace FenveTo {
	public class KcastConfigForm : Form {
		/// <summary>
		/// Shared across instances; true from construction until OnFormClosing, so other code can
		/// tell whether a dialog is open.
		/// </summary>
		public static bool OpenedInstance = false;
		/// <summary>
		/// Must be assigned before the constructor runs, which reads BigResolution and the timer
		/// from it; a null value throws there.
		/// </summary>
		public static KcastConsoleForm kcastConsoleForm;
		/// <summary>
		/// Seconds chosen on the slider in this session; 0 means the slider has not been scrolled,
		/// and Save then keeps the stored rate.
		/// </summary>
		private int newRefreshRate = 0;
		/// <summary>
		/// Slider position to refresh rate in seconds, strictly increasing; built by
		/// populateTrackBarValues.
		/// </summary>
		private List<int> trackBarValues;
		/// <summary>
		/// Language in force when the dialog opened, or at the last Save; restored whenever the
		/// dialog closes.
		/// </summary>
		private KcastHelperClass.enumLanguages initialLanguage;
		public KcastConfigForm(int minRefreshRate) {
			if(kcastConsoleForm.BigResolution) {
				this.AutoScaleMode = AutoScaleMode.None;
			}
			InitializeComponent();
			initialLanguage = RegistryInfoClass.Instance.Language;
			using(Graphics g = this.CreateGraphics()) {
				// Divides the font size by the screen scale, e.g. at 120 DPI 8.25pt becomes 8.25 *
				// 96 / 120 = 6.6pt.
				this.Font = new Font(this.Font.FontFamily, this.Font.Size * 96 / g.DpiX);
				if(kcastConsoleForm.BigResolution)
					labelChineseNote.Font = new Font(labelChineseNote.Font.FontFamily, labelChineseNote.Font.Size - 1);
			}
			OpenedInstance = true;
			//events
			comboBoxTimeZone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBoxTimeZone_KeyPress);
			refreshPriceTrackBar.Scroll += new EventHandler(refreshPriceTrackBar_Scroll);
			buttonConfigSave.Click += new EventHandler(buttonConfigSave_Click);
			buttonConfigCancel.Click += new EventHandler(buttonConfigReset_Click);
			buttonConfigureClose.Click += new EventHandler(buttonClose_Click);
			buttonConfigureClose.MouseHover += new EventHandler(buttonConfigureClose_MouseHover);
			buttonConfigureClose.MouseLeave += new EventHandler(buttonConfigureClose_MouseLeave);
			languageList.SelectedIndexChanged += new EventHandler(languageList_SelectedIndexChanged);
			checkBoxHideText.CheckedChanged += new System.EventHandler(this.checkBoxHideText_CheckedChanged);
			checkBoxFlashIcon.CheckedChanged += new System.EventHandler(this.checkBoxFlashIcon_CheckedChanged);
			
			languageList.Items.Add(KcastHelperClass.Language_En);
			languageList.Items.Add(KcastHelperClass.Language_Fr);
			languageList.Items.Add(KcastHelperClass.Language_Cn);
			languageList.Items.Add(KcastHelperClass.Language_Hk);

			// Fires languageList_SelectedIndexChanged, which writes the language back, loads
			// preview images and forces a color radio button; the IconColor switch further down
			// restores the stored color afterwards.
			languageList.SelectedIndex = (int)RegistryInfoClass.Instance.Language;
			// Fills the time zone list, so it must run before SelectedIndex is set on the next
			// line.
			displayTextBasedOnLanguage();
			comboBoxTimeZone.SelectedIndex = (int)RegistryInfoClass.Instance.TimeZone;
			launchKcastCheckBox.Checked = RegistryInfoClass.Instance.LaunchKcast;
			checkBoxMinimize.Checked = RegistryInfoClass.Instance.MinimizeOnStart;
			// If this changes the box, its handler reloads the preview images in the matching
			// variant.
			checkBoxHideText.Checked = RegistryInfoClass.Instance.HideIconText;
			checkBoxFlashIcon.Checked = RegistryInfoClass.Instance.FlashIcon;
			switch(RegistryInfoClass.Instance.IconStyle) {
				case (KcastHelperClass.enumIconStyles.Style1):
					radioButtonStyle1.Checked = true;
					break;
				case (KcastHelperClass.enumIconStyles.Style2):
					radioButtonStyle2.Checked = true;
					break;
				case (KcastHelperClass.enumIconStyles.Style3):
					radioButtonStyle3.Checked = true;
					break;
				default:
					radioButtonStyle1.Checked = true;
					break;
			}
			switch(RegistryInfoClass.Instance.IconColor) {
				case (KcastHelperClass.enumIconColors.GreenUp):
					radioButtonGreenUp.Checked = true;
					break;
				case (KcastHelperClass.enumIconColors.RedUp):
					radioButtonRedUp.Checked = true;
					break;
				default:
					radioButtonGreenUp.Checked = true;
					break;
			}
			// Runs last so the label text reflects the current language; it also writes the
			// snapped refresh rate back and resets the timer.
			populateTrackBarValues(minRefreshRate);
			if(kcastConsoleForm.BigResolution)
				resizeLabelFont(panelConfigureKcast);
		}
		/// <summary>
		/// Tints the nine preview images and the panels behind them while flashing is on, and makes
		/// them transparent when it is off.
		/// </summary>
		private void checkBoxFlashIcon_CheckedChanged(object sender, System.EventArgs e) {
			if(checkBoxFlashIcon.Checked) {
				kcastConsoleForm.FirstFlash = true;//clear the one time flash chk
				panel1.BackColor = Color.FromArgb(238, 204, 123);
				panel2.BackColor = Color.FromArgb(238, 204, 123);
				panel3.BackColor = Color.FromArgb(238, 204, 123);
				panel4.BackColor = Color.FromArgb(238, 204, 123);
				panel5.BackColor = Color.FromArgb(238, 204, 123);
				panel6.BackColor = Color.FromArgb(238, 204, 123);
				panel7.BackColor = Color.FromArgb(238, 204, 123);
				panel8.BackColor = Color.FromArgb(238, 204, 123);
				panel9.BackColor = Color.FromArgb(238, 204, 123);
				
				picStyle1_Gray.BackColor = Color.FromArgb(238, 204, 123);
				picStyle1_Green.BackColor = Color.FromArgb(238, 204, 123);
				picStyle1_Red.BackColor = Color.FromArgb(238, 204, 123);
				picStyle2_Gray.BackColor = Color.FromArgb(238, 204, 123);
				picStyle2_Green.BackColor = Color.FromArgb(238, 204, 123);
				picStyle2_Red.BackColor = Color.FromArgb(238, 204, 123);
				picStyle3_Gray.BackColor = Color.FromArgb(238, 204, 123);
				picStyle3_Green.BackColor = Color.FromArgb(238, 204, 123);
				picStyle3_Red.BackColor = Color.FromArgb(238, 204, 123);
			} else {
				picStyle1_Gray.BackColor = Color.Transparent;
				picStyle1_Green.BackColor = Color.Transparent;
				picStyle1_Red.BackColor = Color.Transparent;
				picStyle2_Gray.BackColor = Color.Transparent;
				picStyle2_Green.BackColor = Color.Transparent;
				picStyle2_Red.BackColor = Color.Transparent;
				picStyle3_Gray.BackColor = Color.Transparent;
				picStyle3_Green.BackColor = Color.Transparent;
				picStyle3_Red.BackColor = Color.Transparent;
				panel1.BackColor = Color.Transparent;
				panel2.BackColor = Color.Transparent;
				panel3.BackColor = Color.Transparent;
				panel4.BackColor = Color.Transparent;
				panel5.BackColor = Color.Transparent;
				panel6.BackColor = Color.Transparent;
				panel7.BackColor = Color.Transparent;
				panel8.BackColor = Color.Transparent;
				panel9.BackColor = Color.Transparent;
			}
		}

		private void checkBoxHideText_CheckedChanged(object sender, System.EventArgs e) {
			setDemoIconsImage(checkBoxHideText.Checked);
		}
		private void languageList_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Written through at once so SetLanguage and the preview images use the new language.
			// Closing without Save puts initialLanguage back for that reason.
			RegistryInfoClass.Instance.Language = (KcastHelperClass.enumLanguages)(languageList.SelectedIndex);
			KcastHelperClass.SetLanguage();
			setDemoIconsImage(checkBoxHideText.Checked);
			// Picks the color convention for the new language: EN and FR select green-up, CN and
			// HK select red-up. During construction the stored color is applied after this runs.
			switch(RegistryInfoClass.Instance.Language) {
				case KcastHelperClass.enumLanguages.EN:
				case KcastHelperClass.enumLanguages.FR:
					radioButtonGreenUp.Checked = true;
					break;
				case KcastHelperClass.enumLanguages.CN:
				case KcastHelperClass.enumLanguages.HK:
					radioButtonRedUp.Checked = true;
					break;
			}
		}
		/// <summary>
		/// Swallows every key press so the time zone can change only by picking an item from the
		/// list.
		/// </summary>
		private void comboBoxTimeZone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			e.Handled = true;
		}
		private void buttonConfigureClose_MouseLeave(object sender, EventArgs e) {
			buttonConfigureClose.Image = global::FenveTo.Properties.Resources.btn_close;
		}
		private void buttonConfigureClose_MouseHover(object sender, EventArgs e) {
			buttonConfigureClose.Image = global::FenveTo.Properties.Resources.btn_close_selected;
		}
		//resets Kcast configuration settings to previously saved settings (when the form was opened)
		private void buttonConfigReset_Click(object sender, EventArgs e) {
			// Wired to the Cancel button. Controls go back to the stored values before closing;
			// the language is reset in the settings first so the index-change handler sees the
			// same value.
			comboBoxTimeZone.SelectedIndex = (int)RegistryInfoClass.Instance.TimeZone;
			RegistryInfoClass.Instance.Language = initialLanguage;
			languageList.SelectedIndex = (int)initialLanguage;
			refreshPriceTrackBar.Value = getCurrentTrackValue(RegistryInfoClass.Instance.RefreshRate);
			updatePriceRefreshLabel();
			launchKcastCheckBox.Checked = RegistryInfoClass.Instance.LaunchKcast;
			switch(RegistryInfoClass.Instance.IconStyle) {
				case (KcastHelperClass.enumIconStyles.Style1):
					radioButtonStyle1.Checked = true;
					break;
				case (KcastHelperClass.enumIconStyles.Style2):
					radioButtonStyle2.Checked = true;
					break;
				case (KcastHelperClass.enumIconStyles.Style3):
					radioButtonStyle3.Checked = true;
					break;
			}
			// Runs after the language change, whose handler may have forced a color, so the stored
			// color wins.
			switch(RegistryInfoClass.Instance.IconColor) {
				case (KcastHelperClass.enumIconColors.GreenUp):
					radioButtonGreenUp.Checked = true;
					break;
				case (KcastHelperClass.enumIconColors.RedUp):
					radioButtonRedUp.Checked = true;
					break;
			}
			this.Close();
			
		}
		private void buttonConfigSave_Click(object sender, EventArgs e) {
			RegistryInfoClass.Instance.TimeZone = (KcastHelperClass.enumTimeZones)comboBoxTimeZone.SelectedIndex;
			RegistryInfoClass.Instance.Language = (KcastHelperClass.enumLanguages)languageList.SelectedIndex;
			RegistryInfoClass.Instance.LaunchKcast = launchKcastCheckBox.Checked;
			RegistryInfoClass.Instance.MinimizeOnStart = checkBoxMinimize.Checked;
			RegistryInfoClass.Instance.HideIconText = checkBoxHideText.Checked;
			RegistryInfoClass.Instance.FlashIcon = checkBoxFlashIcon.Checked;
			// A slider that was never scrolled, or that mapped to an out-of-range position, leaves
			// newRefreshRate at 0 and the stored rate unchanged.
			if(newRefreshRate > 0) {
				RegistryInfoClass.Instance.RefreshRate = newRefreshRate;
			}
			// Rate is in seconds and the timer in milliseconds, e.g. 30 s gives 30000.
			kcastConsoleForm.priceUpdateTimer.Interval = (RegistryInfoClass.Instance.RefreshRate * 1000);
			if(radioButtonStyle1.Checked == true)
				RegistryInfoClass.Instance.IconStyle = KcastHelperClass.enumIconStyles.Style1;
			else if(radioButtonStyle2.Checked == true)
				RegistryInfoClass.Instance.IconStyle = KcastHelperClass.enumIconStyles.Style2;
			else if(radioButtonStyle3.Checked == true)
				RegistryInfoClass.Instance.IconStyle = KcastHelperClass.enumIconStyles.Style3;
			if(radioButtonGreenUp.Checked == true)
				RegistryInfoClass.Instance.IconColor = KcastHelperClass.enumIconColors.GreenUp;
			else if(radioButtonRedUp.Checked == true)
				RegistryInfoClass.Instance.IconColor = KcastHelperClass.enumIconColors.RedUp;
			// Relabels this form and the console form in the saved language before the settings
			// are persisted.
			displayTextBasedOnLanguage();
			KcastConfigForm.kcastConsoleForm.DisplayTextBasedOnLanguage();
			RegistryInfoClass.Instance.WriteToRegistry();
			// Updated before Close so OnFormClosing keeps the saved language instead of reverting
			// it.
			initialLanguage = RegistryInfoClass.Instance.Language;
			this.Close();
		}
		/// <summary>
		/// Every close path comes through here, including Save, Cancel and the close picture
		/// button.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			OpenedInstance = false;
			// A language tried but not saved goes back however the dialog is closed.
			RegistryInfoClass.Instance.Language = initialLanguage;
			base.OnFormClosing(e);
		}
		private void buttonClose_Click(object sender, EventArgs e) {
			RegistryInfoClass.Instance.Language = initialLanguage;
			this.Close();
		}
		/// <summary>
		/// Updates the label on every move and remembers the seconds for Save.
		/// </summary>
		private void refreshPriceTrackBar_Scroll(object sender, EventArgs e) {
			newRefreshRate = updatePriceRefreshLabel();
		}
		/// <summary>
		/// Positions from minRefreshRate up to 60 s, then minute steps; integer division, so
		/// minRefreshRate 5 gives 60 / 5 + 28 = 40, and 0 throws DivideByZeroException.
		/// </summary>
		private int getTrackBarMaxValue(int minRefreshRate) {
			return (60 / minRefreshRate) + 28;
		}
		/// <summary>
		/// Rebuilds the slider scale, sets the slider to the stored rate and writes the snapped
		/// rate back to the settings and the timer, even if the dialog is later cancelled.
		/// </summary>
		private void populateTrackBarValues(int minRefreshRate) {
			// A number typed into the hidden textBox1 overrides the given minimum; non-numeric
			// text makes Convert.ToInt32 throw.
			if(!string.IsNullOrEmpty(textBox1.Text))
				minRefreshRate = Convert.ToInt32(textBox1.Text);
			int stepRate = minRefreshRate;
			int end = getTrackBarMaxValue(minRefreshRate);
			refreshPriceTrackBar.Maximum = end;
			trackBarValues = new List<int>(end);
			// Adds end + 1 values, one per slider position 0..Maximum. With minimum 5: 5, 10, ...,
			// 60 at index 11, then 120, 180, ... up to 1800 at index 40.
			for(int i = 0;i <= end;i++) {
				trackBarValues.Add(stepRate);
				if(stepRate < 60)
					stepRate = stepRate + minRefreshRate;
				else
					stepRate = stepRate + 60;
			}
			// A stored rate missing from the list maps to position 0, and the next line then
			// stores that smallest rate.
			refreshPriceTrackBar.Value = getCurrentTrackValue(RegistryInfoClass.Instance.RefreshRate);
			RegistryInfoClass.Instance.RefreshRate = updatePriceRefreshLabel();
			kcastConsoleForm.priceUpdateTimer.Interval = (RegistryInfoClass.Instance.RefreshRate * 1000);
		}
		/// <summary>
		/// Returns the slider position whose value equals refreshRate, or 0 when none does; values
		/// are strictly increasing, so at most one matches.
		/// </summary>
		private int getCurrentTrackValue(int refreshRate) {
			int result = 0;
			foreach(int stepRate in trackBarValues) {
				if(stepRate == refreshRate)
					result = trackBarValues.IndexOf(stepRate);
			}
			return result;
		}
		/// <summary>
		/// Positions outside the list, or a list not yet built, give 0 instead of throwing.
		/// </summary>
		private int getRefreshRate(int trackbarValue) {
			try {
				return trackBarValues[trackbarValue];
			} catch(Exception) {
				return 0;
			}
		}
		/// <summary>
		/// Shrinks every direct child's font by one point in Arial, recursing only into Panel
		/// children. A GroupBox is not a Panel, so the loop does not reach the controls inside the
		/// two group boxes; the lines after the loop handle some of them by name, and those lines
		/// run again on each recursive call.
		/// </summary>
		private void resizeLabelFont(Control ctrl) {
			foreach(Control c in ctrl.Controls) {
				if(c is Panel)
					resizeLabelFont(c);
				c.Font = new Font("Arial", c.Font.Size - 1, c.Font.Style);
			}
			radioButtonGreenUp.Font = new Font("Arial", radioButtonGreenUp.Font.Size - 1, radioButtonGreenUp.Font.Style);
			radioButtonRedUp.Font = new Font("Arial", radioButtonRedUp.Font.Size - 1, radioButtonRedUp.Font.Style);
			buttonConfigSave.Font = new Font("Arial", buttonConfigSave.Font.Size - 1, buttonConfigSave.Font.Style);
			buttonConfigCancel.Font = new Font("Arial", buttonConfigCancel.Font.Size - 1, buttonConfigCancel.Font.Style);
			checkBoxHideText.Font = new Font("Arial", checkBoxHideText.Font.Size - 1, checkBoxHideText.Font.Style);
			checkBoxFlashIcon.Font = new Font("Arial", checkBoxFlashIcon.Font.Size - 1, checkBoxFlashIcon.Font.Style);
		}
		/// <summary>
		/// Clears first so repeated language switches do not duplicate items; this also drops the
		/// selection. Item order must match enumTimeZones, because Save casts the selected index to
		/// it.
		/// </summary>
		private void fillTimeZoneList() {
			comboBoxTimeZone.Items.Clear();
			comboBoxTimeZone.Items.Add(global::FenveTo.Properties.Resources.LocalTime);
			comboBoxTimeZone.Items.Add(global::FenveTo.Properties.Resources.NYTime);
			comboBoxTimeZone.Items.Add(global::FenveTo.Properties.Resources.GMT);
		}
		/// <summary>
		/// Reloads every caption from the resource strings, so it is called again after the
		/// language changes and is saved.
		/// </summary>
		private void displayTextBasedOnLanguage() {
			// Separator between a number or word and the next word: a space for EN and FR, none
			// for CN and HK, e.g. "Configure" + " " + product name.
			string spaces = "";
			switch(RegistryInfoClass.Instance.Language) {
				case KcastHelperClass.enumLanguages.EN:
				case KcastHelperClass.enumLanguages.FR:
					spaces = " ";
					break;
				case KcastHelperClass.enumLanguages.CN:
				case KcastHelperClass.enumLanguages.HK:
					spaces = "";
					break;
			}
			fillTimeZoneList();
			labelTime.Text = global::FenveTo.Properties.Resources.TimeZone;
			labelLanguage.Text = global::FenveTo.Properties.Resources.Language;
			launchKcastCheckBox.Text = global::FenveTo.Properties.Resources.LaunchKcast;
			labelMaxRefreshRate.Text = String.Format("{0}{1}{2}", KcastHelperClass.MaxRefreshRate.ToString(), spaces, global::FenveTo.Properties.Resources.Minutes);
			labelKcastConfigTitle.Text = String.Format("{0}{1}{2}", FenveTo.Properties.Resources.Configure, spaces, KcastHelperClass.AssemblyProduct);
			labelRefreshPrice.Text = FenveTo.Properties.Resources.Label_RefreshPrice;
			toolTipKcastConfig.SetToolTip(comboBoxTimeZone, FenveTo.Properties.Resources.ToolTip_Timezone);
			radioButtonGreenUp.Text = FenveTo.Properties.Resources.Label_GreenUp;
			radioButtonRedUp.Text = FenveTo.Properties.Resources.Label_RedUp;
			groupBoxIconStyles.Text = FenveTo.Properties.Resources.GroupBox_IconStyles;
			groupBoxIconColor.Text = FenveTo.Properties.Resources.GroupBox_IconColor;
			buttonConfigSave.Text = FenveTo.Properties.Resources.Save;
			buttonConfigCancel.Text = FenveTo.Properties.Resources.Button_Cancel;
			checkBoxHideText.Text = FenveTo.Properties.Resources.CheckBox_HideIconText;
			checkBoxFlashIcon.Text = FenveTo.Properties.Resources.Checkbox_FlashIcon;
			checkBoxMinimize.Text = FenveTo.Properties.Resources.Checkbox_MinimizeStart;
			// Keeps the help icon 5 pixels to the right of the red-up radio button, whose width
			// may change with the new text.
			pictureBoxHelp.Location = new Point(radioButtonRedUp.Location.X + radioButtonRedUp.Width + 5, radioButtonRedUp.Location.Y);
			toolTipKcastConfig.SetToolTip(pictureBoxHelp, FenveTo.Properties.Resources.Tooltip_HelpIcon);
			labelChineseNote.Text = FenveTo.Properties.Resources.Label_ChineseNote;
			// Uses the stored HideIconText, not the checkbox, so the previews follow the settings
			// at the time of the call.
			setDemoIconsImage(RegistryInfoClass.Instance.HideIconText);
		}
		/// <summary>
		/// Loads the nine style previews (three styles by green, red and gray) from manifest
		/// resources whose names come from the resource strings, taking the _hide variants when
		/// hideText is true.
		/// </summary>
		private void setDemoIconsImage(bool hideText) {
			Stream stream = null;
			try {
				Assembly assembly = Assembly.LoadFrom(Application.ExecutablePath);
				if(hideText) {
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_green_hide);
					picStyle1_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_red_hide);
					picStyle1_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_gray_hide);
					picStyle1_Gray.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_green_hide);
					picStyle2_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_red_hide);
					picStyle2_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_gray_hide);
					picStyle2_Gray.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_green_hide);
					picStyle3_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_red_hide);
					picStyle3_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_gray_hide);
					picStyle3_Gray.Image = Image.FromStream(stream);
				} else {
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_green);
					picStyle1_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_red);
					picStyle1_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style1_gray);
					picStyle1_Gray.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_green);
					picStyle2_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_red);
					picStyle2_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style2_gray);
					picStyle2_Gray.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_green);
					picStyle3_Green.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_red);
					picStyle3_Red.Image = Image.FromStream(stream);
					stream = assembly.GetManifestResourceStream(FenveTo.Properties.Resources.demo_icon_style3_gray);
					picStyle3_Gray.Image = Image.FromStream(stream);
				}
			} finally {
				if(stream != null) {
					stream.Close();
					stream.Dispose();
				}
			}
		}
		/// <summary>
		/// Shows the slider's current rate and returns it in seconds: 60 shows "1 Minute", 120
		/// shows "2 Minutes", 45 shows "45 Seconds". Above 60 the value is divided as an integer,
		/// so 90 would show 1. A position with no value returns 0 and shows "0 Seconds".
		/// </summary>
		int updatePriceRefreshLabel() {
			string refreshUnits;
			int refreshRate = getRefreshRate(refreshPriceTrackBar.Value);
			int labelValue;
			if(refreshRate == 60) {
				refreshUnits = FenveTo.Properties.Resources.Minute;
				labelValue = (refreshRate / 60);
			} else if(refreshRate > 60) {
				refreshUnits = FenveTo.Properties.Resources.Minutes;
				labelValue = (refreshRate / 60);
			} else {
				refreshUnits = FenveTo.Properties.Resources.Seconds;
				labelValue = refreshRate;
			}
			labelRefreshRate.Text = String.Format("{0} {1}", labelValue.ToString(), refreshUnits);
			return refreshRate;
		}
		/// <summary>
		/// Rebuilds the slider from KcastHelperClass.MinRefreshRate, or from textBox1's number when
		/// it is filled.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e) {
			populateTrackBarValues(KcastHelperClass.MinRefreshRate);
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The slider starts with Maximum 0 until populateTrackBarValues sets it,
		/// captions are placeholders replaced by displayTextBasedOnLanguage, and button1, textBox1,
		/// checkBoxFlashIcon and pictureBoxHelp start hidden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KcastConfigForm));
			this.toolTipKcastConfig = new System.Windows.Forms.ToolTip(this.components);
			this.panelConfigureKcast = new backgroundPanel();
			this.checkBoxMinimize = new System.Windows.Forms.CheckBox();
			this.pictureBoxTimezone = new System.Windows.Forms.PictureBox();
			this.buttonConfigureClose = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.languageList = new System.Windows.Forms.ComboBox();
			this.buttonConfigSave = new System.Windows.Forms.Button();
			this.buttonConfigCancel = new System.Windows.Forms.Button();
			this.labelKcastConfigTitle = new System.Windows.Forms.Label();
			this.labelRefreshRate = new System.Windows.Forms.Label();
			this.refreshPriceTrackBar = new System.Windows.Forms.TrackBar();
			this.groupBoxIconColor = new System.Windows.Forms.GroupBox();
			this.labelChineseNote = new System.Windows.Forms.Label();
			this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.pictureBox20 = new System.Windows.Forms.PictureBox();
			this.pictureBox18 = new System.Windows.Forms.PictureBox();
			this.pictureBox17 = new System.Windows.Forms.PictureBox();
			this.radioButtonRedUp = new System.Windows.Forms.RadioButton();
			this.radioButtonGreenUp = new System.Windows.Forms.RadioButton();
			this.labelMaxRefreshRate = new System.Windows.Forms.Label();
			this.groupBoxIconStyles = new System.Windows.Forms.GroupBox();
			this.checkBoxFlashIcon = new System.Windows.Forms.CheckBox();
			this.checkBoxHideText = new System.Windows.Forms.CheckBox();
			this.picStyle3_Gray = new System.Windows.Forms.PictureBox();
			this.picStyle3_Red = new System.Windows.Forms.PictureBox();
			this.picStyle3_Green = new System.Windows.Forms.PictureBox();
			this.radioButtonStyle3 = new System.Windows.Forms.RadioButton();
			this.picStyle2_Red = new System.Windows.Forms.PictureBox();
			this.picStyle2_Gray = new System.Windows.Forms.PictureBox();
			this.picStyle2_Green = new System.Windows.Forms.PictureBox();
			this.picStyle1_Red = new System.Windows.Forms.PictureBox();
			this.picStyle1_Gray = new System.Windows.Forms.PictureBox();
			this.picStyle1_Green = new System.Windows.Forms.PictureBox();
			this.radioButtonStyle2 = new System.Windows.Forms.RadioButton();
			this.radioButtonStyle1 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.labelRefreshPrice = new System.Windows.Forms.Label();
			this.launchKcastCheckBox = new System.Windows.Forms.CheckBox();
			this.labelTime = new System.Windows.Forms.Label();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
			this.panelConfigureKcast.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimezone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonConfigureClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refreshPriceTrackBar)).BeginInit();
			this.groupBoxIconColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
			this.groupBoxIconStyles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Gray)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Red)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Green)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Red)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Gray)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Green)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Red)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Gray)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Green)).BeginInit();
			this.SuspendLayout();
			// 
			// panelConfigureKcast
			// 
			this.panelConfigureKcast.BackColor = System.Drawing.Color.Transparent;
			this.panelConfigureKcast.BackgroundImage = global::FenveTo.Properties.Resources.bg_feedback_popup;
			this.panelConfigureKcast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelConfigureKcast.Controls.Add(this.checkBoxMinimize);
			this.panelConfigureKcast.Controls.Add(this.pictureBoxTimezone);
			this.panelConfigureKcast.Controls.Add(this.buttonConfigureClose);
			this.panelConfigureKcast.Controls.Add(this.pictureBox8);
			this.panelConfigureKcast.Controls.Add(this.button1);
			this.panelConfigureKcast.Controls.Add(this.textBox1);
			this.panelConfigureKcast.Controls.Add(this.pictureBox1);
			this.panelConfigureKcast.Controls.Add(this.languageList);
			this.panelConfigureKcast.Controls.Add(this.buttonConfigSave);
			this.panelConfigureKcast.Controls.Add(this.buttonConfigCancel);
			this.panelConfigureKcast.Controls.Add(this.labelKcastConfigTitle);
			this.panelConfigureKcast.Controls.Add(this.labelRefreshRate);
			this.panelConfigureKcast.Controls.Add(this.refreshPriceTrackBar);
			this.panelConfigureKcast.Controls.Add(this.groupBoxIconColor);
			this.panelConfigureKcast.Controls.Add(this.labelMaxRefreshRate);
			this.panelConfigureKcast.Controls.Add(this.groupBoxIconStyles);
			this.panelConfigureKcast.Controls.Add(this.labelRefreshPrice);
			this.panelConfigureKcast.Controls.Add(this.launchKcastCheckBox);
			this.panelConfigureKcast.Controls.Add(this.labelTime);
			this.panelConfigureKcast.Controls.Add(this.labelLanguage);
			this.panelConfigureKcast.Controls.Add(this.comboBoxTimeZone);
			this.panelConfigureKcast.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelConfigureKcast.Location = new System.Drawing.Point(0, 0);
			this.panelConfigureKcast.Name = "panelConfigureKcast";
			this.panelConfigureKcast.Size = new System.Drawing.Size(635, 498);
			this.panelConfigureKcast.TabIndex = 61;
			// 
			// checkBoxMinimize
			// 
			this.checkBoxMinimize.AutoSize = true;
			this.checkBoxMinimize.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkBoxMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkBoxMinimize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxMinimize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxMinimize.Location = new System.Drawing.Point(40, 157);
			this.checkBoxMinimize.Name = "checkBoxMinimize";
			this.checkBoxMinimize.Size = new System.Drawing.Size(13, 12);
			this.checkBoxMinimize.TabIndex = 3;
			this.checkBoxMinimize.UseVisualStyleBackColor = false;
			// 
			// pictureBoxTimezone
			// 
			this.pictureBoxTimezone.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxTimezone.Image = global::FenveTo.Properties.Resources.timezone_clock;
			this.pictureBoxTimezone.Location = new System.Drawing.Point(292, 64);
			this.pictureBoxTimezone.Name = "pictureBoxTimezone";
			this.pictureBoxTimezone.Size = new System.Drawing.Size(18, 18);
			this.pictureBoxTimezone.TabIndex = 94;
			this.pictureBoxTimezone.TabStop = false;
			// 
			// buttonConfigureClose
			// 
			this.buttonConfigureClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonConfigureClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonConfigureClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonConfigureClose.Image = global::FenveTo.Properties.Resources.btn_close;
			this.buttonConfigureClose.Location = new System.Drawing.Point(607, 0);
			this.buttonConfigureClose.Name = "buttonConfigureClose";
			this.buttonConfigureClose.Size = new System.Drawing.Size(28, 28);
			this.buttonConfigureClose.TabIndex = 53;
			this.buttonConfigureClose.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox8.Enabled = false;
			this.pictureBox8.Image = global::FenveTo.Properties.Resources.language_flag;
			this.pictureBox8.Location = new System.Drawing.Point(292, 93);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(38, 21);
			this.pictureBox8.TabIndex = 93;
			this.pictureBox8.TabStop = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(361, 145);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 68;
			this.button1.Text = "Populate";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(442, 148);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(34, 20);
			this.textBox1.TabIndex = 67;
			this.textBox1.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = global::FenveTo.Properties.Resources.icon_config;
			this.pictureBox1.Location = new System.Drawing.Point(20, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(36, 36);
			this.pictureBox1.TabIndex = 65;
			this.pictureBox1.TabStop = false;
			// 
			// languageList
			// 
			this.languageList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.languageList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.languageList.FormattingEnabled = true;
			this.languageList.Location = new System.Drawing.Point(132, 93);
			this.languageList.Name = "languageList";
			this.languageList.Size = new System.Drawing.Size(154, 22);
			this.languageList.TabIndex = 1;
			// 
			// buttonConfigSave
			// 
			this.buttonConfigSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonConfigSave.BackgroundImage")));
			this.buttonConfigSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonConfigSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonConfigSave.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
			this.buttonConfigSave.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonConfigSave.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonConfigSave.Location = new System.Drawing.Point(454, 451);
			this.buttonConfigSave.Name = "buttonConfigSave";
			this.buttonConfigSave.Size = new System.Drawing.Size(72, 23);
			this.buttonConfigSave.TabIndex = 7;
			this.buttonConfigSave.UseVisualStyleBackColor = false;
			// 
			// buttonConfigCancel
			// 
			this.buttonConfigCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonConfigCancel.BackgroundImage")));
			this.buttonConfigCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonConfigCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonConfigCancel.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
			this.buttonConfigCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonConfigCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonConfigCancel.Location = new System.Drawing.Point(532, 451);
			this.buttonConfigCancel.Name = "buttonConfigCancel";
			this.buttonConfigCancel.Size = new System.Drawing.Size(72, 23);
			this.buttonConfigCancel.TabIndex = 8;
			this.buttonConfigCancel.UseVisualStyleBackColor = false;
			// 
			// labelKcastConfigTitle
			// 
			this.labelKcastConfigTitle.AutoSize = true;
			this.labelKcastConfigTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelKcastConfigTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKcastConfigTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelKcastConfigTitle.Location = new System.Drawing.Point(58, 22);
			this.labelKcastConfigTitle.Name = "labelKcastConfigTitle";
			this.labelKcastConfigTitle.Size = new System.Drawing.Size(23, 18);
			this.labelKcastConfigTitle.TabIndex = 52;
			this.labelKcastConfigTitle.Text = "---";
			// 
			// labelRefreshRate
			// 
			this.labelRefreshRate.AutoSize = true;
			this.labelRefreshRate.BackColor = System.Drawing.Color.Transparent;
			this.labelRefreshRate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRefreshRate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRefreshRate.Location = new System.Drawing.Point(37, 242);
			this.labelRefreshRate.Name = "labelRefreshRate";
			this.labelRefreshRate.Size = new System.Drawing.Size(19, 14);
			this.labelRefreshRate.TabIndex = 94;
			this.labelRefreshRate.Text = "---";
			// 
			// refreshPriceTrackBar
			// 
			this.refreshPriceTrackBar.AutoSize = false;
			this.refreshPriceTrackBar.BackColor = System.Drawing.Color.WhiteSmoke;
			this.refreshPriceTrackBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.refreshPriceTrackBar.Location = new System.Drawing.Point(30, 206);
			this.refreshPriceTrackBar.Maximum = 0;
			this.refreshPriceTrackBar.Name = "refreshPriceTrackBar";
			this.refreshPriceTrackBar.Size = new System.Drawing.Size(574, 33);
			this.refreshPriceTrackBar.TabIndex = 4;
			// 
			// groupBoxIconColor
			// 
			this.groupBoxIconColor.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxIconColor.Controls.Add(this.labelChineseNote);
			this.groupBoxIconColor.Controls.Add(this.pictureBoxHelp);
			this.groupBoxIconColor.Controls.Add(this.pictureBox19);
			this.groupBoxIconColor.Controls.Add(this.pictureBox20);
			this.groupBoxIconColor.Controls.Add(this.pictureBox18);
			this.groupBoxIconColor.Controls.Add(this.pictureBox17);
			this.groupBoxIconColor.Controls.Add(this.radioButtonRedUp);
			this.groupBoxIconColor.Controls.Add(this.radioButtonGreenUp);
			this.groupBoxIconColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxIconColor.Location = new System.Drawing.Point(298, 265);
			this.groupBoxIconColor.Name = "groupBoxIconColor";
			this.groupBoxIconColor.Size = new System.Drawing.Size(306, 183);
			this.groupBoxIconColor.TabIndex = 6;
			this.groupBoxIconColor.TabStop = false;
			// 
			// labelChineseNote
			// 
			this.labelChineseNote.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelChineseNote.Location = new System.Drawing.Point(3, 138);
			this.labelChineseNote.Name = "labelChineseNote";
			this.labelChineseNote.Size = new System.Drawing.Size(300, 39);
			this.labelChineseNote.TabIndex = 8;
			this.labelChineseNote.Text = "-";
			// 
			// pictureBoxHelp
			// 
			this.pictureBoxHelp.BackgroundImage = global::FenveTo.Properties.Resources.icon_question;
			this.pictureBoxHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBoxHelp.Location = new System.Drawing.Point(86, 116);
			this.pictureBoxHelp.Name = "pictureBoxHelp";
			this.pictureBoxHelp.Size = new System.Drawing.Size(17, 17);
			this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxHelp.TabIndex = 7;
			this.pictureBoxHelp.TabStop = false;
			this.toolTipKcastConfig.SetToolTip(this.pictureBoxHelp, "Meant for China, Taiwan, etc.");
			this.pictureBoxHelp.Visible = false;
			// 
			// pictureBox19
			// 
			this.pictureBox19.Image = global::FenveTo.Properties.Resources.down_green;
			this.pictureBox19.Location = new System.Drawing.Point(56, 116);
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new System.Drawing.Size(17, 16);
			this.pictureBox19.TabIndex = 5;
			this.pictureBox19.TabStop = false;
			// 
			// pictureBox20
			// 
			this.pictureBox20.Image = global::FenveTo.Properties.Resources.up_red;
			this.pictureBox20.Location = new System.Drawing.Point(33, 116);
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new System.Drawing.Size(17, 16);
			this.pictureBox20.TabIndex = 4;
			this.pictureBox20.TabStop = false;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Image = global::FenveTo.Properties.Resources.down_red;
			this.pictureBox18.Location = new System.Drawing.Point(56, 54);
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.Size = new System.Drawing.Size(17, 16);
			this.pictureBox18.TabIndex = 3;
			this.pictureBox18.TabStop = false;
			// 
			// pictureBox17
			// 
			this.pictureBox17.Image = global::FenveTo.Properties.Resources.up_green;
			this.pictureBox17.Location = new System.Drawing.Point(33, 54);
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new System.Drawing.Size(17, 16);
			this.pictureBox17.TabIndex = 2;
			this.pictureBox17.TabStop = false;
			// 
			// radioButtonRedUp
			// 
			this.radioButtonRedUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonRedUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonRedUp.Location = new System.Drawing.Point(11, 76);
			this.radioButtonRedUp.Name = "radioButtonRedUp";
			this.radioButtonRedUp.Size = new System.Drawing.Size(289, 38);
			this.radioButtonRedUp.TabIndex = 1;
			this.radioButtonRedUp.TabStop = true;
			this.radioButtonRedUp.UseVisualStyleBackColor = true;
			// 
			// radioButtonGreenUp
			// 
			this.radioButtonGreenUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonGreenUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonGreenUp.Location = new System.Drawing.Point(11, 14);
			this.radioButtonGreenUp.Name = "radioButtonGreenUp";
			this.radioButtonGreenUp.Size = new System.Drawing.Size(289, 38);
			this.radioButtonGreenUp.TabIndex = 0;
			this.radioButtonGreenUp.TabStop = true;
			this.radioButtonGreenUp.UseVisualStyleBackColor = true;
			// 
			// labelMaxRefreshRate
			// 
			this.labelMaxRefreshRate.BackColor = System.Drawing.Color.Transparent;
			this.labelMaxRefreshRate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMaxRefreshRate.Location = new System.Drawing.Point(505, 242);
			this.labelMaxRefreshRate.Name = "labelMaxRefreshRate";
			this.labelMaxRefreshRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelMaxRefreshRate.Size = new System.Drawing.Size(99, 14);
			this.labelMaxRefreshRate.TabIndex = 69;
			this.labelMaxRefreshRate.Text = "---";
			this.labelMaxRefreshRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxIconStyles
			// 
			this.groupBoxIconStyles.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxIconStyles.Controls.Add(this.checkBoxFlashIcon);
			this.groupBoxIconStyles.Controls.Add(this.checkBoxHideText);
			this.groupBoxIconStyles.Controls.Add(this.picStyle3_Gray);
			this.groupBoxIconStyles.Controls.Add(this.picStyle3_Red);
			this.groupBoxIconStyles.Controls.Add(this.picStyle3_Green);
			this.groupBoxIconStyles.Controls.Add(this.radioButtonStyle3);
			this.groupBoxIconStyles.Controls.Add(this.picStyle2_Red);
			this.groupBoxIconStyles.Controls.Add(this.picStyle2_Gray);
			this.groupBoxIconStyles.Controls.Add(this.picStyle2_Green);
			this.groupBoxIconStyles.Controls.Add(this.picStyle1_Red);
			this.groupBoxIconStyles.Controls.Add(this.picStyle1_Gray);
			this.groupBoxIconStyles.Controls.Add(this.picStyle1_Green);
			this.groupBoxIconStyles.Controls.Add(this.radioButtonStyle2);
			this.groupBoxIconStyles.Controls.Add(this.radioButtonStyle1);
			this.groupBoxIconStyles.Controls.Add(this.panel1);
			this.groupBoxIconStyles.Controls.Add(this.panel2);
			this.groupBoxIconStyles.Controls.Add(this.panel3);
			this.groupBoxIconStyles.Controls.Add(this.panel4);
			this.groupBoxIconStyles.Controls.Add(this.panel5);
			this.groupBoxIconStyles.Controls.Add(this.panel6);
			this.groupBoxIconStyles.Controls.Add(this.panel8);
			this.groupBoxIconStyles.Controls.Add(this.panel7);
			this.groupBoxIconStyles.Controls.Add(this.panel9);
			this.groupBoxIconStyles.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxIconStyles.Location = new System.Drawing.Point(30, 265);
			this.groupBoxIconStyles.Name = "groupBoxIconStyles";
			this.groupBoxIconStyles.Size = new System.Drawing.Size(262, 183);
			this.groupBoxIconStyles.TabIndex = 5;
			this.groupBoxIconStyles.TabStop = false;
			// 
			// checkBoxFlashIcon
			// 
			this.checkBoxFlashIcon.AutoSize = true;
			this.checkBoxFlashIcon.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxFlashIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkBoxFlashIcon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkBoxFlashIcon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxFlashIcon.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxFlashIcon.Location = new System.Drawing.Point(12, 160);
			this.checkBoxFlashIcon.Name = "checkBoxFlashIcon";
			this.checkBoxFlashIcon.Size = new System.Drawing.Size(13, 12);
			this.checkBoxFlashIcon.TabIndex = 91;
			this.checkBoxFlashIcon.UseVisualStyleBackColor = false;
			this.checkBoxFlashIcon.Visible = false;
			// 
			// checkBoxHideText
			// 
			this.checkBoxHideText.AutoSize = true;
			this.checkBoxHideText.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxHideText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkBoxHideText.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkBoxHideText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxHideText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxHideText.Location = new System.Drawing.Point(12, 154);
			this.checkBoxHideText.Name = "checkBoxHideText";
			this.checkBoxHideText.Size = new System.Drawing.Size(13, 12);
			this.checkBoxHideText.TabIndex = 3;
			this.checkBoxHideText.UseVisualStyleBackColor = false;
			// 
			// picStyle3_Gray
			// 
			this.picStyle3_Gray.BackColor = System.Drawing.Color.Transparent;
			this.picStyle3_Gray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle3_Gray.Location = new System.Drawing.Point(181, 105);
			this.picStyle3_Gray.Name = "picStyle3_Gray";
			this.picStyle3_Gray.Size = new System.Drawing.Size(34, 34);
			this.picStyle3_Gray.TabIndex = 90;
			this.picStyle3_Gray.TabStop = false;
			// 
			// picStyle3_Red
			// 
			this.picStyle3_Red.BackColor = System.Drawing.Color.Transparent;
			this.picStyle3_Red.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle3_Red.Location = new System.Drawing.Point(112, 105);
			this.picStyle3_Red.Name = "picStyle3_Red";
			this.picStyle3_Red.Size = new System.Drawing.Size(34, 34);
			this.picStyle3_Red.TabIndex = 89;
			this.picStyle3_Red.TabStop = false;
			// 
			// picStyle3_Green
			// 
			this.picStyle3_Green.BackColor = System.Drawing.Color.Transparent;
			this.picStyle3_Green.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle3_Green.Location = new System.Drawing.Point(43, 105);
			this.picStyle3_Green.Name = "picStyle3_Green";
			this.picStyle3_Green.Size = new System.Drawing.Size(34, 34);
			this.picStyle3_Green.TabIndex = 88;
			this.picStyle3_Green.TabStop = false;
			// 
			// radioButtonStyle3
			// 
			this.radioButtonStyle3.AutoSize = true;
			this.radioButtonStyle3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStyle3.Location = new System.Drawing.Point(12, 113);
			this.radioButtonStyle3.Name = "radioButtonStyle3";
			this.radioButtonStyle3.Size = new System.Drawing.Size(14, 13);
			this.radioButtonStyle3.TabIndex = 2;
			this.radioButtonStyle3.TabStop = true;
			this.radioButtonStyle3.UseVisualStyleBackColor = true;
			// 
			// picStyle2_Red
			// 
			this.picStyle2_Red.BackColor = System.Drawing.Color.Transparent;
			this.picStyle2_Red.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle2_Red.Location = new System.Drawing.Point(112, 63);
			this.picStyle2_Red.Name = "picStyle2_Red";
			this.picStyle2_Red.Size = new System.Drawing.Size(34, 34);
			this.picStyle2_Red.TabIndex = 80;
			this.picStyle2_Red.TabStop = false;
			// 
			// picStyle2_Gray
			// 
			this.picStyle2_Gray.BackColor = System.Drawing.Color.Transparent;
			this.picStyle2_Gray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle2_Gray.Location = new System.Drawing.Point(181, 63);
			this.picStyle2_Gray.Name = "picStyle2_Gray";
			this.picStyle2_Gray.Size = new System.Drawing.Size(34, 34);
			this.picStyle2_Gray.TabIndex = 79;
			this.picStyle2_Gray.TabStop = false;
			// 
			// picStyle2_Green
			// 
			this.picStyle2_Green.BackColor = System.Drawing.Color.Transparent;
			this.picStyle2_Green.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle2_Green.Location = new System.Drawing.Point(43, 63);
			this.picStyle2_Green.Name = "picStyle2_Green";
			this.picStyle2_Green.Size = new System.Drawing.Size(34, 34);
			this.picStyle2_Green.TabIndex = 78;
			this.picStyle2_Green.TabStop = false;
			// 
			// picStyle1_Red
			// 
			this.picStyle1_Red.BackColor = System.Drawing.Color.Transparent;
			this.picStyle1_Red.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle1_Red.Location = new System.Drawing.Point(113, 23);
			this.picStyle1_Red.Name = "picStyle1_Red";
			this.picStyle1_Red.Size = new System.Drawing.Size(34, 34);
			this.picStyle1_Red.TabIndex = 77;
			this.picStyle1_Red.TabStop = false;
			// 
			// picStyle1_Gray
			// 
			this.picStyle1_Gray.BackColor = System.Drawing.Color.Transparent;
			this.picStyle1_Gray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle1_Gray.Location = new System.Drawing.Point(182, 23);
			this.picStyle1_Gray.Name = "picStyle1_Gray";
			this.picStyle1_Gray.Size = new System.Drawing.Size(34, 34);
			this.picStyle1_Gray.TabIndex = 76;
			this.picStyle1_Gray.TabStop = false;
			// 
			// picStyle1_Green
			// 
			this.picStyle1_Green.BackColor = System.Drawing.Color.Transparent;
			this.picStyle1_Green.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picStyle1_Green.Location = new System.Drawing.Point(44, 23);
			this.picStyle1_Green.Name = "picStyle1_Green";
			this.picStyle1_Green.Size = new System.Drawing.Size(34, 34);
			this.picStyle1_Green.TabIndex = 75;
			this.picStyle1_Green.TabStop = false;
			// 
			// radioButtonStyle2
			// 
			this.radioButtonStyle2.AutoSize = true;
			this.radioButtonStyle2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStyle2.Location = new System.Drawing.Point(12, 72);
			this.radioButtonStyle2.Name = "radioButtonStyle2";
			this.radioButtonStyle2.Size = new System.Drawing.Size(14, 13);
			this.radioButtonStyle2.TabIndex = 1;
			this.radioButtonStyle2.TabStop = true;
			this.radioButtonStyle2.UseVisualStyleBackColor = true;
			// 
			// radioButtonStyle1
			// 
			this.radioButtonStyle1.AutoSize = true;
			this.radioButtonStyle1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStyle1.Location = new System.Drawing.Point(12, 32);
			this.radioButtonStyle1.Name = "radioButtonStyle1";
			this.radioButtonStyle1.Size = new System.Drawing.Size(14, 13);
			this.radioButtonStyle1.TabIndex = 0;
			this.radioButtonStyle1.TabStop = true;
			this.radioButtonStyle1.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(36, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(48, 39);
			this.panel1.TabIndex = 92;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(105, 20);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(48, 39);
			this.panel2.TabIndex = 94;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(174, 20);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(48, 39);
			this.panel3.TabIndex = 95;
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(36, 61);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(48, 39);
			this.panel4.TabIndex = 96;
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(105, 61);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(48, 39);
			this.panel5.TabIndex = 97;
			// 
			// panel6
			// 
			this.panel6.Location = new System.Drawing.Point(174, 61);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(48, 39);
			this.panel6.TabIndex = 98;
			// 
			// panel8
			// 
			this.panel8.Location = new System.Drawing.Point(36, 102);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(48, 39);
			this.panel8.TabIndex = 100;
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(105, 102);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(48, 39);
			this.panel7.TabIndex = 99;
			// 
			// panel9
			// 
			this.panel9.Location = new System.Drawing.Point(174, 102);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(48, 39);
			this.panel9.TabIndex = 101;
			// 
			// labelRefreshPrice
			// 
			this.labelRefreshPrice.AutoSize = true;
			this.labelRefreshPrice.BackColor = System.Drawing.Color.Transparent;
			this.labelRefreshPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRefreshPrice.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRefreshPrice.Location = new System.Drawing.Point(37, 189);
			this.labelRefreshPrice.Name = "labelRefreshPrice";
			this.labelRefreshPrice.Size = new System.Drawing.Size(19, 14);
			this.labelRefreshPrice.TabIndex = 64;
			this.labelRefreshPrice.Text = "---";
			// 
			// launchKcastCheckBox
			// 
			this.launchKcastCheckBox.AutoSize = true;
			this.launchKcastCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.launchKcastCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.launchKcastCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.launchKcastCheckBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.launchKcastCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.launchKcastCheckBox.Location = new System.Drawing.Point(40, 128);
			this.launchKcastCheckBox.Name = "launchKcastCheckBox";
			this.launchKcastCheckBox.Size = new System.Drawing.Size(13, 12);
			this.launchKcastCheckBox.TabIndex = 2;
			this.launchKcastCheckBox.UseVisualStyleBackColor = false;
			// 
			// labelTime
			// 
			this.labelTime.AutoSize = true;
			this.labelTime.BackColor = System.Drawing.Color.Transparent;
			this.labelTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTime.Location = new System.Drawing.Point(38, 66);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(11, 14);
			this.labelTime.TabIndex = 61;
			this.labelTime.Text = "-";
			// 
			// labelLanguage
			// 
			this.labelLanguage.AutoSize = true;
			this.labelLanguage.BackColor = System.Drawing.Color.Transparent;
			this.labelLanguage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelLanguage.Location = new System.Drawing.Point(38, 96);
			this.labelLanguage.Name = "labelLanguage";
			this.labelLanguage.Size = new System.Drawing.Size(11, 14);
			this.labelLanguage.TabIndex = 59;
			this.labelLanguage.Text = "-";
			// 
			// comboBoxTimeZone
			// 
			this.comboBoxTimeZone.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBoxTimeZone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxTimeZone.FormattingEnabled = true;
			this.comboBoxTimeZone.Location = new System.Drawing.Point(132, 63);
			this.comboBoxTimeZone.Name = "comboBoxTimeZone";
			this.comboBoxTimeZone.Size = new System.Drawing.Size(154, 22);
			this.comboBoxTimeZone.TabIndex = 0;
			// 
			// KcastConfigForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(635, 498);
			this.Controls.Add(this.panelConfigureKcast);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KcastConfigForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.panelConfigureKcast.ResumeLayout(false);
			this.panelConfigureKcast.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimezone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonConfigureClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refreshPriceTrackBar)).EndInit();
			this.groupBoxIconColor.ResumeLayout(false);
			this.groupBoxIconColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
			this.groupBoxIconStyles.ResumeLayout(false);
			this.groupBoxIconStyles.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Gray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Red)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle3_Green)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Red)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Gray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle2_Green)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Red)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Gray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStyle1_Green)).EndInit();
			this.ResumeLayout(false);
		}

		private backgroundPanel panelConfigureKcast;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label labelRefreshPrice;
		private System.Windows.Forms.TrackBar refreshPriceTrackBar;
		private System.Windows.Forms.CheckBox launchKcastCheckBox;
		private System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.ComboBox comboBoxTimeZone;
		private System.Windows.Forms.Label labelLanguage;
		private System.Windows.Forms.ComboBox languageList;
		private System.Windows.Forms.Button buttonConfigSave;
		private System.Windows.Forms.Button buttonConfigCancel;
		private System.Windows.Forms.PictureBox buttonConfigureClose;
		private System.Windows.Forms.Label labelKcastConfigTitle;
		/// <summary>
		/// Hidden at startup, like textBox1 below; together they let the slider be rebuilt from a
		/// typed minimum.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label labelMaxRefreshRate;
		private System.Windows.Forms.ToolTip toolTipKcastConfig;
		private System.Windows.Forms.GroupBox groupBoxIconStyles;
		private System.Windows.Forms.PictureBox picStyle2_Red;
		private System.Windows.Forms.PictureBox picStyle2_Gray;
		private System.Windows.Forms.PictureBox picStyle2_Green;
		private System.Windows.Forms.PictureBox picStyle1_Red;
		private System.Windows.Forms.PictureBox picStyle1_Gray;
		private System.Windows.Forms.PictureBox picStyle1_Green;
		private System.Windows.Forms.RadioButton radioButtonStyle2;
		private System.Windows.Forms.RadioButton radioButtonStyle1;
		private System.Windows.Forms.PictureBox picStyle3_Gray;
		private System.Windows.Forms.PictureBox picStyle3_Red;
		private System.Windows.Forms.PictureBox picStyle3_Green;
		private System.Windows.Forms.RadioButton radioButtonStyle3;
		private System.Windows.Forms.GroupBox groupBoxIconColor;
		private System.Windows.Forms.PictureBox pictureBox19;
		private System.Windows.Forms.PictureBox pictureBox20;
		private System.Windows.Forms.PictureBox pictureBox18;
		private System.Windows.Forms.PictureBox pictureBox17;
		private System.Windows.Forms.RadioButton radioButtonRedUp;
		private System.Windows.Forms.RadioButton radioButtonGreenUp;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.Label labelRefreshRate;
		private System.Windows.Forms.PictureBox pictureBoxTimezone;
		private System.Windows.Forms.CheckBox checkBoxMinimize;
		private System.Windows.Forms.CheckBox checkBoxHideText;
		private System.Windows.Forms.PictureBox pictureBoxHelp;
		private System.Windows.Forms.Label labelChineseNote;
		private System.Windows.Forms.CheckBox checkBoxFlashIcon;
		/// <summary>
		/// Backdrops behind the nine preview images, laid out as a three by three grid;
		/// checkBoxFlashIcon_CheckedChanged tints them.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel9;
	}
}
