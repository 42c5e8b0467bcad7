/*
 * Shared state between ChangeAppearanceActionLogic and the editor form. The logic fills the tags,
 * dictionaries and loaded settings and supplies Save. It invokes OnDataLoaded and OnSaveCompleted
 * only when they have been set.
 */
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal class ChangeAppearanceBean
{
    public PredefinedTags PredefinedTags
    {
        get; set;
    }

    public IDictionary<BLBaseGUID, string> LevelVisibilityTypes
    {
        get; set;
    }

    public string Face
    {
        get; set;
    }

    /// <summary>
    /// The entry whose face is empty; filled by the settings load.
    /// </summary>
    public BLGameClientAppearance DefaultSettings
    {
        get;
        set;
    }

    /// <summary>
    /// Keyed by face name; filled by the settings load, with an entry for each session face.
    /// </summary>
    public IDictionary<string, BLGameClientAppearance> FaceSettingsList
    {
        get; set;
    }

    public Action OnDataLoaded;

    public Action Save;

    public Action<bool> OnSaveCompleted;

    public bool HasFeatureWindfall
    {
        get; set;
    }

    public WebDocPageUrl WebDocPageUrl
    {
        get;
        set;
    }
}
