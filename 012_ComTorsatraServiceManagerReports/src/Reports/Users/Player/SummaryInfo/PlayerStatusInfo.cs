/*
 * Immutable snapshot of a player's status: trust flag, status enum, display name and optional
 * reactivation date. It can be built in two ways: from a server status id resolved against the
 * server's constants and dictionaries, or directly from values that are already known.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class PlayerStatusInfo
{
    public bool Trusted { get; }

    public PlayerStatus Status { get; }

    public string StatusName { get; }

    public DateTime? ReactivationDate { get; }

    public PlayerStatusInfo(BLBaseGUID statusId, DateTime? reactivationDate, bool trusted, BLConstants constants, ServerDictionaries dictionaryService)
    {
        // The enum value comes from a converter built over the server's PlayerStatus constants, so
        // the same id is mapped according to that server's own constant set.
        PlayerStatus value = new PlayerStatusEnumConverter(constants.PlayerStatus).CreateEnum(statusId);
        IReadOnlyDictionary<BLBaseGUID, string> dictionary = dictionaryService.GetDictionary("DYID_PLAYER_STATUS");
        // The display name is read with the dictionary indexer, so a status id missing from the
        // player status dictionary makes construction fail instead of leaving the name empty.
        StatusName = dictionary[statusId];
        Status = value;
        Trusted = trusted;
        ReactivationDate = reactivationDate;
    }

    /// <summary>
    /// Takes ready values without any lookup, so nothing here checks that status and statusName
    /// agree.
    /// </summary>
    public PlayerStatusInfo(bool trusted, PlayerStatus status, string statusName, DateTime? reactivationDate)
    {
        Trusted = trusted;
        Status = status;
        StatusName = statusName;
        ReactivationDate = reactivationDate;
    }
}
