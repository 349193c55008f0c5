/*
 * Tests the configuration, feedback, services and about dialogs that open from the console's
 * links. Each dialog is opened by queuing the link click with UiLaterChecked, so the test thread
 * is not held while the dialog is up, and then picked up with WaitForForm. The test then works the
 * dialog's private controls inside fx.Ui and waits until the form has left Application.OpenForms.
 * The registry singleton, the feed's minimum refresh, the connection status and the price timer
 * interval are put back in finally blocks, because the console fixture is shared across the
 * "Console" collection. Stored values are checked by building a fresh RegistryInfoClass through
 * Private.New beside the live singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static FenveTo.KcastHelperClass;
using FenveTo.Properties;

namespace FenveTo.Tests
{
    /// <summary>The configuration dialog, opened from the console's Configuration link.</summary>
    [Collection("Console")]
    public class ConfigurationDialogTests
    {
        private readonly ConsoleFixture fx;
        public ConfigurationDialogTests(ConsoleFixture fx) { this.fx = fx; }

        /// <summary>The settings the dialog edits, in one line.</summary>
        private static string Settings(RegistryInfoClass r)
        {
            // Eight settings are joined with "|", so one Equal compares all of them; Language is
            // included even though ChangeAll leaves it alone.
            return string.Join("|", r.TimeZone, r.Language, r.RefreshRate, r.LaunchKcast, r.MinimizeOnStart, r.HideIconText, r.IconStyle, r.IconColor);
        }

        private static enumIconStyles OtherStyle(RegistryInfoClass r)
        {
            // Style3 maps to Style2 and any other style maps to Style3, so the result always
            // differs from the current style.
            return r.IconStyle == enumIconStyles.Style3 ? enumIconStyles.Style2 : enumIconStyles.Style3;
        }

        /// <summary>Sets every control but the language to another value than r holds, as the
        /// user would, the slider at the given step.</summary>
        private static void ChangeAll(KcastConfigForm form, RegistryInfoClass r, int step)
        {
            // This picks the next of three time zones and wraps, so zone 2 becomes zone 0.
            Private.Get<ComboBox>(form, "comboBoxTimeZone").SelectedIndex = ((int)r.TimeZone + 1) % 3;
            var slider = Private.Get<TrackBar>(form, "refreshPriceTrackBar");
            slider.Value = step;
            // Setting Value raises ValueChanged but not Scroll, so OnScroll is raised to run the
            // handler a drag would run.
            Private.Raise(slider, "OnScroll", EventArgs.Empty);
            Private.Get<CheckBox>(form, "launchKcastCheckBox").Checked = !r.LaunchKcast;
            Private.Get<CheckBox>(form, "checkBoxMinimize").Checked = !r.MinimizeOnStart;
            Private.Get<CheckBox>(form, "checkBoxHideText").Checked = !r.HideIconText;
            // The radio button's name ends with the chosen style's numeric value.
            Private.Get<RadioButton>(form, "radioButtonStyle" + (int)OtherStyle(r)).Checked = true;
            Private.Get<RadioButton>(form, r.IconColor == enumIconColors.GreenUp ? "radioButtonRedUp" : "radioButtonGreenUp").Checked = true;
        }

        private KcastConfigForm Open(string link)
        {
            // The click is queued so the test thread can wait for the dialog while it is up.
            fx.UiLaterChecked(() => Private.Click(Private.Get<Control>(fx.Console, link)));
            return fx.WaitForForm<KcastConfigForm>();
        }

        private static string StartUpCommand()
        {
            using (var run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                // The result is null when the Run key or its KcastWin7 value is missing, or when
                // the value is not a string.
                return run == null ? null : run.GetValue("KcastWin7") as string;
            }
        }

        [Fact]
        public void OpensWithTheFeedsMinimumRateAndSaveStoresEverySetting()
        {
            var r = RegistryInfoClass.Instance;
            var restore = fx.Ui(() => Private.Remember(r));
            // The interval is kept so the finally block can put it back.
            var interval = fx.Ui(() => fx.Console.priceUpdateTimer.Interval);
            // The expected line is built before anything changes: the next time zone, the same
            // language, 180 seconds (slider step 5 of 15, 30, 45, 60, 120, 180), the three flags
            // flipped, and the other style and colour.
            var wanted = fx.Ui(() => string.Join("|", (enumTimeZones)(((int)r.TimeZone + 1) % 3), r.Language, 180, !r.LaunchKcast,
                !r.MinimizeOnStart, !r.HideIconText, OtherStyle(r), r.IconColor == enumIconColors.GreenUp ? enumIconColors.RedUp : enumIconColors.GreenUp));
            var launch = fx.Ui(() => !r.LaunchKcast);
            // With a feed minimum of 15 the slider starts at 15 s; the finally block sets it back
            // to 30.
            fx.Feed.Setting("minrefresh", "15");
            try
            {
                var form = Open("labelConfiguration");
                fx.Ui(() =>
                {
                    // Steps of 15 s up to a minute, then whole minutes up to 30.
                    var steps = Private.Get<List<int>>(form, "trackBarValues");
                    Assert.Equal(new[] { 15, 30, 45, 60, 120, 180 }, steps.Take(6));
                    // The step at the slider's Maximum is 1800 s, which is 30 minutes.
                    Assert.Equal(1800, steps[Private.Get<TrackBar>(form, "refreshPriceTrackBar").Maximum]);
                    ChangeAll(form, r, 5);
                    Private.Get<Button>(form, "buttonConfigSave").PerformClick();
                });
                fx.WaitFor(() => !Application.OpenForms.OfType<KcastConfigForm>().Any());

                Assert.Equal(wanted, fx.Ui(() => Settings(r)));
                // A fresh instance shows that the save reached storage and not only the singleton.
                Assert.Equal(wanted, Settings(Private.New<RegistryInfoClass>()));
                // A 180 s rate becomes a 180000 ms timer interval.
                Assert.Equal(180000, fx.Ui(() => fx.Console.priceUpdateTimer.Interval));
                // When launch is turned on, the Run value is the quoted executable path; when it
                // is turned off, the value reads as an empty string rather than being missing.
                Assert.Equal(launch ? "\"" + Application.ExecutablePath + "\"" : "", StartUpCommand());
            }
            finally
            {
                fx.Feed.Setting("minrefresh", "30");
                fx.Ui(() =>
                {
                    // restore puts back the fields recorded by Private.Remember, and
                    // WriteToRegistry then stores them.
                    restore();
                    r.WriteToRegistry();
                    fx.Console.priceUpdateTimer.Interval = interval;
                });
            }
        }

        [Fact]
        public void CancelLeavesTheSettingsAsTheyWere()
        {
            var r = RegistryInfoClass.Instance;
            var before = fx.Ui(() => Settings(r));
            var stored = Settings(Private.New<RegistryInfoClass>());
            var startUp = StartUpCommand();
            var interval = fx.Ui(() => fx.Console.priceUpdateTimer.Interval);
            // This opens the dialog through its image link instead, and step 3 on the slider is 60
            // s.
            var form = Open("imageLabelConfiguration");
            fx.Ui(() =>
            {
                // Every control is changed before Cancel, so any change that leaked through would
                // show in the checks below.
                ChangeAll(form, r, 3);
                Private.Get<Button>(form, "buttonConfigCancel").PerformClick();
            });
            fx.WaitFor(() => !Application.OpenForms.OfType<KcastConfigForm>().Any());

            Assert.Equal(before, fx.Ui(() => Settings(r)));
            Assert.Equal(stored, Settings(Private.New<RegistryInfoClass>()));
            Assert.Equal(startUp, StartUpCommand());
            Assert.Equal(interval, fx.Ui(() => fx.Console.priceUpdateTimer.Interval));
        }
    }

    /// <summary>The feedback dialog, opened from the console's Feedback link.</summary>
    [Collection("Console")]
    public class FeedbackDialogTests
    {
        /// <summary>
        /// The typed message, which must still be in the box after a refusal.
        /// </summary>
        private const string Message = "The gold chart helps.";
        private readonly ConsoleFixture fx;
        public FeedbackDialogTests(ConsoleFixture fx) { this.fx = fx; }

        private FeedBackForm Open()
        {
            fx.UiLaterChecked(() => Private.Click(Private.Get<Label>(fx.Console, "labelFeedback")));
            return fx.WaitForForm<FeedBackForm>();
        }

        private void Close(FeedBackForm form)
        {
            fx.Ui(() => Private.Click(Private.Get<PictureBox>(form, "buttonTelbenoFeedbackClose")));
            fx.WaitFor(() => !Application.OpenForms.OfType<FeedBackForm>().Any());
        }

        /// <summary>Types a message (the first click clears the hint) and picks a category and an address.</summary>
        private static void Fill(FeedBackForm form, int category, string email)
        {
            var message = Private.Get<TextBox>(form, "feedBackMessage");
            // The mouse down is raised before Text is set, so the hint-clearing handler cannot
            // wipe the typed message.
            Private.Raise(message, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            message.Text = Message;
            Private.Get<ComboBox>(form, "feedbackCategoryList").SelectedIndex = category;
            Private.Get<TextBox>(form, "emailTextBox").Text = email;
        }

        [Fact]
        public void SendingThanksAndClosesAndARememberedAddressIsOfferedNextTime()
        {
            // The address the hidden browser is sent to can't be checked: FeedBackForm builds it
            // inline and hands it to a local WebBrowser, which Mono's engine-less browser drops.
            var email = fx.Ui(() => RegistryInfoClass.Instance.Email);
            // The address is emptied so that the one offered on the second opening can only have
            // come from this send.
            fx.Ui(() => RegistryInfoClass.Instance.Email = "");
            try
            {
                var form = Open();
                fx.Ui(() =>
                {
                    Fill(form, 3, "ann.lee@example.com");
                    Private.Get<CheckBox>(form, "rememberEmailCheckBox").Checked = true;
                    var send = Private.Get<Button>(form, "sendButton");
                    Assert.True(send.Enabled);
                    send.PerformClick();
                    // The thanks replace the message, starting with a newline, and sending is
                    // disabled afterwards.
                    Assert.Equal(Environment.NewLine + Resources.Feedback_Thankyou, Private.Text(form, "feedBackMessage"));
                    Assert.False(send.Enabled);
                });
                // After sending, the form closes on its own, and this waits for that.
                fx.WaitFor(() => !Application.OpenForms.OfType<FeedBackForm>().Any(), 10);

                form = Open();
                fx.Ui(() =>
                {
                    // Reopening offers the remembered address with the remember box already
                    // ticked.
                    Assert.Equal("ann.lee@example.com", Private.Text(form, "emailTextBox"));
                    Assert.True(Private.Get<CheckBox>(form, "rememberEmailCheckBox").Checked);
                });
                Close(form);
            }
            finally
            {
                // The user's original address is put back.
                fx.Ui(() => RegistryInfoClass.Instance.Email = email);
            }
        }

        /// <summary>
        /// Each row trips one refusal: no connection, category index 0, or an address with nothing
        /// after the domain name.
        /// </summary>
        [Theory]
        [InlineData(false, 3, "ann.lee@example.com", "Feedback_NoInternet")]
        [InlineData(true, 0, "ann.lee@example.com", "Feedback_SelectCategory")]
        [InlineData(true, 3, "ann.lee@example", "Feedback_InvalidEmail")]
        public void SendingIsRefusedWithAMessage(bool connected, int category, string email, string refusal)
        {
            var form = Open();
            try
            {
                fx.Ui(() => Fill(form, category, email));
                fx.UiLaterChecked(() =>
                {
                    // The connection status is set inside the queued action, just before the
                    // click, and the finally block sets it back to OK.
                    if (!connected) KcastHelperClass.ConnectionStatus = enumConnectionStatus.KDS;
                    Private.Get<Button>(form, "sendButton").PerformClick();
                });
                // The expected text is looked up by the resource key named in the row.
                Assert.Equal(Resources.ResourceManager.GetString(refusal), fx.CloseMessageBox());
                // A refusal must leave the typed message in place.
                Assert.Equal(Message, fx.Ui(() => Private.Text(form, "feedBackMessage")));
            }
            finally
            {
                fx.Ui(() => KcastHelperClass.ConnectionStatus = enumConnectionStatus.OK);
                Close(form);
            }
        }
    }

    /// <summary>The services and about dialogs, opened from the console's links.</summary>
    [Collection("Console")]
    public class ServicesAndAboutDialogTests
    {
        private readonly ConsoleFixture fx;
        public ServicesAndAboutDialogTests(ConsoleFixture fx) { this.fx = fx; }

        [Fact]
        public void ServicesDialogShowsItsLinksAndALinkOpensItsAddress()
        {
            // The fake browser records the addresses the form asks to open and stops recording
            // when disposed.
            using (var browser = new FakeBrowser(Resources.Url_BullionProd))
            {
                fx.UiLaterChecked(() => Private.Click(Private.Get<Label>(fx.Console, "labelTelbenoServices")));
                var form = fx.WaitForForm<TelbenoServicesForm>();
                try
                {
                    fx.Ui(() =>
                    {
                        Assert.Equal(Resources.Label_TelbenoServicesTitle, Private.Text(form, "labelTitle"));
                        // The English group of links must be visible.
                        Assert.True(Private.Get<GroupBox>(form, "groupBoxTelbenoLinks_en").Visible);
                        var link = Private.Get<LinkLabel>(form, "linkLabelBullionProducts");
                        Assert.Equal(Resources.LinkLabel_BullionProducts, link.Text);
                        Private.Click(link);
                    });
                    // Exactly one address, the bullion products address, must have been opened.
                    Assert.Equal(new[] { Resources.Url_BullionProd }, browser.Opened(1));
                }
                finally
                {
                    // The dialog is closed through its close picture even if an assertion failed.
                    fx.Ui(() => Private.Click(Private.Get<PictureBox>(form, "buttonTelbenoServicesClose")));
                    fx.WaitFor(() => !Application.OpenForms.OfType<TelbenoServicesForm>().Any());
                }
            }
        }

        [Fact]
        public void AboutDialogShowsTheProductAndVersion()
        {
            fx.UiLaterChecked(() => Private.Click(Private.Get<Label>(fx.Console, "labelAboutKcast")));
            var form = fx.WaitForForm<KcastAboutForm>();
            fx.Ui(() =>
            {
                Assert.Equal(KcastHelperClass.AssemblyProduct, Private.Text(form, "labelProductName"));
                Assert.Equal(string.Format(Resources.Label_Version, KcastHelperClass.AssemblyVersion), Private.Text(form, "labelVersion"));
                Assert.Equal(Resources.Label_AboutKcast, Private.Text(form, "labelAboutKcast"));
                // OK closes the dialog, and the wait below checks that it is gone.
                Private.Get<Button>(form, "okButton").PerformClick();
            });
            fx.WaitFor(() => !Application.OpenForms.OfType<KcastAboutForm>().Any());
        }
    }
}
