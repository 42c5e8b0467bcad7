/*
 * Filter for the boost pool sessions report. It adds a boost game selector and a poker table
 * attribute selector to the shared game session filter. It then turns the selections into a
 * TPokerGameSessionsFilter for the server. GetTransport fills in the game names and attribute
 * states itself, then passes the same object to InitFilter for the shared fields.
 * GetOrderProperties gives the order in which the filter fields are displayed.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class PokerBoostPoolSessionsReportFilter : GameSessionsReportFilter
    {
        /// <summary>
        /// These attributes limit the selector to the seats, gameplay and other attribute groups,
        /// and remove the Private table attribute from the choices.
        /// </summary>
        [PokerTableGroupSelector(PokerTableAttributeGroup.Seats, PokerTableAttributeGroup.Gameplay, PokerTableAttributeGroup.Other)]
        [ExcludePokerTableGroupSelector(PokerTableAttribute.Private)]
        private PokerTableGroupAttributesMultiSelector attributes;

        protected PokerBoostPoolSessionsReportFilter()
        {
        }

        protected PokerBoostPoolSessionsReportFilter(IServer server) : base(server)
        {
        }

        protected PokerBoostPoolSessionsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerBoostGamesMultiSelector Games { get; set; }

        [FilterCategory]
        [DisplayText("Attributes")]
        public PokerTableGroupAttributesMultiSelector Attributes
        {
            get => this.attributes;
            set => this.attributes = value;
        }

        public override object GetTransport()
        {
            var transport = new TPokerGameSessionsFilter
            {
                gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
                attributes = TLConverter.PrepareAttributeStates(this.Attributes.States),
            };

            // Runs after the two boost-specific fields are set, so the base can fill the remaining
            // shared fields on the same object before it is returned.
            this.InitFilter(transport);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // Unlike the player variant, this order includes Face and the player nickname, login
            // and short id fields.
            return new[]
            {
                nameof(this.StartDate), nameof(this.FinishDate), nameof(this.Face), nameof(this.Wallets), nameof(this.Games), nameof(this.HighStakes),
                nameof(this.TableNameMask), nameof(this.Attributes), nameof(this.Tags), nameof(this.JackpotName), nameof(this.Hand),
                nameof(this.PlayerNickname), nameof(this.PlayerLogin), nameof(this.PlayerShortId), nameof(this.WinLoss), nameof(this.Rake),
                nameof(this.CaptchaResult), nameof(this.ThirdPartySoft),nameof(this.WasBanned), nameof(this.Hud),
                nameof(this.Statistics), nameof(this.GameSessionId), nameof(this.IpAddress), nameof(this.Clients), nameof(this.OperatingSystems), 
                nameof(this.Status)
            };
        }
    }
}
