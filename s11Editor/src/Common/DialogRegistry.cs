using System;
using Microsoft.Win32;

namespace s11Editor.Common
{
    /// <summary>
    /// The game's folders, as its installer writes them under HKEY_LOCAL_MACHINE\SOFTWARE\s11Game
    /// (InstallPath and MyLocalPath), and the common dialogs' places bar that shows them.
    /// </summary>
    public class DialogRegistry
    {
        private const string GameKey = @"SOFTWARE\s11Game";
        private const string PlacesBarKey = @"Software\Microsoft\Windows\CurrentVersion\Policies\comdlg32\Placesbar";

        private object[] _places = new object[2];

        /// <summary>
        /// The game's install folder, or String.Empty when it is not installed.
        /// </summary>
        public static string GetInstallDirectory()
        {
            return GetGameValue("InstallPath");
        }

        /// <summary>
        /// The game's folder for the user's own data, or String.Empty when it is not installed.
        /// </summary>
        public static string GetMyLocalDirectory()
        {
            return GetGameValue("MyLocalPath");
        }

        private static string GetGameValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(GameKey))
            {
                if (key == null)
                    return String.Empty;
                return key.GetValue(name, String.Empty).ToString();
            }
        }

        /// <summary>
        /// Puts the two folders into the places bar, keeping what stood there before.
        /// </summary>
        public void SetPlaceBar()
        {
            string[] folders = new string[] { GetInstallDirectory(), GetMyLocalDirectory() };
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PlacesBarKey))
            {
                for (int i = 0; i < folders.Length; i++)
                {
                    _places[i] = key.GetValue("Place" + i);
                    if (folders[i] != String.Empty)
                        key.SetValue("Place" + i, folders[i]);
                }
            }
        }

        /// <summary>
        /// Puts back the places bar that SetPlaceBar found.
        /// </summary>
        public void RestorePlaceBar()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PlacesBarKey))
            {
                for (int i = 0; i < _places.Length; i++)
                {
                    if (_places[i] == null)
                        key.DeleteValue("Place" + i, false);
                    else
                        key.SetValue("Place" + i, _places[i]);
                }
            }
        }
    }
}
