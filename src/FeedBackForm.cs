/*
 * The feedback dialog: the constructor fills its captions and category list from resources,
 * restores a saved email and keeps the send button disabled until the user types. The first click
 * or key press in the message box clears the placeholder and only then hooks TextChanged, which
 * enables sending. Sending checks the connection, the category and the email, maps the list index
 * to a numeric category code, formats a URI and navigates a hidden WebBrowser to it. It then shows
 * a thank-you text and starts a timer that closes the form; the static OpenedInstance flag is set
 * in the constructor and cleared on closing.
 */
namespace FenveTo
{
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using FenveTo.Properties;

    public partial class FeedBackForm : Form
    {
        /// <summary>
        /// Static, so shared by every instance; set true by each constructor and false in
        /// OnFormClosing.
        /// </summary>
        public static bool OpenedInstance;
        /// <summary>
        /// Stays true until the placeholder text has been cleared once by
        /// feedBackMessage_MouseDown.
        /// </summary>
        private bool clearTextBox = true;

        public FeedBackForm(bool bigResolution)
        {
            InitializeComponent();

            using (Graphics g = CreateGraphics())
            {
                // Scales the font by 96 / DpiX, so at 120 DPI an 8.25 pt font becomes 8.25 * 96 /
                // 120 = 6.6 pt.
                Font = new Font(Font.FontFamily, (Font.Size * 96) / g.DpiX);
            }

            OpenedInstance = true;
            this.labelTitle.Text = Resources.Label_Feedback;
            this.feedbackLabel.Text = Resources.Label_FeedbackMessage;
            this.emailLabel.Text = Resources.Label_Email;
            this.rememberEmailCheckBox.Text = Resources.Label_RememberEmail;
            this.feedbackCategoryLabel.Text = Resources.Label_FeedbackCategory;
            this.sendButton.Text = Resources.Send;
            this.feedBackMessage.Text = Resources.Feedback_Textbox;
            this.buttonTelbenoFeedbackClose.Click += new EventHandler(this.buttonTelbenoFeedbackClose_Click);
            this.sendButton.Click += new EventHandler(this.sendMessageButton_Click);
            this.feedBackMessage.MouseDown += new MouseEventHandler(this.feedBackMessage_MouseDown);
            this.feedBackMessage.Leave += new EventHandler(this.feedBackMessage_Leave);
            this.rememberEmailCheckBox.CheckedChanged += new EventHandler(this.rememberEmailCheckBox_CheckedChanged);
            this.feedbackCategoryList.KeyPress += new KeyPressEventHandler(this.feedbackCategoryList_KeyPress);
            this.feedBackMessage.KeyPress += new KeyPressEventHandler(this.feedBackMessage_KeyPress);
            // Item order matters: sendMessageButton_Click rejects index 0 and maps indexes 1 to 5
            // to category codes.
            this.feedbackCategoryList.Items.Clear();
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback0);
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback1);
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback2);
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback3);
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback4);
            this.feedbackCategoryList.Items.Add(Resources.DropDown_Feedback5);
            this.buttonTelbenoFeedbackClose.MouseHover += new EventHandler(this.buttonFeedBackClose_MouseHover);
            this.buttonTelbenoFeedbackClose.MouseLeave += new EventHandler(this.buttonFeedBackClose_MouseLeave);

            if (this.feedbackCategoryList.Items.Count > 0)
            {
                // Index 0 is rejected on send, so the user must pick another entry before feedback
                // goes out.
                this.feedbackCategoryList.SelectedIndex = 0;                
            }

            if (!string.IsNullOrEmpty(RegistryInfoClass.Instance.Email))
            {
                // Checked is set before the text, so the CheckedChanged handler sees an empty box
                // and does not rewrite the stored email.
                this.rememberEmailCheckBox.Checked = true;
                this.emailTextBox.Text = RegistryInfoClass.Instance.Email;
            }

            if (bigResolution)
            {
                // Applied only when the caller passes bigResolution, after the DPI scaling above.
                this.resizeLabelFont(this.panelFeedback);
            }

            this.sendButton.Enabled = false;
        }

        /// <summary>
        /// Recurses into nested panels and gives each control except the send button an Arial font
        /// one point smaller, keeping its style.
        /// </summary>
        private void resizeLabelFont(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (control is Panel)
                {
                    this.resizeLabelFont(control);
                }

                if (control != this.sendButton)
                {
                    control.Font = new Font("Arial", control.Font.Size - 1, control.Font.Style);
                }
            }
        }

        void feedBackMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into the box reached with the keyboard clears the placeholder as a click does.
            feedBackMessage_MouseDown(sender, null);
            sendButton.Enabled = true;
        }

        void feedbackCategoryList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks each typed character as handled, so character keys cannot edit or search the
            // list.
            e.Handled = true;
        }

        private void feedBackMessage_Leave(object sender, EventArgs e)
        {
            // Only disables; the button is re-enabled by the next key press or text change.
            if (String.IsNullOrEmpty(feedBackMessage.Text))
            {
                sendButton.Enabled = false;
            }
        }

        private void feedBackMessage_TextChanged(object sender, EventArgs e)
        {
            // Hooked only after the placeholder is cleared, so placeholder text never enables
            // sending.
            sendButton.Enabled = true;
        }

        void feedBackMessage_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder is cleared on the first click or key press only, and TextChanged is
            // hooked only after that, so neither the placeholder nor the clearing enables the send
            // button.
            if (clearTextBox)
            {
                feedBackMessage.Clear();
                feedBackMessage.TextChanged += new EventHandler(feedBackMessage_TextChanged);
            }
            clearTextBox = false;
        }

        void buttonTelbenoFeedbackClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void buttonFeedBackClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal close image that MouseHover swapped out.
            buttonTelbenoFeedbackClose.Image = Resources.btn_close;
        }

        void buttonFeedBackClose_MouseHover(object sender, EventArgs e)
        {
            buttonTelbenoFeedbackClose.Image = Resources.btn_close_selected;
        }

        void sendMessageButton_Click(object sender, EventArgs e)
        {
            int feedbackCategory = 0;

            // Checks run in order and each failure shows a message and returns without sending.
            if (KcastHelperClass.ConnectionStatus != KcastHelperClass.enumConnectionStatus.OK)
            {
                MessageBox.Show(Resources.Feedback_NoInternet, KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Index 0 counts as no selection, just like a null or empty item.
            if (this.feedbackCategoryList.SelectedItem == null || String.IsNullOrEmpty(this.feedbackCategoryList.SelectedItem.ToString()) || this.feedbackCategoryList.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.Feedback_SelectCategory, KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                feedbackCategoryList.Focus();

                return;
            }

            if (!validateEmail(this.emailTextBox.Text))
            {
                MessageBox.Show(Resources.Feedback_InvalidEmail, KcastHelperClass.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                emailTextBox.Focus();

                return;
            }

            // Maps list positions to codes; for example index 3 sends 1, and index 5 sends 0, the
            // same as the initial value.
            if (this.feedbackCategoryList.SelectedIndex == 1)
            {
                feedbackCategory = 4;
            }
            else if (this.feedbackCategoryList.SelectedIndex == 2)
            {
                feedbackCategory = 6;
            }
            else if (this.feedbackCategoryList.SelectedIndex == 3)
            {
                feedbackCategory = 1;
            }
            else if (this.feedbackCategoryList.SelectedIndex == 4)
            {
                feedbackCategory = 7;
            }
            else if (this.feedbackCategoryList.SelectedIndex == 5)
            {
                feedbackCategory = 0;
            }

            // The format arguments are category code, message, assembly version and email; each
            // text is percent-escaped, and a null version becomes an empty string.
            string feedbackURI = String.Format(KcastHelperClass.FeedbackUri, feedbackCategory, Uri.EscapeDataString(feedBackMessage.Text), Uri.EscapeDataString(KcastHelperClass.AssemblyVersion ?? String.Empty), Uri.EscapeDataString(emailTextBox.Text));

            WebBrowser feedbackBrowser = new WebBrowser();
            // Disposed with the form, which stays open while the request is sent.
            components.Add(feedbackBrowser);
            // Navigate returns before the request completes; the timer keeps the form, and with it
            // the browser, alive meanwhile.
            feedbackBrowser.Navigate(feedbackURI);

            // This assignment raises TextChanged, which enables sending again once it is hooked,
            // so the button is disabled right after.
            feedBackMessage.Text = Environment.NewLine + Resources.Feedback_Thankyou;
            this.sendButton.Enabled = false;
            feedBackTimer.Enabled = true;
            // After 3000 ms the tick handler clears the box and closes the form.
            feedBackTimer.Tick += new EventHandler(feedBackTimer_Tick);
            feedBackTimer.Start();
        }

        private void ThreadProc(object stateInfo)
        {
            panelFeedback.BackgroundImage = Resources.bg_feedback_popup;
        }

        private bool validateEmail(string sEmail)
        {
            Regex emailPattern = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            Match m = emailPattern.Match(sEmail);

            if (m.Success && m.Value.Equals(sEmail))
            {
                return true;
            }

            return false;
        }

        private void feedBackTimer_Tick(object sender, EventArgs e)
        {
            // Clears the thank-you text and stops the timer before closing so it cannot tick
            // again.
            this.feedBackMessage.Clear();
            this.feedBackTimer.Enabled = false;
            this.feedBackTimer.Stop();
            this.Close();
        }

        private void rememberEmailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the text present when the box is ticked is stored; later edits to the email are
            // not saved by this handler.
            if (this.rememberEmailCheckBox.Checked)
            {
                if (!String.IsNullOrEmpty(this.emailTextBox.Text))
                {
                    RegistryInfoClass.Instance.Email = this.emailTextBox.Text;
                }
            }
            else
            {
                // Unticking erases the stored email, so the next form opens unticked and empty.
                RegistryInfoClass.Instance.Email = String.Empty;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cleared before the base raises FormClosing, so the flag is false even if closing is
            // later cancelled.
            OpenedInstance = false;
            base.OnFormClosing(e);
        }
    }
}
