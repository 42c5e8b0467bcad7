using System;
using System.IO;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using StandIn.Server;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The session data the stand-in serves, cached for a server as a login caches it.</summary>
    internal static class ServedSessionData
    {
        public static TSessionData Load() =>
            ServerData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server-data.json")).sessionData;

        public static BLSessionData Cache(IServer server, TSessionData served)
        {
            var sessionData = (BLSessionData)Activator.CreateInstance(typeof(BLSessionData), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { served, server }, null);
            var cache = typeof(BLSessionData).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache");
            cache.GetMethod("AddSessionData").Invoke(cache.GetProperty("Instance").GetValue(null), new object[] { server, sessionData });
            return sessionData;
        }

        /// <summary>The served session data with no games, cached for a server, and the dictionaries handed to the selectors, as the start does.</summary>
        public static BLSessionData CacheWithoutGames(IServer server)
        {
            var served = Load();
            served.gameConfig = new TGamesConfig
            {
                gameMetaTypes = new TGameMetaType[0], games = new TAbstractGame[0], gameTypes = new TGameType[0], remoteSystemGames = new TRemoteSystemGames[0]
            };
            BaseDictionarySelector.SetDictionaryAccessor(AllDictionaries.Instance);
            return Cache(server, served);
        }
    }
}
