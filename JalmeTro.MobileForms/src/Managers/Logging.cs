using System;
using System.IO;
using System.Reflection;
using log4net;

namespace JalmeTro.MobileForms.Managers
{
    /// <summary>
    /// Set up logging configuration.
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// Variable that hold configuration file name.
        /// </summary>
        private static string configFile;

        /// <summary>
        /// Represents a single constructor that create new object.
        /// </summary>
        private Logging()
        {
        }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        /// <param name="type">Log object type.</param>
        /// <returns>log object.</returns>
        public static ILog GetLogger(Type type)
        {
            // Loggers only write according to the settings once Startup has applied a
            // configuration file.
            return LogManager.GetLogger(type);
        }
        
        /// <summary>
        /// Sets the config file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// 0 if configuration successful or 1 if there was an error.
        /// </returns>
        public static int SetConfigFile(string fileName)
        {
            // Lets find out the config file.
            Uri baseDir = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
            // The file name is resolved against the folder holding this assembly, not the current
            // directory, because Windows CE has no working directory. For example, app.config
            // beside the assembly in its program folder gives that folder plus app.config.
            string logConfigFile = Path.Combine(Path.GetDirectoryName(baseDir.LocalPath), fileName);
            
            if (string.IsNullOrEmpty(logConfigFile))
            {
                return 1;
            }
            
            // Returns 1 when the file is missing and keeps any path stored before.
            if (!File.Exists(logConfigFile))
            {
                return 1;
            }

            // Only stores the path; Startup must be called afterwards for it to take effect.
            configFile = logConfigFile;

            return 0;
        }

        /// <summary>
        /// This method shut down the logging. All the resourses
        /// that were used by the logging will be disposed.
        /// </summary>
        public static void ShutDown()
        {
            LogManager.Shutdown();
        }
            
        /// <summary>
        /// Start up of the logging.
        /// </summary>
        public static void Startup()
        {
            // With no valid path set, Startup does nothing and log4net stays unconfigured.
            if (!string.IsNullOrEmpty(configFile))
            {
                log4net.Config.XmlConfigurator.Configure(new FileInfo(configFile));
            }
        }
    }
}
