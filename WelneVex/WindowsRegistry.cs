/*
 * Reads and changes Windows registry keys and values addressed by full text paths such as
 * "HKEY_CURRENT_USER\Control Panel". GetMainKey maps the first path segment to one of five
 * predefined root keys, and GetSubKey strips that root name and opens the rest below it, returning
 * null on failure. All path-based methods start from GetSubKey: the readers open keys read-only,
 * while SetValue and the delete methods open them writable, act on a child value or key, close the
 * key and report success as a bool.
 */
using System;
using Microsoft.Win32;

namespace WelneVex
{
    public class WindowsRegistry
    {
        /// <summary>
        /// Separator between path segments; GetMainKey and GetSubKey split paths on it.
        /// </summary>
        public const char    pathDelimiter = '\\';

        private const string regMainKeyClassesRoot = "HKEY_CLASSES_ROOT";
        private const string regMainKeyCurrentUser = "HKEY_CURRENT_USER";
        private const string regMainKeyLocalMachine = "HKEY_LOCAL_MACHINE";
        private const string regMainKeyUsers = "HKEY_USERS";
        private const string regMainKeyCurrentConfig = "HKEY_CURRENT_CONFIG";

        // examples of registry path and names
        //
        // HKEY_CURRENT_USER\System::Keyboard
        // HKEY_CURRENT_USER\Control Panel::Keyboard
        // HKEY_CURRENT_USER\Control Panel\Bluetooth::LE Operating Mode
        // HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\.NETFramework\v4.0.30319::InstallPath
        // HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM::COM3

        // get main key from registry path
        public static RegistryKey GetMainKey(string pathName)
        {
            RegistryKey Result = null;

            if (pathName != null && pathName.Length > 0)
            {
                // A path without a delimiter splits into itself, so a bare root name such as
                // "HKEY_USERS" still matches.
                string[] valueArray = pathName.Split(pathDelimiter);
                if (valueArray.Length >= 1)
                {
                    // e.g. HKEY_CURRENT_USER
                    pathName = valueArray[0].ToString();
                }

                // Upper-casing makes the match case-insensitive, e.g.
                // "hkey_local_machine\SOFTWARE" gives Registry.LocalMachine; an unknown root
                // leaves Result null.
                pathName = pathName.ToUpper();

                switch (pathName)
                {
                    case regMainKeyClassesRoot:
                        Result = Registry.ClassesRoot;
                        break;
                    case regMainKeyCurrentUser:
                        Result = Registry.CurrentUser;
                        break;
                    case regMainKeyLocalMachine:
                        Result = Registry.LocalMachine;
                        break;
                    case regMainKeyUsers:
                        Result = Registry.Users;
                        break;
                    case regMainKeyCurrentConfig:
                        Result = Registry.CurrentConfig;
                        break;
                }
            }

            return Result;
        }

        // get sub path from registry path
        public static RegistryKey GetSubKey(string pathName)
        {
            RegistryKey Result = null;

            // Opens a full path read-only, resolving the root from its first segment.
            Result = GetSubKey(null, pathName, true, false);

            return Result;
        }

        // get sub path from registry path
        public static RegistryKey GetSubKey(string pathName, bool writable)
        {
            RegistryKey Result = null;

            Result = GetSubKey(null, pathName, true, writable);

            return Result;
        }

        /* GetSubKey *******
        * Parameter:  
        * registryKey:   this parameter accepts the main key
        *                known as HKEY_CURRENT_USER, HKEY_LOCAL_MACHINE or Registry.CurrentUser, Registry.LocalMachine ...
        * keyName:       this parameter accepts a string key name of the sub key we are looking for.
        *                Additionally, the parameter allowFullpath needs to be set accordingly
        * allowFullpath: this parameter allows the evaluation of a full registry path
        *                If this parameter is set to FALSE then only the first segment of a given registry path is kept
        *                e.g. HKEY_CURRENT_USER
        * Return:        The function returns a Registry key object corresponding to the sub key.
        */
        public static RegistryKey GetSubKey(RegistryKey registryKey, string keyName, bool allowFullpath, bool writable)
        {
            RegistryKey Result = null;

            if (keyName != null && keyName.Length > 0)
            {
                string[] valueArray;
                string mainKeyName;

                // With allowFullpath false only the first segment survives; without a registryKey
                // that segment is the root itself, which leaves an empty sub path and a null
                // result, while with a registryKey it opens just that first child.
                if (allowFullpath == false)
                {
                    valueArray = keyName.Split(pathDelimiter);
                    if (valueArray.Length >= 1)
                    {
                        // e.g. HKEY_CURRENT_USER
                        keyName = valueArray[0].ToString();
                    }
                }

                // A caller-supplied registryKey treats keyName as relative to it; only a null
                // registryKey makes the root name get parsed and stripped.
                if (registryKey == null)
                {
                    registryKey = GetMainKey(keyName);
                    // A root's Name is its full name, e.g. "HKEY_CURRENT_USER" with 17 characters;
                    // for "HKEY_CURRENT_USER\Control Panel\Bluetooth" the Substring skips 17 plus
                    // 1 delimiter and keeps "Control Panel\Bluetooth". A path that is only the
                    // root name becomes empty, so nothing is opened and null is returned.
                    if (registryKey != null)
                    {
                        // e.g. HKEY_CURRENT_USER
                        mainKeyName = registryKey.Name.ToString();

                        // cut the main key name from the keyName parameter
                        keyName = keyName.Length > mainKeyName.Length ? keyName.Substring(mainKeyName.Length + 1, keyName.Length - mainKeyName.Length - 1) : string.Empty;
                    }
                }

                try
                {
                    // OpenSubKey returns null for a missing key, and exceptions such as denied
                    // access are swallowed, so callers get null in both cases. A returned key is
                    // open and belongs to the caller, who can close it with CloseRegistryKey.
                    if (registryKey != null && keyName != null && keyName.Length > 0)
                    {
                        Result = registryKey.OpenSubKey(keyName, writable);
                    }
                }
                catch
                {
                    // do nothing
                }
            }

            return Result;
        }

        public static bool SubKeyExists(string pathName)
        {
            bool Result = false;

            RegistryKey key = null;

            // True only when the key opens for reading; a key that exists but cannot be read
            // counts as absent.
            key = GetSubKey(pathName);
            if (key != null)
            {
                Result = true;
            }

            return Result;
        }

        public static int GetSubKeyCount(RegistryKey registryKey)
        {
            int Result = 0;

            if (registryKey != null)
            {
                // Counts direct children only.
                Result = registryKey.SubKeyCount;
            }

            return Result;
        }

        public static int GetSubKeyCount(string pathName)
        {
            int Result = 0;

            RegistryKey key = null;

            // Yields 0 both for a key that cannot be opened and for one without children.
            key = GetSubKey(pathName);
            if (key != null)
            {
                Result = GetSubKeyCount(key);
            }

            return Result;
        }

        public static string GetValueAsString(RegistryKey registryKey, string valueName)
        {
            string Result = string.Empty;

            if (registryKey != null)
            {
                try
                {
                    // GetValue returns null for a missing value, and ToString on that throws,
                    // which the catch turns into null. The result is empty for a null key, null
                    // for a missing value and the value's text otherwise, e.g. a DWORD of 1 yields
                    // "1"; a null or empty valueName reads the key's default value.
                    Result = registryKey.GetValue(valueName).ToString();
                }
                catch
                {
                    Result = null;
                }
            }

            return Result;
        }

        public static string GetValueAsString(string pathName, string valueName)
        {
            string Result = string.Empty;

            RegistryKey key = null;

            // A path that cannot be opened gives an empty string, unlike the null from a missing
            // value.
            key = GetSubKey(pathName);
            if (key != null)
            {
                Result = GetValueAsString(key, valueName);
            }

            return Result;
        }

        public static bool SetValue(string pathName, string valueName, string value)
        {
            bool Result = false;

            RegistryKey key = null;

            // The key is not created here, so an absent or unwritable key returns false; a value
            // passed as a string is stored as a string value, overwriting any existing one.
            key = GetSubKey(pathName, true);
            if (key != null)
            {
                try
                {
                    key.SetValue(valueName, value);
                    Result = true;
                }
                catch
                {
                    Result = false;
                }

                // The key opened writable above is closed whether or not the write succeeded,
                // since the catch swallows the exception.
                key.Close();
            }

            return Result;
        }

        public static bool DeleteValue(string pathName, string valueName)
        {
            bool Result = false;

            RegistryKey key = null;

            key = GetSubKey(pathName, true);
            if (key != null)
            {
                try
                {
                    // Throws, and so returns false, when the value does not exist.
                    key.DeleteValue(valueName);
                    Result = true;
                }
                catch
                {
                    Result = false;
                }

                key.Close();
            }

            return Result;
        }

        public static bool DeleteSubKey(string pathName, string valueName)
        {
            bool Result = false;

            RegistryKey key = null;

            key = GetSubKey(pathName, true);
            if (key != null)
            {
                try
                {
                    // Removes the child key named by valueName; it fails when that child is
                    // missing or has children of its own.
                    key.DeleteSubKey(valueName);
                    Result = true;
                }
                catch
                {
                    Result = false;
                }

                key.Close();
            }

            return Result;
        }

        public static bool DeleteSubKeyTree(string pathName, string valueName)
        {
            bool Result = false;

            RegistryKey key = null;

            key = GetSubKey(pathName, true);
            if (key != null)
            {
                try
                {
                    // Removes the child key and everything below it.
                    key.DeleteSubKeyTree(valueName);
                    Result = true;
                }
                catch
                {
                    Result = false;
                }

                key.Close();
            }

            return Result;
        }

        public static void CloseRegistryKey(RegistryKey registryKey)
        {
            if (registryKey != null)
            {
                // Closes a key returned by GetSubKey; null is ignored.
                registryKey.Close();
            }
        }
    }
}
