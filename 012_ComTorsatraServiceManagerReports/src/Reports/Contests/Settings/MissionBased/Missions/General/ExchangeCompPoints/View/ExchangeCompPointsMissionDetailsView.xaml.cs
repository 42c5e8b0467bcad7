/*
 * Backs the details editor of an exchange-comp-points mission with a bare WPF user control and a
 * view model that mirrors the mission's comp points, single-event flag and target wallet pockets.
 * Init runs first: it turns the bonus-money option on or off from a feature check and selects the
 * combined cash-or-bonus choice. SetMission then copies an existing mission into the editor.
 * CreateMission and SaveMission turn the three pocket flags back into a WalletPocket list for the
 * mission.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Wallet;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ValidationError = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ValidationError;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.View
{
    /// <summary>
    /// Interaction logic for ExchangeCompPointsMissionDetailsView.xaml
    /// </summary>
    public partial class ExchangeCompPointsMissionDetailsView : UserControl
    {
        #region Constructor
        public ExchangeCompPointsMissionDetailsView()
        {
            InitializeComponent();
        }
        #endregion
    }

    /// <summary>
    /// Edits a single ExchangeCompPointsMission. The three bool properties CashOrBm, Cash and Bonus
    /// stand for the pocket choice, and the two private helpers below translate them to and from a
    /// WalletPocket list.
    /// </summary>
    internal class ExchangeCompPointsMissionDetailsViewModel : MissionDetailsViewModel<ExchangeCompPointsMission>
    {
        #region Fields

        private readonly FeaturesService featuresService;
        private int compPoints;
        private bool singleEvent;
        private bool cashOrBm;
        private bool cash;
        private bool bonus;
        /// <summary>
        /// Set only in Init from the feature service and has a private setter, so the view can read
        /// it but not change it.
        /// </summary>
        private bool bonusMoneyEnabled;

        #endregion

        #region Constructor
        public ExchangeCompPointsMissionDetailsViewModel(FeaturesService featuresService)
        {
            this.featuresService = featuresService;
        }
        #endregion
        
        #region Public Properties
        public int CompPoints
        {
            get => compPoints;
            set => SetPropertyValue(ref compPoints, value);
        }

        public bool SingleEvent
        {
            get => singleEvent;
            set => SetPropertyValue(ref singleEvent, value);
        }

        public bool CashOrBm
        {
            get => cashOrBm;
            set => SetPropertyValue(ref cashOrBm, value);
        }

        public bool Cash
        {
            get => cash;
            set => SetPropertyValue(ref cash, value);
        }

        public bool Bonus
        {
            get => bonus;
            set => SetPropertyValue(ref bonus, value);
        }

        public bool BonusMoneyEnabled
        {
            get => bonusMoneyEnabled;
            private set => SetPropertyValue(ref bonusMoneyEnabled, value);
        }
        #endregion

        /// <summary>
        /// Maps the flags to pockets by priority, testing CashOrBm, then Cash, then Bonus, so if
        /// CashOrBm and Cash are both true the result is Cash plus Bonus. When no flag is set it
        /// throws TorsatraException.
        /// </summary>
        private IReadOnlyList<WalletPocket> GetWalletPockets()
        {
            if (CashOrBm)
            {
                return new List<WalletPocket> {WalletPocket.Cash, WalletPocket.Bonus};
            }

            if (Cash)
            {
                return new List<WalletPocket> {WalletPocket.Cash};
            }

            if (Bonus)
            {
                return new List<WalletPocket> {WalletPocket.Bonus};
            }

            throw new TorsatraException("Undetermined state");
        }

        /// <summary>
        /// Inverse of GetWalletPockets: a list holding both Cash and Bonus turns on CashOrBm,
        /// otherwise a single Cash or Bonus entry turns on the matching flag, so {Bonus} sets Bonus
        /// to true. It only raises one flag and does not lower the others, and a list with neither
        /// pocket throws.
        /// </summary>
        private void SetTargetPockets(IReadOnlyList<WalletPocket> targetPockets)
        {
            if (targetPockets.Contains(WalletPocket.Cash) && targetPockets.Contains(WalletPocket.Bonus))
            {
                CashOrBm = true;
            }
            else if (targetPockets.Contains(WalletPocket.Cash))
            {
                Cash = true;
            }
            else if (targetPockets.Contains(WalletPocket.Bonus))
            {
                Bonus = true;
            }
            else
            {
                throw new TorsatraException("Undetermined state");
            }
        }

        #region MissionDetailsViewModel<ExchangeCompPointsMission> Members

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_EXCHANGE_CP;

        /// <summary>
        /// The bean is not read here. CashOrBm is set so that GetWalletPockets has a selected
        /// choice even when no mission has been loaded.
        /// </summary>
        public override void Init(MissionBasedContestBean bean)
        {
            // determines whether to show or hide the "Bonus Money Wallet" option
            BonusMoneyEnabled = featuresService.HasFeature(FeatureKeys.BONUS_MONEY);

            // Default option is Cash or Bonus Money Wallet
            CashOrBm = true;
        }

        /// <summary>
        /// Builds a new mission from the names supplied by the base class, the current comp points
        /// and the pocket list derived from the flags; that derivation throws if no flag is set.
        /// </summary>
        protected override ExchangeCompPointsMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new ExchangeCompPointsMission(names, CompPoints, GetWalletPockets());
        }

        /// <summary>
        /// Loads an existing mission into the editor. Pockets go through SetTargetPockets, so a
        /// mission whose TargetPockets has neither Cash nor Bonus throws here.
        /// </summary>
        protected override void SetMission(ExchangeCompPointsMission mission)
        {
            CompPoints = mission.CompPoints;
            SingleEvent = mission.InSingleEvent;
            SetTargetPockets(mission.TargetPockets);
        }

        /// <summary>
        /// Writes the edited values back onto an existing mission instead of creating a new one,
        /// and replaces its pockets through the mission's SetTargetPockets using the list
        /// GetWalletPockets derives.
        /// </summary>
        protected override void SaveMission(ExchangeCompPointsMission mission)
        {
            mission.CompPoints = CompPoints;
            mission.InSingleEvent = SingleEvent;
            mission.SetTargetPockets(GetWalletPockets());
        }

        /// <summary>
        /// Reports an error only for the CompPoints property and only when it equals zero; every
        /// other property yields no errors.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(CompPoints) && CompPoints == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }

        #endregion
    }
}
