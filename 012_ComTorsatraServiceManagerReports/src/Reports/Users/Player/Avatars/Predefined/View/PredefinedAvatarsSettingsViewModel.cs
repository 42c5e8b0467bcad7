/*
 * Backs the predefined avatars settings window. It loads the current predefined packs and the list
 * of all packs, lets the user add, open and remove packs, and saves the chosen pack ids back
 * through the repository. Load must finish before the commands run, because AddPack and Save work
 * on the SettingPacks collection that Load creates. The view model also acts as a reload viewer
 * for AvatarsPacksReport. Until Close unregisters it, outside changes to packs replace or mark
 * entries in SettingPacks on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.View;

internal class PredefinedAvatarsSettingsViewModel
    : AsyncSaveViewModel, IAsyncLoadViewModel, IViewer
{
    private readonly AvatarsPackRepository repository;
    private readonly SessionContext context;
    private readonly AvatarsPackService service;
    private ObservableCollection<PredefinedAvatarsSettingsPackViewModel> settingPacks;
    private PredefinedAvatarsSettingsPackViewModel selectedPack;
    private ObservableCollection<AvatarsPackItemViewModel> packItems;

    public PredefinedAvatarsSettingsViewModel(AvatarsPackRepository repository,
                                              SessionContext context,
                                              AvatarsPackService service)
    {
        this.repository = repository;
        this.context = context;
        this.service = service;

        AddPackCommand = new AsyncCommand<BLBaseGUID>(AddPack);

        OpenDocCommand = new DelegateCommand(() =>
            WebDocPages.DOCS_URL_PREDEFINED_AVATARS.Open(context.WebDocPageUrl));

        OpenPackCommand = new(OpenPack,
                              () => SelectedPack is not null);

        RemovePackCommand = new(RemovePack,
                                () => SelectedPack is not null);
    }

    public ObservableCollection<PredefinedAvatarsSettingsPackViewModel> SettingPacks
    {
        get => settingPacks;
        set => SetPropertyValue(ref settingPacks, value);
    }

    public PredefinedAvatarsSettingsPackViewModel SelectedPack
    {
        get => selectedPack;
        // Re-raising CanExecuteChanged here is what enables or disables the open and remove
        // commands as the selection changes.
        set
        {
            SetPropertyValue(ref selectedPack, value);

            OpenPackCommand.RaiseCanExecuteChanged();
            RemovePackCommand.RaiseCanExecuteChanged();
        }
    }

    public ObservableCollection<AvatarsPackItemViewModel> PackItems
    {
        get => packItems;
        set => SetPropertyValue(ref packItems, value);
    }

    public AsyncCommand<BLBaseGUID> AddPackCommand { get; }
    public DelegateCommand OpenPackCommand { get; }
    public DelegateCommand RemovePackCommand { get; }
    public ICommand OpenDocCommand { get; }

    #region Commands delegates

    /// <summary>
    /// Skips ids already in the list. This keeps each pack id unique, which the SingleOrDefault
    /// lookup in Refresh relies on.
    /// </summary>
    private async Task AddPack(BLBaseGUID packId)
    {
        var res = SettingPacks.Select(pack => pack.Id).Contains(packId);

        if (res)
            return;

        var result = await repository.Get(packId);

        SettingPacks.Add(new(result.Value, context));
    }

    private void OpenPack()
    {
        service.OpenPack(SelectedPack.Id, false);
    }

    /// <summary>
    /// Removes the pack only on an explicit Yes, and the change reaches the server only when Save
    /// runs.
    /// </summary>
    private void RemovePack()
    {
        var result = MessageHelper.ShowQuestionMessage("Remove pack from predefined avatars?");

        if (result == System.Windows.Forms.DialogResult.Yes)
        {
            SettingPacks.Remove(SelectedPack);
        }
    }

    #endregion

    /// <summary>
    /// Registers for reload notices first; notices that arrive before the settings are shown are
    /// ignored.
    /// </summary>
    public async Task Load()
    {
        ReloadNotifyManager.Instance.Register(this);

        var settingsResult = await repository.GetSettings();

        var settingsPacks = from pack in settingsResult.Value
                            select new PredefinedAvatarsSettingsPackViewModel(pack, context);

        SettingPacks = new(settingsPacks);

        var packsResult = await repository.Find(null, false, 0);
        var packItems = from item in packsResult.Value
                        select new AvatarsPackItemViewModel(item);

        PackItems = new(packItems);
    }

    /// <summary>
    /// Refuses to save while Deleted packs are present unless the user agrees to drop them.
    /// Choosing Cancel returns without saving and without calling OnSave. For example, with packs
    /// A, B (Deleted) and C, confirming sends the id list [A, C], in the current list order.
    /// </summary>
    protected override async Task Save()
    {
        var hasDeletedPacks = SettingPacks.Any(pack => pack.IsDeleted);

        if (hasDeletedPacks)
        {
            var dialogResult = MessageDialog.Show(
                "Unable to save settings with 'Deleted' packs.\n" +
                $"Remove 'Deleted' packs and save settings?",
                "Save",
                System.Windows.Forms.MessageBoxIcon.Question,
                true,
                new[] { "Remove and save", Resources.CANCEL },
                "Remove and save",
                true);

            if (dialogResult != "Remove and save")
                return;

            // Replacing the whole collection raises a property change for SettingPacks, so the
            // grid rebinds to the filtered list.
            SettingPacks = new(SettingPacks.Where(pack => pack.IsDeleted == false));
        }

        var predefinedAvatars = SettingPacks.Select(pack => pack.Id).ToList();

        var result = await repository.SetSettings(predefinedAvatars);

        OnSave(result);
    }

    #region .: IViewer impl :.

    public Type TypeObject => typeof(AvatarsPacksReport);

    /// <summary>
    /// Called with changed objects from reload notices. The work is marshalled to the UI thread
    /// because SettingPacks is bound to the view, and if there is no current dispatcher nothing is
    /// refreshed.
    /// </summary>
    public void Refresh(IReadOnlyList<BLBase> objects,
                        IReadOnlyList<object> _)
    {
        var reports = objects.Cast<AvatarsPacksReport>();

        Application.Current.Dispatcher?
            .Invoke(() => Refresh(reports));
    }

    private void Refresh(IEnumerable<AvatarsPacksReport> reports)
    {
        if (SettingPacks is null)
            return;

        foreach (var report in reports)
        {
            var pack = SettingPacks.SingleOrDefault(pack => pack.Id.Equals(report.Guid.GetBase()));

            if (pack is null)
            {
                continue;
            }

            switch (report.StatusState)
            {
                case ObjectStatus.Changed:
                    var index = SettingPacks.IndexOf(pack);
                    // Replaces the entry at the same index, so the list order, and with it the
                    // saved order, stays unchanged.
                    SettingPacks[index] = new(report, context);
                    break;
                case ObjectStatus.Deleted:
                    // A deleted pack stays in the list, marked Deleted, so that Save can ask the
                    // user to remove it. Other status states are ignored.
                    pack.SetStatus(AvatarsPackStatus.Deleted);
                    break;
            }
        }
    }

    public void Reset() { }

    #endregion

    /// <summary>
    /// Unregisters from reload notices before closing, so no further Refresh calls reach this view
    /// model.
    /// </summary>
    protected override void Close()
    {
        ReloadNotifyManager.Instance.Unregister(this);

        base.Close();
    }
}
