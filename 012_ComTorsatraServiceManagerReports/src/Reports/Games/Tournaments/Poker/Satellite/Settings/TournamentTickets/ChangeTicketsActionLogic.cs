/*
 * Drives the exchange dialog for the chosen tickets. Call builds the money-type options from
 * server features, creates the form, sets its Save delegate to Save and shows it. The form field
 * is shared with the later callbacks, so Call must run first. Save sends one asynchronous
 * conversion request for all tickets. SaveCompleted tells the form how the call ended and shows an
 * error message only for an invalid ticket status.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.ChangeTicketsForm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    internal class ChangeTicketsActionLogic
    {
        private readonly IReadOnlyList<BLTournamentTicket> tickets;
        private readonly IServer server;
        private readonly string caption;
        private readonly FeatureManager featureManager;

        private ChangeTicketsForm form;

        public ChangeTicketsActionLogic(IReadOnlyList<BLTournamentTicket> tickets, IServer server, string formCaption)
        {
            this.tickets = tickets;
            this.server = server;
            this.caption = formCaption;
            featureManager = FeatureManager.Instance;
        }

        public void Call()
        {
            // TM is offered when TOURNAMENT_MONEY is on, and Cash only when CASH_AUTOCONVERSION is
            // off. Example: both features on gives only TM, which the form then shows read-only.
            Dictionary<MoneyType, string> typeValues = new Dictionary<MoneyType, string>(); 
            
            if (featureManager.HasFeature(new Feature(FeatureKeys.TOURNAMENT_MONEY), server))
            {
                typeValues.Add(MoneyType.TM, "Tournament Money");
            }

            if (!FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASH_AUTOCONVERSION), server))
            {
                typeValues.Add(MoneyType.CASH, "Cash");
            }

            form = new ChangeTicketsForm() { Text = caption, Save = Save};

            form.AddMoneyTypes(typeValues);
            form.Show();
        }

        private void Save(MoneyType moneyType)
        {
            // Every ticket passed to the constructor goes in this one request, whatever the form
            // shows.
            TGuid[] selectedTicketGuids = tickets.PrepareGUIDArray();

            switch (moneyType)
            {
                case MoneyType.TM:
                    // Both branches report back through SaveCompleted.
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.CONVERT_TOURNAMENT_TICKETS_TO_TOURNAMENT_MONEY, server, new object[] { selectedTicketGuids }, typeof(BLTournamentTicket), SaveCompleted);
                    break;
                case MoneyType.CASH:
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.CONVERT_TOURNAMENT_TICKETS_TO_CASH, server, new object[] { selectedTicketGuids }, typeof(BLTournamentTicket), SaveCompleted);
                    break;
                default:
                    // Reached only for a MoneyType other than TM and CASH.
                    throw new TorsatraException($"Unknown change ticket money type: {moneyType}");
            }
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The form is told first, so it closes on success or re-enables its button on failure
            // before any error message appears.
            form.OnSave(eventArgs.IsLoaded);

            if (!eventArgs.LogicErrors.Any())
            {
                return;
            }

            // Only the first logic error is examined; other error codes show nothing here.
            var logicError = eventArgs.LogicErrors.First();

            if (logicError.Code == "INVALID_TICKET_STATUS")
            {
                var ticketId = logicError.Parameters.First();

                // With several tickets the message stays generic; with one, it names the ticket
                // from the error's first parameter.
                MessageHelper.ShowErrorMessage(tickets.Count > 1
                        ? Resources.EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_CHANGED_THEIR_STATUS
                        : string.Format(Resources.EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_WAS, ticketId.GetFormatValue()));
            }
        }
    }
}
