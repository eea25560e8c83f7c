/*
 * Runs DialogRegistry against the real registry. It first saves the game's two folder values and
 * the places bar's first two entries, then sets known values. It checks that SetPlaceBar writes
 * the folders and that RestorePlaceBar puts back the earlier entries, deleting one that was
 * absent. A finally block puts every saved value back. Writing under HKEY_LOCAL_MACHINE needs
 * rights to that hive.
 */
using Microsoft.Win32;
using s11Editor.Common;
using Xunit;

namespace s11Editor.Tests
{
    public class DialogRegistryTests
    {
        private const string Game = @"SOFTWARE\s11Game";
        private const string PlacesBar = @"Software\Microsoft\Windows\CurrentVersion\Policies\comdlg32\Placesbar";

        /// <summary>
        /// CreateSubKey opens the key or makes it when it is missing, so a missing value reads as
        /// null instead of failing.
        /// </summary>
        private static object Get(RegistryKey hive, string key, string name)
        {
            using (RegistryKey k = hive.CreateSubKey(key))
            {
                return k.GetValue(name);
            }
        }

        /// <summary>
        /// Null deletes the name, since SetValue rejects null; this is how a value that was absent
        /// before is restored.
        /// </summary>
        private static void Set(RegistryKey hive, string key, string name, object value)
        {
            using (RegistryKey k = hive.CreateSubKey(key))
            {
                if (value == null)
                    k.DeleteValue(name, false);
                else
                    k.SetValue(name, value);
            }
        }

        [Fact]
        public void PlacesBarShowsTheGameFoldersOnlyWhileADialogIsOpen()
        {
            object[] kept = { Get(Registry.LocalMachine, Game, "InstallPath"), Get(Registry.LocalMachine, Game, "MyLocalPath"),
                Get(Registry.CurrentUser, PlacesBar, "Place0"), Get(Registry.CurrentUser, PlacesBar, "Place1") };
            try
            {
                Set(Registry.LocalMachine, Game, "InstallPath", "/game");
                Set(Registry.LocalMachine, Game, "MyLocalPath", "/user");
                Set(Registry.CurrentUser, PlacesBar, "Place0", "/before");
                // Place1 starts absent, so RestorePlaceBar has to delete it rather than leave
                // /user behind.
                Set(Registry.CurrentUser, PlacesBar, "Place1", null);
                Assert.Equal("/game", DialogRegistry.GetInstallDirectory());

                DialogRegistry dr = new DialogRegistry();
                dr.SetPlaceBar();
                Assert.Equal("/game", Get(Registry.CurrentUser, PlacesBar, "Place0"));
                Assert.Equal("/user", Get(Registry.CurrentUser, PlacesBar, "Place1"));
                dr.RestorePlaceBar();
                Assert.Equal("/before", Get(Registry.CurrentUser, PlacesBar, "Place0"));
                Assert.Null(Get(Registry.CurrentUser, PlacesBar, "Place1"));

                // The key stays but the value is gone, so GetGameValue falls back to its empty
                // default.
                Set(Registry.LocalMachine, Game, "InstallPath", null);
                Assert.Equal("", DialogRegistry.GetInstallDirectory());
            }
            finally
            {
                Set(Registry.LocalMachine, Game, "InstallPath", kept[0]);
                Set(Registry.LocalMachine, Game, "MyLocalPath", kept[1]);
                Set(Registry.CurrentUser, PlacesBar, "Place0", kept[2]);
                Set(Registry.CurrentUser, PlacesBar, "Place1", kept[3]);
            }
        }
    }
}
