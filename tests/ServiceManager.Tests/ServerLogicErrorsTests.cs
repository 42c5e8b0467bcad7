/*
 * Checks how LogicErrorUtils turns a server exception with a bracketed error code into the
 * program's message, and how GetError fills named placeholders. Both read the table that
 * ServerLogicErrors.Init loads.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class ServerLogicErrorsTests
    {
        static ServerLogicErrorsTests()
        {
            // MainManager.CompleteInit fills the table once at start.
            ServerLogicErrors.Init();
        }

        /// <summary>
        /// Puts the server text in the inner exception of a ServerException for the given method,
        /// getTournament by default, and returns the converted exception's message.
        /// </summary>
        private static string TextOf(string serverMessage, string method = "getTournament") =>
            LogicErrorUtils.GetExceptionByServerException(
                new ServerException("Internal server error.", method, "Local server", new Exception(serverMessage))).Message;

        [Fact]
        public void ServerErrorCodeBecomesItsTextWithTheServerDetail()
        {
            Assert.Equal("No tournament found.", TextOf("SIRIUS_ERROR [NO_TOURNAMENT_FOUND]"));
            Assert.Equal("Player has exceed the daily limit", TextOf("SIRIUS_ERROR [GAME_RESTRICTION_LIMIT_EXCEEDED] (daily limit)"));
            // This text names the method passed in, so only its start is compared.
            Assert.StartsWith("Method getTournament can't be processed", TextOf("SIRIUS_ERROR [QUERY_TIMED_OUT_ON_WAITING] (busy)"));
        }

        [Fact]
        public void NamedPlaceholdersAreReplacedAndAnUnknownCodeIsReported()
        {
            // The name entry fills the name placeholder in the code's text.
            Assert.Equal("Admin role Cashiers already exists.",
                LogicErrorUtils.GetError("ADMIN_ROLE_ALREADY_EXISTS", new Dictionary<string, object> { { "name", "Cashiers" } }));
            // An unknown code throws TorsatraException instead of returning a message, and the
            // message names the code.
            var error = Assert.Throws<TorsatraException>(() => TextOf("SIRIUS_ERROR [NO_SUCH_CODE]"));
            Assert.Contains("NO_SUCH_CODE", error.Message);
        }
    }
}
