/*
 * Builds one row of the tournament actions history report from a TTournamentAction transport
 * record. The constructor converts the date, details, player identity, tournament name, initiator
 * and amount into read-only display properties, whose attributes drive the grid. OperationType is
 * not set here: a derived class assigns it through its protected setter. The player GUID and login
 * are kept in private fields and combined into a link each time PlayerLogin is read.
 * GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory
{
    internal abstract class BLBaseTournamentAction : BLReportBase
    {
        private readonly BLGUID playerGuid;

        private readonly string playerLogin;

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Details { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public TypesSelector OperationType { get; protected set; }

        [CommonCategory]
        [DefaultHidden]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin
        {
            get
            {
                // A new link object is built on every read, from the two private fields set in the
                // constructor.
                return new PlayerExplorerLink(playerGuid, playerLogin, true);
            }
        }

        [CommonCategory]
        [DisplayText("Tournament")]
        public string Tournament { get; }

        [CommonCategory]
        [DisplayText("Amount")]
        public TournamentActionAmount Amount { get; }

        /// <summary>
        /// Leaves every property at its default value, so Initiator and Details are null and Amount
        /// has no value.
        /// </summary>
        protected BLBaseTournamentAction()
        {
        }

        protected BLBaseTournamentAction(TTournamentAction transport, IServer server)
            : base(transport, server)
        {
            Date = TLConverterBase.GetDateTime(transport.date);
            Details = StringUtils.ReplaceEndsOfLines(transport.details);
            Face = transport.playerFace;
            ShortId = new ShortId(transport.playerShortId);
            playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
            playerLogin = transport.playerLogin;
            Tournament = transport.tournament;
            // With no initiator in the transport, Initiator stays null rather than going through
            // GetLoginOrSystem.
            if (transport.initiator != null)
            {
                BLInitiator initiator = new BLInitiator(transport.initiator);
                Initiator = UserHelper.GetLoginOrSystem(initiator);
            }
            // The whole transport and server are passed on because the amount reads several money
            // fields and session constants itself.
            Amount = new TournamentActionAmount(transport, server);
        }

        public override string[] GetOrderProperties()
        {
            // These strings must match the property names exactly: PlayerLogin and ShortId name
            // the properties, not the transport fields.
            return new string[9] { "Tournament", "Initiator", "Date", "Face", "ShortId", "PlayerLogin", "OperationType", "Amount", "Details" };
        }
    }
}
