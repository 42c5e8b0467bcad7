/*
 * Represents one jackpot adjustment row in the jackpots history report, built from a
 * TGamePotAdjustment record. The constructor converts the creator, date, adjustment type, amount,
 * face, pot name, machine, round and tournament values. It looks up the currency code in the
 * per-server session cache. AdminName and ShortId are computed from Creator on each access.
 * Whether Details shows a link depends on the type, the tournament and machine IDs and the round
 * number.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments
{
    [ClassVersion("1.11")]
    class BLJackpotAdjustments : BLReportBase
    {
        #region fields

        /// <summary>
        /// Read from the resources once for the whole type. It is shown as the user name when the
        /// creator has no user type.
        /// </summary>
        private static readonly string HOUSE = Resources.HOUSE;
        /// <summary>
        /// Copied from the player user type constant in the constructor. It is compared with the
        /// creator's type both for AdminName and for UserFace.
        /// </summary>
        private readonly BLBaseGUID userType_Player;

        #endregion

        #region properties

        [CommonCategory]
        [DisplayText("User face")]
        public string UserFace { get; }

        /// <summary>
        /// Null when the row has no creator.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => Creator?.ShortId;

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public GamerExplorerLink AdminName
        {
            // Handles three cases. No creator gives no link. A creator without a user type gives
            // the HOUSE text. Any other creator gives a link to that creator, flagged by whether
            // its type equals the player type.
            get
            {
                if (Creator == null)
                {
                    return null;
                }
                if (Creator.UserType == null)
                {
                    return new GamerExplorerLink(HOUSE);
                }
                return new GamerExplorerLink(Creator, Creator.UserType.Equals(userType_Player));
            }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Jackpot name")]
        public string JackpotName { get; }

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.DeckCards2Long)]
        public Money Amount { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime ChangeDate { get; }

        [CommonCategory]
        [DisplayText("Type operation")]
        public TypesSelector Type { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string MoneyType { get; }

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        [ShowLinkButton("Hands")]
        [EditMaskString(EditMaskKeys.DeckCards2Long)]
        public LinkValue Details { get; }

        /// <summary>
        /// MachineId, RoundNumber and the tournament values have no display attributes. The
        /// constructor uses them to decide whether Details shows a link.
        /// </summary>
        public BLBaseGUID MachineId { get; }

        public long? RoundNumber { get; }

        public BLBaseGUID TournamentType { get; }

        public BLBaseGUID TournamentId { get; }
        
        public BLGamer Creator { get; }

        #endregion

        #region constructor

        protected BLJackpotAdjustments() { }

        protected BLJackpotAdjustments(TGamePotAdjustment transport, IServer server)
            : base(transport, server)
        {
            userType_Player = Constants.UserTypes.Player;

            // Creator is converted first because the UserFace step below reads its user type.
            Creator = TLConverter.GetGamer(transport.creator, server);
            ChangeDate = TLConverterBase.GetDateTime(transport.date);
            Type = TLConverter.GetTypesSelector(DictionariesEnum.DYID_GAME_POT_ADJUSTMENT_TYPE, server, transport.type);

            // Amount is converted only when the selected type is neither deviation odds nor
            // setting change. For those two types it keeps its default value.
            BLGameAdjustmentType adjustmentType = Constants.GameAdjustmentType;
            if (!Type.Selected.Equals(adjustmentType.DeviationOdds) && !Type.Selected.Equals(adjustmentType.SettingChange))
            {
                Amount = TLConverter.GetMoney(transport.amount, false);
            }
            // UserFace is filled only for creators of the player type and stays null otherwise.
            if (userType_Player.Equals(Creator.UserType))
            {
                UserFace = Creator.Face;
            }

            // A null or empty face is shown as General, and any other value is run through
            // PrepareString.
            Face = string.IsNullOrEmpty(transport.face) ? "General" : TLConverter.PrepareString(transport.face);
            JackpotName = transport.potName;
            MachineId = TLConverterBase.GetBaseGUID(transport.machineId);
            RoundNumber = transport.roundNumber;
            TournamentType = TLConverterBase.GetBaseGUID(transport.tournamentType);
            TournamentId = TLConverterBase.GetBaseGUID(transport.tournamentGuid);
            // The money type GUID is resolved to a currency code through the session data cached
            // for this server.
            MoneyType = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.moneyType));

            string details = transport.details.ReplaceEndsOfLines();
            // Because && binds tighter than ||, the link shows when a round number is present and
            // one of two conditions holds: either the type is Winning with both tournament values
            // set, or a machine ID is set. For example, a row with a machine ID and round 12 gets
            // a link whatever its type. A tournament win without a round number does not.
            bool showDetailsLink = (Constants.GameAdjustmentType.Winning.Equals(Type.Selected) && TournamentType != null && 
                TournamentId != null || MachineId != null) && RoundNumber.HasValue;
            Details = new LinkValue(details, showDetailsLink);
        }

        #endregion

        #region methods

        public override string GetCaption()
        {
            return "Jackpots History";
        }

        /// <summary>
        /// UserFace and ShortId lead the columns, ahead of the user link and the operation type.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                MemberName<BLJackpotAdjustments>(x => x.UserFace),
                MemberName<BLJackpotAdjustments>(x => x.ShortId),
                MemberName<BLJackpotAdjustments>(x => x.AdminName),
                MemberName<BLJackpotAdjustments>(x => x.Type),
                MemberName<BLJackpotAdjustments>(x => x.ChangeDate),
                MemberName<BLJackpotAdjustments>(x => x.Face),
                MemberName<BLJackpotAdjustments>(x => x.JackpotName),
                MemberName<BLJackpotAdjustments>(x => x.MoneyType),
                MemberName<BLJackpotAdjustments>(x => x.Amount),
                MemberName<BLJackpotAdjustments>(x => x.Details),
            };
        }

        #endregion
    }
}
