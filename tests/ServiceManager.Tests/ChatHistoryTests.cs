/*
 * Checks the request that ChatHistoryRepository.GetTableChatHistory builds, without sending it.
 * The repository type is loaded by name from the Reports assembly. A static CallCreated handler
 * captures each new call and hooks its CallStarted with an action that throws
 * OperationCanceledException. The call therefore fails as it starts, and the awaited result holds
 * that one error. The captured call's method name, parameters and non-public return types are then
 * checked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class ChatHistoryTests
    {
        private const string ChatHistory = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.";

        [Fact]
        public async Task TableChatHistoryAsksForTheTableAndRangeAndReadsGameChatHistories()
        {
            var reports = typeof(BizObjectFactoryInitializer).Assembly;
            // The url is never reached, because the call is stopped as it starts.
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };
            var repository = Activator.CreateInstance(reports.GetType(ChatHistory + "ChatHistoryRepository", true), server);
            var tableId = new BLBaseGUID(7, 1);
            var range = new BLDateTimeRange();
            range.SetRange(new DateTime(2024, 3, 1), new DateTime(2024, 3, 2));
            BaseServiceMethodCall call = null;
            Action<BaseMethodCall> started = _ => throw new OperationCanceledException("Not sent in this test.");
            Action<BaseMethodCall> created = newCall =>
            {
                call = (BaseServiceMethodCall)newCall;
                // The call is stopped as it starts, before it goes out.
                call.CallStarted += started;
            };

            // CallCreated is static, so it is unhooked in finally. Otherwise the handler would
            // stay on calls created by later tests.
            BaseMethodCall.CallCreated += created;
            try
            {
                // The method returns Task<AsyncCallEventArgs>; it is reached by reflection and
                // awaited.
                var result = await (Task<AsyncCallEventArgs>)repository.GetType().GetMethod("GetTableChatHistory")
                    .Invoke(repository, new object[] { tableId, range });
                // Single checks that the cancellation is the only error reported.
                Assert.IsType<OperationCanceledException>(result.Errors.Single());
            }
            finally
            {
                BaseMethodCall.CallCreated -= created;
            }

            Assert.Equal("getGameTableChatHistory", call.Method.Caption);
            Assert.Equal(2, call.Parameters.Length);
            Assert.Same(tableId, call.Parameters[0]);
            // The range goes out as a TDateRange whose start is the From date, 1 March 2024.
            Assert.Equal(new DateTime(2024, 3, 1), Assert.IsType<TDateRange>(call.Parameters[1]).start);
            // ReturnObjectsTypes is non-public and is read by reflection. It must hold only
            // BLGameChatHistory.
            var returnTypes = (System.Collections.Generic.IReadOnlyList<Type>)typeof(BaseServiceMethodCall)
                .GetProperty("ReturnObjectsTypes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(call);
            Assert.Equal(new[] { reports.GetType(ChatHistory + "BLGameChatHistory", true) }, returnTypes);
        }
    }
}
