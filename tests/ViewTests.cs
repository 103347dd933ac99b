/*
 * Checks the module view as the host uses it: its listing text under English and Russian cultures,
 * loading its translation dictionary from the shipped Lang folder or from a folder without one,
 * and opening its configuration form. Modal forms are closed through TestHost.Answer, and the
 * tests touch shared state such as the UI culture and Locale.Dictionaries.
 */
using Scada.Lang;
using Scada.Server.Modules.MelvoLor.View;
using Scada.Server.Modules.MelvoLor.View.Forms;
using System.Globalization;

namespace Scada.Server.Modules.MelvoLor.Tests
{
    /// <summary>
    /// Tests of what the host does with the module view: list it, load its translations, open its properties.
    /// </summary>
    public class ViewTests
    {
        [Fact]
        public void HostListsModuleInEnglishAndUnderRussianLocale()
        {
            MelvoLorView view = new();
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // The name read under the starting culture is kept to compare with the Russian one.
            string name = view.Name;

            Assert.False(string.IsNullOrEmpty(name));
            Assert.StartsWith("The module provides a gateway", view.Descr);
            Assert.True(view.CanShowProperties);
            Assert.True(view.RequireRegistration);
            Assert.Equal(ModuleUtils.ModuleCode, view.ProductCode);

            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
                Assert.False(string.IsNullOrEmpty(view.Name));
                Assert.NotEqual(name, view.Name);
                Assert.StartsWith("Модуль предоставляет шлюз", view.Descr);
            }
            finally
            {
                // The culture is restored even on a failed assertion, so later tests, which run
                // one at a time, see the starting culture.
                CultureInfo.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void LoadDictionariesFillsEveryPhraseFromShippedFile()
        {
            // Any modal form that LoadDictionaries opens is closed, and null from Answer means no
            // error box appeared.
            string error = TestHost.Answer(() => TestHost.CreateView().LoadDictionaries(), form => form.Close());

            Assert.Null(error);
            Assert.Equal("Gate {0}", ModulePhrases.GateName);
            // A phrase still in brackets would mean the shipped file lacks it, as the
            // missing-dictionary test shows with "[GateName]".
            Assert.All(typeof(ModulePhrases).GetProperties(), property =>
                Assert.DoesNotContain("[", (string)property.GetValue(null)));
        }

        [Fact]
        public void MissingDictionaryShowsErrorAndInitStillRuns()
        {
            // Clearing the loaded dictionaries keeps phrases from earlier tests from hiding the
            // missing file.
            Locale.Dictionaries.Clear();
            // The temp folder used as the Lang folder holds no module dictionary.
            MelvoLorView view = TestHost.CreateView(Path.GetTempPath());

            string error = TestHost.Answer(view.LoadDictionaries, form => form.Close());

            Assert.Contains("MelvoLor.en-GB.xml", error);
            Assert.Equal("[GateName]", ModulePhrases.GateName);
        }

        [Fact]
        public void ShowPropertiesOpensConfigWithoutFileShowingAddGatesHint()
        {
            MelvoLorView view = TestHost.CreateView();
            view.LoadDictionaries();
            Label lblHint = null;
            bool result = true;

            // ShowProperties blocks while the form is modal, so the checks run inside the answer
            // before Close is clicked.
            TestHost.Answer(() => result = view.ShowProperties(), form =>
            {
                lblHint = form.Find<Label>("lblHint");
                Assert.True(lblHint.Visible);
                Assert.Empty(((FrmModuleConfig)form).Tree().Nodes);
                form.Find<Button>("btnClose").PerformClick();
            });

            Assert.Equal(ModulePhrases.AddGates, lblHint.Text);
            // Closing without saving makes ShowProperties return false.
            Assert.False(result);
        }

        [Fact]
        public void UnreadableConfigFileShowsError()
        {
            MelvoLorView view = TestHost.CreateView();
            view.LoadDictionaries();
            // The XML is cut off, so loading it fails.
            File.WriteAllText(Path.Combine(view.AppDirs.ConfigDir, "MelvoLor.xml"), "<MelvoLor><Gate>");
            using FrmModuleConfig form = new(view.ConfigDataset, view.AppDirs);

            string error = TestHost.Answer(form.Show, messageBox => messageBox.Close());

            Assert.Contains("MelvoLor.xml", error);
            Assert.Empty(form.Tree().Nodes);
        }
    }
}
