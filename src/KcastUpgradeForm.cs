/*
 * Offers the user a newer version to install from a URL, and reports the outcome through
 * ReminderTick and static flags on KcastConsoleForm. The constructor fills the localized texts and
 * reminder choices and raises KcastConsoleForm.IsUpgradeFormOn. It shows the remind-later controls
 * for optional upgrades only. Install opens the URL and closes both this form and the console
 * form. Remind later turns the chosen period into milliseconds before closing. The closing handler
 * lowers IsUpgradeFormOn and sets RemindOptionalUpgrade from the checkbox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveTo.Properties;

namespace FenveTo
{
    public class KcastUpgradeForm : Form
    {
        #region Fields
        private IContainer components;
        private Label labelUpgradeTitle;
        private Label labelUpgradeMessage;
        private Panel panel4;
        private PictureBox pictureBox1;
        private Button buttonRemindLater;
        private ComboBox comboBoxTime;
        private Button buttonInstall;
        private CheckBox dontRemindMeCheckBox;

        /// <summary>
        /// Must be assigned by other code before Install is clicked, because buttonInstall_Click
        /// closes it; this class never assigns it.
        /// </summary>
        public static KcastConsoleForm kcastConsoleForm;
        /// <summary>
        /// Delay in milliseconds before the next reminder; it is 0 when no period was chosen.
        /// </summary>
        private int _reminderTick;
        private string _Url;
        #endregion //Fields

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //Methods
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(KcastUpgradeForm));
            this.labelUpgradeTitle = new Label();
            this.labelUpgradeMessage = new Label();
            this.panel4 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.buttonRemindLater = new Button();
            this.comboBoxTime = new ComboBox();
            this.buttonInstall = new Button();
            this.dontRemindMeCheckBox = new CheckBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUpgradeTitle
            // 
            this.labelUpgradeTitle.AutoSize = true;
            this.labelUpgradeTitle.BackColor = Color.Transparent;
            this.labelUpgradeTitle.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.labelUpgradeTitle.ForeColor = SystemColors.ControlDarkDark;
            this.labelUpgradeTitle.Location = new Point(56, 18);
            this.labelUpgradeTitle.Name = "labelUpgradeTitle";
            this.labelUpgradeTitle.Size = new Size(13, 18);
            this.labelUpgradeTitle.TabIndex = 0;
            this.labelUpgradeTitle.Text = "-";
            // 
            // labelUpgradeMessage
            // 
            this.labelUpgradeMessage.BackColor = Color.Transparent;
            this.labelUpgradeMessage.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.labelUpgradeMessage.Location = new Point(29, 81);
            this.labelUpgradeMessage.Name = "labelUpgradeMessage";
            this.labelUpgradeMessage.Size = new Size(414, 62);
            this.labelUpgradeMessage.TabIndex = 1;
            this.labelUpgradeMessage.Text = "-";
            //
            // panel4
            //
            this.panel4.BackColor = Color.Transparent;
            this.panel4.BackgroundImage = Resources.kcast_win_separator_lower;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(18, 194);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(437, 10);
            this.panel4.TabIndex = 58;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.icon_aboutKcast;
            this.pictureBox1.Location = new Point(18, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(36, 36);
            this.pictureBox1.TabIndex = 59;
            this.pictureBox1.TabStop = false;
            // 
            // buttonRemindLater
            // 
            this.buttonRemindLater.AutoSize = true;
            this.buttonRemindLater.BackColor = Color.Transparent;
            this.buttonRemindLater.BackgroundImage = ((Image)(resources.GetObject("buttonRemindLater.BackgroundImage")));
            this.buttonRemindLater.BackgroundImageLayout = ImageLayout.Center;
            this.buttonRemindLater.Cursor = Cursors.Hand;
            this.buttonRemindLater.FlatAppearance.BorderColor = Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
            this.buttonRemindLater.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.buttonRemindLater.Location = new Point(32, 210);
            this.buttonRemindLater.Name = "buttonRemindLater";
            this.buttonRemindLater.Size = new Size(96, 25);
            this.buttonRemindLater.TabIndex = 1;
            this.buttonRemindLater.UseVisualStyleBackColor = false;
            this.buttonRemindLater.Visible = false;
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.Cursor = Cursors.Hand;
            this.comboBoxTime.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.Location = new Point(134, 213);
            this.comboBoxTime.Name = "comboBoxTime";
            this.comboBoxTime.Size = new Size(82, 22);
            this.comboBoxTime.TabIndex = 2;
            this.comboBoxTime.Visible = false;
            // 
            // buttonInstall
            // 
            this.buttonInstall.BackColor = Color.Transparent;
            this.buttonInstall.BackgroundImage = ((Image)(resources.GetObject("buttonInstall.BackgroundImage")));
            this.buttonInstall.BackgroundImageLayout = ImageLayout.Center;
            this.buttonInstall.Cursor = Cursors.Hand;
            this.buttonInstall.FlatAppearance.BorderColor = Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
            this.buttonInstall.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.buttonInstall.Location = new Point(356, 210);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new Size(87, 25);
            this.buttonInstall.TabIndex = 3;
            this.buttonInstall.UseVisualStyleBackColor = false;
            // 
            // dontRemindMeCheckBox
            // 
            this.dontRemindMeCheckBox.AutoSize = true;
            this.dontRemindMeCheckBox.BackColor = Color.Transparent;
            this.dontRemindMeCheckBox.Cursor = Cursors.Hand;
            this.dontRemindMeCheckBox.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.dontRemindMeCheckBox.Location = new Point(32, 155);
            this.dontRemindMeCheckBox.Name = "dontRemindMeCheckBox";
            this.dontRemindMeCheckBox.Size = new Size(30, 19);
            this.dontRemindMeCheckBox.TabIndex = 0;
            this.dontRemindMeCheckBox.Text = "-";
            this.dontRemindMeCheckBox.UseVisualStyleBackColor = false;
            this.dontRemindMeCheckBox.Visible = false;
            // 
            // KcastUpgradeForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackgroundImage = Resources.bg_configuration_popup;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(476, 262);
            this.Controls.Add(this.dontRemindMeCheckBox);
            this.Controls.Add(this.comboBoxTime);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.buttonRemindLater);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.labelUpgradeMessage);
            this.Controls.Add(this.labelUpgradeTitle);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KcastUpgradeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(KcastUpgradeForm_FormClosing);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public int ReminderTick
        {
            get { return _reminderTick; }
        }

        #endregion //Windows Form Designer generated code
        #region Constructor
        /// <summary>
        /// eUpgrade sets the layout. Optional shows the checkbox, combo and Remind later with the
        /// first period selected. Mandatory keeps them hidden, leaving Install as the only button.
        /// None calls Close inside the constructor.
        /// </summary>
        public KcastUpgradeForm(KcastHelperClass.enumUpgrades eUpgrade, string url)
        {
            InitializeComponent();

            // Set the font of the dialog to the same as the tiles.  This assumes that all tiles have the same font.
            using (Graphics g = CreateGraphics())
            {
                Font = new Font(Font.FontFamily, Font.Size * 96.0F / g.DpiX);
            }

            //Initialize label
            labelUpgradeTitle.Text = String.Format(Resources.Label_KcastUpgradeTitle, KcastHelperClass.AssemblyProduct);
            dontRemindMeCheckBox.Text = Resources.CheckBox_DontRemindMe;
            buttonInstall.Text = Resources.Button_Install;
            buttonRemindLater.Text = Resources.Button_RemindMe;

            if (RegistryInfoClass.Instance.Language == KcastHelperClass.enumLanguages.FR)
            {
                // Widens the combo from 82 to 115 pixels for French only.
                comboBoxTime.Size = new Size(115, 22);
            }
            // buttonRemindLater_Click maps indexes 0 to 3 to fixed delays, so these four entries
            // must stay in this order.
            comboBoxTime.Items.Add(Resources.Combobox_Reminder1);
            comboBoxTime.Items.Add(Resources.Combobox_Reminder2);
            comboBoxTime.Items.Add(Resources.Combobox_Reminder3);
            comboBoxTime.Items.Add(Resources.Combobox_Reminder4);

            // Prevent Upgrade window to be openned twice if a timer is launched.
            KcastConsoleForm.IsUpgradeFormOn = true;

            this._reminderTick = ReminderTick;
            this._Url = url;

            this.buttonRemindLater.Click += new EventHandler(buttonRemindLater_Click);
            this.buttonInstall.Click += new EventHandler(buttonInstall_Click);
            this.dontRemindMeCheckBox.CheckedChanged += new EventHandler(dontRemindMeCheckBox_CheckedChanged);

            switch (eUpgrade)
            {
                case KcastHelperClass.enumUpgrades.Optional:
                    labelUpgradeMessage.Text = Resources.Label_OptionalUpgrade;
                    dontRemindMeCheckBox.Visible = true;
                    buttonRemindLater.Visible = true;
                    comboBoxTime.Visible = true;
                    comboBoxTime.SelectedIndex = 0;
                    break;
                case KcastHelperClass.enumUpgrades.Mandatory:
                    labelUpgradeMessage.Text = Resources.Label_MandatoryUpgrade;
                    break;
                case KcastHelperClass.enumUpgrades.None:
                    this.Close();
                    break;
            }
        }

        #endregion //Constructor
        #region Event Handlers
        /// <summary>
        /// Checking clears the delay to 0, disables Install and the combo and relabels Remind later
        /// as Close. Unchecking restores them but leaves the delay unchanged.
        /// </summary>
        private void dontRemindMeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (dontRemindMeCheckBox.Checked)
            {
                _reminderTick = 0;
                buttonRemindLater.Text = Resources.Button_Close;
                comboBoxTime.Enabled = false;
                buttonInstall.Enabled = false;
            }
            else
            {
                comboBoxTime.Enabled = true;
                buttonInstall.Enabled = true;
                buttonRemindLater.Text = Resources.Button_RemindMe;
            }
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(_Url);
            Close();
            kcastConsoleForm.Close();
        }

        /// <summary>
        /// A delay is stored only while the box is unchecked. Each value is hours × 3,600,000 ms,
        /// so 1 week = 168 × 3,600,000 = 604,800,000, which still fits in an int. Index -1 gives 0.
        /// </summary>
        private void buttonRemindLater_Click(object sender, EventArgs e)
        {
            if (!dontRemindMeCheckBox.Checked)
            {
                // comboBox Renmind Later Index
                // 0 : 1 hour
                // 1 : 6 hours
                // 2 : 1 day
                // 3 : 1 week
                switch (comboBoxTime.SelectedIndex)
                {
                    //Wait 1 hour before to be reminded
                    case 0:
                        _reminderTick = 3600000; //1 hour
                        break;
                    case 1:
                        _reminderTick = 21600000; //6 hours
                        break;
                    case 2:
                        _reminderTick = 86400000; //1 day
                        break;
                    case 3:
                        _reminderTick = 604800000; //1 week
                        break;
                    default:
                        _reminderTick = 0;
                        break;
                }
            }
            Close();
        }

        /// <summary>
        /// Runs on closing, so the console can open the form again; RemindOptionalUpgrade is false
        /// only if the box was ticked.
        /// </summary>
        private void KcastUpgradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            KcastConsoleForm.IsUpgradeFormOn = false;
            KcastConsoleForm.RemindOptionalUpgrade = !dontRemindMeCheckBox.Checked;
        }
        #endregion
    }
}
