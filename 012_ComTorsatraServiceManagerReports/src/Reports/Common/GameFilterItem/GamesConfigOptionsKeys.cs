/*
 * Combinable bit flags: None is zero, each other single member owns one bit, and Lobby is
 * RoomLobby|MachineLobby, value 3.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    [Flags]
    public enum GamesConfigOptionsKeys
    {
        None = 0,
        RoomLobby = 1 << 0,
        MachineLobby = 1 << 1,
        GoldJackpot = 1 << 2,

        Lobby = RoomLobby | MachineLobby
    }
}
