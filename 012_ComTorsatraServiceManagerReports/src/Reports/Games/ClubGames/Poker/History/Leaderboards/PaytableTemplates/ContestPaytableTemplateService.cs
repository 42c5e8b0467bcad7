/*
 * Saves one contest paytable template to the server and reports the outcome back on the WPF UI
 * thread. The stored template is the result of Clone() on the passed one, and Paytable returns
 * that stored instance rather than the caller's object. Save() sends the template's transport form
 * in an asynchronous call. SaveCompleted then hands OnSaveCompleted a success flag and the
 * server's returned template, which is null when the call did not load.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class ContestPaytableTemplateService
    {
        private readonly ContestPaytableTemplate paytable;
        private readonly IServer server;

        public ContestPaytableTemplateService(IServer server)
            : this(new ContestPaytableTemplate(), server)
        {
        }

        public ContestPaytableTemplateService(ContestPaytableTemplate paytable, IServer server)
        {
            this.paytable = paytable.Clone();
            this.server = server;
        }

        public ContestPaytableTemplate Paytable
        {
            get { return paytable; }
        }

        public IServer Server
        {
            get { return server; }
        }

        /// <summary>
        /// Set this before calling Save(). If it is still null when the reply arrives, the result
        /// is dropped.
        /// </summary>
        public Action<bool, ContestPaytableTemplate> OnSaveCompleted { get; set; }

        public void Save()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CONTEST_PAYOUT_TEMPLATE, server,
                new object[] { paytable.CreateTransport() },
                typeof(ContestPaytableTemplate),
                SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            ContestPaytableTemplate contestPaytableTemplate = null;

            if (eventArgs.IsLoaded)
            {
                contestPaytableTemplate =
                    eventArgs.Objects.Cast<ContestPaytableTemplate>().First();
            }

            if (OnSaveCompleted != null)
            {
                // Dispatcher.Invoke runs the handler synchronously on the application's dispatcher
                // thread, so handlers may update bound UI directly.
                System.Windows.Application.Current.Dispatcher.Invoke(
                    OnSaveCompleted, eventArgs.IsLoaded, contestPaytableTemplate);
            }
        }
    }
}
