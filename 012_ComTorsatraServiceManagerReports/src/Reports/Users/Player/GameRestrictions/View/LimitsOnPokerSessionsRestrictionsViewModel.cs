/*
 * View model for the poker-session limits view. It turns a
 * `LimitsOnPokerSessionsRestrictionEditable` into three read-only rows and offers an async remove
 * command. The command asks `GameRestrictionsService` to remove the restriction; only on success
 * does it empty the rows and disable further removal.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions.View
{
    internal class LimitsOnPokerSessionsRestrictionsViewModel : BaseViewModel
    {
        private readonly LimitsOnPokerSessionsRestrictionEditable limitsOnPokerSessions;
        private readonly GameRestrictionsService service;
        private ObservableCollection<LimitsOnPokerSessionsRestrictionsRow> items;
        private bool canRemove;

        public LimitsOnPokerSessionsRestrictionsViewModel(
            LimitsOnPokerSessionsRestrictionEditable limitsOnPokerSessions, IFormatProvider formatProvider, GameRestrictionsService service)
        {
            this.limitsOnPokerSessions = limitsOnPokerSessions;
            this.service = service;
            IsReadOnly = true;
            FormatProvider = formatProvider;
            RemoveCommand = new AsyncCommand(Remove);
            // Removal needs both a loss amount and a loss period. A null restriction gives false
            // through the `== true` comparison. For example, an amount of 100 with no period gives
            // false.
            CanRemove = limitsOnPokerSessions?.LossAmount.HasValue == true && limitsOnPokerSessions.LossPeriod.HasValue;
            // A null restriction yields an empty grid with removal disabled.
            if (limitsOnPokerSessions == null)
            {
                Items = new ObservableCollection<LimitsOnPokerSessionsRestrictionsRow>();
                return;
            }
            // During cooldown the Remaining row gets null for the loss period instead of
            // `LossPeriodLeft`.
            long? left = limitsOnPokerSessions.Cooldown ? null : limitsOnPokerSessions.LossPeriodLeft;
            // Row order is Current limit, Remaining, then Set on. The last row uses the date-only
            // constructor.
            Items = new ObservableCollection<LimitsOnPokerSessionsRestrictionsRow>
            {
                new LimitsOnPokerSessionsRestrictionsRow(
                    "Current limit", limitsOnPokerSessions.LossAmount, limitsOnPokerSessions.LossPeriod, limitsOnPokerSessions.CooldownPeriod),
                new LimitsOnPokerSessionsRestrictionsRow(
                    "Remaining", limitsOnPokerSessions.LossAmountLeft, left, limitsOnPokerSessions.CooldownPeriodLeft),
                new LimitsOnPokerSessionsRestrictionsRow("Set on", limitsOnPokerSessions.SetOnDate)
            };
        }

        public ObservableCollection<LimitsOnPokerSessionsRestrictionsRow> Items 
        { 
            get => items;
            set => SetPropertyValue(ref items, value);
        }

        public IFormatProvider FormatProvider { get; }

        public ICommand RemoveCommand { get; }

        public bool CanRemove
        { 
            get => canRemove;
            set => SetPropertyValue(ref canRemove, value);
        }

        private async Task Remove()
        {
            // A false result leaves the rows and `CanRemove` unchanged. On success, clearing keeps
            // the row labels.
            if (await service.RemoveLimitsOnPokerSessionsRestriction(limitsOnPokerSessions))
            {
                foreach (var item in Items)
                {
                    item.Clear();
                }
                CanRemove = false;
            }
        }
    }
}
