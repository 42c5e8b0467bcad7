/*
 * Wraps a cell that holds several subcells, building each through the shared factory and
 * collecting the distinct action names found among the action subcells, in first-seen order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class MultiRowCellViewModel : CellViewModel
    {
        public MultiRowCellViewModel(BLMultiRowCell multiRowCell, CellViewModelFactory factory) : base(multiRowCell)
        {
            // Subcells are built eagerly here, so a nested multi-row cell recurses through the
            // factory at this point.
            Subcells = new ObservableCollection<CellViewModel>(multiRowCell.Subcells.Select(factory.Create));

            var actionNames = Subcells
                .Where(cell => cell is ActionCellViewModel)
                .Select(cell => ((ActionCellViewModel)cell).Name)
                .Distinct(new ActionNameComparer());
            ActionNames = new ObservableCollection<ActionName>(actionNames);
        }

        public ObservableCollection<CellViewModel> Subcells { get; }

        public ObservableCollection<ActionName> ActionNames { get; }

        /// <summary>
        /// False when no subcell is an action cell.
        /// </summary>
        public bool HasActionNames => ActionNames.Count > 0;

        /// <summary>
        /// Names count as equal when their Full text matches, and two null names also count as
        /// equal.
        /// </summary>
        private class ActionNameComparer : IEqualityComparer<ActionName>
        {
            public bool Equals(ActionName first, ActionName next)
            {
                return first?.Full == next?.Full;
            }

            public int GetHashCode(ActionName obj)
            {
                return obj.Full.GetHashCode();
            }
        }
    }
}
