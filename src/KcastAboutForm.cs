using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace FenveTo
{
    internal class KcastAboutForm
        : Form
    {
        #region Properties
        /// <summary>
        /// The constructor sets this to true, and closing the box in any way sets it back to false.
        /// </summary>
        public static bool OpenedInstance;
        #endregion
        #region Fields
        private IContainer components;
        private backgroundPanel panelAboutKcast;
        private Label labelAboutKcast;
        private PictureBox buttonTelbenoFeedbackClose;
        private Label labelCompanyName;
        private Label labelCopyright;
        private Label labelVersion;
        private Label labelProductName;
        private TextBox textBoxDescription;
        private Button okButton;
        private PictureBox pictureBox2;
        #endregion
        #region Constructor
        /// <summary>
        /// bigResolution causes two changes: in French the company label moves down, and after all
        /// text is set every font inside the panel shrinks by one point.
        /// </summary>
        public KcastAboutForm(bool bigResolution)
        {
            InitializeComponent();

            // Set the font of the dialog to the same as the tiles.  This assumes that all tiles have the same font.
            using (Graphics g = CreateGraphics())
            {
                // Dividing by the DPI cancels system scaling: at 96 DPI the size is unchanged, and
                // at 120 DPI an 8.25 pt font becomes 8.25 * 96 / 120 = 6.6 pt.
                Font = new Font(Font.FontFamily, Font.Size * 96.0F / g.DpiX);
            }

            // Set background image according to selected language
            switch (RegistryInfoClass.Instance.Language)
            {
                case KcastHelperClass.enumLanguages.EN:
                    panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast;
                    break;
                case KcastHelperClass.enumLanguages.FR:
                    panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast_fr;
                    // Moves the company label from its designer position y 223 down to y 240;
                    // other languages and normal resolutions keep 223.
                    if (bigResolution)
                        labelCompanyName.Location = new Point(303, 240);
                    break;
                case KcastHelperClass.enumLanguages.CN:
                    panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast_cn;
                    break;
                case KcastHelperClass.enumLanguages.HK:
                    panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast_hk;
                    break;
                default:
                    panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast;
                    break;
            }

            OpenedInstance = true;

            // Hovering swaps the close picture for its selected image and leaving swaps it back,
            // each handler disposing the image it replaces.
            buttonTelbenoFeedbackClose.MouseHover += new EventHandler(this.buttonFeedBackClose_MouseHover);
            buttonTelbenoFeedbackClose.MouseLeave += new EventHandler(this.buttonFeedBackClose_MouseLeave);
            buttonTelbenoFeedbackClose.Click += new EventHandler(this.buttonTelbenoFeedbackClose_Click);
            okButton.Click += new EventHandler(this.okButton_Click);

            labelAboutKcast.Text = Properties.Resources.Label_AboutKcast;
            this.Text = String.Format("{0} {1}", Properties.Resources.About, KcastHelperClass.AssemblyTitle);
            labelProductName.Text = KcastHelperClass.AssemblyProduct;
            labelVersion.Text = String.Format(Properties.Resources.Label_Version, KcastHelperClass.AssemblyVersion);
            labelCopyright.Text = Properties.Resources.Label_AboutKcastDescription;
            labelCompanyName.Text = String.Format("{0} {1}. {2}", KcastHelperClass.AssemblyCopyright, KcastHelperClass.AssemblyCompany, Properties.Resources.Copyright_AllRightsReserved);
            textBoxDescription.Text = KcastHelperClass.AssemblyDescription;
            okButton.Text = Properties.Resources.Button_Ok;

            // Resize fonts for PCs with a big resolution
            if (bigResolution)
                resizeLabelFont(panelAboutKcast);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Walks the control tree under ctrl depth first, recursing into a nested panel before
        /// setting that panel's own font. Every control found, panels included, gets Arial one
        /// point smaller with its style kept, so 8.25 pt becomes 7.25 pt. A second call would
        /// shrink every font again.
        /// </summary>
        private void resizeLabelFont(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                if (c is Panel)
                    resizeLabelFont(c);
                c.Font = new Font("Arial", c.Font.Size - 1, c.Font.Style);
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// The close picture and the OK button both clear OpenedInstance before closing, and
        /// OnFormClosing clears it again.
        /// </summary>
        private void buttonTelbenoFeedbackClose_Click(object sender, System.EventArgs e)
        {
            OpenedInstance = false;
            this.Close();
        }

        private void buttonFeedBackClose_MouseLeave(object sender, EventArgs e)
        {
            Image replaced = this.buttonTelbenoFeedbackClose.Image;
            this.buttonTelbenoFeedbackClose.Image = Properties.Resources.btn_close;
            replaced.Dispose();
        }

        private void buttonFeedBackClose_MouseHover(object sender, EventArgs e)
        {
            Image replaced = this.buttonTelbenoFeedbackClose.Image;
            this.buttonTelbenoFeedbackClose.Image = Properties.Resources.btn_close_selected;
            replaced.Dispose();
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            OpenedInstance = false;
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Also cleared when the box is closed another way, such as Alt+F4.
            OpenedInstance = false;
            base.OnFormClosing(e);
        }

        #endregion

        #region Generated Code     
        /// <summary>
        /// Disposes the components container only when called from Dispose() rather than from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 635 x 452 borderless form filled by one docked panel that holds every
        /// control. The "--" texts and this background are placeholders that the constructor
        /// overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelAboutKcast = new FenveTo.backgroundPanel();
            this.pictureBox2 = new PictureBox();
            this.labelCompanyName = new Label();
            this.labelCopyright = new Label();
            this.labelVersion = new Label();
            this.labelProductName = new Label();
            this.textBoxDescription = new TextBox();
            this.okButton = new Button();
            this.labelAboutKcast = new Label();
            this.buttonTelbenoFeedbackClose = new PictureBox();
            this.panelAboutKcast.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.buttonTelbenoFeedbackClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAboutKcast
            // 
            this.panelAboutKcast.BackColor = Color.Transparent;
            this.panelAboutKcast.BackgroundImage = Properties.Resources.bg_popup_AboutKcast;
            this.panelAboutKcast.Controls.Add(this.pictureBox2);
            this.panelAboutKcast.Controls.Add(this.labelCompanyName);
            this.panelAboutKcast.Controls.Add(this.labelCopyright);
            this.panelAboutKcast.Controls.Add(this.labelVersion);
            this.panelAboutKcast.Controls.Add(this.labelProductName);
            this.panelAboutKcast.Controls.Add(this.textBoxDescription);
            this.panelAboutKcast.Controls.Add(this.okButton);
            this.panelAboutKcast.Controls.Add(this.labelAboutKcast);
            this.panelAboutKcast.Controls.Add(this.buttonTelbenoFeedbackClose);
            this.panelAboutKcast.Dock = DockStyle.Fill;
            this.panelAboutKcast.Location = new Point(0, 0);
            this.panelAboutKcast.Name = "panelAboutKcast";
            this.panelAboutKcast.Size = new Size(635, 452);
            this.panelAboutKcast.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = Properties.Resources.icon_aboutKcast;
            this.pictureBox2.Location = new Point(20, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(36, 36);
            this.pictureBox2.TabIndex = 69;
            this.pictureBox2.TabStop = false;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.BackColor = Color.Transparent;
            this.labelCompanyName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCompanyName.Location = new Point(303, 223);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new Size(300, 38);
            this.labelCompanyName.TabIndex = 68;
            this.labelCompanyName.Text = "--";
            // 
            // labelCopyright
            // 
            this.labelCopyright.BackColor = Color.Transparent;
            this.labelCopyright.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.Location = new Point(303, 133);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(300, 96);
            this.labelCopyright.TabIndex = 67;
            this.labelCopyright.Text = "--";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = Color.Transparent;
            this.labelVersion.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new Point(303, 103);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(15, 14);
            this.labelVersion.TabIndex = 66;
            this.labelVersion.Text = "--";
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.BackColor = Color.Transparent;
            this.labelProductName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelProductName.Location = new Point(303, 73);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(15, 14);
            this.labelProductName.TabIndex = 65;
            this.labelProductName.Text = "--";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.Location = new Point(303, 288);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new Size(300, 110);
            this.textBoxDescription.TabIndex = 64;
            this.textBoxDescription.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.AutoSize = true;
            this.okButton.BackgroundImage = Properties.Resources.btn_active;
            this.okButton.Cursor = Cursors.Hand;
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.FlatAppearance.BorderColor = Color.SteelBlue;
            this.okButton.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new Point(531, 404);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(72, 24);
            this.okButton.TabIndex = 63;
            // 
            // labelAboutKcast
            // 
            this.labelAboutKcast.AutoSize = true;
            this.labelAboutKcast.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelAboutKcast.ForeColor = SystemColors.ControlDarkDark;
            this.labelAboutKcast.Location = new Point(58, 22);
            this.labelAboutKcast.Name = "labelAboutKcast";
            this.labelAboutKcast.Size = new Size(13, 18);
            this.labelAboutKcast.TabIndex = 56;
            this.labelAboutKcast.Text = "-";
            // 
            // buttonTelbenoFeedbackClose
            // 
            this.buttonTelbenoFeedbackClose.BackColor = Color.Transparent;
            this.buttonTelbenoFeedbackClose.Cursor = Cursors.Hand;
            this.buttonTelbenoFeedbackClose.Image = Properties.Resources.btn_close;
            this.buttonTelbenoFeedbackClose.Location = new Point(607, 1);
            this.buttonTelbenoFeedbackClose.Name = "buttonTelbenoFeedbackClose";
            this.buttonTelbenoFeedbackClose.Size = new Size(28, 28);
            this.buttonTelbenoFeedbackClose.TabIndex = 55;
            this.buttonTelbenoFeedbackClose.TabStop = false;
            // 
            // KcastAboutForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(635, 452);
            this.Controls.Add(this.panelAboutKcast);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "KcastAboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelAboutKcast.ResumeLayout(false);
            this.panelAboutKcast.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.buttonTelbenoFeedbackClose)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
