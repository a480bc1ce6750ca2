using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace JalmeTro.MobileLibrary.Localization
{
    /// <summary>
    /// Translates the program's texts through a file of &lt;Text Key="..."&gt;translation&lt;/Text&gt;
    /// entries. A text with no translation is shown as it is and kept, so that SaveTranslation
    /// writes it out for the translator.
    /// </summary>
    public static class Localization
    {
        static string translationPath;
        static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// Loads the file (relative to the program folder); a missing file leaves no translation.
        /// </summary>
        public static void LoadTranslation(string fileName)
        {
            texts = new Dictionary<string, string>();
            translationPath = string.IsNullOrEmpty(fileName) ? null : Configuration.Configuration.GetAbsolutePathFromRelative(fileName);
            if (translationPath != null && File.Exists(translationPath))
            {
                foreach (XElement text in XDocument.Load(translationPath).Root.Elements("Text"))
                {
                    texts[(string)text.Attribute("Key")] = text.Value;
                }
            }
        }

        public static string Text(string text)
        {
            if (text == null)
            {
                return null;
            }
            string translation;
            if (!texts.TryGetValue(text, out translation))
            {
                texts[text] = translation = text;
            }
            return translation;
        }

        /// <summary>
        /// Writes every known text under the given language to the loaded translation file.
        /// </summary>
        public static void SaveTranslation(string language)
        {
            if (translationPath == null)
            {
                return;
            }
            XElement root = new XElement("Translation", new XAttribute("Language", language));
            foreach (KeyValuePair<string, string> text in texts)
            {
                root.Add(new XElement("Text", new XAttribute("Key", text.Key), text.Value));
            }
            new XDocument(root).Save(translationPath);
        }
    }
}
