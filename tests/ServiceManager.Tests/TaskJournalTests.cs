using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class TaskJournalTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer standIn;

        public TaskJournalTests(StandInServer standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void JournalRecordsACallItsProgressAndItsCancel()
        {
            // A server that takes the call and never answers, so the call runs until it is cancelled.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var accepted = new List<Socket>();
            silent.BeginAcceptSocket(r => accepted.Add(silent.EndAcceptSocket(r)), null);
            try
            {
                var server = new ServerConnect { ServerName = "Slow", Url = standIn.Url, LoginName = "admin", Password = "secret", SavePassword = true };
                StandInLogin.Login(server);
                server.Url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;

                var journal = new TaskJournalCtrl();
                TaskJournalManager.Instance.InitTaskJournalWindow(journal);
                var call = new CasinoServiceMethodCall(new MethodId("getActiveQueries", ServiceType.Report), server);
                var started = new ManualResetEventSlim();
                var failed = new ManualResetEventSlim();
                call.CallStarted += c => started.Set();
                call.CallFailed += c => failed.Set();
                call.StartAsync();
                Assert.True(started.Wait(TimeSpan.FromSeconds(30)));

                // Each tick of the main timer shows the new calls, then counts their running time.
                MainManager.Instance.Tick();
                Assert.Equal("Execution;getActiveQueries", Shown(journal, "popupContainerEdit"));
                Assert.Equal("Execution tasks: 1, faults: 0", Shown(journal, "label"));

                TaskJournalManager.Instance.CancelTask(call.CallId);
                Assert.True(failed.Wait(TimeSpan.FromSeconds(30)));
                // The call's thread records the abort, on its own thread; its server session records
                // the abort too (twice) or, when the cancelled request returns first (as once the
                // report service's proxy is built), the request's error. The journal reads the list
                // once all are in.
                Assert.True(SpinWait.SpinUntil(() => call.ErrorList.Count == 3
                    || call.ErrorList.Count == 2 && !call.ErrorList.All(e => e is ThreadAbortException), TimeSpan.FromSeconds(30)));
                MainManager.Instance.Tick();

                Assert.Equal("Fault;getActiveQueries", Shown(journal, "popupContainerEdit"));
                Assert.Equal("Execution tasks: 0, faults: 1", Shown(journal, "label"));
                Assert.Contains(call.ErrorList, e => e is ThreadAbortException);
            }
            finally
            {
                silent.Stop();
                foreach (var socket in accepted)
                    socket.Close();
            }
        }

        private static string Shown(TaskJournalCtrl journal, string control) => journal.Controls.Find(control, true).Single().Text;
    }
}
