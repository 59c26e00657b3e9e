/*
 * Wraps the application's configuration access, its numbered temporary folder, and a few
 * formatting and MD5 helpers behind static members. Every configuration method forwards to
 * ConfigFunctions together with the shared useAlternativeConfigurationFile flag, so changing that
 * flag redirects all later reads and writes at once. InitializeAppConfigurationFile only builds
 * the configuration file's path, creates its directory and hands the name to
 * ConfigFunctions.MappedConfigFile. CreateAppTemporaryFolder and DeleteAppTemporaryFolder share
 * appTemporaryFolder through the AppTemporaryFolder property. The MD5 overloads build on each
 * other: file name to stream, stream to bytes, bytes to hex and Base64 text.
 */
using System;
using System.IO;
using System.Collections.Specialized;

using WelneVex;

namespace Trackhound
{
   class Common
   {
      /// <summary>
      /// Defaults to true and is read by every configuration wrapper on each call, not only at
      /// start-up.
      /// </summary>
      private static bool useAlternativeConfigurationFile = true;

      /// <summary>
      /// Stays empty until AppTemporaryFolder is first read or successfully set.
      /// </summary>
      private static string appTemporaryFolder = string.Empty;

      // Properties

      public static bool UseAlternativeConfigurationFile
      {
         get 
         { 
            return useAlternativeConfigurationFile; 
         }
         set 
         { 
            useAlternativeConfigurationFile = value; 
         }
      }

      public static string AppTemporaryFolder
      {
         get
         {
            // Falls back to the path CommonFunctions.GetTempFolderPath returns and caches it, so
            // later reads return the same path until a valid set replaces it.
            if (string.IsNullOrEmpty(appTemporaryFolder))
            {
               appTemporaryFolder = CommonFunctions.GetTempFolderPath();
            }

            return appTemporaryFolder;
         }
         set
         {
            // A value that is not an existing directory is ignored and the old path kept, which is
            // why CreateAppTemporaryFolder creates the folder before assigning it.
            if (Directory.Exists(value))
            {
               appTemporaryFolder = value;
            }
         }
      }

      /// <summary>
      /// Joins the app-data folder, the application name and
      /// ConfigFunctions.ApplicationConfigFileWithoutPath; the directory is created before the name
      /// is mapped, but the file itself is not written here.
      /// </summary>
      public static void InitializeAppConfigurationFile()
      {
         string configurationFileName = string.Empty;
         string configurationPath = string.Empty;

         // path to(!) the configuration file
         configurationPath = Path.Combine(CommonFunctions.GetAppDataFolderPath(), 
                                          CommonFunctions.GetApplicationName());

         // check if path exists, if not create it
         FileFunctions.CreateDirectoryIfMissing(configurationPath);

         // name of the configuration file
         configurationFileName = Path.Combine(configurationPath, 
                                              ConfigFunctions.ApplicationConfigFileWithoutPath);

         ConfigFunctions.MappedConfigFile = configurationFileName;
      }

      // Basic functions

      public static string GetConfigEntry(string sectionName, 
                                          string keyName)
      {
         string result = string.Empty;

         // This wrapper and those below pass their arguments straight through; what comes back for
         // a missing section or key is decided by ConfigFunctions.
         result = ConfigFunctions.ReadCustomSetting(sectionName,
                                                    keyName,
                                                    useAlternativeConfigurationFile);
         return result;
      }

      public static bool GetBooleanConfigEntry(string sectionName, 
                                               string keyName)
      {
         bool result = false;

         result = ConfigFunctions.ReadBooleanCustomSetting(sectionName, 
                                                           keyName, 
                                                           useAlternativeConfigurationFile);
         return result;
      }

      public static int GetIntConfigEntry(string sectionName,
                                          string keyName)
      {
         int result = 0;

         result = ConfigFunctions.ReadIntCustomSetting(sectionName,
                                                       keyName,
                                                       useAlternativeConfigurationFile);
         return result;
      }

      public static NameValueCollection GetConfigEntries(string sectionName)
      {
         NameValueCollection nameValues = null;

         nameValues = ConfigFunctions.GetCustomSettings(sectionName, 
                                                        useAlternativeConfigurationFile);

         return nameValues;
      }

      public static NameValueCollection GetGroups(string groupName)
      {
         NameValueCollection groupEntries = null;

         groupEntries = ConfigFunctions.GetGroups(groupName, 
                                                  useAlternativeConfigurationFile);
         return groupEntries;
      }

      public static bool ClearGroups(string filter)
      {
         bool result = false;

         result = ConfigFunctions.ClearGroups(filter, 
                                              useAlternativeConfigurationFile);
         return result;
      }

      public static bool AddGroup(string groupName)
      {
         bool result = false;

         result = ConfigFunctions.AddGroup(groupName, 
                                           useAlternativeConfigurationFile);
         return result;
      }

      public static NameValueCollection GetSectionsFromGroup(string groupName)
      {
         NameValueCollection resultValues = null;

         resultValues = ConfigFunctions.GetSectionsFromGroup(groupName, 
                                                             useAlternativeConfigurationFile);
         return resultValues;
      }

      public static bool AddSectionToGroup(string sectionGroupName, 
                                           string newSectionName)
      {
         bool result = false;

         result = ConfigFunctions.AddSectionToGroup(sectionGroupName, 
                                                    newSectionName, 
                                                    useAlternativeConfigurationFile);
         return result;
      }

      public static bool WriteConfigEntry(string sectionName,
                                          string keyName,
                                          string keyValue)
      {
         bool result = false;

         result = ConfigFunctions.SetCustomSetting(sectionName,
                                                   keyName,
                                                   keyValue,
                                                   useAlternativeConfigurationFile);
         return result;
      }

      public static bool WriteConfigSection(string sectionName,
                                            NameValueCollection keyValuePairs)
      {
         bool result = false;

         // A null collection returns false without touching the configuration.
         if (keyValuePairs != null)
         {
            // Keys of NameValueCollection-entries have to be unique,
            // so using an existing sectionName will overwrite the latest version.
            result = ConfigFunctions.SetCustomSettings(sectionName,
                                                       keyValuePairs,
                                                       useAlternativeConfigurationFile);
         }

         return result;
      }

      public static bool ClearCustomSection(string sectionName)
      {
         bool result = false;

         result = ConfigFunctions.ClearCustomSection(sectionName,
                                                     useAlternativeConfigurationFile);
         return result;
      }

      /// <summary>
      /// Tries AppTemporaryFolder joined with "&lt;application name&gt;.001" up to ".998" and
      /// creates the first that doesn't exist, making it the new AppTemporaryFolder; if all 998
      /// exist nothing changes. A second call starts from the folder the first one set.
      /// </summary>
      public static void CreateAppTemporaryFolder()
      {
         int suffixWidth = 0;
         string tempFolderName = string.Empty;
         string paddedCounter = string.Empty;
         string temporaryResultPath = string.Empty;

         temporaryResultPath = Path.Combine(AppTemporaryFolder, 
                                            CommonFunctions.GetApplicationName());

         // The digit count of 999, i.e. 3, so counters are cut to three digits.
         suffixWidth = 999.ToString().Length;
         for (int pathCounter = 1; pathCounter < 999; pathCounter++)
         {
            // Prefixing "000" and keeping the last three characters pads the counter: 7 gives
            // "0007", then "007"; 42 gives "00042", then "042".
            paddedCounter = "000" + pathCounter.ToString();
            tempFolderName = temporaryResultPath + "." + paddedCounter.Substring(paddedCounter.Length - suffixWidth, 
                                                                             suffixWidth);
            if (!Directory.Exists(tempFolderName))
            {
               FileFunctions.CreateDirectoryIfMissing(tempFolderName);
               // Assigned only after the directory exists, since the setter accepts existing
               // directories only.
               AppTemporaryFolder = tempFolderName;
               break;
            }
         }
      }

      public static void DeleteAppTemporaryFolder()
      {
         string temporaryResultPath = string.Empty;

         temporaryResultPath = AppTemporaryFolder;
         // Deletes only when the folder differs, ignoring case, from the plain system temp path;
         // if no numbered folder was created, the getter returns that path and nothing is deleted.
         if (temporaryResultPath.ToLower() != CommonFunctions.GetTempFolderPath().ToLower())
         {
            FileFunctions.DeleteDirectory(temporaryResultPath);
         }
      }

      public static string ConvertDateTime(DateTime dateTimeValue)
      {
         string result = string.Empty;

         // Passes false for onlyDate, so date and time are both formatted by
         // ResourceManager.GetShorttDateTime.
         result = ConvertDateTime(dateTimeValue, false);

         return result;
      }

      public static string ConvertDateTime(DateTime dateTimeValue, bool onlyDate)
      {
         string result = string.Empty;

         result = ResourceManager.GetShorttDateTime(dateTimeValue, onlyDate);

         return result;
      }

      public static Int64 ConvertFileSizeToKBytes(Int64 fileSizeValue)
      {
         Int64 fileSize = 0;

         try
         {
            // Integer division truncates toward zero: 1536 bytes gives 1, 1023 gives 0, and -1536
            // gives -1.
            fileSize = fileSizeValue / 1024;   //to convert from Byte to KByte
         }
         catch
         {
         }

         return fileSize;
      }
      #region methods to create MD5 hash value or string
      
      /// <summary>
      /// Method to generate the md5 per call <see cref="System.Security.Cryptography.MD5.Create()"/>
      /// </summary>
      /// <param name="fileStream">Filestream</param>
      /// <returns>MD5 Hash Value</returns>
      public static byte[] CalculateMD5Value(System.IO.FileStream fileStream)
      {
         byte[] hashValue = null;

         // A null stream returns null instead of a hash.
         if (fileStream != null)
         {
            // thread-safe static method which only need one line of code.
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
               // ComputeHash reads from the stream's current position to its end, so a partly read
               // stream is hashed only from there.
               hashValue = md5.ComputeHash(fileStream);
            }
         }

         return hashValue;
      }

      /// <summary>
      /// Method to generate the md5 per call <see cref="System.Security.Cryptography.MD5.Create()"/>
      /// </summary>
      /// <param name="filename">Name and path of a file</param>
      /// <returns>MD5 Hash Value</returns>
      public static byte[] CalculateMD5Value(string filename)
      {
         byte[] hashValue = null;

         // A missing file yields null rather than an exception.
         if (System.IO.File.Exists(filename))
         {
            using (FileStream fileStream = System.IO.File.OpenRead(filename))
            {
               hashValue = CalculateMD5Value(fileStream);
               fileStream.Close();
               fileStream.Dispose();
            }
         }

         return hashValue;
      }

      /// <summary>
      /// Method to generate the md5 string format.
      /// </summary>
      /// <param name="fileStream">Filestream</param>
      /// <returns>MD5 Hash string</returns>
      public static string CalculateMD5String(System.IO.FileStream fileStream)
      {
         string md5Value = string.Empty;
         byte[] hashValue = null;

         hashValue = CalculateMD5Value(fileStream);
         // A null or empty hash leaves the result as the empty string.
         if (hashValue != null && hashValue.Length > 0)
         {
            // BitConverter gives text such as "AB-0C"; dropping the dashes and lowercasing gives
            // "ab0c", so a 16-byte MD5 becomes 32 lowercase hex characters.
            md5Value = BitConverter.ToString(hashValue).Replace("-", string.Empty).ToLower();
         }

         return md5Value;
      }

      /// <summary>
      /// Method to generate the md5 string format.
      /// </summary>
      /// <param name="filename">Name and path of a file</param>
      /// <returns>MD5 Hash string</returns>
      public static string CalculateMD5String(string filename)
      {
         string md5Value = string.Empty;

         // A missing file returns the empty string.
         if (System.IO.File.Exists(filename))
         {
            using (FileStream fileStream = System.IO.File.OpenRead(filename))
            {
               md5Value = CalculateMD5String(fileStream);
               fileStream.Close();
               fileStream.Dispose();
            }
         }

         return md5Value;
      }

      /// <summary>
      /// Method to generate the md5 string format.
      /// Base64 string could be used by <see cref="Convert.FromBase64String(string)"/>
      /// </summary>
      /// <param name="filename">Name and path of a file</param>
      /// <param name="md5HashValueAsBase64">The md5 hash value base64 convrted</param>
      /// <returns>MD5 Hash string</returns>
      public static string CalculateMD5String(string filename, out string md5HashValueAsBase64)
      {
         byte[] hashValue = null;
         string md5Value = string.Empty;

         // Assigned first so the out value is set even when the file is missing and both results
         // stay empty.
         md5HashValueAsBase64 = string.Empty;
         hashValue = CalculateMD5Value(filename);
         if (hashValue != null && hashValue.Length > 0)
         {
            md5Value = BitConverter.ToString(hashValue).Replace("-", string.Empty).ToLower();
            // The same 16 bytes in Base64 take 24 characters, ending in two "=" padding signs.
            md5HashValueAsBase64 = Convert.ToBase64String(hashValue);
         }

         return md5Value;
      }
      #endregion
   }
}
