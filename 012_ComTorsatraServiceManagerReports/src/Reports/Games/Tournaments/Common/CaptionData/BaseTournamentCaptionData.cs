/*
 * Builds the shared caption fields of a tournament: id, name, cost, tourney type and its display
 * name. There are two sources. The setting constructor copies fields from a
 * BLBaseTournamentSetting and leaves TourneyTypeName null. The transport constructor reads the
 * wallet pocket and tourney type constants cached for the given server in SessionDataCache. Only
 * when tourneyType is non-null does it map the guid to the TourneyTypes enum and look up its name
 * in the server's DYID_TOURNEY_TYPE dictionary.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;

internal abstract class BaseTournamentCaptionData
{
    protected BaseTournamentCaptionData(BLBaseTournamentSetting pokerTournamentSetting)
    {
        Id = pokerTournamentSetting.Guid;
        Name = pokerTournamentSetting.Name;
        Cost = new Money(pokerTournamentSetting.TotalCost, pokerTournamentSetting.WalletId);
        TourneyType = pokerTournamentSetting.TourneyType;
    }

    protected BaseTournamentCaptionData(TGuid id, TPocketMoney cost, string name, TGuid tourneyType, IServer server)
    {
        var constants = SessionDataCache.Instance[server].Constants;

        Id = id.GetBaseGUID();
        // The wallet pocket from the server constants is needed to turn the transport money into
        // Money.
        Cost = cost.GetMoney(constants.WalletPocket);
        Name = name;

        // A null tourneyType leaves both TourneyType and TourneyTypeName null.
        if (tourneyType != null)
        {
            var tourneyTypeGuid = tourneyType.GetBaseGUID();
            TourneyType = new TourneyTypeEnumConverter(constants.TourneyTypes).CreateEnum(tourneyTypeGuid);
            var dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            var dictionary = dictionaries.GetDictionary("DYID_TOURNEY_TYPE");
            TourneyTypeName = dictionary[tourneyTypeGuid];
        }
    }

    public BLBaseGUID Id { get; }
    public Money Cost { get; }
    public string Name { get; }
    public TourneyTypes? TourneyType { get; }
    public string TourneyTypeName { get; }
}
