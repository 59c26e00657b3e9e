using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Linq;

namespace WelneVex
{
    /// <summary>
    /// A collection of functions for the configuration file.
    /// </summary>
    public class ConfigFunctions
    {
        #region Constants

        /// <summary>
        /// The name of the application settings section in a configuration file
        /// </summary>
        private const string sectionAppSettings = "appSettings";

        /// <summary>
        /// The name of the key attribute in an XML element
        /// </summary>
        private const string xmlAttributeKey = "key";

        /// <summary>
        /// The name of the value attribute in an XML element
        /// </summary>
        private const string xmlAttributeValue = "value";

        /// <summary>
        /// The name of the Add XML element
        /// </summary>
        private const string xmlElementAdd = "add";

        /// <summary>
        /// The root XML path
        /// </summary>
        private const string xmlRootPath = "//";

        /// <summary>
        /// The name of the path XML separator.
        /// </summary>
        private const string xmlPathSeparator = "/";

        /// <summary>
        /// The text used to determine True in a configuration file.
        /// </summary>
        private const string booleanValueTrue = "true";

        #endregion Constants

        #region Variables

        #region Private - Static Variables

        /// <summary>
        /// A configuration file to map.
        /// </summary>
        private static ExeConfigurationFileMap configFileMap;

        #endregion Private - Static Variables

        #endregion Variables

        #region Application Configuration File

        /// <summary>
        /// Gets the file path to the application configuration file.
        /// </summary>
        /// <value>The file path to the application configuration file.</value>
        /// <returns>A string.</returns>
        public static string ApplicationConfigFile
        {
            get
            {
                string returnValue = string.Empty;
                // ConfigurationUserLevel.None opens the machine-level exe configuration, not a
                // per-user file, so this is the path next to the executable.
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                returnValue = configuration.FilePath;
                return returnValue;
            }
        }

        /// <summary>
        /// Gets the filename to the application configuration file without the path.
        /// </summary>
        /// <value>The file path to the application configuration file.</value>
        /// <returns>A string.</returns>
        public static string ApplicationConfigFileWithoutPath
        {
            get
            {
                string returnValue = string.Empty;
                // Only the file name part is returned, for example "App.exe.config" from a full
                // path ending in that name.
                returnValue = Path.GetFileName(ConfigFunctions.ApplicationConfigFile);
                return returnValue;
            }
        }

        /// <summary>
        /// Gets the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="useMappedConfigFile">If the MappedConfigFile is used. Generally <b>False</b>.</param>
        /// <returns>A string.</returns>
        public static string GetConfigFile(bool useMappedConfigFile)
        {
            string returnValue = string.Empty;
            if (useMappedConfigFile)
            {
                // Returns an empty string when no mapped file has been set, so callers must not
                // assume a usable path.
                returnValue = MappedConfigFile;
            }
            else
            {
                returnValue = ConfigFunctions.ApplicationConfigFile;
            }
            return returnValue;
        }

        #endregion Application Configuration File

        #region Content Functions

        /// <summary>
        /// Corrects the content with any required values for if a value contains forward slashes or incorrect characters.
        /// </summary>
        /// <param name="entry">The content to correct so it does not cause problem with configuration files.</param>
        /// <remarks>Uses the XmlConvert EncodeName function.</remarks>
        public static string CorrectXmlContent(string entry)
        {
            // Null and empty input are returned unchanged because there is nothing to encode.
            if (!string.IsNullOrEmpty(entry))
            {
                // EncodeName escapes characters that are not valid in an XML name, so a value read
                // back may differ from the raw text in the file.
                entry = XmlConvert.EncodeName(entry);
            }
            return entry;
        }

        /// <summary>
        /// Corrects the content to be written to a configuration file.
        /// </summary>
        /// <param name="entry">The content to correct so it does not cause problem with configuration files.</param>
        /// <remarks>Uses the XmlConvert DecodeName function.</remarks>
        private static string DecodeXmlContent(string entry)
        {
            if (!string.IsNullOrEmpty(entry))
            {
                // DecodeName reverses the escaping done by CorrectXmlContent; GetCustomSettings
                // applies it as well, so values written here round-trip unchanged.
                entry = XmlConvert.DecodeName(entry);
            }
            return entry;
        }

        #endregion Content Functions

        #region Application Settings

        /// <summary>
        /// Gets the application settings of the application configuration file.
        /// </summary>
        /// <value>The application settings.</value>
        /// <returns>A name value collection</returns>
        private static NameValueCollection ApplicationSettings
        {
            // This is the cached view from ConfigurationManager; it reflects saved changes only
            // after RefreshSection is called.
            get { return ConfigurationManager.AppSettings; }
        }

        /// <summary>
        /// Gets the application settings of the mapped application configuration file.
        /// </summary>
        /// <value>The application settings.</value>
        /// <returns>A mapped name value collection</returns>
        private static AppSettingsSection MappedApplicationSettings
        {
            get
            {
                AppSettingsSection returnValue = null;
                // Without a mapped file there is nothing to open, so null is returned rather than
                // falling back to the default file.
                if (configFileMap != null)
                {
                    try
                    {
                        // Any failure opening the mapped file is swallowed and reported as null,
                        // so callers cannot tell a missing file from an empty section.
                        Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                        if (configuration != null)
                        {
                            returnValue = configuration.AppSettings;
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Gets the mapped application configuration file (if specified).
        /// </summary>
        /// <value>The mapped application configuration file.</value>
        /// <returns>The mapped configuration file.</returns>
        public static string MappedConfigFile
        {
            get
            {
                string returnValue = string.Empty;
                // Opening the configuration each time means the returned path always follows the
                // current map.
                if (configFileMap != null)
                {
                    Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                    returnValue = configuration.FilePath;
                }
                return returnValue;
            }
            set
            {
                bool errorFlag = false;
                string filePath = string.Empty;
                filePath = value;
                // A null or empty path is ignored, so the existing map, if any, stays in place.
                if (filePath != null && filePath.Length > 0)
                {
                    // When the target file does not exist it is first created as a copy of the
                    // application configuration, so the mapped file starts with the same sections.
                    if (!System.IO.File.Exists(filePath))
                    {
                        Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        try
                        {
                            // If the copy cannot be saved the map is left unchanged, so a failed
                            // assignment keeps the previous mapped file.
                            configuration.SaveAs(filePath);
                        }
                        catch
                        {
                            errorFlag = true;
                        }
                    }
                    if (!errorFlag)
                    {
                        if (configFileMap == null)
                        {
                            // The map is created once and then reused; later assignments only
                            // change its file name.
                            configFileMap = new ExeConfigurationFileMap();
                        }
                        configFileMap.ExeConfigFilename = filePath;
                    }
                }
            }
        }

        /// <summary>
        /// Reads an application setting from the application settings.
        /// </summary>
        /// <param name="key">The application setting key.</param>
        /// <returns>A string value.</returns>
        public static string ReadAppSetting(string key)
        {
            string returnValue = string.Empty;
            returnValue = ReadAppSetting(key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads an application setting from the application settings based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="key">The application setting key.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file.</param>
        /// <returns>A string value.</returns>
        public static string ReadAppSetting(string key, bool useMappedConfigFile)
        {
            string returnValue = string.Empty;
            if (useMappedConfigFile)
            {
                AppSettingsSection settings = ConfigFunctions.MappedApplicationSettings;
                // An empty appSettings section is skipped, so reads against it always return an
                // empty string.
                if (settings != null && settings.Settings.Count > 0)
                {
                    try
                    {
                        // A missing key makes the indexer return null, and the resulting exception
                        // is swallowed, so an absent key yields an empty string.
                        returnValue = settings.Settings[key].Value ?? string.Empty;
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            else
            {
                NameValueCollection settings = ConfigFunctions.ApplicationSettings;
                // A read from an empty appSettings collection returns an empty string without
                // looking up the key.
                if (settings.Count > 0)
                {
                    try
                    {
                        // The null-coalescing keeps the result non-null, so callers can test it
                        // with string methods directly.
                        returnValue = settings[key] ?? string.Empty;
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a Boolean application settings value.
        /// </summary>
        /// <param name="key">The application setting key to retreive.</param>
        /// <returns>A boolean indicating if the application setting is <b>True</b> or <b>False</b>.</returns>
        public static bool ReadBooleanAppSetting(string key)
        {
            bool returnValue = false;
            returnValue = ReadBooleanAppSetting(key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads a Boolean application settings value based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="key">The application setting key to retreive.</param>
        /// <param name="useMappedConfigFile">If the MappedConfigFile is used. Generally <b>False</b>.</param>
        /// <returns>A boolean indicating if the application setting is <b>True</b> or <b>False</b>.</returns>
        public static bool ReadBooleanAppSetting(string key, bool useMappedConfigFile)
        {
            bool returnValue = false;
            string settingValue = string.Empty;
            settingValue = ReadAppSetting(key, useMappedConfigFile);
            // The check is a case-insensitive substring test, so "True", "TRUE" and even "untrue"
            // all read as true; anything else, including a missing key, reads as false.
            if (!string.IsNullOrEmpty(settingValue) && settingValue.ToLower().Contains(booleanValueTrue))
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads an integer application settings value.
        /// </summary>
        /// <param name="key">The application setting key to retreive.</param>
        /// <returns>An integer.</returns>
        public static int ReadIntAppSetting(string key)
        {
            int returnValue = 0;
            returnValue = ReadIntAppSetting(key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads an integer application settings value based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="key">The application setting key to retreive.</param>
        /// <param name="useMappedConfigFile">If the MappedConfigFile is used. Generally <b>False</b>.</param>
        /// <returns>An integer.</returns>
        public static int ReadIntAppSetting(string key, bool useMappedConfigFile)
        {
            int returnValue = 0;
            string settingValue = string.Empty;
            settingValue = ReadAppSetting(key, useMappedConfigFile);
            if (!string.IsNullOrEmpty(settingValue))
            {
                try
                {
                    // Surrounding spaces are trimmed because TryParse does not accept the value "
                    // 42" in every case.
                    settingValue = settingValue.Trim();
                    // A value that is not a valid integer, or is outside the int range, leaves the
                    // result at 0, so 0 is also the answer for bad or missing data.
                    int.TryParse(settingValue, out returnValue);
                }
                catch
                {
                    // suppress exception
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets an application setting with a value.
        /// </summary>
        /// <param name="key">The application setting key.</param>
        /// <param name="value">The value of the application setting to add or update.</param>
        /// <returns><b>True</b> if successful in setting the application setting; <b>False</b> otherwise.</returns>
        public static bool SetAppSetting(string key, string value)
        {
            bool returnValue = false;
            returnValue = SetAppSetting(key, value, false);
            return returnValue;
        }

        /// <summary>
        /// Sets an application setting with a value based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="key">The application setting key.</param>
        /// <param name="value">The value of the application setting to add or update.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if successful in setting the application setting; <b>False</b> otherwise.</returns>
        public static bool SetAppSetting(string key, string value, bool useMappedConfigFile)
        {
            bool returnValue = false;
            if (useMappedConfigFile)
            {
                if (configFileMap != null)
                {
                    AppSettingsSection settings = ConfigFunctions.MappedApplicationSettings;
                    // The write is refused when the mapped appSettings section is empty, so a key
                    // can only be set once at least one setting already exists.
                    if (settings != null && settings.Settings.Count > 0)
                    {
                        try
                        {
                            // A fresh configuration object is opened for the write so the change
                            // is not made to a copy shared with readers.
                            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                            // An existing key is removed before adding, because Add on an existing
                            // key would combine values instead of replacing them.
                            if (configuration.AppSettings.Settings[key] != null)
                            {
                                configuration.AppSettings.Settings.Remove(key);
                            }
                            configuration.AppSettings.Settings.Add(key, value);
                            // Modified mode writes only what changed, leaving the rest of the file
                            // as it was.
                            configuration.Save(ConfigurationSaveMode.Modified);
                            // Refreshing the section makes the next
                            // ConfigurationManager.AppSettings read see the saved value instead of
                            // the cached one.
                            ConfigurationManager.RefreshSection(ConfigFunctions.sectionAppSettings);
                            returnValue = true;
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            else
            {
                NameValueCollection settings = ConfigFunctions.ApplicationSettings;
                // As with the mapped branch, nothing is written when the default appSettings
                // section holds no entries, and false is returned.
                if (settings.Count > 0)
                {
                    try
                    {
                        Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        if (configuration.AppSettings.Settings[key] != null)
                        {
                            configuration.AppSettings.Settings.Remove(key);
                        }
                        configuration.AppSettings.Settings.Add(key, value);
                        configuration.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection(ConfigFunctions.sectionAppSettings);
                        returnValue = true;
                    }
                    catch
                    {
                        // supress exception
                    }
                }
            }
            return returnValue;
        }

        #endregion Application Settings

        #region Custom Settings

        /// <summary>
        /// Gets the custom settings in a section of the configuration file.
        /// </summary>
        /// <param name="sectionName">The sectionName of the configuration file.</param>
        /// <returns>A Name Value Collection.</returns>
        /// <remarks>Uses the default configuration file.</remarks>
        public static NameValueCollection GetCustomSettings(string sectionName)
        {
            NameValueCollection returnValue = null;
            try
            {
                // The cast throws when the section is not a name/value collection; the exception
                // is swallowed and null is returned.
                returnValue = (NameValueCollection)ConfigurationManager.GetSection(sectionName);
            }
            catch
            {
                // suppress exception
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the custom settings in a section of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The sectionName of the configuration file.</param>
        /// <param name="useMappedConfigFile">If the MappedConfigFile is used. Generally <b>False</b>.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetCustomSettings(string sectionName, bool useMappedConfigFile)
        {
            string xmlSource = string.Empty;
            NameValueCollection returnValue = null;
            Configuration configuration = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                if (configuration != null)
                {
                    try
                    {
                        // A missing section makes GetSection return null, the next line throws,
                        // and the caught exception leaves the result null.
                        ConfigurationSection section = configuration.GetSection(sectionName);
                        // The raw XML is parsed directly so this works for sections declared with
                        // any handler, not only name/value ones.
                        xmlSource = section.SectionInformation.GetRawXml();
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(new StringReader(xmlSource));
                        NameValueSectionHandler nameValue = new NameValueSectionHandler();
                        // NameValueSectionHandler builds the collection from the add/remove/clear
                        // children of the section element.
                        returnValue = nameValue.Create(null, null, xmlDoc.DocumentElement) as NameValueCollection;
                        xmlDoc = null;
                        nameValue = null;
                        // AllKeys is a snapshot, so values can be replaced while looping without
                        // changing the key set.
                        foreach (string key in returnValue.AllKeys)
                        {
                            // Values are passed through DecodeName on the way out, the same as
                            // when they are written, so the text comes back as it was set.
                            returnValue[key] = ConfigFunctions.DecodeXmlContent(returnValue[key]);
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                    configuration = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a custom setting in the configuration file from a specified section.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section of the configuration file.</param>
        /// <returns>A string.</returns>
        public static string ReadCustomSetting(string sectionName, string key)
        {
            string returnValue = string.Empty;
            returnValue = ReadCustomSetting(sectionName, key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads a custom setting in the configuration file from a specified section based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A string.</returns>
        public static string ReadCustomSetting(string sectionName, string key, bool useMappedConfigFile)
        {
            string returnValue = string.Empty;
            NameValueCollection settings = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                try
                {
                    settings = ConfigFunctions.GetCustomSettings(sectionName, useMappedConfigFile);
                    if (settings != null)
                    {
                        // A missing key makes GetValues return null and the call chain throw,
                        // which is caught, so the result stays an empty string.
                        returnValue = settings.GetValues(key).FirstOrDefault().ToString();
                    }
                }
                catch
                {
                    // suppress exception
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a Boolean custom setting in the configuration file from a specified section.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to retreive.</param>
        /// <returns>A boolean indicating if the custom setting is <b>True</b> or <b>False</b>.</returns>
        public static bool ReadBooleanCustomSetting(string sectionName, string key)
        {
            bool returnValue = false;
            returnValue = ReadBooleanCustomSetting(sectionName, key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads a Boolean custom setting in the configuration file from a specified section based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to retreive.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A boolean indicating if the custom setting is <b>True</b> or <b>False</b>.</returns>
        public static bool ReadBooleanCustomSetting(string sectionName, string key, bool useMappedConfigFile)
        {
            bool returnValue = false;
            string settingValue = string.Empty;
            NameValueCollection settings = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                try
                {
                    settings = ConfigFunctions.GetCustomSettings(sectionName, useMappedConfigFile);
                    if (settings != null)
                    {
                        settingValue = settings.GetValues(key).FirstOrDefault().ToString();
                        // Uses the same case-insensitive substring rule as ReadBooleanAppSetting,
                        // so any value containing "true" is true.
                        if (!string.IsNullOrEmpty(settingValue) && settingValue.ToLower().Contains(booleanValueTrue))
                        {
                            returnValue = true;
                        }
                    }
                }
                catch
                {
                    // suppress exception
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a integer custom setting in the configuration file from a specified section.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to retreive.</param>
        /// <returns>An integer.</returns>
        public static int ReadIntCustomSetting(string sectionName, string key)
        {
            int returnValue = 0;
            returnValue = ReadIntCustomSetting(sectionName, key, false);
            return returnValue;
        }

        /// <summary>
        /// Reads a integer custom setting in the configuration file from a specified section based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to retreive.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>An integer.</returns>
        public static int ReadIntCustomSetting(string sectionName, string key, bool useMappedConfigFile)
        {
            int returnValue = 0;
            string settingValue = string.Empty;
            NameValueCollection settings = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                try
                {
                    settings = ConfigFunctions.GetCustomSettings(sectionName, useMappedConfigFile);
                    if (settings != null)
                    {
                        settingValue = settings.GetValues(key).FirstOrDefault().ToString();
                        if (!string.IsNullOrEmpty(settingValue))
                        {
                            // Unlike ReadIntAppSetting the value is not trimmed first, so
                            // surrounding spaces make the parse fail and the result stays 0.
                            int.TryParse(settingValue, out returnValue);
                        }
                    }
                }
                catch
                {
                    // suppress exception
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a custom setting with a value in a specified section of the configuration file.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to add or update.</param>
        /// <param name="value">The value of the custom setting to add or update.</param>
        /// <returns><b>True</b> if successful in setting the custom setting; <b>False</b> otherwise.</returns>
        public static bool SetCustomSetting(string sectionName, string key, string value)
        {
            bool returnValue = false;
            returnValue = SetCustomSetting(sectionName, key, value, false);
            return returnValue;
        }

        /// <summary>
        /// Sets a custom setting with a value in a specified section of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to add or update.</param>
        /// <param name="value">The value of the custom setting to add or update.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if successful in setting the custom setting; <b>False</b> otherwise.</returns>
        public static bool SetCustomSetting(string sectionName, string key, string value, bool useMappedConfigFile)
        {
            bool returnValue = false;
            string configPath = string.Empty;
            Configuration configuration = null;
            ConfigurationSection section = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                // Key and value are decoded before writing so text returned by GetCustomSettings
                // can be passed back in unchanged.
                key = ConfigFunctions.DecodeXmlContent(key);
                value = ConfigFunctions.DecodeXmlContent(value);
                configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                if (configuration != null)
                {
                    section = configuration.GetSection(sectionName);
                    // A missing section is declared first, then the configuration is reopened
                    // because the old object does not see the newly saved declaration.
                    if (section == null)
                    {
                        if (ConfigFunctions.AddCustomSection(sectionName, useMappedConfigFile))
                        {
                            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                            if (configuration != null)
                            {
                                section = configuration.GetSection(sectionName);
                            }
                        }
                    }
                    if (section != null)
                    {
                        // The section is edited as plain XML in the file on disk rather than
                        // through the Configuration object, so the file path is needed.
                        configPath = ConfigFunctions.GetConfigFile(useMappedConfigFile);
                        try
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(configPath);
                            // The key is placed inside single quotes in the XPath, so a key
                            // containing an apostrophe makes the lookup fail and the write return
                            // false.
                            XmlNode node = ConfigFunctions.GetSingleNode(xmlDoc, ConfigFunctions.xmlRootPath + sectionName + ConfigFunctions.xmlPathSeparator + ConfigFunctions.xmlElementAdd + "[@" + ConfigFunctions.xmlAttributeKey + "='" + key + "']");
                            if (node == null)
                            {
                                AddKeyToSection(xmlDoc, sectionName, key, value);
                            }
                            else
                            {
                                // An existing entry is updated in place, which keeps its position
                                // in the file.
                                node.Attributes[ConfigFunctions.xmlAttributeValue].Value = value;
                                node = null;
                            }
                            xmlDoc.Save(configPath);
                            xmlDoc = null;
                            // Refreshing the section makes ConfigurationManager.GetSection return
                            // the new contents instead of the cached ones.
                            ConfigurationManager.RefreshSection(sectionName);
                            returnValue = true;
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets multiple custom settings with a name value collection in a specified section of the configuration file.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="keyValuePairs">The name value collection of the custom setting to add or update.</param>
        /// <returns><b>True</b> if successful in setting the custom setting; <b>False</b> otherwise.</returns>
        public static bool SetCustomSettings(string sectionName, NameValueCollection keyValuePairs)
        {
            bool returnValue = false;
            returnValue = SetCustomSettings(sectionName, keyValuePairs, false);
            return returnValue;
        }

        /// <summary>
        /// Sets multiple custom settings with a name value collection in a specified section of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="keyValuePairs">The name value collection of the custom setting to add or update.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if successful in setting the custom setting; <b>False</b> otherwise.</returns>
        public static bool SetCustomSettings(string sectionName, NameValueCollection keyValuePairs, bool useMappedConfigFile)
        {
            bool returnValue = false;
            string key = string.Empty;
            string value = string.Empty;
            string configPath = string.Empty;
            Configuration configuration = null;
            ConfigurationSection section = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                if (configuration != null)
                {
                    section = configuration.GetSection(sectionName);
                    if (section == null)
                    {
                        if (ConfigFunctions.AddCustomSection(sectionName, useMappedConfigFile))
                        {
                            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                            if (configuration != null)
                            {
                                section = configuration.GetSection(sectionName);
                            }
                        }
                    }
                    if (section != null)
                    {
                        configPath = ConfigFunctions.GetConfigFile(useMappedConfigFile);
                        try
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(configPath);
                            // A null collection still saves the file and returns true, so the
                            // section is created without entries.
                            if (keyValuePairs != null)
                            {
                                XmlNode node;
                                foreach (string keyName in keyValuePairs.Keys)
                                {
                                    key = ConfigFunctions.DecodeXmlContent(keyName);
                                    value = ConfigFunctions.DecodeXmlContent(keyValuePairs[keyName]);
                                    // Each key is looked up separately, so a key repeated in the
                                    // collection ends with the last value written.
                                    node = ConfigFunctions.GetSingleNode(xmlDoc, ConfigFunctions.xmlRootPath + sectionName + ConfigFunctions.xmlPathSeparator + ConfigFunctions.xmlElementAdd + "[@" + ConfigFunctions.xmlAttributeKey + "='" + key + "']");
                                    if (node == null)
                                    {
                                        AddKeyToSection(xmlDoc, sectionName, key, value);
                                    }
                                    else
                                    {
                                        node.Attributes[ConfigFunctions.xmlAttributeValue].Value = value;
                                        node = null;
                                    }
                                }
                            }
                            // The document is saved once after all keys are applied, so either
                            // every change reaches the file or, on an exception, none do.
                            xmlDoc.Save(configPath);
                            xmlDoc = null;
                            ConfigurationManager.RefreshSection(sectionName);
                            returnValue = true;
                        }
                        catch
                        {
                            //supress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a key in a specified section of the configuration file.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to add.</param>
        /// <param name="value">The value for the key.</param>
        private static void AddKeyToSection(XmlDocument xmlDoc, string sectionName, string key, string value)
        {
            try
            {
                XmlElement xmlElement = xmlDoc.CreateElement(ConfigFunctions.xmlElementAdd);
                xmlElement.SetAttribute(ConfigFunctions.xmlAttributeKey, key);
                xmlElement.SetAttribute(ConfigFunctions.xmlAttributeValue, value);
                // The new element is appended to the first element matching the section name
                // anywhere in the document; if none exists, the exception is swallowed and the key
                // is silently not added.
                xmlDoc.SelectSingleNode(ConfigFunctions.xmlRootPath + sectionName).AppendChild(xmlElement);
                xmlElement = null;
            }
            catch
            {
                // suppress exception
            }
        }

        #endregion Custom Settings

        #region Configuration Groups

        /// <summary>
        /// Gets the sections groups from the default configuration file.
        /// </summary>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetGroups()
        {
            NameValueCollection returnValue = null;
            returnValue = GetGroups(false);
            return returnValue;
        }

        /// <summary>
        /// Gets the sections groups from the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetGroups(bool useMappedConfigFile)
        {
            Configuration configuration = null;
            NameValueCollection returnValue = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null && configuration.SectionGroups != null)
            {
                returnValue = new NameValueCollection();
                for (int i = 0; i < configuration.SectionGroups.Count; i++)
                {
                    // The value stored with each group name is its position as text, for example
                    // "0" for the first group.
                    returnValue.Add(configuration.SectionGroups.Keys[i], i.ToString());
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the sections groups from the default configuration file based on the filter value.
        /// </summary>
        /// <param name="filter">The text to filter the section group names.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetGroups(string filter)
        {
            NameValueCollection returnValue = null;
            returnValue = GetGroups(filter, false);
            return returnValue;
        }

        /// <summary>
        /// Gets the sections groups from the configuration file based on the filter value and useMappedConfigFile value.
        /// </summary>
        /// <param name="filter">The text to filter the section group names.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetGroups(string filter, bool useMappedConfigFile)
        {
            NameValueCollection returnValue = null;
            returnValue = GetGroups(useMappedConfigFile);
            if (returnValue != null)
            {
                foreach (string groupName in returnValue.AllKeys)
                {
                    // The filter is a case-sensitive substring match, and a null filter makes
                    // Contains throw.
                    if (!groupName.Contains(filter))
                    {
                        // Removing by key is possible here because the loop runs over the AllKeys
                        // snapshot, not the live collection.
                        returnValue.Remove(groupName);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a new section group to the default configuration file.
        /// </summary>
        /// <param name="newGroupName">The name of the new group.</param>
        /// <returns><b>True</b> if the new group was added; <b>False</b> otherwise.</returns>
        public static bool AddGroup(string newGroupName)
        {
            bool returnValue = false;
            returnValue = AddGroup(newGroupName, false);
            return returnValue;
        }

        /// <summary>
        /// Adds a new section group to the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="newGroupName">The name of the new group.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the new group was added; <b>False</b> otherwise.</returns>
        public static bool AddGroup(string newGroupName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            ConfigurationSectionGroupCollection sectionGroups = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(newGroupName))
                {
                    sectionGroups = configuration.SectionGroups;
                    if (sectionGroups != null)
                    {
                        try
                        {
                            sectionGroup = sectionGroups.Get(newGroupName);
                            if (sectionGroup == null)
                            {
                                // The group is given an explicit type so the saved declaration
                                // names a concrete section group class.
                                sectionGroup = new ConfigurationGroup();
                                sectionGroup.ForceDeclaration();
                                sectionGroups.Add(newGroupName, sectionGroup);
                                sectionGroup.ForceDeclaration();
                                // The group is not saved here: Mono cannot read back a file with
                                // an empty group, so AddSectionToGroup declares it with its first
                                // section.
                                sectionGroup = null;
                                returnValue = true;
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes a section group from the default configuration file.
        /// </summary>
        /// <param name="groupName">The name of the group to remove.</param>
        /// <returns><b>True</b> if the group was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveGroup(string groupName)
        {
            bool returnValue = false;
            returnValue = RemoveGroup(groupName, false);
            return returnValue;
        }

        /// <summary>
        /// Removes a section group from the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="groupName">The name of the group to remove.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the group was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveGroup(string groupName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroupCollection sectionGroups = null;
            ConfigurationSectionGroup sectionGroup = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(groupName))
                {
                    sectionGroups = configuration.SectionGroups;
                    if (sectionGroups != null)
                    {
                        try
                        {
                            sectionGroup = sectionGroups.Get(groupName);
                            if (sectionGroup != null)
                            {
                                try
                                {
                                    // Mono keeps a removed group in the file on saving, so the
                                    // group's declaration and element are removed as XML, the way
                                    // RemoveCustomKey removes a key.
                                    XmlDocument xmlDoc = new XmlDocument();
                                    xmlDoc.Load(configuration.FilePath);
                                    foreach (XmlNode node in xmlDoc.SelectNodes(ConfigFunctions.xmlRootPath + "configSections/sectionGroup[@name='" + groupName + "'] | /configuration/" + groupName).Cast<XmlNode>().ToList())
                                    {
                                        node.ParentNode.RemoveChild(node);
                                    }
                                    xmlDoc.Save(configuration.FilePath);
                                    returnValue = true;
                                }
                                catch
                                {
                                    //suppress exception
                                }
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Clears the section groups from the default configuration file based on the filter value.
        /// </summary>
        /// <param name="filter">The text to filter the section group names.</param>
        /// <returns><b>True</b> if the groups were cleared; <b>False</b> otherwise.</returns>
        public static bool ClearGroups(string filter)
        {
            bool returnValue = false;
            returnValue = ClearGroups(filter, false);
            return returnValue;
        }

        /// <summary>
        /// Clears the section groups from the configuration file based on the filter value and useMappedConfigFile value.
        /// </summary>
        /// <param name="filter">The text to filter the section group names.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the groups were cleared; <b>False</b> otherwise.</returns>
        public static bool ClearGroups(string filter, bool useMappedConfigFile)
        {
            bool returnValue = false;
            NameValueCollection groups = null;
            groups = GetGroups(useMappedConfigFile);
            if (groups != null)
            {
                foreach (string groupName in groups.AllKeys)
                {
                    // Every group whose name contains the filter is removed, each with its own
                    // open and save of the file.
                    if (groupName.Contains(filter))
                    {
                        // Only the result of the last removal is kept, so an earlier failure can
                        // be hidden by a later success.
                        returnValue = RemoveGroup(groupName, useMappedConfigFile);
                    }
                }
            }
            return returnValue;
        }

        #endregion Configuration Groups

        #region Configuration Subgroups

        /// <summary>
        /// Gets the sub sections groups from a specified section group in the default configuration file.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetSubGroups(string sectionGroupName)
        {
            NameValueCollection returnValue = null;
            returnValue = GetSubGroups(sectionGroupName, false);
            return returnValue;
        }

        /// <summary>
        /// Gets the sub sections groups from a specified section group in the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetSubGroups(string sectionGroupName, bool useMappedConfigFile)
        {
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            NameValueCollection returnValue = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(sectionGroupName))
                {
                    try
                    {
                        sectionGroup = configuration.GetSectionGroup(sectionGroupName);
                        if (sectionGroup != null && sectionGroup.SectionGroups != null)
                        {
                            returnValue = new NameValueCollection();
                            for (int i = 0; i < sectionGroup.SectionGroups.Count; i++)
                            {
                                // As in GetGroups, the value is the subgroup position as text.
                                returnValue.Add(sectionGroup.SectionGroups.Keys[i], i.ToString());
                            }
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a new sub section group to a specifed section group in the default configuration file.
        /// </summary>
        /// <param name="groupName">The group name of the configuration file.</param>
        /// <param name="subGroupName">The name of the new sub group.</param>
        /// <returns><b>True</b> if the new group was added; <b>False</b> otherwise.</returns>
        public static bool AddSubGroup(string groupName, string subGroupName)
        {
            bool returnValue = false;
            returnValue = AddSubGroup(groupName, subGroupName, false);
            return returnValue;
        }

        /// <summary>
        /// Adds a new sub section group to a specifed section group in the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="groupName">The group name of the configuration file.</param>
        /// <param name="subGroupName">The name of the new sub group.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the new group was added; <b>False</b> otherwise.</returns>
        public static bool AddSubGroup(string groupName, string subGroupName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            ConfigurationSectionGroup subGroup = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(groupName))
                {
                    sectionGroup = configuration.GetSectionGroup(groupName);
                    if (sectionGroup != null && sectionGroup.SectionGroups != null)
                    {
                        try
                        {
                            // Subgroup names are not checked for null or empty before use; the
                            // resulting exception is swallowed and false is returned.
                            subGroup = sectionGroup.SectionGroups.Get(subGroupName);
                            if (subGroup == null)
                            {
                                subGroup = new ConfigurationGroup();
                                subGroup.ForceDeclaration();
                                sectionGroup.SectionGroups.Add(subGroupName, subGroup);
                                // The parent group is forced to be declared too, so the new
                                // subgroup is written even if the parent had no other changes.
                                sectionGroup.ForceDeclaration();
                                configuration.Save(ConfigurationSaveMode.Modified);
                                subGroup = null;
                                returnValue = true;
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes a sub section group from a specifed section group in the default configuration file.
        /// </summary>
        /// <param name="groupName">The group name of the configuration file.</param>
        /// <param name="subGroupName">The name of the sub group to remove.</param>
        /// <returns><b>True</b> if the group was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveSubGroup(string groupName, string subGroupName)
        {
            bool returnValue = false;
            returnValue = RemoveSubGroup(groupName, subGroupName, false);
            return returnValue;
        }

        /// <summary>
        /// Removes a sub section group from a specifed section group in the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="groupName">The group name of the configuration file.</param>
        /// <param name="subGroupName">The name of the sub group to remove.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the group was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveSubGroup(string groupName, string subGroupName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            ConfigurationSectionGroup subGroup = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(groupName))
                {
                    sectionGroup = configuration.GetSectionGroup(groupName);
                    if (sectionGroup != null && sectionGroup.SectionGroups != null)
                    {
                        // Unlike the other group methods this block has no try, so a failure here
                        // reaches the caller as an exception.
                        subGroup = sectionGroup.SectionGroups[subGroupName];
                        if (subGroup != null)
                        {
                            sectionGroup.SectionGroups.Remove(subGroupName);
                            configuration.Save(ConfigurationSaveMode.Modified);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the sections within a specified group of the default configuration file.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetSectionsFromGroup(string sectionGroupName)
        {
            NameValueCollection returnValue = null;
            returnValue = GetSectionsFromGroup(sectionGroupName, false);
            return returnValue;
        }

        /// <summary>
        /// Gets the sections within a specified group of the configuration file.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetSectionsFromGroup(string sectionGroupName, bool useMappedConfigFile)
        {
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            NameValueCollection returnValue = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(sectionGroupName))
                {
                    try
                    {
                        sectionGroup = configuration.GetSectionGroup(sectionGroupName);
                        if (sectionGroup != null && sectionGroup.Sections != null)
                        {
                            returnValue = new NameValueCollection();
                            for (int i = 0; i < sectionGroup.Sections.Count; i++)
                            {
                                // Sections without section information are skipped and leave a gap
                                // in the position numbers.
                                if (sectionGroup.Sections[i].SectionInformation != null)
                                {
                                    returnValue.Add(sectionGroup.Sections[i].SectionInformation.Name, i.ToString());
                                }
                            }
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the sections within a specified group of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="sectionSeparator">The separator used to split the section names.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A Name Value Collection.</returns>
        public static NameValueCollection GetSectionsFromGroup(string sectionGroupName, string sectionSeparator, bool useMappedConfigFile)
        {
            int separatorIndex = 0;
            string sectionName = string.Empty;
            string groupName = string.Empty;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            NameValueCollection returnValue = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(sectionGroupName))
                {
                    try
                    {
                        sectionGroup = configuration.GetSectionGroup(sectionGroupName);
                        if (sectionGroup != null && sectionGroup.Sections != null)
                        {
                            returnValue = new NameValueCollection();
                            for (int i = 0; i < sectionGroup.Sections.Count; i++)
                            {
                                if (sectionGroup.Sections[i].SectionInformation != null)
                                {
                                    sectionName = sectionGroup.Sections[i].SectionInformation.Name;
                                    if (!string.IsNullOrEmpty(sectionName))
                                    {
                                        if (sectionName.Contains(sectionSeparator))
                                        {
                                            groupName = string.Empty;
                                            // The search starts at index 1, so a separator in the
                                            // first character is not treated as a split point.
                                            separatorIndex = sectionName.IndexOf(sectionSeparator, 1);
                                            if (separatorIndex >= 0)
                                            {
                                                // The group part skips the first character of the
                                                // name; for a name "[abc]def" with separator "]" it
                                                // gives "abc".
                                                groupName = sectionName.Substring(1, (separatorIndex - 1));
                                                groupName = groupName.Trim();
                                            }
                                            if (!string.IsNullOrEmpty(groupName))
                                            {
                                                // Sections with the same group part are collected
                                                // under one key, since NameValueCollection.Add
                                                // appends values to an existing key.
                                                returnValue.Add(groupName, sectionName);
                                            }
                                            else
                                            {
                                                // When the group part is empty the section is listed
                                                // by its own name with its position as the value.
                                                returnValue.Add(sectionName, i.ToString());
                                            }
                                        }
                                        else
                                        {
                                            returnValue.Add(sectionName, i.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Check to see if the name value collection contains the key.
        /// </summary>
        /// <param name="collection">The name value collection.</param>
        /// <param name="key">The key to check in the collection.</param>
        public static bool ContainsKey(NameValueCollection collection, string key)
        {
            // The lookup is case-insensitive in both tests, and a key whose value is null is still
            // found by the second test.
            return collection.Get(key) != null || collection.Keys.Cast<string>().Contains(key, System.StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds a section to a specifed section group in the default configuration file.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="newSectionName">The section name of the new section.</param>
        /// <returns><b>True</b> if the section was added; <b>False</b> otherwise.</returns>
        public static bool AddSectionToGroup(string sectionGroupName, string newSectionName)
        {
            bool returnValue = false;
            returnValue = AddSectionToGroup(sectionGroupName, newSectionName, false);
            return returnValue;
        }

        /// <summary>
        /// Adds a section to a specifed section group in the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="newSectionName">The section name of the new section.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the section was added; <b>False</b> otherwise.</returns>
        public static bool AddSectionToGroup(string sectionGroupName, string newSectionName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            NameValueCollectionConfigurationSection section = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(sectionGroupName))
                {
                    sectionGroup = configuration.GetSectionGroup(sectionGroupName);
                    if (sectionGroup == null)
                    {
                        // A missing group is declared together with its first section, in the
                        // same save.
                        sectionGroup = new ConfigurationGroup();
                        configuration.SectionGroups.Add(sectionGroupName, sectionGroup);
                    }
                    if (sectionGroup != null)
                    {
                        try
                        {
                            // An existing section of the same name is left as it is and the method
                            // returns false.
                            if (sectionGroup.Sections[newSectionName] == null)
                            {
                                section = new NameValueCollectionConfigurationSection();
                                // ForceSave keeps the empty section in the file, which would
                                // otherwise be dropped because it has no content.
                                section.SectionInformation.ForceSave = true;
                                sectionGroup.Sections.Add(newSectionName, section);
                                section.SectionInformation.ForceDeclaration();
                                section = null;
                                sectionGroup.ForceDeclaration();
                                configuration.Save(ConfigurationSaveMode.Modified);
                                returnValue = true;
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes a section from a specifed section group in the default configuration file.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <returns><b>True</b> if the section was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveSectionFromGroup(string sectionGroupName, string sectionName)
        {
            bool returnValue = false;
            returnValue = RemoveSectionFromGroup(sectionGroupName, sectionName, false);
            return returnValue;
        }

        /// <summary>
        /// Removes a section from a specifed section group in the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionGroupName">The section group name of the configuration file.</param>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the section was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveSectionFromGroup(string sectionGroupName, string sectionName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSectionGroup sectionGroup = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(sectionGroupName))
                {
                    sectionGroup = configuration.GetSectionGroup(sectionGroupName);
                    if (sectionGroup != null)
                    {
                        try
                        {
                            // The section is removed only when present, so removing a missing
                            // section returns false without saving.
                            if (sectionGroup.Sections[sectionName] != null)
                            {
                                sectionGroup.Sections.Remove(sectionName);
                                configuration.Save(ConfigurationSaveMode.Modified);
                                returnValue = true;
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        #endregion Configuration Subgroups

        #region Configuration Sections

        /// <summary>
        /// Adds a section to the default configuration file.
        /// </summary>
        /// <param name="newSectionName">The name of the new section.</param>
        /// <returns><b>True</b> if the section was added; <b>False</b> otherwise.</returns>
        public static bool AddCustomSection(string newSectionName)
        {
            bool returnValue = false;
            returnValue = AddCustomSection(newSectionName, false);
            return returnValue;
        }

        /// <summary>
        /// Adds a section to the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="newSectionName">The name of the new section.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the section was added; <b>False</b> otherwise.</returns>
        public static bool AddCustomSection(string newSectionName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            NameValueCollectionConfigurationSection section = null;
            configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
            if (configuration != null)
            {
                if (!string.IsNullOrEmpty(newSectionName))
                {
                    try
                    {
                        // An existing section is never replaced; the method returns false in that
                        // case.
                        if (configuration.Sections[newSectionName] == null)
                        {
                            section = new NameValueCollectionConfigurationSection();
                            // ForceSave makes the new empty section be written out along with its
                            // declaration.
                            section.SectionInformation.ForceSave = true;
                            configuration.Sections.Add(newSectionName, section);
                            section.SectionInformation.ForceDeclaration();
                            section = null;
                            configuration.Save(ConfigurationSaveMode.Modified);
                            returnValue = true;
                        }
                    }
                    catch
                    {
                        // suppress exception
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Clears the keys in a section section of the default configuration file.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <returns><b>True</b> if all the configuration name/value pairs were removed; <b>False</b> otherwise.</returns>
        public static bool ClearCustomSection(string sectionName)
        {
            bool returnValue = false;
            returnValue = ClearCustomSection(sectionName, false);
            return returnValue;
        }

        /// <summary>
        /// Clears the keys in a section section of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if all the configuration name/value pairs were removed; <b>False</b> otherwise.</returns>
        public static bool ClearCustomSection(string sectionName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            NameValueCollection section = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                section = GetCustomSettings(sectionName, useMappedConfigFile);
                if (section != null)
                {
                    // Each key removal reloads and saves the file, so clearing a section with n
                    // keys does n saves.
                    foreach (string key in section.AllKeys)
                    {
                        // Only the last removal result is returned, and an empty section returns
                        // false because the loop never runs.
                        returnValue = RemoveCustomKey(sectionName, key, useMappedConfigFile);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes a section from the default configuration file.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <returns><b>True</b> if the section was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveCustomSection(string sectionName)
        {
            bool returnValue = false;
            returnValue = RemoveCustomSection(sectionName, false);
            return returnValue;
        }

        /// <summary>
        /// Removes a section from the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the section was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveCustomSection(string sectionName, bool useMappedConfigFile)
        {
            bool returnValue = false;
            Configuration configuration = null;
            ConfigurationSection section = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                try
                {
                    if (configuration != null)
                    {
                        section = configuration.GetSection(sectionName);
                        if (section != null)
                        {
                            configuration.Sections.Remove(sectionName);
                            // Full mode rewrites every setting in the file, not only the removed
                            // section.
                            configuration.Save(ConfigurationSaveMode.Full);
                            returnValue = true;
                        }
                    }
                }
                catch
                {
                    //suppress exceptions
                }
            }
            return returnValue;
        }

        #endregion Configuration Sections

        #region Configuration Section keys

        /// <summary>
        /// Removes a key from a section section of the default configuration file.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to remove.</param>
        /// <returns><b>True</b> if the key was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveCustomKey(string sectionName, string key)
        {
            bool returnValue = false;
            returnValue = RemoveCustomKey(sectionName, key, false);
            return returnValue;
        }

        /// <summary>
        /// Removes a key from a section section of the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="sectionName">The section name of the configuration file.</param>
        /// <param name="key">The key in the specified section to remove.</param>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns><b>True</b> if the key was removed; <b>False</b> otherwise.</returns>
        public static bool RemoveCustomKey(string sectionName, string key, bool useMappedConfigFile)
        {
            bool returnValue = false;
            string configPath = string.Empty;
            Configuration configuration = null;
            ConfigurationSection section = null;
            if (!string.IsNullOrEmpty(sectionName))
            {
                configuration = ConfigFunctions.GetConfiguration(useMappedConfigFile);
                if (configuration != null)
                {
                    section = configuration.GetSection(sectionName);
                    if (section != null)
                    {
                        try
                        {
                            configPath = ConfigFunctions.GetConfigFile(useMappedConfigFile);
                            // Without a file path, for example when no mapped file is set, nothing
                            // is removed and false is returned.
                            if (!string.IsNullOrEmpty(configPath))
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.Load(configPath);
                                // The key is quoted with single quotes in the XPath, so a key
                                // containing an apostrophe cannot be matched and is not removed.
                                XmlNode node = ConfigFunctions.GetSingleNode(xmlDoc, ConfigFunctions.xmlRootPath + sectionName + ConfigFunctions.xmlPathSeparator + ConfigFunctions.xmlElementAdd + "[@" + ConfigFunctions.xmlAttributeKey + "='" + key + "']");
                                if (node != null)
                                {
                                    // Only the first matching add element is removed, so a
                                    // duplicated key needs one call per copy.
                                    node.ParentNode.RemoveChild(node);
                                    xmlDoc.Save(configPath);
                                    ConfigurationManager.RefreshSection(sectionName);
                                    returnValue = true;
                                }
                                node = null;
                                xmlDoc = null;
                            }
                        }
                        catch
                        {
                            // suppress exception
                        }
                    }
                }
            }
            return returnValue;
        }

        #endregion Configuration Section keys

        #region Miscellaneous

        /// <summary>
        /// Gets a single node from an XML document based on the XML path.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="xmlPath">The XML path to the node.</param>
        /// <returns>An Xml Node.</returns>
        private static XmlNode GetSingleNode(XmlDocument xmlDoc, string xmlPath)
        {
            XmlNode returnValue = null;
            if (xmlDoc != null)
            {
                try
                {
                    // An invalid XPath, such as one built from a name with special characters,
                    // throws; the exception is swallowed and null is returned as if the node were
                    // missing.
                    returnValue = xmlDoc.SelectSingleNode(xmlPath);
                }
                catch
                {
                    // surpress exception
                }
                xmlDoc = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the configuration file based on the useMappedConfigFile value.
        /// </summary>
        /// <param name="useMappedConfigFile">If <b>True</b>, use the mapped config file or <b>False</b> to use the default config file.</param>
        /// <returns>A configuration file.</returns>
        private static Configuration GetConfiguration(bool useMappedConfigFile)
        {
            Configuration returnValue = null;
            try
            {
                if (useMappedConfigFile)
                {
                    if (configFileMap != null)
                    {
                        // Without a map the mapped branch returns null, and callers treat that as
                        // failure.
                        returnValue = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                    }
                }
                else
                {
                    returnValue = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
            }
            catch
            {
                // surpress exception
            }
            return returnValue;
        }

        #endregion Miscellaneous
    }
}
