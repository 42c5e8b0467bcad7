/*
 * Exercises two player tools. The inactivity settings are built through a non-public constructor
 * from loaded settings and from a server whose session data Server has cached, then turned back
 * into transport. The pseudonyms import is pointed at a temporary folder holding a file that is no
 * image, saved, and polled until it reports an error or finishes verification.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The player explorer's settings and tools, worked the way their windows work them.</summary>
    public class PlayerSettingsTests
    {
        [Fact]
        public void SavedInactivitySettingsKeepTheEmailTemplatesTheyWereLoadedWith()
        {
            var loaded = new TPlayersInactivitySettings { lockAccountEmailTemplateId = new TGuid { value = "0-5" } };
            // The type is resolved by full name, throwing if it is absent, and built through its
            // non-public constructor from the loaded settings and the cached server.
            var settings = Activator.CreateInstance(typeof(BLSessionData).Assembly.GetType(
                    "Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings.BLPlayersInactivitySettingsEditable", true),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { loaded, Server() }, null);

            var saved = (TPlayersInactivitySettings)settings.GetType().GetMethod("CreateTransport").Invoke(settings, null);

            // The ?. makes a lost template id fail the comparison instead of throwing.
            Assert.Equal("0-5", saved.lockAccountEmailTemplateId?.value);
        }

        [Fact]
        public void AFileThatIsNoImageStopsThePseudonymsImportAtValidation()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "nick.png"), "not an image");
                var import = new PseudonymsViewModel(new PseudonymsService(new ServerConnect { ServerName = "Pseudonyms", Url = "http://127.0.0.1/pseudonyms" }));
                import.Load();
                import.FolderPath = folder;

                import.SaveCommand.ExecuteAsync(null).Wait();

                // SpinUntil polls until either flag is set and returns false after 30 seconds, so
                // a hang fails here; VerificationComplete being false then means validation
                // stopped the import.
                Assert.True(SpinWait.SpinUntil(() => import.HasError || import.VerificationComplete, TimeSpan.FromSeconds(30)));
                Assert.False(import.VerificationComplete);
            }
            finally
            {
                // Runs even when an assertion fails, removing the folder and its file.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A server with the session data the stand-in serves and a comp points wallet, cached as a login caches it.</summary>
        private static IServer Server()
        {
            var server = new ServerConnect { ServerName = "Player settings", Url = "http://127.0.0.1/player-settings" };
            var served = ServedSessionData.Load();
            // Adds a points wallet in the first served wallet's currency, so the served data must
            // hold at least one wallet type.
            served.walletTypes = served.walletTypes.Concat(new[] { new TWalletType { guid = new TGuid { value = "0-40" }, name = "Comp points", currency = served.walletTypes[0].currency, points = true } }).ToArray();
            ServedSessionData.Cache(server, served);
            return server;
        }
    }
}
