using System.Drawing;
using System.Windows.Forms;

namespace FenveTo
{
    public class KcastSplashScreen : Form
    {
        #region Fields
        private backgroundPanel panelSplash;
        private Label labelCopyright;
        private Label labelVersion;
        private System.ComponentModel.Container components;
        #endregion //Fields

        #region Constructor
        public KcastSplashScreen(bool bigResolution)
        {
            InitializeComponent();

            // Set after InitializeComponent, which sets Dpi scaling.
            if (bigResolution)
            {
                // Replaces the Dpi mode that InitializeComponent assigns; set before
                // InitializeComponent it would be overwritten.
                AutoScaleMode = AutoScaleMode.Font;
            }

            // Runs before the switch below reads RegistryInfoClass.Instance.Language and before
            // the localized resources are read.
            KcastHelperClass.SetLanguage();

            // Set background image according to selected language
            switch (RegistryInfoClass.Instance.Language)
            {
                case KcastHelperClass.enumLanguages.EN:
                    panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch;
                    break;
                case KcastHelperClass.enumLanguages.FR:
                    panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch_fr;
                    break;
                case KcastHelperClass.enumLanguages.CN:
                    panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch_cn;
                    break;
                case KcastHelperClass.enumLanguages.HK:
                    panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch_hk;
                    break;
                default:
                    panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch;
                    break;
            }

            using (Graphics g = CreateGraphics())
            {
                // Same DPI compensation as the other dialogs: at 144 DPI a size s becomes s * 96 /
                // 144, two thirds of s.
                Font = new Font(Font.FontFamily, Font.Size * 96 / g.DpiX);
            }

            labelVersion.Text = string.Format(Properties.Resources.Label_Version, KcastHelperClass.AssemblyVersion);
            labelCopyright.Text = string.Format("{0} {1}", KcastHelperClass.AssemblyCopyright, KcastHelperClass.AssemblyCompany);
        }
        #endregion //Constructor
        #region Methods

        public void KillForm()
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: a 629 x 315 panel docked over the whole form. AutoScaleDimensions of 96
        /// x 96 in Dpi mode means the positions are given for 96 DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSplash = new FenveTo.backgroundPanel();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.panelSplash.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSplash
            // 
            this.panelSplash.BackColor = System.Drawing.Color.Transparent;
            this.panelSplash.BackgroundImage = Properties.Resources.KcastWin7_launch;
            this.panelSplash.Controls.Add(this.labelCopyright);
            this.panelSplash.Controls.Add(this.labelVersion);
            this.panelSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSplash.Location = new System.Drawing.Point(0, 0);
            this.panelSplash.Name = "panelSplash";
            this.panelSplash.Size = new System.Drawing.Size(629, 315);
            this.panelSplash.TabIndex = 2;
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.ForeColor = System.Drawing.Color.White;
            this.labelCopyright.Location = new System.Drawing.Point(301, 255);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelCopyright.Size = new System.Drawing.Size(11, 15);
            this.labelCopyright.TabIndex = 3;
            this.labelCopyright.Text = "-";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.Color.White;
            this.labelVersion.Location = new System.Drawing.Point(300, 233);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelVersion.Size = new System.Drawing.Size(11, 15);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "-";
            // 
            // KcastSplashScreen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(629, 315);
            this.Controls.Add(this.panelSplash);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KcastSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelSplash.ResumeLayout(false);
            this.panelSplash.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Methods
    }
}
