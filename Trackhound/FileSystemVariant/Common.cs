using System;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography;
using WelneVex;

namespace Trackhound
{
    /// <summary>
    /// Static helpers for the configuration file, the numbered temporary folder, date and size
    /// display, and MD5 hashing.
    /// </summary>
    class Common
    {
        #region Properties

        /// <summary>
        /// Passed to every ConfigFunctions call below, so it switches all reads and writes at once;
        /// it defaults to true.
        /// </summary>
        private static bool useAlternativeConfigurationFile = true;
        public static bool UseAlternativeConfigurationFile
        {
            get { return useAlternativeConfigurationFile; }
            set { useAlternativeConfigurationFile = value; }
        }

        private static string appTemporaryFolder = string.Empty;
        public static string AppTemporaryFolder
        {
            get
            {
                // Falls back lazily to the system temporary folder path the first time it is read
                // while still unset.
                if (string.IsNullOrEmpty(appTemporaryFolder))
                {
                    appTemporaryFolder = CommonFunctions.GetTempFolderPath();
                }

                return appTemporaryFolder;
            }
            set
            {
                // A path that does not exist is silently ignored and the previous value kept.
                if (Directory.Exists(value))
                {
                    appTemporaryFolder = value;
                }
            }
        }
        #endregion Properties

        #region Config file methods

        // Initialize the location of the mapped configuration file
        public static void InitializeAppConfigurationFile()
        {
            string appMappedConfigFile = string.Empty;
            string appFolderName = string.Empty;

            // Get the app data folder
            appFolderName = Path.Combine(CommonFunctions.GetAppDataFolderPath(), CommonFunctions.GetApplicationName());

            // Ensure the app data folder exists
            FileFunctions.CreateDirectoryIfMissing(appFolderName);

            // Determine the configuration file name
            appMappedConfigFile = Path.Combine(appFolderName, ConfigFunctions.ApplicationConfigFileWithoutPath);

            // Set the mapped config file
            ConfigFunctions.MappedConfigFile = appMappedConfigFile;
        }

        // Read a specific configuration setting and return the data
        public static string GetConfigEntry(string sectionName, string keyName)
        {
            string returnValue = string.Empty;

            // Read a configuration value
            returnValue = ConfigFunctions.ReadCustomSetting(sectionName, keyName, useAlternativeConfigurationFile);

            return returnValue;
        }

        // Read a boolean configuration setting and return the data
        public static bool GetBooleanConfigEntry(string sectionName, string keyName)
        {
            bool returnValue = false;

            // Read a configuration value
            returnValue = ConfigFunctions.ReadBooleanCustomSetting(sectionName, keyName, useAlternativeConfigurationFile);

            return returnValue;
        }

        // Read an int configuration setting and return the data
        public static int GetIntConfigEntry(string sectionName, string keyName)
        {
            int returnValue = 0;

            // Read a configuration value
            returnValue = ConfigFunctions.ReadIntCustomSetting(sectionName, keyName, useAlternativeConfigurationFile);

            return returnValue;
        }

        // Read a configuration section and return the data
        public static NameValueCollection GetConfigEntries(string sectionName)
        {
            NameValueCollection returnValue = null;

            // Get the configuration entry
            returnValue = ConfigFunctions.GetCustomSettings(sectionName, useAlternativeConfigurationFile);

            return returnValue;
        }

        // Get a sectiongroup name/value pairs
        public static NameValueCollection GetGroups(string groupName)
        {
            NameValueCollection groupEntries = null;

            // Get the group entries
            groupEntries = ConfigFunctions.GetGroups(groupName, useAlternativeConfigurationFile);

            return groupEntries;
        }

        // Clear sectiongroup detail entries under the given sectiongroup name
        public static bool ClearGroups(string filter)
        {
            bool updateSuccessfull = false;

            updateSuccessfull = ConfigFunctions.ClearGroups(filter, useAlternativeConfigurationFile);

            return updateSuccessfull;
        }

        // Add a sectiongroup
        public static bool AddGroup(string groupName)
        {
            bool updateSuccessfull = false;

            // Add the sectiongroup
            updateSuccessfull = ConfigFunctions.AddGroup(groupName, useAlternativeConfigurationFile);

            return updateSuccessfull;
        }

        // Get a sectiongroup detail entries
        public static NameValueCollection GetSectionsFromGroup(string groupName)
        {
            NameValueCollection detailEntries = null;

            // Get the detail entries
            detailEntries = ConfigFunctions.GetSectionsFromGroup(groupName, useAlternativeConfigurationFile);

            return detailEntries;
        }

        // Add a section detail to a sectiongroup
        public static bool AddSectionToGroup(string sectionGroupName, string newSectionName)
        {
            bool updateSuccessfull = false;

            // Add the section detail
            updateSuccessfull = ConfigFunctions.AddSectionToGroup(sectionGroupName, newSectionName, useAlternativeConfigurationFile);

            return updateSuccessfull;
        }
        
        // Write a configuration key
        public static bool WriteConfigEntry(string sectionName, string keyName, string keyValue)
        {
            bool updateSuccessfull = false;

            // Add or update the given key
            updateSuccessfull = ConfigFunctions.SetCustomSetting(sectionName, keyName, keyValue, useAlternativeConfigurationFile);

            return updateSuccessfull;
        }

        // Write a configuration section
        public static bool WriteConfigSection(string sectionName, NameValueCollection keyValuePairs)
        {
            bool updateSuccessfull = false;

            // A null collection is not passed on and the method reports false.
            if (keyValuePairs != null)
            {
                updateSuccessfull = ConfigFunctions.SetCustomSettings(sectionName, keyValuePairs, useAlternativeConfigurationFile);
            }

            return updateSuccessfull;
        }

        // Clear configuration section
        public static bool ClearCustomSection(string sectionName)
        {
            bool updateSuccessfull = false;

            // Clear the given section
            updateSuccessfull = ConfigFunctions.ClearCustomSection(sectionName, useAlternativeConfigurationFile);

            return updateSuccessfull;
        }

        #endregion Config file methods

        #region File methods

        /// <summary>
        /// Creates the first free numbered folder under the current temporary folder, e.g.
        /// "&lt;temp&gt;\&lt;AppName&gt;.001", then makes it the new temporary folder.
        /// </summary>
        public static void CreateAppTemporaryFolder()
        {
            int numberLength = 0;
            string newTemporaryFolderName = string.Empty;
            string temporaryNumber = string.Empty;
            string currentFolderName = string.Empty;

            // Create the temporary folder name without the sequence part
            currentFolderName = Path.Combine(AppTemporaryFolder, CommonFunctions.GetApplicationName());

            // Determine the length of the number
            numberLength = (999).ToString().Length;

            // Tries numbers 1 to 998; if all already exist, no folder is created and the temporary
            // folder stays unchanged.
            for (int i = 1; i < 999; i++)
            {
                // Left-pads with zeros and then keeps the last three digits: 7 gives "0007" and
                // then "007", 42 gives "042".
                temporaryNumber = "000" + i.ToString();

                // Determine the new folder name with sequence using the number format
                newTemporaryFolderName = currentFolderName + "." + temporaryNumber.Substring(temporaryNumber.Length - numberLength, numberLength);

                // Check if the new folder name doesn't exists yet in the folder (which means we're not overwriting existing files)
                if (Directory.Exists(newTemporaryFolderName) == false)
                {
                    // Create directory if it doesn't exists
                    FileFunctions.CreateDirectoryIfMissing(newTemporaryFolderName);

                    // Save the sequence folder name
                    AppTemporaryFolder = newTemporaryFolderName;

                    // Stop the check
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes the current temporary folder unless it is the system temporary folder itself.
        /// </summary>
        public static void DeleteAppTemporaryFolder()
        {
            string currentTemporaryFolderName = string.Empty;

            currentTemporaryFolderName = AppTemporaryFolder;

            // Check that the folder is not the system temporary folder
            if (currentTemporaryFolderName.ToLower() != CommonFunctions.GetTempFolderPath().ToLower())
            {
                // Delete the directory
                FileFunctions.DeleteDirectory(currentTemporaryFolderName);
            }
        }

        #endregion File methods

        #region Display methods

        // Convert a date time value to string
        public static string ConvertDateTime(DateTime dateTimeValue)
        {
            string convertedValue = string.Empty;

            convertedValue = ConvertDateTime(dateTimeValue, false);

            return convertedValue;
        }

        // Convert a date time value to string
        public static string ConvertDateTime(DateTime dateTimeValue, bool onlyDate)
        {
            string convertedValue = string.Empty;

            convertedValue = ResourceManager.GetShorttDateTime(dateTimeValue, onlyDate);

            return convertedValue;
        }

        // Convert a file size in bytes to kbytes
        public static long ConvertFileSizeToKBytes(long fileSizeValue)
        {
            long convertedValue = 0;

            try
            {
                // Integer division truncates, so 1023 bytes gives 0 and 2047 gives 1.
                convertedValue = fileSizeValue / 1024;
            }
            catch
            { }

            return convertedValue;
        }

        #endregion Display methods

        #region MD5 hash value calculation

        /// <summary>
        /// Calculates the MD5 hash value of the file using the FileStream
        /// </summary>
        /// <param name="fileStream">the streamed file</param>
        /// <returns>byte array with the MD5 hash value</returns>
        public static byte[] CalculateMD5Value(FileStream fileStream)
        {
            byte[] hashvalue = null;

            // A null stream yields a null result rather than an exception.
            if (fileStream != null)
            {
                using (MD5 md5 = MD5.Create())
                {
                    // Hashes from the stream's current position to its end.
                    hashvalue = md5.ComputeHash(fileStream);
                }
            }

            return hashvalue;
        }

        /// <summary>
        /// Calculates the MD5 hash value of the file using the FileStream
        /// </summary>
        /// <param name="filename">the fully qualified name of the file which MD5 value needs to be retrieved</param>
        /// <returns>byte array with the MD5 hash value</returns>
        public static byte[] CalculateMD5Value(string filename)
        {
            byte[] hashvalue = null;

            // Check if the file exists
            if (File.Exists(filename))
            {
                // Open the file and create strem
                using (FileStream fileStream = File.OpenRead(filename))
                {
                    // Calculate the MD5 hash value
                    hashvalue = CalculateMD5Value(fileStream);

                    fileStream.Close();
                    fileStream.Dispose();
                }
            }

            return hashvalue;
        }

        /// <summary>
        /// Calculates the MD5 hash value of the file using the FileStream
        /// </summary>
        /// <param name="fileStream">the streamed file</param>
        /// <returns>string with the MD5 hash value</returns>
        public static string CalculateMD5String(FileStream fileStream)
        {
            string hashvalue = string.Empty;
            byte[] retVal = null;

            // Calculate the MD5 hash value
            retVal = CalculateMD5Value(fileStream);

            // A null or empty hash gives an empty string.
            if (retVal != null && retVal.Length > 0)
            {
                // Produces 32 lowercase hex digits with the dashes of BitConverter removed.
                hashvalue = BitConverter.ToString(retVal).Replace("-", string.Empty).ToLower();
            }

            return hashvalue;
        }

        /// <summary>
        /// Calculates the MD5 hash value of a file using the FileStream
        /// </summary>
        /// <param name="filename">the fully qualified name of the file which MD5 value needs to be retrieved</param>
        /// <returns>string with the MD5 hash value</returns>
        public static string CalculateMD5String(string filename)
        {
            string hashvalue = string.Empty;

            // Check if the file exists
            if (File.Exists(filename))
            {
                // Open the file and create strem
                using (FileStream fileStream = File.OpenRead(filename))
                {
                    // Calculate the MD5 hash value
                    hashvalue = CalculateMD5String(fileStream);

                    fileStream.Close();
                    fileStream.Dispose();
                }
            }

            return hashvalue;
        }

        /// <summary>
        /// Calculates the MD5 hash value of a file using the FileStream
        /// </summary>
        /// <param name="filename">the fully qualified name of the file which MD5 value needs to be retrieved</param>
        /// <returns>string with the MD5 hash value</returns>
        public static string CalculateMD5String(string filename, out string md5HashValueAsBase64)
        {
            byte[] retVal = null;
            string hashvalue = string.Empty;

            md5HashValueAsBase64 = string.Empty;

            // Calculate the MD5 hash value
            retVal = CalculateMD5Value(filename);

            // Convert hash to string
            if (retVal != null && retVal.Length > 0)
            {
                hashvalue = BitConverter.ToString(retVal).Replace("-", string.Empty).ToLower();
                md5HashValueAsBase64 = Convert.ToBase64String(retVal);
            }

            return hashvalue;
        }

        #endregion MD5 hash value calculation
    }
}
