using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace JalmeTro.MobileLibrary.Configuration
{
    /// <summary>
    /// The program's own settings file (appSettings of add key/value elements), read from the
    /// program folder or a given folder; SetValue writes a change back to that file.
    /// </summary>
    public static class Configuration
    {
        static readonly string appPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        static string configPath;
        static NameValueCollection appSettings = new NameValueCollection();

        /// <summary>
        /// The program folder: the folder of this assembly, which every part of the program shares.
        /// </summary>
        public static string AppPath
        {
            get { return appPath; }
        }

        public static NameValueCollection AppSettings
        {
            get { return appSettings; }
        }

        public static bool LoadConfig(string fileName)
        {
            return LoadConfig(fileName, AppPath);
        }

        /// <summary>
        /// False when the file is missing or can't be read; the settings loaded before stay.
        /// </summary>
        public static bool LoadConfig(string fileName, string directory)
        {
            string path = Path.Combine(directory, fileName);
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                NameValueCollection settings = new NameValueCollection();
                foreach (XElement add in XDocument.Load(path).Root.Element("appSettings").Elements("add"))
                {
                    settings[(string)add.Attribute("key")] = (string)add.Attribute("value");
                }
                appSettings = settings;
                configPath = path;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A setting's value as a bool; a missing or unreadable value is false.
        /// </summary>
        public static bool AppSettingsBool(string key)
        {
            bool value;
            return bool.TryParse(appSettings[key], out value) && value;
        }

        /// <summary>
        /// Sets a value and saves it to the loaded settings file.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            appSettings[key] = value;
            if (configPath == null)
            {
                return;
            }
            XDocument document = XDocument.Load(configPath);
            XElement settings = document.Root.Element("appSettings");
            XElement add = null;
            foreach (XElement element in settings.Elements("add"))
            {
                if ((string)element.Attribute("key") == key)
                {
                    add = element;
                }
            }
            if (add == null)
            {
                add = new XElement("add", new XAttribute("key", key));
                settings.Add(add);
            }
            add.SetAttributeValue("value", value);
            document.Save(configPath);
        }

        /// <summary>
        /// A path relative to the program folder made absolute; an absolute path stays.
        /// </summary>
        public static string GetAbsolutePathFromRelative(string path)
        {
            return Path.Combine(AppPath, path);
        }

        /// <summary>
        /// The connection string of the database file that the Database setting names.
        /// </summary>
        public static string GetConnectionString()
        {
            return "Data Source=" + GetAbsolutePathFromRelative(appSettings["Database"]);
        }
    }
}
