/*
 * Edits tags on tournament settings, with one Init for tournament setting reports and one for live
 * poker tournaments. Each checks its input, builds a SettingTags per setting from its Guid and tag
 * strings, and picks a SettingType and name from the first setting. It then defers to the base
 * Init, and saving sends the tags through UpdatePokerTournamentSettingsTags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

internal class EditTournamentSettingsTagsViewModel : EditSettingsTagsViewModel
{
    public EditTournamentSettingsTagsViewModel(UsedTagsRepository usedTagsRepository, SessionContext sessionContext)
        : base(usedTagsRepository, sessionContext)
    {
    }

    public Task Init(IReadOnlyList<BLBaseTournamentSettingReport> settings)
    {
        if (settings == null || !settings.Any()) 
        {
            throw new ArgumentException("settings can't be null or empty");
        }

        var settingTags = settings.Select(setting => new SettingTags(setting.Guid, setting.Tags.Strings)).ToList();
        var name = settings.First();
        // The type follows only the first setting, so a selection of mixed tournament types is
        // shown under that one type.
        var settingType = Convert(name.TourneyType);

        return Init(settingTags, settingType, name.Name);
    }

    public Task Init(IReadOnlyList<BLLivePokerTournament> settings)
    {
        if (settings == null || !settings.Any())
        {
            throw new ArgumentException("settings can't be null or empty");
        }

        var settingTags = settings.Select(setting => new SettingTags(setting.Guid, setting.Tags.Strings)).ToList();
        var name = settings.First().Name;
        // Live tournaments have a fixed type, so no lookup is needed.
        var settingType = SettingType.LiveTournament;
        
        return Init(settingTags, settingType, name);
    }

    /// <summary>
    /// Compares the tournament type with the session's SitAndGo, Regular and Windfall ids, in that
    /// order. Any other value throws, which fails the whole Init.
    /// </summary>
    private SettingType Convert(BLBaseGUID tourneyType)
    {
        var tourneyTypes = sessionContext.Constants.TourneyTypes;

        if (tourneyType.Equals(tourneyTypes.SitAndGo))
        {
            return SettingType.SitNGo;
        }
        
        if (tourneyType.Equals(tourneyTypes.Regular))
        {
            return SettingType.Tournament;
        }
        
        if (tourneyType.Equals(tourneyTypes.Windfall))
        {
            return SettingType.Windfall;
        }

        throw new ArgumentOutOfRangeException(nameof(tourneyType));
    }

    protected override WebDocPage WebDocPage => WebDocPages.DOCS_URL_TOURNEY_TAGS_START;

    protected override Task<AsyncCallEventArgs> SaveCall(IReadOnlyList<SettingTags> settingTagsList)
    {
        return usedTagsRepository.UpdatePokerTournamentSettingsTags(settingTagsList);
    }
}
