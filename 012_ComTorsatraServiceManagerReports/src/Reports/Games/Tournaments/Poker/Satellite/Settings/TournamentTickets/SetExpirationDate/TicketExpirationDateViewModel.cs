/*
 * Holds the expiration date being edited for a fixed list of ticket IDs and saves it through
 * TicketService. The date is kept in local time and checked against the local current moment; the
 * service converts it to UTC on save. TicketCount and IsManyTickets are set once, from the ID
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    internal class TicketExpirationDateViewModel : AsyncSaveViewModel {
        private readonly TicketService service;
        private readonly IReadOnlyList<BLBaseGUID> ticketIds;

        private DateTime expirationDate;
        private bool isManyTickets;
        private int ticketCount;

        public TicketExpirationDateViewModel(TicketService service,
            IReadOnlyList<BLBaseGUID> ticketIds, DateTime expirationDate) {
            this.service = service;
            this.ticketIds = ticketIds;
            ExpirationDate = expirationDate;
            TicketCount = ticketIds.Count;
            // True only for more than one ticket: 3 IDs give TicketCount 3 and IsManyTickets true,
            // while 1 ID gives false.
            IsManyTickets = TicketCount > 1;
        }

        public DateTime ExpirationDate {
            get => expirationDate;
            set => SetPropertyValue(ref expirationDate, value);
        }

        public bool IsManyTickets {
            get => isManyTickets;
            set => SetPropertyValue(ref isManyTickets, value);
        }

        public int TicketCount {
            get => ticketCount;
            set => SetPropertyValue(ref ticketCount, value);
        }

        protected override async Task Save() {
            // OnSave receives the IsLoaded flag from the call result.
            OnSave((await service.SetTicketExpirationDate(ticketIds, ExpirationDate)).IsLoaded);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
            // Only ExpirationDate is checked; a date earlier than the local now yields an error,
            // and a date equal to it passes.
            if (propertyName == nameof(ExpirationDate)
                && ExpirationDate < TimeZoneManager.Instance.GetLocalNow()) {
                yield return new ValidationError("Expiration date must be greater than the current moment");
            }
        }
    }
}
