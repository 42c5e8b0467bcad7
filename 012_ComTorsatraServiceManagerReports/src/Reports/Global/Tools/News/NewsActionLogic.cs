/*
 * Opens the news editor window for one server in create, edit or clone mode. The constructor
 * resolves that server's cached session data and dictionaries once, then builds the services and
 * view-model factories the editor needs. Show assembles a NewsViewModel, initialises it with a
 * NewsBean of server settings, opens the window, and hands the view model back so Create, Edit or
 * Clone can pick the mode. Each public call opens a separate window with its own view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.WeekDay;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class NewsActionLogic
  {
    private readonly IServer server;
    private readonly BLSessionData sessionData;
    private readonly ServerDictionaries serverDictionaries;
    private readonly NewsService newsService;
    private readonly PlayerAccessRuleService playerAccessRuleService;
    private readonly PlayerAccessRuleNavigationService accessRuleNavigationService;
    private readonly DateTimeService dateTimeService;
    private readonly NewsContentViewModelFactory newsContentViewModelFactory;

    public NewsActionLogic(IServer server)
    {
      this.server = server;
      sessionData = SessionDataCache.Instance[server];
      serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

      // NewsService reads and saves records through the repository and resolves internal link data
      // for loaded content.
      newsService = new NewsService(new NewsRepository(server), new InternalLinksDataService(server));
      playerAccessRuleService = new PlayerAccessRuleService(server);
      accessRuleNavigationService = new PlayerAccessRuleNavigationService(server, 
        new[] { sessionData.Constants.UserAccessAreas.NewsPlayersFilter });
      dateTimeService = new DateTimeService();
      
      // The same Messenger instance goes to both factories, so they share one message channel.
      var messenger = new Messenger();
      
      var internalLinkViewModelFactory = new InternalLinkViewModelFactory(server, messenger);
      newsContentViewModelFactory = new NewsContentViewModelFactory(internalLinkViewModelFactory, messenger);
    }

    private NewsViewModel Show()
    {
      var viewModel = new NewsViewModel(newsService, newsContentViewModelFactory, new NewsFacesViewModel(), playerAccessRuleService,
        accessRuleNavigationService, dateTimeService);
      // Init runs before the window is built, and Create, Edit or Clone is called only after the
      // window is shown.
      var newsBean = CreateNewsBean();
      viewModel.Init(newsBean);
      var window = new NewsWindow(viewModel);
      window.Show();
      return viewModel;
    }

    public void Create()
    {
      Show().Create();
    }

    public void Edit(BLBaseGUID newsId)
    {
      Show().Edit(newsId);
    }

    public void Clone(BLBaseGUID newsId)
    {
      Show().Clone(newsId);
    }

    private NewsBean CreateNewsBean()
    {
      var newsTypesConfig = sessionData.NewsTypesConfig;
      var allNewsTypes = serverDictionaries.GetDictionary("DYID_NEWS_TYPE");
      // Maps each configured type code to its name from the DYID_NEWS_TYPE dictionary. The codes
      // come from the code-keyed dictionary in NewsTypesConfig, so ToDictionary sees no
      // duplicates.
      var newsTypes = newsTypesConfig.NewsTypes
        .Select(newType => newType.Code)
        .ToDictionary(newsTypeId => newsTypeId, newsTypeId => allNewsTypes[newsTypeId]);
      return new NewsBean
      {
        ServerUrl = server.Url,
        NewsTypes = newsTypes,
        FacesByDomains = sessionData.FaceConfig.GroupedFacesCollection,
        NewsTypesConfig = newsTypesConfig,
        WeekDayNames = DateTimeConstants.WeekDayNames,
        NewsTextParameters = sessionData.NewsParameters,
        Languages = sessionData.Languages,
        DefaultLanguageCode = sessionData.Options.DefaultLanguageCode
      };
    }
  }

  /// <summary>
  /// Carries the server settings the editor view model receives in Init: type names and configs,
  /// faces grouped by domain, weekday names, text parameters, languages and the default language.
  /// </summary>
  internal class NewsBean
  {
    public string ServerUrl { get; set; }
    public IDictionary<BLBaseGUID, string> NewsTypes { get; set; }
    public NewsTypesConfig NewsTypesConfig { get; set; }
    public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }
    public IReadOnlyList<WeekDayName> WeekDayNames { get; set; }
    public IReadOnlyList<BLNewsTextParameter> NewsTextParameters { get; set; }
    public IReadOnlyList<Language> Languages { get; set; }
    public LanguageCode DefaultLanguageCode { get; set; }
  }
}
