/*
 * Loads the aliases of one promo code from the repository and shows them with used, active and
 * total counts. It exports chosen subsets as newline-joined names through a CSV save dialog, and
 * deletes marked or all deletable aliases after a confirmation prompt. Load and DeleteAliases set
 * IsLoading around the repository calls, and OnIsLoading re-queries the commands whose can-execute
 * checks read it. AliasMarkChanged messages from alias items trigger a recount of marked aliases,
 * which gates DeleteMarkedCommand. After a successful delete, an AliasesDeletedMessage is sent and
 * the returned list replaces the shown aliases; Save does nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using Environment=System.Environment;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
internal class ViewAliasesViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
{
    #region constants

    /// <summary>
    /// Statuses included by ExportActive; Reserved and ReservedDeleted count as active alongside
    /// Active.
    /// </summary>
    private static readonly PromoCodeAliasStatus[] activeStatuses =
    [
        PromoCodeAliasStatus.Active,
        PromoCodeAliasStatus.Reserved,
        PromoCodeAliasStatus.ReservedDeleted,
    ];

    #endregion

    #region member variables

    private readonly BLPromoCode promoCode;

    private readonly PromoCodeRepository repository;

    private readonly IMessenger messenger;

    private int activeCount;

    private int totalCount;

    private int usedCount;

    /// <summary>
    /// Starts as an empty collection so exporting or recounting marks before Load has finished
    /// works on zero items.
    /// </summary>
    private ObservableCollection<AliasViewModel> aliasList = new ObservableCollection<AliasViewModel>();

    private int markedCount;

    #endregion

    #region properties

    public string PromoCodeName => promoCode.Name;

    public ObservableCollection<AliasViewModel> AliasList
    {
        get { return aliasList; }
        private set { SetPropertyValue(ref aliasList, value); }
    }

    public int ActiveCount
    {
        get { return activeCount; }
        private set { SetPropertyValue(ref activeCount, value); }
    }

    public int TotalCount
    {
        get { return totalCount; }
        private set { SetPropertyValue(ref totalCount, value); }
    }

    public int UsedCount
    {
        get { return usedCount; }
        private set { SetPropertyValue(ref usedCount, value); }
    }

    public bool DeletingAvailable { get; }

    public int MarkedCount
    {
        get { return markedCount; }
        private set
        {
            if (SetPropertyValue(ref markedCount, value))
            {
                // DeleteMarkedCommand can run only while MarkedCount is above zero, so its state
                // must be re-queried on every change.
                DeleteMarkedCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public DelegateCommand ExportActiveCommand { get; }

    public ICommand ExportUsedCommand { get; }

    public ICommand ExportAllCommand { get; }

    public AsyncCommand DeleteMarkedCommand { get; }

    public AsyncCommand DeleteAllCommand { get; }

    #endregion

    #region member functions

    public ViewAliasesViewModel(BLPromoCode promoCode, PromoCodeRepository repository, bool deletingAbvailable, IMessenger messenger)
    {
        this.promoCode = promoCode;
        this.repository = repository;
        this.messenger = messenger;

        // The message content is ignored; each notification recounts all aliases.
        messenger.Register<AliasMarkChanged>(this, _ => OnMarkChanged());

        DeletingAvailable = deletingAbvailable;

        // Only ExportActive is blocked while loading; ExportUsed and ExportAll have no condition.
        ExportActiveCommand = new DelegateCommand(ExportActive, () => !IsLoading);
        ExportUsedCommand = new DelegateCommand(ExportUsed);
        ExportAllCommand = new DelegateCommand(ExportAll);
        // Needs loading finished and at least one marked alias.
        DeleteMarkedCommand = new AsyncCommand(DeleteMarked, () => !IsLoading && MarkedCount > 0);
        DeleteAllCommand = new AsyncCommand(DeleteAll, () => !IsLoading);
    }

    public async Task Load()
    {
        IsLoading = true;

        var aliases = await repository.GetAliases(promoCode.Guid);

        // If the load fails, the previous list and counts stay; IsLoading is still reset.
        if (aliases.IsLoaded)
        {
            SetAliases(aliases.Value);
        }

        IsLoading = false;
    }

    /// <summary>
    /// Re-queries the three commands whose can-execute checks read IsLoading.
    /// </summary>
    protected override void OnIsLoading(bool value)
    {
        ExportActiveCommand.RaiseCanExecuteChanged();
        DeleteMarkedCommand.RaiseCanExecuteChanged();
        DeleteAllCommand.RaiseCanExecuteChanged();
    }

    private void SetAliases(IReadOnlyList<PromoCodeAlias> aliases)
    {
        // Each reload builds new alias items, so earlier marks are dropped and MarkedCount is
        // reset below.
        AliasList = aliases.Select(alias => new AliasViewModel(alias, messenger)).ToObservableCollection();

        UsedCount = aliases.Count(alias => alias.Status == PromoCodeAliasStatus.Used);
        TotalCount = aliases.Count;
        // Active is everything not Used: 10 aliases with 3 Used give Total 10, Used 3 and Active
        // 7.
        ActiveCount = TotalCount - UsedCount;

        MarkedCount = 0;
    }

    private void OnMarkChanged()
    {
        MarkedCount = AliasList.Count(alias => alias.MarkedAsDeleted);
    }

    private void ExportActive()
    {
        // Aliases with Used status or any status outside activeStatuses are left out.
        ExportAliases(AliasList.Where(alias => activeStatuses.Contains(alias.Status)).ToList());
    }

    private void ExportUsed()
    {
        ExportAliases(AliasList.Where(alias => alias.Status == PromoCodeAliasStatus.Used).ToList());
    }

    private void ExportAll()
    {
        ExportAliases(AliasList);
    }

    private static void ExportAliases(IReadOnlyList<AliasViewModel> aliases)
    {
        // One alias name per line, with no header row.
        GUIUtils.ShowSaveCSVFileDialog(string.Join(Environment.NewLine, aliases.Select(alias => alias.Name)));
    }

    private Task DeleteMarked()
    {
        var aliases = AliasList.Where(alias => alias.MarkedAsDeleted).ToList();

        return DeleteAliases(aliases);
    }

    private Task DeleteAll()
    {
        // Only aliases whose CanChangeMark is true are included, not every alias in the list.
        var aliases = AliasList.Where(alias => alias.CanChangeMark).ToList();

        return DeleteAliases(aliases);
    }

    private async Task DeleteAliases(IReadOnlyList<AliasViewModel> aliases)
    {
        // Any answer but Yes cancels the delete. The count shown is the number about to be sent,
        // so 4 marked aliases give "Delete 4 active aliases?".
        if (MessageHelper.ShowQuestionMessage($"Delete {aliases.Count} active aliases?\nThis action cannot be reversed!") is not System.Windows.Forms.DialogResult.Yes)
        {
            return;
        }

        IsLoading = true;

        // Only names are sent, and the returned list becomes the new full alias list.
        var result = await repository.DeleteAliases(promoCode.Guid, aliases.Select(alias => alias.Name).ToList());

        if (result.IsLoaded)
        {
            // Other listeners get the new list before the local view is rebuilt from it.
            messenger.Send(new AliasesDeletedMessage(result.Value));

            SetAliases(result.Value);
        }

        IsLoading = false;
    }

    /// <summary>
    /// Nothing is held for saving, because deletions go straight to the repository in
    /// DeleteAliases.
    /// </summary>
    protected override Task Save()
    {
        return Task.CompletedTask;
    }

    #endregion
}
}
