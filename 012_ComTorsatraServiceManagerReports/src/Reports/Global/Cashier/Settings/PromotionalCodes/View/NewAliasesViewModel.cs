/*
 * Shows the aliases just created for a promo code and offers to export their names or delete them
 * all. Export joins the names one per line and hands the text to a CSV save dialog. Delete asks
 * for confirmation, sends every listed name to the repository, and on success broadcasts
 * AliasesDeletedMessage with the returned list.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal class NewAliasesViewModel : AsyncSaveViewModel
    {
        private readonly BLPromoCode promoCode;
        private readonly PromoCodeRepository repository;
        private readonly IMessenger messenger;

        public NewAliasesViewModel(BLPromoCode promoCode,
            IReadOnlyList<PromoCodeAlias> aliasList,
            PromoCodeRepository repository,
            IMessenger messenger)
        {
            this.promoCode = promoCode;
            this.repository = repository;
            this.messenger = messenger;

            // AliasViewModels are built without a messenger, so toggling a mark here sends no
            // AliasMarkChanged. The list is fixed for the view model's life, and AliasCount
            // follows it.
            AliasList = aliasList.Select(alias => new AliasViewModel(alias)).ToList();

            ExportCommand = new DelegateCommand(Export);
            DeleteAllCommand = new AsyncCommand(DeleteAliases);
        }

        public string PromoCodeName => promoCode.Name;

        public IReadOnlyList<AliasViewModel> AliasList { get; }

        public int AliasCount => AliasList.Count;
        
        public ICommand ExportCommand { get; }
        public AsyncCommand DeleteAllCommand { get; }

        private void Export()
        {
            // For example, names A1 and B2 give "A1", a newline, then "B2". No header or
            // separators are added.
            var aliasNames = string.Join(
                System.Environment.NewLine,
                AliasList.Select(alias => alias.Name));
            
            GUIUtils.ShowSaveCSVFileDialog(aliasNames);
        }

        private async Task DeleteAliases()
        {
            // Any answer other than Yes returns before IsLoading is set. The count in the prompt
            // is every listed alias, regardless of its marks.
            if (MessageHelper.ShowQuestionMessage($"Delete {AliasList.Count} active aliases?\n" +
                                                  "This action cannot be reversed!") != DialogResult.Yes)
            {
                return;
            }

            IsLoading = true;
            
            // Every name in AliasList is sent, whatever its MarkedAsDeleted value or status.
            var result = await repository.DeleteAliases(promoCode.Guid, AliasList
                .Select(alias => alias.Name)
                .ToList());

            OnSave(result.IsLoaded);
            
            if (result.IsLoaded)
            {
                messenger.Send(new AliasesDeletedMessage(result.Value));
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// Required by AsyncSaveViewModel but completes at once. Deletion reports through OnSave
        /// itself.
        /// </summary>
        protected override Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
