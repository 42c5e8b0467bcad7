/*
 * Maps the three drop statuses Left, Missed and Paid to status GUIDs taken from one server's
 * constants, so the GuidEnumConverter base can translate between those GUIDs and DropStatus
 * values.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo {
  internal class DropStatusEnumConverter : GuidEnumConverter<DropStatus> {
    public DropStatusEnumConverter(ServerConstants.DropStatusIds status) : base(new Dictionary<DropStatus, BLBaseGUID> {
      [DropStatus.Left] = status.Left,
      [DropStatus.Missed] = status.Missed,
      [DropStatus.Paid] = status.Paid
    }) {
    }
  }
}
