/*
 * Edits tags on poker table groups. Init checks the groups, turns each into a SettingTags from its
 * Guid and tag strings, takes the name and type from the first group, and defers to the base Init.
 * Saving sends the result through UpdateTableGroupTags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

internal class EditTableSettingsTagsViewModel : EditSettingsTagsViewModel
{
    public EditTableSettingsTagsViewModel(UsedTagsRepository usedTagsRepository, SessionContext sessionContext)
        : base(usedTagsRepository, sessionContext)
    {
    }

    public Task Init(IReadOnlyList<PokerBoostPoolsReport> settings)
    {
        // Empty input is rejected because the name and type come from the first group.
        if (settings == null || !settings.Any()) 
        {
            throw new ArgumentException("settings can't be null or empty");
        }

        var settingTags = settings.Select(setting => new SettingTags(setting.Guid, setting.Tags.Strings)).ToList();
        var name = settings.First();
        // A BoostPoker group selects the Boost type; any other group is a Table.
        var settingType = name.BoostPoker ? SettingType.Boost : SettingType.Table;

        // The name is only shown when a single group is edited.
        return Init(settingTags, settingType, name.Name);
    }

    protected override WebDocPage WebDocPage => WebDocPages.DOCS_URL_POKER_TABLE_TAGS;

    protected override Task<AsyncCallEventArgs> SaveCall(IReadOnlyList<SettingTags> settingTagsList)
    {
        return usedTagsRepository.UpdateTableGroupTags(settingTagsList);
    }
}
