/*
 * Backs the dialog that sets a starting stack for one or more tournament tickets. The constructor
 * captures the ticket ids, the initial stack and the repository, and derives the ticket count
 * flags once. StartingStack is the only edited value: it raises change notification, is checked by
 * ValidateProperty, and Save sends it together with the captured ids through the repository. After
 * the call, OnSave gets the load flag and any server logic errors are shown to the user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack
{
    class StartingStackViewModel : AsyncSaveViewModel
    {
        /// <summary>
        /// The same collection is sent on Save; the view model does not copy it.
        /// </summary>
        readonly ICollection<BLBaseGUID> ticketIds;
        decimal startingStack;
        readonly StartingStackRepository repository;

        public StartingStackViewModel(ICollection<BLBaseGUID> ticketIds, decimal startingStack, StartingStackRepository repository)
        {
            this.ticketIds = ticketIds;
            this.startingStack = startingStack;
            this.repository = repository;
            // The count and the many-tickets flag are computed only here, so changes made later to
            // the collection do not update them; e.g. 3 ids give TicketsCount 3 and IsManyTickets
            // true.
            TicketsCount = ticketIds.Count;
            IsManyTickets = TicketsCount > 1;
        }

        #region Bindable

        public bool IsManyTickets { get; set; }

        public int TicketsCount { get; set; }

        #region StartingStack

        public decimal StartingStack
        {
            get => startingStack;
            set => SetPropertyValue(ref startingStack, value);
        }
        #endregion // StartingStack

        #endregion // Bindable

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(StartingStack))
            {
                // The check is equality with 0: a value of 0 gives the error, while 1500 gives
                // none.
                if (StartingStack == 0)
                {
                    yield return new ValidationError("Starting chips stack must be a positive integer", false);
                }
            }
        }

        protected override async Task Save()
        {
            AsyncCallEventArgs asyncCallEventArgs = await repository.SetTournamentTicketsStartingStack(ticketIds, StartingStack);
            // OnSave is told the outcome before any logic errors are displayed, so errors are
            // still shown when IsLoaded is false.
            OnSave(asyncCallEventArgs.IsLoaded);
            if (asyncCallEventArgs.LogicErrors.Any())
                GUIUtils.ShowLogicErrorMessages(asyncCallEventArgs.LogicErrors);
        }
    }
}
