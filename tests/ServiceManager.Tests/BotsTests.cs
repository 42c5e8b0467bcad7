/*
 * Builds user-report bot types by full name through reflection and checks how they read their
 * transports: an empty bot import result, and a gamer whose user type is the one the cached
 * constants mark as bot.
 */
using System;
using System.Collections;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>Bots as the reports read them: the bot import's answer and a bot among the gamers.</summary>
    public class BotsTests
    {
        /// <summary>
        /// Namespace prefix of the user reports; Create appends the relative type name to it.
        /// </summary>
        private const string Users = "Com.Torsatra.ServiceManager.Reports.Reports.Users.";

        [Fact]
        public void ABotFileThatPassesTheCheckWithNoBotsListsNone()
        {
            // An empty import result with no server gives an empty Bots collection, not null.
            var result = Create("Bot.Import.BLCsvImportBotsResult", new TCsvImportBotsResult(), null);

            Assert.Empty((IEnumerable)result.GetType().GetProperty("Bots").GetValue(result));
        }

        [Fact]
        public void ABotIsMarkedInListsButSentBackWithItsOwnNickname()
        {
            var server = new ServerConnect { ServerName = "Bots", Url = "http://127.0.0.1/bots" };
            var served = ServedSessionData.Load();
            // Bot is numbered 5, so the gamer's user type (0,5) below marks it as a bot.
            served.constants.userTypes = new TUserTypes { bot = 5 };
            ServedSessionData.Cache(server, served);

            var gamer = Create("Common.BLGamer", new TGamer { guid = new BLBaseGUID(1, 7).GetGuid(), nickname = "Rob", userType = new BLBaseGUID(0, 5).GetGuid() }, server);

            // The displayed nickname is expected to differ from the one the gamer was read with.
            Assert.NotEqual("Rob", gamer.GetType().GetProperty("Nickname").GetValue(gamer));
            // The transport still carries the nickname exactly as it was read.
            Assert.Equal("Rob", ((TGamer)gamer.GetType().GetMethod("CreateTransport").Invoke(gamer, null)).nickname);
        }

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BLSessionData).Assembly.GetType(Users + type, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
    }
}
