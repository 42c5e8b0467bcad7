/*
 * Drives the comp points level editor. The constructor fills a shared bean from the server's
 * cached session data, and Call shows the form, loads the levels and then loads their bonus
 * settings. The form and this class talk through the bean's delegates: the form calls Save and
 * OpenLevelBenefitDetails, and this class reports back through OnLoad, AfterLoadData and OnSave.
 * Call must run before Save, because saving sends bean.Levels as it was loaded.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Transport;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

internal class CompPointsLevelsActionLogic
{
    private readonly IServer server;
    private readonly BLConstants constants;
    private readonly CompPointsLevelsBean bean;

    /// <summary>
    /// The seven bonus setting types passed to SingleBonusSettingsActionLogic when the levels'
    /// bonuses are loaded.
    /// </summary>
    private readonly BLBaseGUID[] promoBonusTypes;

    public CompPointsLevelsActionLogic(BLBaseGUID levelId, IServer server)
    {
        this.server = server;
        var data = SessionDataCache.Instance[server];
        this.constants = data.Constants;

        // Languages holds only codes, in the order OrderByCode gives for the default language
        // code. That order later decides how each level's names are sorted.
        this.bean = new CompPointsLevelsBean
        {
            SelectedLevelId = levelId,
            Save = this.Save,
            LevelExpirationTypes = this.constants.LevelExpirationTypes,
            Languages = data.Languages
                .OrderByCode(data.Options.DefaultLanguageCode)
                .Select(language => language.Code)
                .ToList(),
            DefaultLanguageCode = data.Options.DefaultLanguageCode,
            DowngradeLevelRule = data.Options.DowngradeLevelRule,
            WebDocPageUrl = new WebDocPageUrl(server.Url)
        };

        var bonusSettingTypes = this.constants.BonusSettingTypes;

        this.promoBonusTypes = new[]
        {
            bonusSettingTypes.FlatAmount,
            bonusSettingTypes.TicketToSettings,
            bonusSettingTypes.TicketToTournament,
            bonusSettingTypes.OfflinePrize,
            bonusSettingTypes.IncludeToGroup,
            bonusSettingTypes.ExcludeFromGroup,
            bonusSettingTypes.RandomPrize
        };

        this.bean.OpenLevelBenefitDetails = this.OpenStatistics;
    }

    /// <summary>
    /// Invoked after bean.OnSave with the same result, for callers outside the form.
    /// </summary>
    public Action<bool> OnSave;

    /// <summary>
    /// The permission flag and period names are set before the form is built, so the form can read
    /// them. The form is shown before the level list request, so it is already open while data
    /// loads. onCancel is stored on the bean for the form.
    /// </summary>
    public async Task Call(Action onCancel = null)
    {
        this.bean.LevelBenefitDetailsEnabled = PermissionsUtils.Check("Level benefit details", this.server);

        var dayPeriodConverter = new DatePeriodEnumConverter(this.constants.DatePeriodIds);
        IDictionary<BLBaseGUID, string> dictionary = AllDictionaries.Instance.GetDictionary(
            "DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS",
            this.server);

        this.bean.PeriodNames = dayPeriodConverter.ConvertDictionary(dictionary);
        this.bean.OnCancel = onCancel;

        var form = new CompPointsLevelsForm(this.bean, this.server.Url);
        form.Show();

        var eventArgs = await SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.LIST_COMP_POINTS_LEVELS,
            this.server,
            typeof(PlayerLevelsTransportConverter));

        await this.LevelsLoadingCompleted(eventArgs);
    }

    private async Task LevelsLoadingCompleted(AsyncCallEventArgs eventArgs)
    {
        if (eventArgs.IsLoaded)
        {
            this.bean.Levels = this.GetLevelsSortedByLevelNamesAlphabet(eventArgs);
        }

        // Each level's bonus settings are kept per level Id in BonusDictionary and also flattened
        // into one list, so one SingleBonusSettingsActionLogic call loads them all. A repeated
        // level Id makes Add throw.
        this.bean.BonusSettingsBean = new BonusSettingsBean();

        this.bean.BonusDictionary = new Dictionary<BLBaseGUID, IReadOnlyList<BLBaseBonusSetting>>();
        var bonusSettings = new List<BLBaseBonusSetting>();

        foreach (var level in this.bean.Levels)
        {
            var currentBonusSettings = level.Benefits.BonusesSettings;
            this.bean.BonusDictionary.Add(level.Id, currentBonusSettings);
            bonusSettings.AddRange(currentBonusSettings);
        }

        this.bean.BonusSettingsBean.SetBonusSettings(bonusSettings);

        await new SingleBonusSettingsActionLogic(
            this.bean.BonusSettingsBean,
            this.promoBonusTypes,
            this.server)
        {
            AfterLoadData = loaded =>
            {
                // Loaded reflects the bonus settings load, which is separate from the level list
                // result passed to OnLoad below.
                this.bean.Loaded = loaded;
                this.bean.AfterLoadData?.Invoke();
            }
        }.CallAsync(this.bean.BonusSettingsBean.BonusSettings);

        this.bean.OnLoad?.Invoke(eventArgs.IsLoaded);
    }

    /// <summary>
    /// Levels keep the server's order; only each level's names are reordered by the position of
    /// their language in bean.Languages. FindIndex gives -1 for a language that is not in the list,
    /// so those names come first, and OrderBy keeps ties in their original order. Example:
    /// Languages [en, de] and names [de, fr, en] give indices 1, -1 and 0, so the result is [fr,
    /// en, de].
    /// </summary>
    private IReadOnlyList<CompPointsLevel> GetLevelsSortedByLevelNamesAlphabet(AsyncCallEventArgs eventArgs)
    {
        var languages = this.bean.Languages.ToList();

        var levels = eventArgs.Objects
            .ToGenericList<PlayerLevelsTransportConverter>()
            .Select(converter => converter.CompPointsLevel)
            .ToList();

        foreach (var level in levels)
        {
            var sortedLevelNamesByLanguageCode = level.CompPointsLevelNames
                .OrderBy(
                    name => languages
                        .FindIndex(language => name.LanguageCode.Equals(language)))
                .ToList();
            level.SetLevelNames(sortedLevelNamesByLanguageCode);
        }

        return levels;
    }

    /// <summary>
    /// The update call also recalculates players. It is not awaited; its result arrives in
    /// SavingCompleted.
    /// </summary>
    private void Save()
    {
        SimplifiedServiceCall.AsyncCall(
            MethodIdCM.UPDATE_COMP_POINTS_LEVELS_AND_RECALCULATE_PLAYERS,
            this.server,
            new object[] { PlayerLevelsTransportConverter.ConverToTransport(this.bean.Levels) },
            typeof(BLCompPointsLevelsReport),
            this.SavingCompleted);
    }

    private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
        var isSaved = eventArgs.IsLoaded;

        // The bean's handler runs before the external OnSave, and both get the same IsLoaded flag.
        this.bean.OnSave?.Invoke(isSaved);
        this.OnSave?.Invoke(isSaved);
    }

    private void OpenStatistics(string name, BLBaseGUID id)
    {
        new PlayerLevelPayoutDetailsActionLogic(this.server).Call(name, id);
    }
}
