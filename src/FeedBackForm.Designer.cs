namespace FenveTo
{
    using System.Drawing;
    using System.Windows.Forms;
    using FenveTo.Properties;

    partial class FeedBackForm : Form
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.feedBackTimer = new System.Windows.Forms.Timer(this.components);
            this.panelFeedback = new FenveTo.backgroundPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonTelbenoFeedbackClose = new System.Windows.Forms.PictureBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.feedBackMessage = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.rememberEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.feedbackCategoryLabel = new System.Windows.Forms.Label();
            this.feedbackCategoryList = new System.Windows.Forms.ComboBox();
            this.feedbackLabel = new System.Windows.Forms.Label();
            this.panelFeedback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTelbenoFeedbackClose)).BeginInit();
            this.SuspendLayout();
            // 
            // feedBackTimer
            // 
            this.feedBackTimer.Interval = 3000;
            // 
            // panelFeedback
            // 
            this.panelFeedback.BackColor = System.Drawing.Color.Transparent;
            this.panelFeedback.BackgroundImage = global::FenveTo.Properties.Resources.bg_feedback_popup;
            this.panelFeedback.Controls.Add(this.pictureBox1);
            this.panelFeedback.Controls.Add(this.labelTitle);
            this.panelFeedback.Controls.Add(this.buttonTelbenoFeedbackClose);
            this.panelFeedback.Controls.Add(this.sendButton);
            this.panelFeedback.Controls.Add(this.feedBackMessage);
            this.panelFeedback.Controls.Add(this.emailTextBox);
            this.panelFeedback.Controls.Add(this.rememberEmailCheckBox);
            this.panelFeedback.Controls.Add(this.emailLabel);
            this.panelFeedback.Controls.Add(this.feedbackCategoryLabel);
            this.panelFeedback.Controls.Add(this.feedbackCategoryList);
            this.panelFeedback.Controls.Add(this.feedbackLabel);
            this.panelFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFeedback.Location = new System.Drawing.Point(0, 0);
            this.panelFeedback.Name = "panelFeedback";
            this.panelFeedback.Size = new System.Drawing.Size(635, 496);
            this.panelFeedback.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::FenveTo.Properties.Resources.icon_feedback;
            this.pictureBox1.Location = new System.Drawing.Point(20, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTitle.Location = new System.Drawing.Point(58, 22);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(13, 18);
            this.labelTitle.TabIndex = 56;
            this.labelTitle.Text = "-";
            // 
            // buttonTelbenoFeedbackClose
            // 
            this.buttonTelbenoFeedbackClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonTelbenoFeedbackClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTelbenoFeedbackClose.Image = global::FenveTo.Properties.Resources.btn_close;
            this.buttonTelbenoFeedbackClose.Location = new System.Drawing.Point(607, 1);
            this.buttonTelbenoFeedbackClose.Name = "buttonTelbenoFeedbackClose";
            this.buttonTelbenoFeedbackClose.Size = new System.Drawing.Size(28, 28);
            this.buttonTelbenoFeedbackClose.TabIndex = 55;
            this.buttonTelbenoFeedbackClose.TabStop = false;
            // 
            // sendButton
            // 
            this.sendButton.AutoSize = true;
            this.sendButton.BackgroundImage = global::FenveTo.Properties.Resources.btn_active;
            this.sendButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sendButton.Location = new System.Drawing.Point(529, 448);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(72, 24);
            this.sendButton.TabIndex = 4;
            this.sendButton.UseVisualStyleBackColor = true;
            // 
            // feedBackMessage
            // 
            this.feedBackMessage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feedBackMessage.Location = new System.Drawing.Point(30, 211);
            this.feedBackMessage.MaxLength = 500;
            this.feedBackMessage.Multiline = true;
            this.feedBackMessage.Name = "feedBackMessage";
            this.feedBackMessage.Size = new System.Drawing.Size(571, 234);
            this.feedBackMessage.TabIndex = 3;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailTextBox.Location = new System.Drawing.Point(196, 154);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(351, 20);
            this.emailTextBox.TabIndex = 1;
            this.emailTextBox.WordWrap = false;
            // 
            // rememberEmailCheckBox
            // 
            this.rememberEmailCheckBox.AutoSize = true;
            this.rememberEmailCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rememberEmailCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rememberEmailCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rememberEmailCheckBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rememberEmailCheckBox.Location = new System.Drawing.Point(196, 184);
            this.rememberEmailCheckBox.Name = "rememberEmailCheckBox";
            this.rememberEmailCheckBox.Size = new System.Drawing.Size(32, 18);
            this.rememberEmailCheckBox.TabIndex = 2;
            this.rememberEmailCheckBox.Text = "--";
            this.rememberEmailCheckBox.UseVisualStyleBackColor = false;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailLabel.Location = new System.Drawing.Point(27, 157);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(15, 14);
            this.emailLabel.TabIndex = 50;
            this.emailLabel.Text = "--";
            // 
            // feedbackCategoryLabel
            // 
            this.feedbackCategoryLabel.AutoSize = true;
            this.feedbackCategoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.feedbackCategoryLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feedbackCategoryLabel.Location = new System.Drawing.Point(27, 124);
            this.feedbackCategoryLabel.Name = "feedbackCategoryLabel";
            this.feedbackCategoryLabel.Size = new System.Drawing.Size(15, 14);
            this.feedbackCategoryLabel.TabIndex = 47;
            this.feedbackCategoryLabel.Text = "--";
            // 
            // feedbackCategoryList
            // 
            this.feedbackCategoryList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.feedbackCategoryList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feedbackCategoryList.FormattingEnabled = true;
            this.feedbackCategoryList.Location = new System.Drawing.Point(196, 121);
            this.feedbackCategoryList.Name = "feedbackCategoryList";
            this.feedbackCategoryList.Size = new System.Drawing.Size(351, 22);
            this.feedbackCategoryList.TabIndex = 0;
            // 
            // feedbackLabel
            // 
            this.feedbackLabel.BackColor = System.Drawing.Color.Transparent;
            this.feedbackLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feedbackLabel.Location = new System.Drawing.Point(29, 65);
            this.feedbackLabel.Name = "feedbackLabel";
            this.feedbackLabel.Size = new System.Drawing.Size(578, 51);
            this.feedbackLabel.TabIndex = 52;
            this.feedbackLabel.Text = "-";
            // 
            // FeedBackForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(635, 496);
            this.Controls.Add(this.panelFeedback);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FeedBackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelFeedback.ResumeLayout(false);
            this.panelFeedback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTelbenoFeedbackClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private backgroundPanel panelFeedback;
        private Button sendButton;
        private TextBox feedBackMessage;
        private TextBox emailTextBox;
        private CheckBox rememberEmailCheckBox;
        private Label emailLabel;
        private Label feedbackCategoryLabel;
        private ComboBox feedbackCategoryList;
        private Label feedbackLabel;
        private Timer feedBackTimer;
        private Label labelTitle;
        private PictureBox buttonTelbenoFeedbackClose;
        private PictureBox pictureBox1;
    }
}
