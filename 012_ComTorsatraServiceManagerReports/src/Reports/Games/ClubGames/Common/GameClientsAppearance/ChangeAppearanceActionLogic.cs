/*
 * Drives the appearance editor. The constructor fills a ChangeAppearanceBean with the face, the
 * Windfall feature flag, the help page URL and the Save callback. Call adds tag and
 * level-visibility dictionaries, shows the form on that bean, then starts two loads at once: the
 * used tags and the stored appearance settings. When both tasks are done, OnLoad fires the bean's
 * OnDataLoaded callback so the form can read the loaded data. Save sends the default and face
 * settings to the server and, on success, reloads the report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal class ChangeAppearanceActionLogic
{
    private readonly ChangeAppearanceBean bean;

    private readonly IServer server;
    private readonly IReportContext reportContext;
    private readonly ServerDictionaries serverDictionaries;
    private readonly UsedTagsRepository usedTagsRepository;

    private readonly BLSessionData sessionData;

    /// <summary>
    /// Session data, dictionaries and the tag repository are fetched here once for this server and
    /// used later by Call and the load steps.
    /// </summary>
    public ChangeAppearanceActionLogic(string face, IServer server, IReportContext reportContext)
    {
        this.server = server;
        this.reportContext = reportContext;
        sessionData = SessionDataCache.Instance[server];
        serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
        usedTagsRepository = new UsedTagsRepository(server);
        // Save is passed as a method group, so the form triggers the server call through the bean
        // without holding this object.
        bean = new ChangeAppearanceBean
        {
            Face = face,
            HasFeatureWindfall = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.WINDFALL), server, null),
            WebDocPageUrl = new WebDocPageUrl(server.Url),
            Save = Save
        };
    }

    public void Call()
    {
        // These three dictionaries supply the predefined tag lists; their values are copied into
        // new lists.
        var tableAttributesDictionary = serverDictionaries.GetDictionary("SYNTH_SORTED_POKER_TABLE_ATTRIBUTES");
        var tournamentAttributesDictionary = serverDictionaries.GetDictionary("SYNTH_SORTED_TOURNAMENT_ATTRIBUTES");
        var tournamentStatusesDictionary = serverDictionaries.GetDictionary("DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_STATUSES");

        var predefinedTags = new PredefinedTags
        {
            TableAttributes = tableAttributesDictionary.Values.ToList(),
            TournamentAttributes = tournamentAttributesDictionary.Values.ToList(),
            TournamentStatuses = tournamentStatusesDictionary.Values.ToList()
        };


        bean.PredefinedTags = predefinedTags;
        bean.LevelVisibilityTypes = serverDictionaries.GetDictionary("DYID_LEVELS_VISIBILITY");

        // The form is shown before loading starts, so it must cope with the bean holding no
        // settings until OnDataLoaded fires.
        GameClientsAppearanceForm form = new GameClientsAppearanceForm(bean);
        form.Show();

        // Both tasks start here, so used tags and settings load in parallel.
        var tasks = new List<Task>
        {
            LoadUsedTags(),
            Load()
        };

        // OnLoad is the single continuation for both tasks, so the form is notified once rather
        // than once per task.
        Task.Factory.HandledContinueWhenAll(tasks, OnLoad);
    }

    private void OnLoad(Task[] task)
    {
        // The callback is optional; when nothing has set it, loading ends without notice.
        if (bean.OnDataLoaded != null)
        {
            bean.OnDataLoaded();
        }
    }

    private Task LoadUsedTags()
    {
        return usedTagsRepository
            .LoadUsedTags()
            .HandledContinueWith(UsedTagsLoaded);
    }

    /// <summary>
    /// On failure CustomTags is left unchanged and the other predefined tags are unaffected.
    /// </summary>
    private void UsedTagsLoaded(ListCallResult<string> result)
    {
        if (result.IsLoaded)
        {
            bean.PredefinedTags.CustomTags = result.Value;
        }
    }

    private Task Load()
    {
        return SimplifiedServiceCall
            .AsyncCallTask(MethodIdCM.GET_GAME_CLIENTS_APPEARANCE_SETTINGS, server,
                typeof(BLGameClientAppearance))
            .HandledContinueWith(LoadCompleted);
    }

    /// <summary>
    /// A failed call changes nothing, so FaceSettingsList and DefaultSettings keep their previous
    /// values.
    /// </summary>
    private void LoadCompleted(AsyncCallEventArgs eventArgs)
    {
        if (!eventArgs.IsLoaded)
        {
            return;
        }

        bean.FaceSettingsList = new Dictionary<string, BLGameClientAppearance>();
        // An empty or null face marks the default entry. Every other entry is keyed by face, and
        // Dictionary.Add throws if the same face comes back twice.
        foreach (BLGameClientAppearance settings in eventArgs.Objects.Cast<BLGameClientAppearance>())
        {
            if (string.IsNullOrEmpty(settings.Face))
            {
                bean.DefaultSettings = settings;
            }
            else
            {
                bean.FaceSettingsList.Add(settings.Face, settings);
            }
        }

        // Without a stored default, a fresh one with all sections at their defaults is used, so
        // Save has a default to send.
        if (bean.DefaultSettings == null)
        {
            bean.DefaultSettings = new BLGameClientAppearance(server);
        }

        // Every face known to the session gets an entry, even with nothing stored. Example:
        // session faces A and B with only A stored adds a defaulted entry for B.
        foreach (var face in sessionData.FacesDictionary.Keys)
        {
            if (!bean.FaceSettingsList.ContainsKey(face))
            {
                bean.FaceSettingsList.Add(face, new BLGameClientAppearance(face, server));
            }
        }
    }

    /// <summary>
    /// Sends the default plus every face entry, including the defaulted ones created on load.
    /// </summary>
    private void Save()
    {
        var settings = new BLSetGameClientAppearanceSetttingsArgs(bean.DefaultSettings, bean.FaceSettingsList.Values);

        SimplifiedServiceCall.AsyncCall(
            MethodIdCM.SET_GAME_CLIENTS_APPEARANCE_SETTINGS,
            server,
            new object[] { settings.CreateTransport() },
            typeof(BLGameClientAppearanceReport),
            SaveCompleted);
    }

    /// <summary>
    /// IsLoaded serves as the success flag. The form is told first, and the report is reloaded only
    /// when the save succeeded.
    /// </summary>
    private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
        bool saveResult = eventArgs.IsLoaded;

        if (bean.OnSaveCompleted != null)
        {
            bean.OnSaveCompleted(saveResult);
        }

        if (saveResult)
        {
            reportContext.ReloadReport();
        }
    }

}
