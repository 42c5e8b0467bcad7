/*
 * Tests PreferenceManager's storage of tree presets and grid layouts, kept per server and per
 * explorer. Values saved by SavePrefs are read back after the cache is cleared, and are absent for
 * another explorer or another server. A cleared layout stays cleared after a reload. A damaged
 * tables file is renamed to a .bak copy and read as absent. PreferenceCleaner removes grid
 * settings but leaves tree presets. Each test uses a new ServerConnect, whose GUID goes into the
 * file names, so tests do not see each other's files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class PreferenceManagerTests
    {
        private const string Explorer = "Player Explorer";

        /// <summary>
        /// Example: "Player Explorer" with GUID g gives "player_explorer_g.tables" plus the
        /// preferences extension in the config root. Spaces become underscores first, then the
        /// whole name, GUID included, is lowercased.
        /// </summary>
        private static string TablesFile(ServerConnect server) =>
            Path.Combine(ConfigManager.Instance.RootDir, $"{Explorer}_{server.GUID}".Replace(" ", "_").ToLower() + ".tables" + AppConstants.PreferencesExtension);

        /// <summary>Keeps a tree preset and a grid layout of one explorer of the server, as an explorer does on open and save.</summary>
        private static void SavePrefs(ServerConnect server)
        {
            var prefs = PreferenceManager.Instance;
            // Nothing may be stored yet, so the server is a fresh one and the reads below can only
            // find what this method saves.
            Assert.Null(prefs.LoadTreesPrefs(server, Explorer));
            Assert.Null(prefs.LoadTablePrefs(server, Explorer, "players"));
            prefs.SaveTreePrefs(server, Explorer, "players", new TreeNodeWrapper { Name = "Big winners", Data = new MemoryStream(new byte[] { 1, 2, 3 }) });
            prefs.SaveTablePrefs(server, Explorer, "players", new StoreItem("1.0.0.0", "players") { ViewId = "CARD" });
            // Clearing the cache makes later loads read the files, so the tests check what was
            // written, not what was kept in memory.
            prefs.ClearCache(server);
        }

        [Fact]
        public void PresetAndLayoutAreKeptPerServerAndExplorerAndRestored()
        {
            var server = new ServerConnect();
            SavePrefs(server);

            var trees = PreferenceManager.Instance.LoadTreesPrefs(server, Explorer);
            Assert.Equal("Big winners", trees["players"].Name);
            // ToArray copies the whole stream, independent of its position.
            Assert.Equal(new byte[] { 1, 2, 3 }, trees["players"].Data.ToArray());
            Assert.Equal("CARD", PreferenceManager.Instance.LoadTablePrefs(server, Explorer, "players").ViewId);

            // Another explorer of the server and another server have their own.
            Assert.Null(PreferenceManager.Instance.LoadTreesPrefs(server, "Agent Explorer"));
            var other = new ServerConnect();
            Assert.Null(PreferenceManager.Instance.LoadTreesPrefs(other, Explorer));
            Assert.Null(PreferenceManager.Instance.LoadTablePrefs(other, Explorer, "players"));
        }

        [Fact]
        public void AClearedLastLayoutStaysClearedAfterAReload()
        {
            var server = new ServerConnect();
            SavePrefs(server);
            Assert.NotNull(PreferenceManager.Instance.LoadTablePrefs(server, Explorer, "players"));

            PreferenceManager.Instance.ClearTablePrefs(server, Explorer, "players");
            // With the cache cleared, the next load reads the file, so the clear must have been
            // written there.
            PreferenceManager.Instance.ClearCache(server);

            Assert.Null(PreferenceManager.Instance.LoadTablePrefs(server, Explorer, "players"));
        }

        [Fact]
        public void ADamagedFileIsSetAsideAsBak()
        {
            var server = new ServerConnect();
            SavePrefs(server);
            // Replaces the layout file with content that cannot be read as preferences.
            File.WriteAllText(TablesFile(server), "damaged");

            Assert.Null(PreferenceManager.Instance.LoadTablePrefs(server, Explorer, "players"));

            Assert.False(File.Exists(TablesFile(server)));
            // The copy is named like the original with "_", some suffix and ".bak", and Single
            // requires exactly one such file.
            string bak = Directory.GetFiles(ConfigManager.Instance.RootDir, Path.GetFileName(TablesFile(server)) + "_*.bak").Single();
            Assert.Equal("damaged", File.ReadAllText(bak));
        }

        [Fact]
        public void PreferenceCleanerResetsTheGridSettings()
        {
            var server = new ServerConnect { ServerName = "Cleaned" };
            SavePrefs(server);
            var shown = new List<System.Windows.Forms.Form>();

            // One MessageDialog shown by the clean-up is closed; the flags passed are the ones
            // under test here.
            Dialogs.Answer(() => { PreferenceCleaner.CleanUp(new List<ServerConnect> { server }, false, true); return true; },
                Dialogs.Close<MessageDialog>(shown));

            Assert.Single(shown);
            Assert.False(File.Exists(TablesFile(server)));
            Assert.Null(PreferenceManager.Instance.LoadTablePrefs(server, Explorer, "players"));
            // The tree preset survives, so only grid settings were reset.
            Assert.Equal("Big winners", PreferenceManager.Instance.LoadTreesPrefs(server, Explorer)["players"].Name);
        }
    }
}
