/*
 * Turns a list of player attributes into an observable collection of PlayerAttributeViewModel
 * items for binding. Each attribute is wrapped in the same order as the input. A null list gives
 * an empty collection rather than a null property.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class PlayerAttributeListViewModel : BaseViewModel
    {
        public PlayerAttributeListViewModel(IReadOnlyList<PlayerAttribute> playerAttributes)
        {
            if (playerAttributes != null)
            {
                // Select is lazy. The ObservableCollection constructor below enumerates it once,
                // so every wrapper is created inside this constructor.
                var playerAttributeListViewModel = playerAttributes
                    .Select(attribute =>
                    {
                        return new PlayerAttributeViewModel(attribute);
                    });

                PlayerAttributeList = new ObservableCollection<PlayerAttributeViewModel>(playerAttributeListViewModel);
            }
            else
            {
                PlayerAttributeList = new ObservableCollection<PlayerAttributeViewModel>();
            }
        }

        /// <summary>
        /// The property is get-only and is set once in the constructor. The collection it holds can
        /// still be changed.
        /// </summary>
        public ObservableCollection<PlayerAttributeViewModel> PlayerAttributeList { get; }
    }
}
