/*
 * Drives the dialog that edits the set of poker play limits. Load fetches lookup data and the
 * stored limits, wraps each limit in a PlayLimitViewModel, and picks the first selection. The add,
 * clone and delete commands change only the in-memory list, and deletions of stored limits are
 * remembered by id. Save sends just the rows flagged as new or changed, together with those
 * remembered ids. Load must finish before any command runs, because every new row needs the lookup
 * data it keeps.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Helpers;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
  internal class ManagePlayLimitViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
  {
    private readonly BLBaseGUID playLimitIdToSelect;
    private readonly bool cloneSelectedPlayLimit;
    private readonly PlayLimitService service;
    /// <summary>
    /// Ids of removed limits that already existed in storage, sent with the next save so they are
    /// deleted there.
    /// </summary>
    private readonly List<BLBaseGUID> deletedLimitIds;
    /// <summary>
    /// Lookup data filled by Load and handed to every row view model; it is null until Load has
    /// fetched it.
    /// </summary>
    private PlayLimitData data;
    private ObservableCollection<GuidItemViewModel> gameTypeList;
    private ObservableCollection<PlayLimitViewModel> playLimitList;
    private PlayLimitViewModel selectedPlayLimit;
    public ManagePlayLimitViewModel(BLBaseGUID playLimitIdToSelect, PlayLimitService service)
    {
      this.playLimitIdToSelect = playLimitIdToSelect;
      this.service = service;
      deletedLimitIds = new List<BLBaseGUID>();
      AddLimitCommand = new DelegateCommand<BLBaseGUID>(AddLimit);
      DeleteLimitCommand = new DelegateCommand(DeleteLimit, CanDeleteLimit);
      CloneLimitCommand = new DelegateCommand(CloneLimit, CanCloneLimit);
      OpenDocCommand = new DelegateCommand(OpenDoc);
    }

    /// <summary>
    /// With cloneSelectedPlayLimit set, Load copies the limit found by playLimitIdToSelect right
    /// after selecting it, so the dialog opens on the copy.
    /// </summary>
    public ManagePlayLimitViewModel(BLBaseGUID playLimitIdToSelect, bool cloneSelectedPlayLimit,
      PlayLimitService service) : this(playLimitIdToSelect, service)
    {
      this.cloneSelectedPlayLimit = cloneSelectedPlayLimit;
    }

    public ObservableCollection<GuidItemViewModel> GameTypeList
    {
      get => gameTypeList;
      set => SetPropertyValue(ref gameTypeList, value);
    }

    public ObservableCollection<PlayLimitViewModel> PlayLimitList
    {
      get => playLimitList;
      set => SetPropertyValue(ref playLimitList, value);
    }

    public PlayLimitViewModel SelectedPlayLimit
    {
      get => selectedPlayLimit;
      set
      {
        if (SetPropertyValue(ref selectedPlayLimit, value))
        {
          OnSelectedPlayLimitChanged();
        }
      }
    }

    public ICommand AddLimitCommand { get; }

    public DelegateCommand DeleteLimitCommand { get; }

    public DelegateCommand CloneLimitCommand { get; }

    public ICommand OpenDocCommand { get; }

    public async Task Load()
    {
      IsLoading = true;
      // Lookup data is loaded first because CreatePlayLimit needs it for every row built below.
      data = await service.LoadData();
      GameTypeList = ComboUtils.GetGuidItemViewModels(data.GameTypeNames);
      var limits = await service.LoadPlayLimits();
      // A missing value gives an empty list instead of failing.
      PlayLimitList = new ObservableCollection<PlayLimitViewModel>((limits.Value ?? []).Select(CreatePlayLimit));
      if (playLimitIdToSelect != null)
      {
        // If no loaded limit has the requested id, the selection stays null and no clone is made.
        SelectedPlayLimit = PlayLimitList.FirstOrDefault(playLimit => playLimit.Id.Equals(playLimitIdToSelect));
        if ((SelectedPlayLimit != null) && cloneSelectedPlayLimit)
        {
          CloneLimit();
        }
      }
      else
      {
        SelectedPlayLimit = PlayLimitList.FirstOrDefault();
      }
      IsLoading = false;
      // Limits that failed to load are not shown as an empty list that can be saved.
      SaveEnabled = limits.IsLoaded;
    }

    private void OnSelectedPlayLimitChanged()
    {
      // Delete and clone availability depend on the selection, so both buttons are told to query
      // it again.
      DeleteLimitCommand.RaiseCanExecuteChanged();
      CloneLimitCommand.RaiseCanExecuteChanged();
    }

    private PlayLimitViewModel CreatePlayLimit(PlayLimit limit)
    {
      return new PlayLimitViewModel(data, limit);
    }

    private void AddLimit(BLBaseGUID gameType)
    {
      PlayLimitViewModel limit = new PlayLimitViewModel(data, gameType);
      PlayLimitList.Add(limit);
      SelectedPlayLimit = limit;
    }

    private void DeleteLimit()
    {
      // A limit added or cloned in this session has no Id, so it is only dropped from the list;
      // there is nothing stored to delete.
      BLBaseGUID id = SelectedPlayLimit.Id;
      if (id != null)
      {
        deletedLimitIds.Add(id);
      }
      PlayLimitList.Remove(SelectedPlayLimit);
    }

    private bool CanDeleteLimit()
    {
      return (SelectedPlayLimit != null) && !SelectedPlayLimit.IsDefault;
    }

    private void CloneLimit()
    {
      // The copy is appended and selected, so a clone made during Load replaces the requested
      // selection.
      PlayLimitViewModel limit = new PlayLimitViewModel(data, SelectedPlayLimit);
      PlayLimitList.Add(limit);
      SelectedPlayLimit = limit;
    }

    private bool CanCloneLimit()
    {
      return SelectedPlayLimit != null;
    }

    private void OpenDoc()
    {
      WebDocPages.DOCS_URL_SIMULTANEOUS_PLAY_LIMITS.Open(data.WebDocPageUrl);
    }

    protected override async Task Save()
    {
      // Unchanged rows are left out of the request, and deletions travel alongside. Example: five
      // rows with one edited and one added, plus one deleted stored row, send two limits and one
      // id.
      var requestData = PlayLimitList.Where(playLimit => playLimit.IsNewOrChanged)
        .Select(playLimit => playLimit.Save()).ToList();
      bool saved = (await service.SavePlayLimits(requestData, deletedLimitIds)).IsLoaded;
      OnSave(saved);
    }
  }
}
