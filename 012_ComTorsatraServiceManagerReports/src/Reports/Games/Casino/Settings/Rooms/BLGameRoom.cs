/*
 * Wraps one casino game room from the server as an editable report item. The transport constructor
 * unpacks a TGameRoom into private fields, the getters expose them to the report grid through
 * display attributes, and ConverToTransport packs the same fields back into a new TGameRoom.
 * Money, dates, decimals and the settings selector go through TLConverter in both directions. The
 * game is resolved by name from the per-server session cache, and GetOrderProperties gives the
 * column order by property name.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    [Serializable]
    [ClassVersion("1.2")]
    class BLGameRoom : BLReportBaseEditable<TGameRoom>
    {
        /// <summary>
        /// All fields are readonly and set only by the transport constructor; the parameterless
        /// constructor leaves them at their defaults, so reference fields such as creator and game
        /// stay null there.
        /// </summary>
        private readonly bool active;
        private readonly int activeMachinesCount;
        private readonly Money bet;
        private readonly bool controlled;
        private readonly DateTime creationDate;
        private readonly BLGamer creator;
        private readonly Money cumulativeBank;
        private readonly Money cumulativeJackpotSum;
        private readonly Money gainLossAmount;
        private readonly BLBaseGame game;
        private readonly TypesSelector gameReferenceType;
        private readonly int machinesCount;
        private readonly string name;
        private readonly double payoutPercent;
        private readonly decimal realPayoutPercent;
        private readonly Money roomBank;
        private readonly Money roomJackpotSum;
        private readonly int sessionsCount;
        private readonly Money win;

        protected BLGameRoom(TGameRoom transport, IServer server)
            : base(transport, server)
        {
            active = transport.active;
            activeMachinesCount = transport.activeMachinesCount;
            bet = TLConverter.GetMoney(transport.bet);
            controlled = transport.controlled;
            creationDate = TLConverter.GetDateTime(transport.creationDate);
            // The creator is rebuilt from its own transport part with the same server, which
            // CreatorName and ConverToTransport then read.
            creator = TLConverter.GetGamer(transport.creator, server);
            cumulativeBank = TLConverter.GetMoney(transport.cumulativeBank);
            cumulativeJackpotSum = TLConverter.GetMoney(transport.cumulativeJackpotSum);
            gainLossAmount = TLConverter.GetMoney(transport.gainLossAmount);
            // The transport keeps only the game name, so the full game object is looked up in the
            // server's cached casino games by that name; ConverToTransport writes game.Name back,
            // and the Game and GameName getters both read from the object found here.
            game = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary[transport.gameName];
            // Builds a selector over the DYID_USED_GAME_PARAMETERS dictionary with the transport
            // value selected; the filter and the wizard use the same dictionary key.
            gameReferenceType = TLConverter.GetTypesSelector("DYID_USED_GAME_PARAMETERS", server, transport.gameReferenceType);
            machinesCount = transport.machinesCount;
            name = transport.name;
            // The transport carries the payout as a fraction and the item keeps it as a
            // percentage, e.g. 0.95 becomes 95.0; realPayoutPercent below goes through GetDecimal
            // with no such scaling.
            payoutPercent = transport.payoutPercent * 100.0;
            realPayoutPercent = TLConverter.GetDecimal(transport.realPayoutPercent);
            roomBank = TLConverter.GetMoney(transport.roomBank);
            roomJackpotSum = TLConverter.GetMoney(transport.roomJackpotSum);
            sessionsCount = transport.sessionsCount;
            win = TLConverter.GetMoney(transport.win);
        }

        protected BLGameRoom()
        {
        }

        /// <summary>
        /// Inverse of the transport constructor: each field goes through the TLConverter prepare
        /// method matching the getter used on the way in, and payoutPercent is divided back to a
        /// fraction, so 95.0 is sent as 0.95.
        /// </summary>
        protected override TGameRoom ConverToTransport()
        {
            return new TGameRoom
                {
                    active = active,
                    activeMachinesCount = activeMachinesCount,
                    bet = TLConverter.PrepareMoney(bet),
                    controlled = controlled,
                    creationDate = TLConverter.PrepareDateTime(creationDate),
                    creator = creator.CreateTransport(),
                    cumulativeBank = TLConverter.PrepareMoney(cumulativeBank),
                    cumulativeJackpotSum = TLConverter.PrepareMoney(cumulativeJackpotSum),
                    gainLossAmount = TLConverter.PrepareMoney(gainLossAmount),
                    machinesCount = machinesCount,
                    gameName = game.Name,
                    gameReferenceType = TLConverter.PrepareSelected(gameReferenceType),
                    name = TLConverter.PrepareString(name),
                    payoutPercent = payoutPercent / 100.0,
                    realPayoutPercent = TLConverter.PrepareDecimal(realPayoutPercent),
                    roomBank = TLConverter.PrepareMoney(roomBank),
                    roomJackpotSum = TLConverter.PrepareMoney(roomJackpotSum),
                    sessionsCount = sessionsCount,
                    win = TLConverter.PrepareMoney(win)
                };
        }


        [CommonCategory]
        [DisplayText("Status")]
        public bool Active => active;

        [CommonCategory]
        [DisplayText("Bet")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Bet => bet;

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime CreationDate => creationDate;

        [CommonCategory]
        [DisplayText("Creator")]
        public string CreatorName => creator == null ? string.Empty : creator.Nickname;

        [CommonCategory]
        [DisplayText("Cumulative bank")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money CumulativeBank => cumulativeBank;

        [CommonCategory]
        [DisplayText("Cumulative jackpots sum")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money CumulativeJackpotSum => cumulativeJackpotSum;

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money GainLossAmount => gainLossAmount;

        [CommonCategory]
        [DisplayText("Game")]
        public string Game => game.Caption;

        [CommonCategory]
        [DisplayText("Used settings")]
        public TypesSelector GameReferenceType => gameReferenceType;

        [CommonCategory]
        [DisplayText("Game machines")]
        [ShowLinkButton("Game Machines")]
        public LinkValue GameMachines => new LinkValue(string.Format("{0} ({1})", activeMachinesCount, machinesCount), machinesCount != 0);

        [CommonCategory]
        [DisplayText("Room name")]
        public string Name => name;

        [CommonCategory]
        [DisplayText("Payout %")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public double PayoutPercent => payoutPercent;

        [CommonCategory]
        [DisplayText("Real payout %")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal RealPayoutPercent => realPayoutPercent;

        [CommonCategory]
        [DisplayText("Room bank")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money RoomBank => roomBank;

        [CommonCategory]
        [DisplayText("Room jackpots sum")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money RoomJackpotSum => roomJackpotSum;

        [CommonCategory]
        [DisplayText("Sessions")]
        [ShowLinkButton("GO_TO_SESSION")]
        public LinkValue SessionsCount => new LinkValue(sessionsCount, sessionsCount != 0);

        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Win => win;

        /// <summary>
        /// Exposes the game's Name, the key used for the cache lookup and for the transport; it
        /// carries no display attributes, unlike the Caption-based Game column.
        /// </summary>
        public string GameName => game.Name;

        public override string GetCaption()
        {
            return "Game Rooms List";
        }

        public override string[] GetOrderProperties()
        {
            // Entries are property names of this class, e.g. CreatorName rather than the Creator
            // text, so renaming a property means renaming it here too; Game comes first and Active
            // last.
            return new[] { "Game", "Name", "CreatorName", "CreationDate", "GameReferenceType", "GameMachines", "SessionsCount", "PayoutPercent", "RoomBank", "CumulativeBank", "Bet", "Win", "GainLossAmount", "RealPayoutPercent", "RoomJackpotSum", "CumulativeJackpotSum", "Active" };
        }
    }
}
