using System;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using JalmeTro.MobileLibrary.Configuration;

namespace JalmeTro.MobileForms.Managers
{
    /// <summary>
    /// Jednoduchá tøída pro naèítání konfiguraèních nastavení pro FormStyles a MenuStructure. 
    /// </summary>
    public static class XmlLoader
    {
        /// <summary>
        /// Load configuration file from given path and deserialize it to parameter type class.
        /// </summary>
        /// <typeparam name="T">Type of class to serialize file content to.</typeparam>
        /// <param name="settingsKey">Key to configuration file path</param>
        /// <returns>Instance of parameter type</returns>
        public static T LoadConfiguration<T>(string settingsKey)
            where T : class
        {

            // CodeBase is a URI, and LocalPath turns it into a file path. The file named by the
            // settingsKey entry is resolved next to the assembly that contains this class.
            var uri = new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            string path = Path.Combine(Path.GetDirectoryName(uri.LocalPath), Configuration.AppSettings[settingsKey]);

            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // A missing file throws FileNotFoundException to the caller. Nothing is cached, so
            // each call rereads the file.
            using (TextReader textReader = new StreamReader(path))
            {
                T configuration = serializer.Deserialize(textReader) as T;
                textReader.Close();
                return configuration;
            }
        }
    }
}
