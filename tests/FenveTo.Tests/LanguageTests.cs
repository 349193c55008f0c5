/*
 * Checks that saving a language from the configuration dialog re-texts the console at once. A
 * helper opens the dialog by clicking a label, picks the language and saves, then waits for the
 * dialog to close. The test fixes the market time so the status line is predictable, compares
 * labels with the resource strings for the chosen culture, and in finally clears the time and
 * switches back to English for the shared console.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenveTo.Tests
{
    [Collection("Console")]
    public class LanguageTests
    {
        private readonly ConsoleFixture fx;
        public LanguageTests(ConsoleFixture fx) { this.fx = fx; }

        /// <summary>Chooses the language in the configuration dialog and saves it.</summary>
        private void SaveLanguage(KcastHelperClass.enumLanguages language)
        {
            // The dialog is modal, so the click is queued with UiLater. Waiting for the form keeps
            // the test from touching it before it exists.
            fx.UiLater(() => Private.Click(Private.Get<Label>(fx.Console, "labelConfiguration")));
            var config = fx.WaitForForm<KcastConfigForm>();
            fx.Ui(() =>
            {
                Private.Get<ComboBox>(config, "languageList").SelectedIndex = (int)language;
                Private.Get<Button>(config, "buttonConfigSave").PerformClick();
            });
            fx.WaitFor(() => !Application.OpenForms.OfType<KcastConfigForm>().Any());
        }

        [Theory]
        [InlineData(KcastHelperClass.enumLanguages.FR, "fr-FR", " ")]
        [InlineData(KcastHelperClass.enumLanguages.CN, "zh-CN", "")]
        public void SavedLanguageRetextsTheTabsAndTheMarketStatus(KcastHelperClass.enumLanguages language, string culture, string space)
        {
            var texts = Properties.Resources.ResourceManager;
            var c = new CultureInfo(culture);
            fx.Feed.Setting("now", "2026-12-18T16:37");
            try
            {
                SaveLanguage(language);
                fx.Ui(() =>
                {
                    // This makes sure the culture has its own translation; without it the next
                    // checks would pass even if nothing were re-texted.
                    Assert.NotEqual(texts.GetString("Currencies", CultureInfo.InvariantCulture), texts.GetString("Currencies", c));
                    Assert.Equal(texts.GetString("Currencies", c), Private.Get<Label>(fx.Console, "labelCurrenciesOff").Text);
                    Assert.Equal(texts.GetString("BaseMetals", c), Private.Get<Label>(fx.Console, "labelBMOff").Text);
                    Assert.Equal(string.Format(texts.GetString("Label_MarketOpen", c), "23" + space + texts.GetString("Minutes", c)),
                        Private.Get<Label>(fx.Console, "labelMarketTime").Text);
                });
            }
            finally
            {
                fx.Feed.Setting("now", "");
                // English is restored even when an assertion fails, since every later test reads
                // English texts.
                SaveLanguage(KcastHelperClass.enumLanguages.EN);
            }
        }
    }
}
