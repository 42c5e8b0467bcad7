using System;
using System.Collections;
using System.Reflection;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>Bots as the reports read them: the bot import's answer and a bot among the gamers.</summary>
    public class BotsTests
    {
        private const string Users = "Com.Torsatra.ServiceManager.Reports.Reports.Users.";

        [Fact]
        public void ABotFileThatPassesTheCheckWithNoBotsListsNone()
        {
            var result = Create("Bot.Import.BLCsvImportBotsResult", new TCsvImportBotsResult(), null);

            Assert.Empty((IEnumerable)result.GetType().GetProperty("Bots").GetValue(result));
        }

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BLSessionData).Assembly.GetType(Users + type, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
    }
}
