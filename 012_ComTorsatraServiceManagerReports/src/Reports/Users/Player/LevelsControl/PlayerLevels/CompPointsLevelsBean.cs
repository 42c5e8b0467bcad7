/*
 * Holds the state shared by CompPointsLevelsActionLogic and the editor form. The logic fills in
 * the settings and loaded data, and the delegates carry calls in both directions.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

internal class CompPointsLevelsBean
{
    /// <summary>
    /// The logic sets Save and OpenLevelBenefitDetails for the form to call. The logic invokes
    /// AfterLoadData, OnLoad and OnSave after loading or saving. OnCancel comes from the argument
    /// passed to Call.
    /// </summary>
    public System.Action AfterLoadData;
    public System.Action OnCancel;
    public System.Action<bool> OnLoad;
    public System.Action Save;
    public System.Action<bool> OnSave;
    public System.Action<string, BLBaseGUID> OpenLevelBenefitDetails;

    public bool LevelBenefitDetailsEnabled { get; set; }

    /// <summary>
    /// Set when the level list loads successfully. Save converts this list and sends it to the
    /// server.
    /// </summary>
    public IReadOnlyList<CompPointsLevel> Levels { get; set; }

    public IReadOnlyDictionary<DatePeriod, string> PeriodNames { get; set; }

    public BLBaseGUID SelectedLevelId { get; set; }

    public BonusSettingsBean BonusSettingsBean { get; set; }

    public bool Loaded { get; set; }

    /// <summary>
    /// The bonus settings of each level, keyed by level Id and filled after the levels load.
    /// </summary>
    public IDictionary<BLBaseGUID, IReadOnlyList<BLBaseBonusSetting>> BonusDictionary { get; set; }

    public BLLevelExpirationType LevelExpirationTypes { get; set; }

    public IReadOnlyList<LanguageCode> Languages { get; set; }

    public LanguageCode DefaultLanguageCode { get; set; }

    public DowngradeLevelRule DowngradeLevelRule { get; set; }

    public WebDocPageUrl WebDocPageUrl { get; set; }
}
