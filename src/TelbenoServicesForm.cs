/*
 * Builds a borderless dialog of web links and picks which link group to show from the language
 * held by RegistryInfoClass.Instance. InitializeComponent lays out three overlapping group boxes,
 * all hidden, plus intro, contact and heading controls. The constructor then scales the form font
 * to the screen DPI, fills the "-" placeholder captions from resources, wires every link to one
 * click handler, shows the controls for the current language and can shrink fonts for large
 * resolutions. A click maps the sender to a URL and passes it to Process.Start. The static
 * OpenedInstance flag is raised by the constructor and lowered on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveTo.Properties;

namespace FenveTo
{
    class TelbenoServicesForm : Form
    {
        /// <summary>
        /// Designer container; no shown code assigns it, so Dispose checks it for null before
        /// freeing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private backgroundPanel panelTelbenoServices;
        private System.Windows.Forms.Label labelSubtitle;
        /// <summary>
        /// Group for EN. Its links are created with "-" captions, and the constructor replaces them
        /// with resource text.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxTelbenoLinks_en;
        private System.Windows.Forms.LinkLabel linkLabelPoolAccounts;
        private System.Windows.Forms.LinkLabel linkLabelInteractiveCharts;
        private System.Windows.Forms.LinkLabel linkLabelPressReleases;
        private System.Windows.Forms.LinkLabel linkLabelContributedCommentaries;
        private System.Windows.Forms.LinkLabel linkLabelReports;
        private System.Windows.Forms.LinkLabel linkLabelNewsHeadlines;
        private System.Windows.Forms.LinkLabel linkLabelSellToTelbeno;
        private System.Windows.Forms.LinkLabel linkLabelPlatinumProducts;
        private System.Windows.Forms.LinkLabel linkLabelBullionProducts;
        private System.Windows.Forms.PictureBox buttonTelbenoServicesClose;
        private System.Windows.Forms.LinkLabel linkLabelKcastAlerts;
        private System.Windows.Forms.LinkLabel linkLabelKcastSuite;
        private System.Windows.Forms.LinkLabel linkLabelPEP;
        private System.Windows.Forms.LinkLabel linkLabelRefiningMill;
        private System.Windows.Forms.LinkLabel linkLabelTelbenoIntro2;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelContactUs;
        /// <summary>
        /// Group for CN, with fixed Simplified Chinese captions. It sits at the same spot as the HK
        /// group and almost the same spot as the EN group, so the language switch makes at most one
        /// group visible.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxTelbenoLinks_cn;
        private System.Windows.Forms.LinkLabel linkLabel3_cn;
        private System.Windows.Forms.LinkLabel linkLabel4_cn;
        private System.Windows.Forms.LinkLabel linkLabel8_cn;
        private System.Windows.Forms.LinkLabel linkLabel7_cn;
        private System.Windows.Forms.LinkLabel linkLabel6_cn;
        private System.Windows.Forms.LinkLabel linkLabel5_cn;
        private System.Windows.Forms.LinkLabel linkLabel2_cn;
        private System.Windows.Forms.LinkLabel linkLabel1_cn;
        private System.Windows.Forms.LinkLabel linkLabelTelbenoCn;
        /// <summary>
        /// Group for HK, with fixed Traditional Chinese captions. It starts hidden like the other
        /// two groups.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxTelbenoLinks_hk;
        private System.Windows.Forms.LinkLabel linkLabel3_hk;
        private System.Windows.Forms.LinkLabel linkLabel6_hk;
        private System.Windows.Forms.LinkLabel linkLabel5_hk;
        private System.Windows.Forms.LinkLabel linkLabel4_hk;
        private System.Windows.Forms.LinkLabel linkLabel2_hk;
        private System.Windows.Forms.LinkLabel linkLabel1_hk;
        /// <summary>
        /// Its clickable range is set per language in the constructor, because the offsets depend
        /// on the resource text for that language.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelTelbenoIntro1;

        /// <summary>
        /// Set in the constructor and cleared when the form closes in any way.
        /// </summary>
        public static bool OpenedInstance;
        
        /// <summary>
        /// Frees the component container only on an explicit dispose, not from the finalizer path.
        /// The base call then disposes the form and its child controls.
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
        /// Layout is suspended on the panel, each group box and the form, and the picture boxes are
        /// wrapped in BeginInit/EndInit, so each layout runs once at the end. Visited and unvisited
        /// link colours are the same, so a link does not change colour after use.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTelbenoServices = new FenveTo.backgroundPanel();
            this.linkLabelTelbenoCn = new System.Windows.Forms.LinkLabel();
            this.linkLabelTelbenoIntro1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelTelbenoIntro2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelContactUs = new System.Windows.Forms.LinkLabel();
            this.buttonTelbenoServicesClose = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSubtitle = new System.Windows.Forms.Label();
            this.groupBoxTelbenoLinks_cn = new System.Windows.Forms.GroupBox();
            this.linkLabel3_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel4_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel8_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel7_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel6_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel5_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel2_cn = new System.Windows.Forms.LinkLabel();
            this.linkLabel1_cn = new System.Windows.Forms.LinkLabel();
            this.groupBoxTelbenoLinks_hk = new System.Windows.Forms.GroupBox();
            this.linkLabel3_hk = new System.Windows.Forms.LinkLabel();
            this.linkLabel6_hk = new System.Windows.Forms.LinkLabel();
            this.linkLabel5_hk = new System.Windows.Forms.LinkLabel();
            this.linkLabel4_hk = new System.Windows.Forms.LinkLabel();
            this.linkLabel2_hk = new System.Windows.Forms.LinkLabel();
            this.linkLabel1_hk = new System.Windows.Forms.LinkLabel();
            this.groupBoxTelbenoLinks_en = new System.Windows.Forms.GroupBox();
            this.linkLabelKcastAlerts = new System.Windows.Forms.LinkLabel();
            this.linkLabelKcastSuite = new System.Windows.Forms.LinkLabel();
            this.linkLabelPEP = new System.Windows.Forms.LinkLabel();
            this.linkLabelRefiningMill = new System.Windows.Forms.LinkLabel();
            this.linkLabelPoolAccounts = new System.Windows.Forms.LinkLabel();
            this.linkLabelInteractiveCharts = new System.Windows.Forms.LinkLabel();
            this.linkLabelPressReleases = new System.Windows.Forms.LinkLabel();
            this.linkLabelContributedCommentaries = new System.Windows.Forms.LinkLabel();
            this.linkLabelReports = new System.Windows.Forms.LinkLabel();
            this.linkLabelNewsHeadlines = new System.Windows.Forms.LinkLabel();
            this.linkLabelSellToTelbeno = new System.Windows.Forms.LinkLabel();
            this.linkLabelPlatinumProducts = new System.Windows.Forms.LinkLabel();
            this.linkLabelBullionProducts = new System.Windows.Forms.LinkLabel();
            this.panelTelbenoServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTelbenoServicesClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxTelbenoLinks_cn.SuspendLayout();
            this.groupBoxTelbenoLinks_hk.SuspendLayout();
            this.groupBoxTelbenoLinks_en.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTelbenoServices
            // 
            this.panelTelbenoServices.BackColor = System.Drawing.Color.Transparent;
            this.panelTelbenoServices.BackgroundImage = global::FenveTo.Properties.Resources.bg_feedback_popup;
            this.panelTelbenoServices.Controls.Add(this.groupBoxTelbenoLinks_hk);
            this.panelTelbenoServices.Controls.Add(this.groupBoxTelbenoLinks_cn);
            this.panelTelbenoServices.Controls.Add(this.linkLabelTelbenoCn);
            this.panelTelbenoServices.Controls.Add(this.linkLabelTelbenoIntro1);
            this.panelTelbenoServices.Controls.Add(this.linkLabelTelbenoIntro2);
            this.panelTelbenoServices.Controls.Add(this.linkLabelContactUs);
            this.panelTelbenoServices.Controls.Add(this.buttonTelbenoServicesClose);
            this.panelTelbenoServices.Controls.Add(this.pictureBox1);
            this.panelTelbenoServices.Controls.Add(this.labelTitle);
            this.panelTelbenoServices.Controls.Add(this.labelSubtitle);
            this.panelTelbenoServices.Controls.Add(this.groupBoxTelbenoLinks_en);
            this.panelTelbenoServices.Location = new System.Drawing.Point(0, 0);
            this.panelTelbenoServices.Name = "panelTelbenoServices";
            this.panelTelbenoServices.Size = new System.Drawing.Size(634, 495);
            this.panelTelbenoServices.TabIndex = 61;
            // 
            // linkLabelTelbenoCn
            // 
            this.linkLabelTelbenoCn.AutoSize = true;
            this.linkLabelTelbenoCn.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelTelbenoCn.LinkArea = new System.Windows.Forms.LinkArea(10, 21);
            this.linkLabelTelbenoCn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelTelbenoCn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelTelbenoCn.Location = new System.Drawing.Point(32, 437);
            this.linkLabelTelbenoCn.Name = "linkLabelTelbenoCn";
            this.linkLabelTelbenoCn.Size = new System.Drawing.Size(286, 18);
            this.linkLabelTelbenoCn.TabIndex = 63;
            this.linkLabelTelbenoCn.TabStop = true;
            this.linkLabelTelbenoCn.Text = "欢迎浏览鑫源中文网站www.metals-cn.example查询更多详情。";
            this.linkLabelTelbenoCn.UseCompatibleTextRendering = true;
            this.linkLabelTelbenoCn.Visible = false;
            this.linkLabelTelbenoCn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelTelbenoIntro1
            // 
            this.linkLabelTelbenoIntro1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelTelbenoIntro1.Font = new System.Drawing.Font("Arial", 8.75F);
            this.linkLabelTelbenoIntro1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelTelbenoIntro1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelTelbenoIntro1.Location = new System.Drawing.Point(30, 97);
            this.linkLabelTelbenoIntro1.Name = "linkLabelTelbenoIntro1";
            this.linkLabelTelbenoIntro1.Size = new System.Drawing.Size(576, 68);
            this.linkLabelTelbenoIntro1.TabIndex = 63;
            // 
            // linkLabelTelbenoIntro2
            // 
            this.linkLabelTelbenoIntro2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelTelbenoIntro2.Font = new System.Drawing.Font("Arial", 8.75F);
            this.linkLabelTelbenoIntro2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelTelbenoIntro2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelTelbenoIntro2.Location = new System.Drawing.Point(30, 176);
            this.linkLabelTelbenoIntro2.Name = "linkLabelTelbenoIntro2";
            this.linkLabelTelbenoIntro2.Size = new System.Drawing.Size(576, 67);
            this.linkLabelTelbenoIntro2.TabIndex = 63;
            // 
            // linkLabelContactUs
            // 
            this.linkLabelContactUs.AutoSize = true;
            this.linkLabelContactUs.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelContactUs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelContactUs.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelContactUs.Location = new System.Drawing.Point(543, 59);
            this.linkLabelContactUs.Name = "linkLabelContactUs";
            this.linkLabelContactUs.Size = new System.Drawing.Size(11, 15);
            this.linkLabelContactUs.TabIndex = 62;
            this.linkLabelContactUs.TabStop = true;
            this.linkLabelContactUs.Text = "-";
            // 
            // buttonTelbenoServicesClose
            // 
            this.buttonTelbenoServicesClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonTelbenoServicesClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTelbenoServicesClose.Image = global::FenveTo.Properties.Resources.btn_close;
            this.buttonTelbenoServicesClose.Location = new System.Drawing.Point(605, 0);
            this.buttonTelbenoServicesClose.Name = "buttonTelbenoServicesClose";
            this.buttonTelbenoServicesClose.Size = new System.Drawing.Size(28, 28);
            this.buttonTelbenoServicesClose.TabIndex = 54;
            this.buttonTelbenoServicesClose.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::FenveTo.Properties.Resources.icon_service;
            this.pictureBox1.Location = new System.Drawing.Point(20, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 65;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTitle.Location = new System.Drawing.Point(58, 22);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(13, 18);
            this.labelTitle.TabIndex = 64;
            this.labelTitle.Text = "-";
            // 
            // labelSubtitle
            // 
            this.labelSubtitle.AutoSize = true;
            this.labelSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.labelSubtitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubtitle.Location = new System.Drawing.Point(28, 64);
            this.labelSubtitle.Name = "labelSubtitle";
            this.labelSubtitle.Size = new System.Drawing.Size(12, 16);
            this.labelSubtitle.TabIndex = 57;
            this.labelSubtitle.Text = "-";
            // 
            // groupBoxTelbenoLinks_cn
            // 
            this.groupBoxTelbenoLinks_cn.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel3_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel4_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel8_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel7_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel6_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel5_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel2_cn);
            this.groupBoxTelbenoLinks_cn.Controls.Add(this.linkLabel1_cn);
            this.groupBoxTelbenoLinks_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTelbenoLinks_cn.Location = new System.Drawing.Point(30, 249);
            this.groupBoxTelbenoLinks_cn.Name = "groupBoxTelbenoLinks_cn";
            this.groupBoxTelbenoLinks_cn.Size = new System.Drawing.Size(575, 170);
            this.groupBoxTelbenoLinks_cn.TabIndex = 62;
            this.groupBoxTelbenoLinks_cn.TabStop = false;
            this.groupBoxTelbenoLinks_cn.Text = "鑫源产品及服务";
            this.groupBoxTelbenoLinks_cn.Visible = false;
            // 
            // linkLabel3_cn
            // 
            this.linkLabel3_cn.AutoSize = true;
            this.linkLabel3_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel3_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel3_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel3_cn.Location = new System.Drawing.Point(15, 104);
            this.linkLabel3_cn.Name = "linkLabel3_cn";
            this.linkLabel3_cn.Size = new System.Drawing.Size(55, 14);
            this.linkLabel3_cn.TabIndex = 3;
            this.linkLabel3_cn.TabStop = true;
            this.linkLabel3_cn.Text = "实时新闻";
            this.linkLabel3_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel4_cn
            // 
            this.linkLabel4_cn.AutoSize = true;
            this.linkLabel4_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel4_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel4_cn.Location = new System.Drawing.Point(15, 142);
            this.linkLabel4_cn.Name = "linkLabel4_cn";
            this.linkLabel4_cn.Size = new System.Drawing.Size(55, 14);
            this.linkLabel4_cn.TabIndex = 4;
            this.linkLabel4_cn.TabStop = true;
            this.linkLabel4_cn.Text = "专家评论";
            this.linkLabel4_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel8_cn
            // 
            this.linkLabel8_cn.AutoSize = true;
            this.linkLabel8_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel8_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel8_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel8_cn.Location = new System.Drawing.Point(251, 139);
            this.linkLabel8_cn.Name = "linkLabel8_cn";
            this.linkLabel8_cn.Size = new System.Drawing.Size(131, 14);
            this.linkLabel8_cn.TabIndex = 10;
            this.linkLabel8_cn.TabStop = true;
            this.linkLabel8_cn.Text = "免费Kcast应用程序软件";
            this.linkLabel8_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel7_cn
            // 
            this.linkLabel7_cn.AutoSize = true;
            this.linkLabel7_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel7_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel7_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel7_cn.Location = new System.Drawing.Point(251, 102);
            this.linkLabel7_cn.Name = "linkLabel7_cn";
            this.linkLabel7_cn.Size = new System.Drawing.Size(91, 14);
            this.linkLabel7_cn.TabIndex = 9;
            this.linkLabel7_cn.TabStop = true;
            this.linkLabel7_cn.Text = "贵金属互动图表";
            this.linkLabel7_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel6_cn
            // 
            this.linkLabel6_cn.AutoSize = true;
            this.linkLabel6_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel6_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel6_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel6_cn.Location = new System.Drawing.Point(251, 65);
            this.linkLabel6_cn.Name = "linkLabel6_cn";
            this.linkLabel6_cn.Size = new System.Drawing.Size(139, 14);
            this.linkLabel6_cn.TabIndex = 8;
            this.linkLabel6_cn.TabStop = true;
            this.linkLabel6_cn.Text = "贵金属及基本金属走势图";
            this.linkLabel6_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel5_cn
            // 
            this.linkLabel5_cn.AutoSize = true;
            this.linkLabel5_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel5_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel5_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel5_cn.Location = new System.Drawing.Point(251, 28);
            this.linkLabel5_cn.Name = "linkLabel5_cn";
            this.linkLabel5_cn.Size = new System.Drawing.Size(127, 14);
            this.linkLabel5_cn.TabIndex = 7;
            this.linkLabel5_cn.TabStop = true;
            this.linkLabel5_cn.Text = "贵金属及基本金属报价";
            this.linkLabel5_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel2_cn
            // 
            this.linkLabel2_cn.AutoSize = true;
            this.linkLabel2_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel2_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel2_cn.Location = new System.Drawing.Point(15, 66);
            this.linkLabel2_cn.Name = "linkLabel2_cn";
            this.linkLabel2_cn.Size = new System.Drawing.Size(67, 14);
            this.linkLabel2_cn.TabIndex = 2;
            this.linkLabel2_cn.TabStop = true;
            this.linkLabel2_cn.Text = "鑫源淘宝店";
            this.linkLabel2_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel1_cn
            // 
            this.linkLabel1_cn.AutoSize = true;
            this.linkLabel1_cn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1_cn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1_cn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel1_cn.Location = new System.Drawing.Point(15, 28);
            this.linkLabel1_cn.Name = "linkLabel1_cn";
            this.linkLabel1_cn.Size = new System.Drawing.Size(67, 14);
            this.linkLabel1_cn.TabIndex = 0;
            this.linkLabel1_cn.TabStop = true;
            this.linkLabel1_cn.Text = "实物贵金属";
            this.linkLabel1_cn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // groupBoxTelbenoLinks_hk
            // 
            this.groupBoxTelbenoLinks_hk.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel3_hk);
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel6_hk);
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel5_hk);
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel4_hk);
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel2_hk);
            this.groupBoxTelbenoLinks_hk.Controls.Add(this.linkLabel1_hk);
            this.groupBoxTelbenoLinks_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTelbenoLinks_hk.Location = new System.Drawing.Point(30, 249);
            this.groupBoxTelbenoLinks_hk.Name = "groupBoxTelbenoLinks_hk";
            this.groupBoxTelbenoLinks_hk.Size = new System.Drawing.Size(576, 155);
            this.groupBoxTelbenoLinks_hk.TabIndex = 64;
            this.groupBoxTelbenoLinks_hk.TabStop = false;
            this.groupBoxTelbenoLinks_hk.Text = "鑫源產品及服務";
            this.groupBoxTelbenoLinks_hk.Visible = false;
            // 
            // linkLabel3_hk
            // 
            this.linkLabel3_hk.AutoSize = true;
            this.linkLabel3_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel3_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel3_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel3_hk.Location = new System.Drawing.Point(15, 120);
            this.linkLabel3_hk.Name = "linkLabel3_hk";
            this.linkLabel3_hk.Size = new System.Drawing.Size(91, 14);
            this.linkLabel3_hk.TabIndex = 3;
            this.linkLabel3_hk.TabStop = true;
            this.linkLabel3_hk.Text = "貴金屬互動圖表";
            this.linkLabel3_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel6_hk
            // 
            this.linkLabel6_hk.AutoSize = true;
            this.linkLabel6_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel6_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel6_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel6_hk.Location = new System.Drawing.Point(251, 118);
            this.linkLabel6_hk.Name = "linkLabel6_hk";
            this.linkLabel6_hk.Size = new System.Drawing.Size(55, 14);
            this.linkLabel6_hk.TabIndex = 9;
            this.linkLabel6_hk.TabStop = true;
            this.linkLabel6_hk.Text = "專家評論";
            this.linkLabel6_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel5_hk
            // 
            this.linkLabel5_hk.AutoSize = true;
            this.linkLabel5_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel5_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel5_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel5_hk.Location = new System.Drawing.Point(251, 73);
            this.linkLabel5_hk.Name = "linkLabel5_hk";
            this.linkLabel5_hk.Size = new System.Drawing.Size(55, 14);
            this.linkLabel5_hk.TabIndex = 8;
            this.linkLabel5_hk.TabStop = true;
            this.linkLabel5_hk.Text = "實時新聞";
            this.linkLabel5_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel4_hk
            // 
            this.linkLabel4_hk.AutoSize = true;
            this.linkLabel4_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel4_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel4_hk.Location = new System.Drawing.Point(251, 28);
            this.linkLabel4_hk.Name = "linkLabel4_hk";
            this.linkLabel4_hk.Size = new System.Drawing.Size(131, 14);
            this.linkLabel4_hk.TabIndex = 7;
            this.linkLabel4_hk.TabStop = true;
            this.linkLabel4_hk.Text = "免費Kcast應用程序軟件";
            this.linkLabel4_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel2_hk
            // 
            this.linkLabel2_hk.AutoSize = true;
            this.linkLabel2_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel2_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel2_hk.Location = new System.Drawing.Point(15, 74);
            this.linkLabel2_hk.Name = "linkLabel2_hk";
            this.linkLabel2_hk.Size = new System.Drawing.Size(139, 14);
            this.linkLabel2_hk.TabIndex = 2;
            this.linkLabel2_hk.TabStop = true;
            this.linkLabel2_hk.Text = "貴金屬及有色金屬走勢圖";
            this.linkLabel2_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabel1_hk
            // 
            this.linkLabel1_hk.AutoSize = true;
            this.linkLabel1_hk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1_hk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1_hk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabel1_hk.Location = new System.Drawing.Point(15, 28);
            this.linkLabel1_hk.Name = "linkLabel1_hk";
            this.linkLabel1_hk.Size = new System.Drawing.Size(127, 14);
            this.linkLabel1_hk.TabIndex = 0;
            this.linkLabel1_hk.TabStop = true;
            this.linkLabel1_hk.Text = "貴金屬及有色金屬報價";
            this.linkLabel1_hk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // groupBoxTelbenoLinks_en
            // 
            this.groupBoxTelbenoLinks_en.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelKcastAlerts);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelKcastSuite);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelPEP);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelRefiningMill);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelPoolAccounts);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelInteractiveCharts);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelPressReleases);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelContributedCommentaries);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelReports);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelNewsHeadlines);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelSellToTelbeno);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelPlatinumProducts);
            this.groupBoxTelbenoLinks_en.Controls.Add(this.linkLabelBullionProducts);
            this.groupBoxTelbenoLinks_en.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTelbenoLinks_en.Location = new System.Drawing.Point(30, 255);
            this.groupBoxTelbenoLinks_en.Name = "groupBoxTelbenoLinks_en";
            this.groupBoxTelbenoLinks_en.Size = new System.Drawing.Size(575, 209);
            this.groupBoxTelbenoLinks_en.TabIndex = 0;
            this.groupBoxTelbenoLinks_en.TabStop = false;
            this.groupBoxTelbenoLinks_en.Visible = false;
            // 
            // linkLabelKcastAlerts
            // 
            this.linkLabelKcastAlerts.AutoSize = true;
            this.linkLabelKcastAlerts.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelKcastAlerts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelKcastAlerts.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelKcastAlerts.Location = new System.Drawing.Point(395, 55);
            this.linkLabelKcastAlerts.Name = "linkLabelKcastAlerts";
            this.linkLabelKcastAlerts.Size = new System.Drawing.Size(11, 15);
            this.linkLabelKcastAlerts.TabIndex = 12;
            this.linkLabelKcastAlerts.TabStop = true;
            this.linkLabelKcastAlerts.Text = "-";
            this.linkLabelKcastAlerts.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelKcastSuite
            // 
            this.linkLabelKcastSuite.AutoSize = true;
            this.linkLabelKcastSuite.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelKcastSuite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelKcastSuite.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelKcastSuite.Location = new System.Drawing.Point(395, 25);
            this.linkLabelKcastSuite.Name = "linkLabelKcastSuite";
            this.linkLabelKcastSuite.Size = new System.Drawing.Size(11, 15);
            this.linkLabelKcastSuite.TabIndex = 11;
            this.linkLabelKcastSuite.TabStop = true;
            this.linkLabelKcastSuite.Text = "-";
            this.linkLabelKcastSuite.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelPEP
            // 
            this.linkLabelPEP.AutoSize = true;
            this.linkLabelPEP.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelPEP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelPEP.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelPEP.Location = new System.Drawing.Point(6, 85);
            this.linkLabelPEP.Name = "linkLabelPEP";
            this.linkLabelPEP.Size = new System.Drawing.Size(11, 15);
            this.linkLabelPEP.TabIndex = 3;
            this.linkLabelPEP.TabStop = true;
            this.linkLabelPEP.Text = "-";
            this.linkLabelPEP.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelRefiningMill
            // 
            this.linkLabelRefiningMill.AutoSize = true;
            this.linkLabelRefiningMill.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelRefiningMill.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelRefiningMill.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelRefiningMill.Location = new System.Drawing.Point(6, 115);
            this.linkLabelRefiningMill.Name = "linkLabelRefiningMill";
            this.linkLabelRefiningMill.Size = new System.Drawing.Size(11, 15);
            this.linkLabelRefiningMill.TabIndex = 4;
            this.linkLabelRefiningMill.TabStop = true;
            this.linkLabelRefiningMill.Text = "-";
            this.linkLabelRefiningMill.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelPoolAccounts
            // 
            this.linkLabelPoolAccounts.AutoSize = true;
            this.linkLabelPoolAccounts.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelPoolAccounts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelPoolAccounts.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelPoolAccounts.Location = new System.Drawing.Point(6, 145);
            this.linkLabelPoolAccounts.Name = "linkLabelPoolAccounts";
            this.linkLabelPoolAccounts.Size = new System.Drawing.Size(11, 15);
            this.linkLabelPoolAccounts.TabIndex = 5;
            this.linkLabelPoolAccounts.TabStop = true;
            this.linkLabelPoolAccounts.Text = "-";
            this.linkLabelPoolAccounts.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelInteractiveCharts
            // 
            this.linkLabelInteractiveCharts.AutoSize = true;
            this.linkLabelInteractiveCharts.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelInteractiveCharts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelInteractiveCharts.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelInteractiveCharts.Location = new System.Drawing.Point(395, 85);
            this.linkLabelInteractiveCharts.Name = "linkLabelInteractiveCharts";
            this.linkLabelInteractiveCharts.Size = new System.Drawing.Size(11, 15);
            this.linkLabelInteractiveCharts.TabIndex = 13;
            this.linkLabelInteractiveCharts.TabStop = true;
            this.linkLabelInteractiveCharts.Text = "-";
            this.linkLabelInteractiveCharts.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelPressReleases
            // 
            this.linkLabelPressReleases.AutoSize = true;
            this.linkLabelPressReleases.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelPressReleases.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelPressReleases.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelPressReleases.Location = new System.Drawing.Point(212, 115);
            this.linkLabelPressReleases.Name = "linkLabelPressReleases";
            this.linkLabelPressReleases.Size = new System.Drawing.Size(11, 15);
            this.linkLabelPressReleases.TabIndex = 10;
            this.linkLabelPressReleases.TabStop = true;
            this.linkLabelPressReleases.Text = "-";
            this.linkLabelPressReleases.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelContributedCommentaries
            // 
            this.linkLabelContributedCommentaries.AutoSize = true;
            this.linkLabelContributedCommentaries.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelContributedCommentaries.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelContributedCommentaries.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelContributedCommentaries.Location = new System.Drawing.Point(212, 85);
            this.linkLabelContributedCommentaries.Name = "linkLabelContributedCommentaries";
            this.linkLabelContributedCommentaries.Size = new System.Drawing.Size(11, 15);
            this.linkLabelContributedCommentaries.TabIndex = 9;
            this.linkLabelContributedCommentaries.TabStop = true;
            this.linkLabelContributedCommentaries.Text = "-";
            this.linkLabelContributedCommentaries.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelReports
            // 
            this.linkLabelReports.AutoSize = true;
            this.linkLabelReports.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelReports.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelReports.Location = new System.Drawing.Point(212, 55);
            this.linkLabelReports.Name = "linkLabelReports";
            this.linkLabelReports.Size = new System.Drawing.Size(11, 15);
            this.linkLabelReports.TabIndex = 8;
            this.linkLabelReports.TabStop = true;
            this.linkLabelReports.Text = "-";
            this.linkLabelReports.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelNewsHeadlines
            // 
            this.linkLabelNewsHeadlines.AutoSize = true;
            this.linkLabelNewsHeadlines.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelNewsHeadlines.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelNewsHeadlines.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelNewsHeadlines.Location = new System.Drawing.Point(212, 25);
            this.linkLabelNewsHeadlines.Name = "linkLabelNewsHeadlines";
            this.linkLabelNewsHeadlines.Size = new System.Drawing.Size(11, 15);
            this.linkLabelNewsHeadlines.TabIndex = 7;
            this.linkLabelNewsHeadlines.TabStop = true;
            this.linkLabelNewsHeadlines.Text = "-";
            this.linkLabelNewsHeadlines.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelSellToTelbeno
            // 
            this.linkLabelSellToTelbeno.AutoSize = true;
            this.linkLabelSellToTelbeno.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelSellToTelbeno.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelSellToTelbeno.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelSellToTelbeno.Location = new System.Drawing.Point(6, 175);
            this.linkLabelSellToTelbeno.Name = "linkLabelSellToTelbeno";
            this.linkLabelSellToTelbeno.Size = new System.Drawing.Size(11, 15);
            this.linkLabelSellToTelbeno.TabIndex = 6;
            this.linkLabelSellToTelbeno.TabStop = true;
            this.linkLabelSellToTelbeno.Text = "-";
            this.linkLabelSellToTelbeno.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelPlatinumProducts
            // 
            this.linkLabelPlatinumProducts.AutoSize = true;
            this.linkLabelPlatinumProducts.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelPlatinumProducts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelPlatinumProducts.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelPlatinumProducts.Location = new System.Drawing.Point(6, 55);
            this.linkLabelPlatinumProducts.Name = "linkLabelPlatinumProducts";
            this.linkLabelPlatinumProducts.Size = new System.Drawing.Size(11, 15);
            this.linkLabelPlatinumProducts.TabIndex = 2;
            this.linkLabelPlatinumProducts.TabStop = true;
            this.linkLabelPlatinumProducts.Text = "-";
            this.linkLabelPlatinumProducts.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // linkLabelBullionProducts
            // 
            this.linkLabelBullionProducts.AutoSize = true;
            this.linkLabelBullionProducts.Font = new System.Drawing.Font("Arial", 8.5F);
            this.linkLabelBullionProducts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelBullionProducts.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.linkLabelBullionProducts.Location = new System.Drawing.Point(6, 25);
            this.linkLabelBullionProducts.Name = "linkLabelBullionProducts";
            this.linkLabelBullionProducts.Size = new System.Drawing.Size(11, 15);
            this.linkLabelBullionProducts.TabIndex = 0;
            this.linkLabelBullionProducts.TabStop = true;
            this.linkLabelBullionProducts.Text = "-";
            this.linkLabelBullionProducts.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            // 
            // TelbenoServicesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(634, 498);
            this.Controls.Add(this.panelTelbenoServices);
            this.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TelbenoServicesForm";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelTelbenoServices.ResumeLayout(false);
            this.panelTelbenoServices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTelbenoServicesClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxTelbenoLinks_cn.ResumeLayout(false);
            this.groupBoxTelbenoLinks_cn.PerformLayout();
            this.groupBoxTelbenoLinks_hk.ResumeLayout(false);
            this.groupBoxTelbenoLinks_hk.PerformLayout();
            this.groupBoxTelbenoLinks_en.ResumeLayout(false);
            this.groupBoxTelbenoLinks_en.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// bigResolution only decides whether resizeLabelFont runs after the language setup.
        /// </summary>
        public TelbenoServicesForm(bool bigResolution)
        {
            InitializeComponent();

            // Cancels DPI scaling of the inherited font. For example, at 120 DPI a size of 8.5
            // becomes 8.5 × 96 / 120 = 6.8. Only controls that set no font of their own inherit
            // the new value.
            using (Graphics gfx = this.CreateGraphics())
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * 96 / gfx.DpiX);
            }

            
            // These resource strings replace the "-" placeholders set in InitializeComponent. The
            // intro texts must keep the same length up to their URLs, because the LinkArea offsets
            // below index into them.
            labelTitle.Text = Resources.Label_TelbenoServicesTitle;
            labelSubtitle.Text = Resources.Label_TelbenoServicesSubtitle;
            linkLabelTelbenoIntro1.Text = Resources.LinkLabel_TelbenoServicesIntro1;
            linkLabelTelbenoIntro2.Text = Resources.LinkLabel_TelbenoServicesIntro2;
            groupBoxTelbenoLinks_en.Text = Resources.GroupBox_TelbenoLinks;
            linkLabelBullionProducts.Text = Resources.LinkLabel_BullionProducts;
            linkLabelPlatinumProducts.Text = Resources.LinkLabel_PlatinumProd;
            linkLabelPEP.Text = Resources.LinkLabel_PEP;
            linkLabelRefiningMill.Text = Resources.LinkLabel_RefiningMill;
            linkLabelPoolAccounts.Text = Resources.LinkLabel_PoolAcc;
            linkLabelSellToTelbeno.Text = Resources.LinkLabel_SellToTelbeno;
            linkLabelNewsHeadlines.Text = Resources.LinkLabel_NewsHeadlines;
            linkLabelReports.Text = Resources.LinkLabel_Reports;
            linkLabelContributedCommentaries.Text = Resources.LinkLabel_ContributedComment;
            linkLabelPressReleases.Text = Resources.LinkLabel_PressRelease;
            linkLabelKcastSuite.Text = Resources.LinkLabel_KcastSuite;
            linkLabelKcastAlerts.Text = Resources.LinkLabel_KcastAlert;
            linkLabelInteractiveCharts.Text = Resources.LinkLabel_InteractiveCharts;
            linkLabelContactUs.Text = Resources.LinkLabel_ContactUs;


            // Raised once construction has wired the controls. It is lowered by the close button
            // and again by OnFormClosing.
            OpenedInstance = true;

            //事件处理
            buttonTelbenoServicesClose.Click += new EventHandler(buttonTelbenoServicesClose_Click);
            // Connects every link control, in every language group, to TelbenoWebLinkLabels_Click,
            // including controls in groups that stay hidden.
            setLinkLabelEventHandler();
            buttonTelbenoServicesClose.MouseHover += new EventHandler(buttonTelbenoServicesClose_MouseHover);
            buttonTelbenoServicesClose.MouseLeave += new EventHandler(buttonTelbenoServicesClose_MouseLeave);

            // Shows the controls for the current language. The default branch shows none of the
            // three groups, only the intro texts.
            switch (RegistryInfoClass.Instance.Language)
            {
                case KcastHelperClass.enumLanguages.EN:
                    // LinkArea(start, length) counts characters into the label text. Here
                    // characters 107 to 124 of Intro1 form the link, and LinkClicked fires only
                    // inside that range.
                    linkLabelTelbenoIntro1.LinkArea = new LinkArea(107, 18); //URL of support center
                    linkLabelTelbenoIntro2.LinkArea = new LinkArea(263, 13); //URL of Telbeno main site
                    groupBoxTelbenoLinks_en.Visible = true;
                    groupBoxTelbenoLinks_en.Visible = true;
                    break;
                case KcastHelperClass.enumLanguages.FR:
                    // FR hides Intro1 and the EN group. It moves Intro2 to Intro1's position, at y
                    // = 97, and makes it 300 pixels tall so it fills the freed space. The contact
                    // link is shifted 30 pixels left.
                    linkLabelTelbenoIntro2.LinkArea = new LinkArea(140, 13); //URL of Telbeno main site
                    groupBoxTelbenoLinks_en.Visible = false;
                    linkLabelTelbenoIntro1.Visible = false;
                    linkLabelTelbenoIntro2.Size = new Size(576, 300);
                    linkLabelContactUs.Location = new Point(linkLabelContactUs.Location.X - 30, linkLabelContactUs.Location.Y);
                    linkLabelTelbenoIntro2.Location = new Point(30, 97);
                    break;
                case KcastHelperClass.enumLanguages.CN:
                    linkLabelTelbenoIntro1.LinkArea = new LinkArea(46, 11); //URL of support center
                    linkLabelTelbenoIntro2.LinkArea = new LinkArea(97, 13); //URL of Telbeno main site
                    // Sets the 9-point fonts before any resizeLabelFont pass, so a
                    // large-resolution CN or HK form ends at 9 - 1 = 8 points for those controls.
                    setChineseLinkLabelsStyle();
                    groupBoxTelbenoLinks_cn.Visible = true;
                    linkLabelTelbenoCn.Visible = true;
                    break;
                case KcastHelperClass.enumLanguages.HK:
                    linkLabelTelbenoIntro1.LinkArea = new LinkArea(53, 11); //URL of support center
                    linkLabelTelbenoIntro2.LinkArea = new LinkArea(98, 13); //URL of Telbeno main site
                    setChineseLinkLabelsStyle();
                    groupBoxTelbenoLinks_hk.Visible = true;
                    break;
                default:
                    break;
            }

            // Runs after the language switch, so it shrinks the fonts chosen there, including the
            // 9-point Chinese ones.
            if (bigResolution)
            {
                this.resizeLabelFont(this.panelTelbenoServices);
            }

        }

        /// <summary>
        /// Only Intro1 and Intro2 use LinkClicked, which fires only inside their link range. The
        /// rest use Click, which fires anywhere on the control, whatever its LinkArea.
        /// </summary>
        private void setLinkLabelEventHandler()
        {
            linkLabelBullionProducts.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelContributedCommentaries.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelInteractiveCharts.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelNewsHeadlines.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelPlatinumProducts.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelPressReleases.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelReports.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelPoolAccounts.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelSellToTelbeno.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            // A method taking EventArgs can be bound to LinkLabelLinkClickedEventHandler through
            // delegate parameter contravariance, so one handler serves both event types.
            linkLabelTelbenoIntro1.LinkClicked += new LinkLabelLinkClickedEventHandler(TelbenoWebLinkLabels_Click);
            linkLabelTelbenoIntro2.LinkClicked += new LinkLabelLinkClickedEventHandler(TelbenoWebLinkLabels_Click);
            linkLabelKcastSuite.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelKcastAlerts.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelRefiningMill.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelPEP.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabelContactUs.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            // Because Click is used, a click anywhere on this label opens the site, not only
            // inside its LinkArea of (10, 21).
            linkLabelTelbenoCn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel1_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel2_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel3_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel4_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel5_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel6_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel7_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel8_cn.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel1_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel2_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel3_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel4_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel5_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
            linkLabel6_hk.Click += new EventHandler(TelbenoWebLinkLabels_Click);
        }

        /// <summary>
        /// Keeps each font's family but drops any style and sets the size to 9 points. Giving the
        /// group boxes new fonts also changes the font their children inherit.
        /// </summary>
        private void setChineseLinkLabelsStyle()
        {
            linkLabelTelbenoIntro1.Font = new System.Drawing.Font(linkLabelTelbenoIntro1.Font.Name, 9F);
            linkLabelTelbenoIntro2.Font = new System.Drawing.Font(linkLabelTelbenoIntro2.Font.Name, 9F);
            groupBoxTelbenoLinks_cn.Font = new System.Drawing.Font(groupBoxTelbenoLinks_cn.Font.Name, 9F);
            groupBoxTelbenoLinks_hk.Font = new System.Drawing.Font(groupBoxTelbenoLinks_hk.Font.Name, 9F);
            linkLabelContactUs.Font = new System.Drawing.Font(linkLabelContactUs.Font.Name, 9F);
            linkLabelTelbenoCn.Font = new System.Drawing.Font(linkLabelTelbenoCn.Font.Name, 9F);
        }

        /// <summary>
        /// Walks the children of ctrl and shrinks each child's font. Group boxes and panels are
        /// entered recursively before their own font is changed, so each nested child is shrunk
        /// once from its own current size.
        /// </summary>
        private void resizeLabelFont(Control ctrl)
        {
            foreach (Control controlItem in ctrl.Controls)
            {
                // Only controls whose type is Panel or derives from it are entered here. The top
                // panel's own children are reached because the constructor passes the panel in
                // directly.
                if (controlItem is Panel)
                {
                    this.resizeLabelFont(controlItem);
                }
                if (controlItem is GroupBox)
                {
                    this.resizeLabelFont(controlItem);
                }
                // Language is read again for every control. EN and FR subtract 0.75 points, so 8.5
                // becomes 7.75. CN and HK subtract 1 point. Any other language leaves fonts
                // unchanged.
                switch (RegistryInfoClass.Instance.Language)
                {
                    case KcastHelperClass.enumLanguages.EN:
                    case KcastHelperClass.enumLanguages.FR:
                        controlItem.Font = new System.Drawing.Font(controlItem.Font.Name, controlItem.Font.Size - 0.75f, controlItem.Font.Style);
                        break;
                    case KcastHelperClass.enumLanguages.CN:
                    case KcastHelperClass.enumLanguages.HK:
                        // Link labels also change to the SimSun family, and other controls keep
                        // theirs. For example, a 9-point link becomes SimSun at 8 points.
                        controlItem.Font = new System.Drawing.Font((controlItem is LinkLabel) ? "SimSun" : controlItem.Font.Name, controlItem.Font.Size - 1f, controlItem.Font.Style);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Lowers the flag before Close, and OnFormClosing lowers it again as the form closes.
        /// </summary>
        private void buttonTelbenoServicesClose_Click(object sender, EventArgs e)
        {
            OpenedInstance = false;
            this.Close();
        }

        /// <summary>
        /// Runs for every close path before the base raises FormClosing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Also cleared when the form is closed another way, such as Alt+F4.
            OpenedInstance = false;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Restores the normal image that the hover handler replaced.
        /// </summary>
        private void buttonTelbenoServicesClose_MouseLeave(object sender, EventArgs e)
        {
            buttonTelbenoServicesClose.Image = Resources.btn_close;
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests on the control, so the highlighted image
        /// appears after a short delay.
        /// </summary>
        private void buttonTelbenoServicesClose_MouseHover(object sender, EventArgs e)
        {
            buttonTelbenoServicesClose.Image = Resources.btn_close_selected;
        }

        /// <summary>
        /// Compares sender by reference against each link control in turn, and the first match
        /// picks the URL. Several controls share Url_SupportCenter. A sender that matches nothing
        /// leaves url null, so nothing is started.
        /// </summary>
        private void TelbenoWebLinkLabels_Click(object sender, EventArgs e)
        {
            string url = null;
            if (sender == linkLabelBullionProducts)
            {
                url = Resources.Url_BullionProd;
            }
            else if (sender == linkLabelContributedCommentaries)
            {
                url = Resources.Url_ContributedComment;
            }
            else if (sender == linkLabelInteractiveCharts)
            {
                url = Resources.Url_InteractiveCharts;
            }
            else if (sender == linkLabelNewsHeadlines)
            {
                url = Resources.Url_NewsHeadlines;
            }
            else if (sender == linkLabelPlatinumProducts)
            {
                url = Resources.Url_PlatinumProd;
            }
            else if (sender == linkLabelPressReleases)
            {
                url = Resources.Url_PressRelease;
            }
            else if (sender == linkLabelReports)
            {
                url = Resources.Url_Reports;
            }
            else if (sender == linkLabelSellToTelbeno)
            {
                url = Resources.Url_SellToTelbeno;
            }
            else if (sender == linkLabelTelbenoIntro2)
            {
                url = Resources.Url_TelbenoSite;
            }
            else if (sender == linkLabelPoolAccounts)
            {
                url = Resources.Url_PoolAcc;
            }
            else if (sender == linkLabelTelbenoIntro1 || sender == linkLabelKcastSuite)
            {
                // Intro1's link and the suite link both go to the support centre address.
                url = Resources.Url_SupportCenter;
            }
            else if (sender == linkLabelKcastAlerts)
            {
                url = Resources.Url_KcastAlert;
            }
            else if (sender == linkLabelRefiningMill)
            {
                url = Resources.Url_RefiningMill;
            }
            else if (sender == linkLabelPEP)
            {
                url = Resources.Url_PEP;
            }
            else if (sender == linkLabelContactUs)
            {
                url = Resources.Url_ContactUs;
            }
            else if (sender == linkLabel1_cn)
            {
                // The CN and HK group links use addresses written inline here rather than resource
                // strings, so they do not change with the resource language.
                url = "http://www.metals-cn.example/cn/products/products.html";
            }
            else if (sender == linkLabel2_cn)
            {
                url = "http://shop.metals-cn.example/";
            }
            else if (sender == linkLabel3_cn)
            {
                url = "http://www.metals-cn.example/cn/news/NewsList/news-list-Page1.htm";
            }
            else if (sender == linkLabel4_cn)
            {
                url = "http://www.metals-cn.example/cn/commentary/telbeno-exclusive/exclusive-Page1.htm";
            }
            else if (sender == linkLabel5_cn)
            {
                url = "http://www.metals-cn.example/cn/metal-market/precious-metals/precious-metals-market.htm";
            }
            else if (sender == linkLabel6_cn)
            {
                url = "http://www.metals-cn.example/cn/charts/precious-metals-trend/telbeno.html";
            }
            else if (sender == linkLabel7_cn)
            {
                url = "http://charts.metals.example/TelbenoCharts/index.jsp?langId=ZH&Symbol=GOLD&multiCurrency=true";
            }
            else if (sender == linkLabel8_cn)
            {
                url = Resources.Url_SupportCenter;
            }
            else if (sender == linkLabelTelbenoCn)
            {
                url = "http://www.metals-cn.example";
            }
            else if (sender == linkLabel1_hk)
            {
                url = "http://www.metals-cn.example/hk/metal-market/precious-metals/precious-metals-market.htm";
            }
            else if (sender == linkLabel2_hk)
            {
                url = "http://www.metals-cn.example/hk/charts/precious-metals-trend/telbeno.html";
            }
            else if (sender == linkLabel3_hk)
            {
                url = "http://charts.metals.example/TelbenoCharts/index.jsp?langId=ZH_T&Symbol=GOLD&multiCurrency=true";
            }
            else if (sender == linkLabel4_hk)
            {
                url = Resources.Url_SupportCenter;
            }
            else if (sender == linkLabel5_hk)
            {
                url = "http://www.metals-cn.example/hk/news/NewsList/news-list-Page1.htm";
            }
            else if (sender == linkLabel6_hk)
            {
                url = "http://www.metals-cn.example/hk/commentary/telbeno-exclusive/exclusive-Page1.htm";
            }
            // An empty or null URL, whether unmatched or an empty resource, is skipped instead of
            // being passed to Process.Start.
            if (!string.IsNullOrEmpty(url))
            {
                System.Diagnostics.Process.Start(url);
            }
        }

    }
}
