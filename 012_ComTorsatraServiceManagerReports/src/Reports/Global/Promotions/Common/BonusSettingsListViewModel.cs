/*
 * Holds the editable list of bonus settings shown in a list control, with commands to add, edit
 * and delete entries. Callers first supply a BonusSettingsData through SetData or
 * SetBonusSettingsData, then the settings. Each setting is wrapped in an item view model whose
 * description is built from that data. Add, edit and view dialogs are handed to the BonusService,
 * and GetBonusSettings reads the current list back out as plain settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    class BonusSettingsListViewModel : BaseViewModel
    {
        private readonly BonusService                                   service;
        /// <summary>
        /// Every item description built here receives this; if it is not set before settings are
        /// loaded or added, the factory is given null.
        /// </summary>
        private          BonusSettingsData                              bonusSettingsData;

        private          ObservableCollection<BonusItemViewModel>       bonusList;
        private          BonusItemViewModel                             selectedBonusViewModel;

        public           BonusSettingsListViewModel( BonusService service )
        {
            this.service = service;
            BonusList                = new ObservableCollection<BonusItemViewModel>();
            AddBonusCommand       = new DelegateCommand( AddBonus );
            EditBonusCommand      = new DelegateCommand<BonusItemViewModel>( EditBonus );
            DeleteBonusCommand    = new DelegateCommand<BonusItemViewModel>( DeleteBonus );
        }

        public ICommand                                     AddBonusCommand { get; }
        public ICommand                                     EditBonusCommand { get; }
        public ICommand                                     DeleteBonusCommand { get; }

        #region Bonus Settings

        public ObservableCollection<BonusItemViewModel>       BonusList
        {
            get { return bonusList; }
            set { SetPropertyValue( ref bonusList, value ); }
        }

        public BonusItemViewModel                        SelectedBonusViewModel
        {
            get { return selectedBonusViewModel; }
            set { SetPropertyValue( ref selectedBonusViewModel, value ); }
        }

        /// <summary>
        /// The value is computed from the list and raises no change on its own, so each method here
        /// that adds or removes items raises it by hand.
        /// </summary>
        public bool HasBonusSettings => BonusList.Count > 0;

        public void SetBonusSettingsData( BonusSettingsData bonusSettingsData )
        {
            this.bonusSettingsData = bonusSettingsData;
        }
        #endregion

        #region Events handlers

        private void AddBonus()
        {
            // A null result means no bonus was created, so the list and the selection stay as they
            // were.
            var newBonus = service.Add( bonusSettingsData, null );

            if( newBonus == null )
                return;

            SelectedBonusViewModel = CreateItem(newBonus);
            BonusList.Add( SelectedBonusViewModel );

            OnPropertyChanged( nameof(HasBonusSettings) );
        }

        private void EditBonus( BonusItemViewModel selectedBonus )
        {
            // In read-only mode the setting is only shown, and the item is left unchanged.
            if( IsReadOnly )
            {
                service.View( selectedBonus.BonusSetting, bonusSettingsData, null );
                return;
            }

            // The item takes whatever setting the service returns, and its description is rebuilt
            // from it so the list shows the edited values.
            var bonus = service.Edit( selectedBonus.BonusSetting, bonusSettingsData, null );
            selectedBonus.BonusSetting   = bonus;
            selectedBonus.BonusSettingDescription = BonusSettingDescriptionViewModelFactory.GetViewModel(bonus,bonusSettingsData);

        }
        private void DeleteBonus( BonusItemViewModel selectedBonus )
        {
            var res = MessageHelper.ShowQuestionMessage( "Do you want to delete the selected bonus setting?" );

            // Only a No answer keeps the item; any other dialog result removes it from this list.
            if( res == System.Windows.Forms.DialogResult.No )
                return;

            BonusList.Remove( selectedBonus );

            OnPropertyChanged( nameof(HasBonusSettings) );
        }



        #endregion

        #region Component methods

        public void  SetBonusSettings( IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            // A null list leaves the current items in place, while an empty list clears them.
            if( bonusSettings == null )
                return;

            BonusList.Clear();
                foreach( var bonus in bonusSettings )
            {
                BonusList.Add(CreateItem(bonus));
            }

            OnPropertyChanged( nameof(HasBonusSettings) );
        }

        public void SetData( IReadOnlyList<BLBaseBonusSetting> bonusSettings, BonusSettingsData bonusSettingsData )
        {
            // Order matters: CreateItem reads bonusSettingsData, so it has to be set before the
            // settings are wrapped.
            SetBonusSettingsData( bonusSettingsData );
            SetBonusSettings( bonusSettings );
        }

        private BonusItemViewModel CreateItem(BLBaseBonusSetting setting)
        {
            var descriptionVM = BonusSettingDescriptionViewModelFactory.GetViewModel(setting,
                bonusSettingsData);

            return new BonusItemViewModel( setting, descriptionVM);
        }

        public IReadOnlyList<BLBaseBonusSetting> GetBonusSettings()
        {
            // Returns a new list in display order, so later changes to BonusList do not change it,
            // though the setting objects themselves are shared.
            return BonusList.Select( item => item.BonusSetting ).ToList();
        }

        #endregion
    }
}
