// Stand-in for the host's library: the locale, its dictionaries and the common phrases.
using System.Globalization;
using System.Xml;

namespace Scada.Lang
{
    /// <summary>
    /// Represents the locale of the application and its loaded dictionaries.
    /// </summary>
    public static class Locale
    {
        /// <summary>
        /// Gets the loaded dictionaries by their keys.
        /// </summary>
        public static Dictionary<string, LocaleDict> Dictionaries { get; } = new();

        /// <summary>
        /// Gets a value indicating whether the current culture is Russian.
        /// </summary>
        public static bool IsRussian => CultureInfo.CurrentUICulture.Name.StartsWith("ru", StringComparison.OrdinalIgnoreCase);


        /// <summary>
        /// Loads the dictionaries from the file of the prefix for the current culture.
        /// </summary>
        public static bool LoadDictionaries(string directory, string fileNamePrefix, out string errMsg)
        {
            string fileName = Path.Combine(directory, $"{fileNamePrefix}.{(IsRussian ? "ru-RU" : "en-GB")}.xml");

            try
            {
                XmlDocument xmlDoc = new();
                xmlDoc.Load(fileName);

                foreach (XmlElement dictElem in xmlDoc.DocumentElement.SelectNodes("Dictionary"))
                {
                    LocaleDict dict = new();
                    Dictionaries[dictElem.GetAttribute("key")] = dict;

                    foreach (XmlElement phraseElem in dictElem.SelectNodes("Phrase"))
                    {
                        dict.Phrases[phraseElem.GetAttribute("key")] = phraseElem.InnerText;
                    }
                }

                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error loading dictionaries from {fileName}: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Gets the dictionary by its key, or an empty dictionary if it is not loaded.
        /// </summary>
        public static LocaleDict GetDictionary(string key)
        {
            return Dictionaries.TryGetValue(key, out LocaleDict dict) ? dict : new LocaleDict();
        }
    }

    /// <summary>
    /// Represents a dictionary of phrases.
    /// </summary>
    public class LocaleDict
    {
        /// <summary>
        /// Gets the phrases by their keys.
        /// </summary>
        public Dictionary<string, string> Phrases { get; } = new();

        /// <summary>
        /// Gets the phrase, or its key in brackets if it is missing.
        /// </summary>
        public string this[string key] => Phrases.TryGetValue(key, out string phrase) ? phrase : $"[{key}]";
    }

    /// <summary>
    /// Represents the phrases common to the applications.
    /// </summary>
    public static class CommonPhrases
    {
        public static string ErrorCaption => "Error";
        public static string QuestionCaption => "Question";
        public static string NonemptyRequired => "A non-empty value is required.";
        public static string ValidRangeRequired => "A valid range is required.";
        public static string CorrectErrors => "Correct the errors:";
    }
}

namespace Scada.Server.Lang
{
    /// <summary>
    /// Represents the phrases of the server applications.
    /// </summary>
    public static class ServerPhrases
    {
        public static string SaveModuleConfigConfirm => "The module configuration has been modified. Save the changes?";
    }
}
