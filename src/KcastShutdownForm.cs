/*
 * Shows a borderless tip whose texts come from resources and whose check box starts as the inverse
 * of the ShutdownTip setting. The OK button, the Enter key through AcceptButton, and the close
 * picture all run okButton_Click. That handler stores the inverted box state back, writes the
 * settings and closes the form. Setting KcastConsole after construction may shrink the fonts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace FenveTo
{
    /// <summary>
    /// Borderless tip shown when the console's exit picture is clicked: the console only hides and
    /// the program goes on from its tray icon. Ticking the box turns the tip off.
    /// </summary>
    internal class KcastShutdownForm
        : Form
    {
        #region Fields
        private IContainer components;
        private backgroundPanel panelShutdown;
        private PictureBox pictureBoxInfo;
        private Label labelShutdownTitle;
        private Label labelShutdownTip;
        private CheckBox checkBoxDontShowAgain;
        private Button okButton;
        private PictureBox buttonShutdownClose;
        private KcastConsoleForm kcastConsole;
        #endregion

        #region Properties
        /// <summary>
        /// The console the tip belongs to; on big resolutions every font is made one point smaller,
        /// as the console's own popups do.
        /// </summary>
        public KcastConsoleForm KcastConsole
        {
            get { return kcastConsole; }
            set
            {
                kcastConsole = value;
                // Each set with a big-resolution console takes one more point off every direct
                // child of the panel and switches its family to Arial.
                if (kcastConsole != null && kcastConsole.BigResolution)
                {
                    foreach (Control c in panelShutdown.Controls)
                    {
                        c.Font = new Font("Arial", c.Font.Size - 1, c.Font.Style);
                    }
                }
            }
        }
        #endregion

        #region Constructor
        public KcastShutdownForm()
        {
            InitializeComponent();

            using (Graphics g = CreateGraphics())
            {
                // Scales the form's font by 96 over the screen's horizontal DPI, so at 120 DPI a
                // size of 8.25 pt becomes 6.6 pt. Controls given their own font in
                // InitializeComponent keep that font.
                Font = new Font(Font.FontFamily, Font.Size * 96.0F / g.DpiX);
            }

            buttonShutdownClose.MouseHover += new EventHandler(this.buttonShutdownClose_MouseHover);
            buttonShutdownClose.MouseLeave += new EventHandler(this.buttonShutdownClose_MouseLeave);
            // The close picture does the same as OK, so the box's state is also saved when the tip
            // is closed from there.
            buttonShutdownClose.Click += new EventHandler(this.okButton_Click);
            okButton.Click += new EventHandler(this.okButton_Click);

            this.Text = KcastHelperClass.AssemblyTitle;
            labelShutdownTitle.Text = Properties.Resources.Label_ShutdownTipTitle;
            labelShutdownTip.Text = Properties.Resources.Label_ShutdownTip;
            checkBoxDontShowAgain.Text = Properties.Resources.CheckBox_DontShowTipAgain;
            // The box shows the setting inverted: ShutdownTip true means the tip is on and the box
            // is unticked.
            checkBoxDontShowAgain.Checked = !RegistryInfoClass.Instance.ShutdownTip;
            okButton.Text = Properties.Resources.Button_Ok;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The choice is kept with the other settings and saved with them.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            RegistryInfoClass.Instance.ShutdownTip = !checkBoxDontShowAgain.Checked;
            // Writes every setting at once, not only this one.
            RegistryInfoClass.Instance.WriteToRegistry();
            this.Close();
        }

        private void buttonShutdownClose_MouseLeave(object sender, EventArgs e)
        {
            this.buttonShutdownClose.Image = Properties.Resources.btn_close;
        }

        /// <summary>
        /// MouseHover fires only after the mouse has rested on the picture, so the highlighted
        /// image appears after a short delay; MouseLeave restores the normal image.
        /// </summary>
        private void buttonShutdownClose_MouseHover(object sender, EventArgs e)
        {
            this.buttonShutdownClose.Image = Properties.Resources.btn_close_selected;
        }
        #endregion

        #region Generated Code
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
            this.panelShutdown = new FenveTo.backgroundPanel();
            this.pictureBoxInfo = new PictureBox();
            this.labelShutdownTitle = new Label();
            this.labelShutdownTip = new Label();
            this.checkBoxDontShowAgain = new CheckBox();
            this.okButton = new Button();
            this.buttonShutdownClose = new PictureBox();
            this.panelShutdown.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((ISupportInitialize)(this.buttonShutdownClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelShutdown
            // 
            this.panelShutdown.BackColor = Color.Transparent;
            this.panelShutdown.BackgroundImage = Properties.Resources.bg_configuration_popup;
            this.panelShutdown.Controls.Add(this.pictureBoxInfo);
            this.panelShutdown.Controls.Add(this.labelShutdownTitle);
            this.panelShutdown.Controls.Add(this.labelShutdownTip);
            this.panelShutdown.Controls.Add(this.checkBoxDontShowAgain);
            this.panelShutdown.Controls.Add(this.okButton);
            this.panelShutdown.Controls.Add(this.buttonShutdownClose);
            this.panelShutdown.Dock = DockStyle.Fill;
            this.panelShutdown.Location = new Point(0, 0);
            this.panelShutdown.Name = "panelShutdown";
            this.panelShutdown.Size = new Size(476, 262);
            this.panelShutdown.TabIndex = 0;
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.BackColor = Color.Transparent;
            this.pictureBoxInfo.Image = Properties.Resources.icon_info;
            this.pictureBoxInfo.Location = new Point(20, 20);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new Size(16, 16);
            this.pictureBoxInfo.TabIndex = 5;
            this.pictureBoxInfo.TabStop = false;
            // 
            // labelShutdownTitle
            // 
            this.labelShutdownTitle.AutoSize = true;
            this.labelShutdownTitle.BackColor = Color.Transparent;
            this.labelShutdownTitle.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelShutdownTitle.ForeColor = SystemColors.ControlDarkDark;
            this.labelShutdownTitle.Location = new Point(42, 18);
            this.labelShutdownTitle.Name = "labelShutdownTitle";
            this.labelShutdownTitle.TabIndex = 4;
            this.labelShutdownTitle.Text = "-";
            // 
            // labelShutdownTip
            // 
            this.labelShutdownTip.BackColor = Color.Transparent;
            this.labelShutdownTip.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelShutdownTip.Location = new Point(42, 60);
            this.labelShutdownTip.Name = "labelShutdownTip";
            this.labelShutdownTip.Size = new Size(400, 110);
            this.labelShutdownTip.TabIndex = 3;
            this.labelShutdownTip.Text = "-";
            // 
            // checkBoxDontShowAgain
            // 
            this.checkBoxDontShowAgain.AutoSize = true;
            this.checkBoxDontShowAgain.BackColor = Color.Transparent;
            this.checkBoxDontShowAgain.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDontShowAgain.Location = new Point(42, 216);
            this.checkBoxDontShowAgain.Name = "checkBoxDontShowAgain";
            this.checkBoxDontShowAgain.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.BackgroundImage = Properties.Resources.btn_active;
            this.okButton.Cursor = Cursors.Hand;
            this.okButton.FlatAppearance.BorderColor = Color.SteelBlue;
            this.okButton.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new Point(380, 212);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(72, 24);
            this.okButton.TabIndex = 0;
            // 
            // buttonShutdownClose
            // 
            this.buttonShutdownClose.BackColor = Color.Transparent;
            this.buttonShutdownClose.Cursor = Cursors.Hand;
            this.buttonShutdownClose.Image = Properties.Resources.btn_close;
            this.buttonShutdownClose.Location = new Point(448, 1);
            this.buttonShutdownClose.Name = "buttonShutdownClose";
            this.buttonShutdownClose.Size = new Size(28, 28);
            this.buttonShutdownClose.TabIndex = 2;
            this.buttonShutdownClose.TabStop = false;
            // 
            // KcastShutdownForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(476, 262);
            this.Controls.Add(this.panelShutdown);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "KcastShutdownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelShutdown.ResumeLayout(false);
            this.panelShutdown.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((ISupportInitialize)(this.buttonShutdownClose)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
