/*
 * Prepares one game machine's waiting list for display by pairing each waiting gamer with a queue
 * position.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList {
    internal class GameMachineWaitingListViewModel : BaseLoadingViewModel {
        public GameMachineWaitingListViewModel(string gameMachineName, IReadOnlyList<BLGamer> waitingGamers) {
            this.GameMachineName = gameMachineName;
            // Positions are 1-based and follow the given order: the first gamer gets 1 and the
            // third gets 3. ToList copies the sequence once, so later changes to the source list
            // are not seen.
            this.WaitingGamers = waitingGamers.Select((gamer, index) => new WaitingGamerViewModel(gamer, index + 1)).ToList();
        }

        public string GameMachineName { get; }
        public IReadOnlyList<WaitingGamerViewModel> WaitingGamers { get; }
    }
}
