/*
 * Base view model shared by the poker and Chinese poker hand summaries. Its constructor reads the
 * feature list and the hand's tournament id. If the hand belongs to a tournament, it wires the
 * settings and explorer commands to the tournament. Otherwise it wires the settings command to the
 * table. Derived classes set Description and can react to ConvertToBb changes through a virtual
 * hook that runs only when the value actually changes.
 */
using System.Data;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    internal abstract class SummaryViewModel : BaseViewModel
    {
        private bool convertToBb;
        private string description;
        private DataTable summary;

        protected SummaryViewModel(HistoryHand hand, SessionContext context, OpenSettingService openSettingService, OpenExplorerService explorerService)
        {
            this.BountyJackpotFeatureEnabled = context.Features.Contains(FeatureKeys.BOUNTY_JACKPOT);
            // Any hand with a non-null TournamentId counts as a tournament hand, whatever its
            // other fields hold.
            this.IsTournament = hand.TournamentId != null;

            if (this.IsTournament)
            {
                this.OpenSettingEnabled = openSettingService.TournamentSetting.IsOpenEnabled(hand.TournamentType);
                // The lambdas capture hand, so the tournament ids are read when the command runs,
                // not when it is created.
                this.OpenSettingCommand = new DelegateCommand(() => openSettingService.TournamentSetting.Open(hand.TournamentType, hand.TournamentSettingId));
                // OpenExplorerCommand is assigned only in this branch, so it is null for table
                // hands.
                this.OpenExplorerCommand = new DelegateCommand(() => explorerService.ExploreTournament(hand.TournamentId, hand.TournamentType));
            }
            else
            {
                // Boost and private-table flags exist only on PokerHand. Any other hand type, such
                // as a Chinese poker hand, passes false for both.
                var isBoost = hand is PokerHand pokerHand && pokerHand.Boost;
                var isPrivate = hand is PokerHand pokerPrivateHand && pokerPrivateHand.IsPrivateTable;
                this.OpenSettingEnabled = openSettingService.TableSetting.IsOpenEnabled(isBoost, isPrivate, hand.IsTableSettingActive);
                this.OpenSettingCommand = new DelegateCommand(() => openSettingService.TableSetting.Open(hand.TableSettingId, isBoost, hand.IsTableSettingActive));
            }
        }

        public bool ConvertToBb
        {
            get => this.convertToBb;
            set
            {
                // SetPropertyValue returns false when the new value equals the old one. The hook
                // is then skipped, so derived classes see only real changes.
                if (!this.SetPropertyValue(ref this.convertToBb, value))
                    return;

                this.OnConvertToBbChanged();
            }
        }

        public string Description
        {
            get => this.description;
            set => this.SetPropertyValue(ref this.description, value);
        }

        public bool BountyJackpotFeatureEnabled { get; }

        public bool IsTournament { get; }

        public bool OpenSettingEnabled { get; }

        public DelegateCommand OpenSettingCommand { get; }

        public DelegateCommand OpenExplorerCommand { get; }

        public DataTable Summary
        {
            get => this.summary;
            set => this.SetPropertyValue(ref this.summary, value);
        }

        /// <summary>
        /// Empty by default. PokerSummaryViewModel overrides it to persist the value.
        /// </summary>
        protected virtual void OnConvertToBbChanged()
        {
        }
    }
}
