/*
 * Gathers one player's state for a hand row: captcha, last ban, nickname, gamer, several flags and
 * third-party software names. The server is used only for the gamer conversion and the dictionary
 * lookups of software names.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLPlayerInfoCell : BLCell
    {
        public BLPlayerInfoCell(TPlayerInfoCell transport, IServer server) : base(transport)
        {
            LastCaptcha = TLConverter.GetCaptcha(transport.lastCaptcha);
            DisconnectionProtected = transport.disconnectionProtected;

            // LastSetBan stays null when the transport carries no ban.
            if (transport.lastSetBan != null)
            {
                LastSetBan = new BLBanInfo(transport.lastSetBan);
            }

            Nickname = transport.nickname;
            SitOut = transport.sitOut;
            Winner = transport.winner;
            Gamer = TLConverter.GetGamer(transport.gamer, server);

            // Each software id is looked up in the DYID_THIRD_PARTY_SOFT dictionary through the
            // server, one call per id, keeping the original order. A null id list gives an empty
            // list, so the property is never null.
            ThirdPartySoft = transport.thirdPartySoft?
                .Select(id => TLConverter.GetDictionaryValueByKey("DYID_THIRD_PARTY_SOFT", id, server))
                .ToList() ?? new List<string>();
            BountyJpWin = transport.bountyJpWin;
			KoWin = transport.koWin;
			Busted = transport.busted;
			Hud = transport.hud;
        }

        public BLCaptcha LastCaptcha { get; }

        public bool DisconnectionProtected { get; }

        public BLBanInfo LastSetBan { get; }

        public string Nickname { get; }

        public bool SitOut { get; }

        public bool Winner { get; }

        public BLGamer Gamer { get; }

        public IReadOnlyCollection<string> ThirdPartySoft { get; }

        public bool BountyJpWin { get; }

		public bool KoWin { get; }

        public bool Busted { get; }

		public bool Hud { get; }
	}
}
