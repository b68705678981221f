/*
 * Reads and writes string values under HKEY_CURRENT_USER, in the program's base key or in one of
 * the RegKey subkeys below it.
 */
using Microsoft.Win32;

namespace Util
{
    public static class RegistryHelper
    {
        private const string BaseKey = "Software\\C1\\VelmeNix Euro";

        /// <summary>
        /// Base maps to the key itself; any other member appends its enum name, so RegKey.Paths
        /// gives the base path followed by \Paths.
        /// </summary>
        private static string SubKeyPath(RegKey key)
        {
            return key == RegKey.Base ? BaseKey : BaseKey + "\\" + key;
        }

        /// <summary>
        /// Reads a value below HKEY_CURRENT_USER; a missing key or value gives "".
        /// </summary>
        public static string GetValue(string name, string subKeyPath)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(subKeyPath))
            {
                object value = regKey?.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }

        public static string GetValue(string name, RegKey key)
        {
            return GetValue(name, SubKeyPath(key));
        }

        public static void SetValue(string name, string value, RegKey key)
        {
            // CreateSubKey opens the key or creates it when it is missing, so a first write needs
            // no setup. A null value is stored as an empty string.
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(SubKeyPath(key)))
            {
                regKey.SetValue(name, value ?? "");
            }
        }
    }
}
