/*
 * Backs an editor for per-wallet threshold multiplier tables. Init copies captions and flags from
 * the bean, builds one editable row collection per wallet key, and selects the first wallet.
 * Changing SelectedWallet swaps the visible collection for that wallet's own list, so edits go
 * straight into the per-wallet dictionary. The add and delete commands act only on the visible
 * list, while Save rebuilds domain objects from every wallet's rows and passes them to the bean's
 * Save callback. Init must run before the commands, EnableZeroMultiplier or Save are used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View
{
  internal class PointsMultipliersViewModel : SaveViewModel
  {
    /// <summary>
    /// Set by Init and read later by EnableZeroMultiplier and Save; both dereference it, so they
    /// fail if Init has not run.
    /// </summary>
    private TablesStakeMultipliersBean bean;

    public PointsMultipliersViewModel()
    {
      AddThresholdMultiplierCommand = new DelegateCommand( OnAddThresholdMultiplier );
      DeleteThresholdMultiplierCommand = new DelegateCommand( OnDeleteThresholdMultiplier );
    }

    public void Init( TablesStakeMultipliersBean bean )
    {
      this.bean = bean;
      
      Caption = bean.Caption;
      // LocalValidityMasks.Percent2 is used when fractional multipliers are enabled, otherwise
      // Integer3; EnableFractionalMultiplier below mirrors the same flag.
      MultipliersMask = bean.EnableFractionalMultiplier ? LocalValidityMasks.Percent2 : LocalValidityMasks.Integer3;
      DescriptionTooltip = bean.DescriptionTooltip;
      EnableFractionalMultiplier = bean.EnableFractionalMultiplier;
      CurrencyCaption = bean.CurrencyCaption;
      ThresholdColumnCaption = bean.ThresholdColumnCaption;
      // Same text as the column caption with a colon appended, for example "Threshold" becomes
      // "Threshold:".
      ThresholdCaption = bean.ThresholdColumnCaption + ":";
      MultiplierColumnCaption = bean.MultiplierColumnCaption;
      Description = bean.Description;

      // Each wallet key gets its own ObservableCollection of new row view models holding copied
      // decimal values, so editing rows leaves the bean's PointsMultipliers untouched until Save.
      ThresholdMultiplierViewModelsByWallet = bean.WalletMultipliersDictionary.ToDictionary( pair => pair.Key, pair => new ObservableCollection<ThresholdMultiplierViewModel>( pair.Value.Multipliers.Select( thresholdMultiplier => new ThresholdMultiplierViewModel
      {
        Threshold = thresholdMultiplier.Threshold,
        Multiplier = thresholdMultiplier.Multiplier
      } ).ToList() ) );
      
      Wallets = bean.Wallets.GetGuidItemViewModels();
      DefaultWalletId = bean.DefaultWalletId;

      // Wallets must hold at least one item, because First throws on an empty sequence, and that
      // key must exist in ThresholdMultiplierViewModelsByWallet or the setter's dictionary lookup
      // throws.
      SelectedWallet = Wallets.First().Key;
    }

    public ICommand AddThresholdMultiplierCommand { get; }
    
    public ICommand DeleteThresholdMultiplierCommand { get; }


    public string Caption
    {
      get => caption;
      set => SetPropertyValue( ref caption, value );
    }
    
    public ValidityData MultipliersMask
    {
      get => multipliersMask;
      set => SetPropertyValue( ref multipliersMask, value );
    }

    public string DescriptionTooltip
    {
      get => descriptionTooltip;
      set => SetPropertyValue( ref descriptionTooltip, value );
    }

    public bool EnableFractionalMultiplier
    {
      get => enableFractionalMultiplier;
      set => SetPropertyValue( ref enableFractionalMultiplier, value );
    }
    
    public string CurrencyCaption
    {
      get => currencyCaption;
      set => SetPropertyValue( ref currencyCaption, value );
    }

    public string ThresholdColumnCaption
    {
      get => thresholdColumnCaption;
      set => SetPropertyValue( ref thresholdColumnCaption, value );
    }
    
    public string ThresholdCaption
    {
      get => thresholdCaption;
      set => SetPropertyValue( ref thresholdCaption, value );
    }
    
    public string MultiplierColumnCaption
    {
      get => multiplierColumnCaption;
      set => SetPropertyValue( ref multiplierColumnCaption, value );
    }

    public string Description
    {
      get => description;
      set => SetPropertyValue( ref description, value );
    }

    /// <summary>
    /// Read from the bean on each access rather than stored, so it throws a null reference before
    /// Init has set the bean.
    /// </summary>
    public bool EnableZeroMultiplier => bean.EnableZeroMultiplier;
    

    public ObservableCollection<GuidItemViewModel> Wallets
    {
      get => wallets;
      set => SetPropertyValue( ref wallets, value );
    }
    
    public BLBaseGUID SelectedWallet
    {
      get => selectedWallet;
      set
      {
        if ( SetPropertyValue( ref selectedWallet, value ) )
        {
          // Points the grid at the chosen wallet's own collection, not a copy, so add and delete
          // below change that wallet's entry in the dictionary directly.
          ThresholdMultiplierViewModels = ThresholdMultiplierViewModelsByWallet[ SelectedWallet ];
        }
      }
    }
    
    public BLBaseGUID DefaultWalletId
    {
      get => defaultWalletId;
      set => SetPropertyValue( ref defaultWalletId, value );
    }

    public ObservableCollection<ThresholdMultiplierViewModel> ThresholdMultiplierViewModels
    {
      get => thresholdMultiplierViewModels;
      set => SetPropertyValue( ref thresholdMultiplierViewModels, value );
    }

    public IReadOnlyList<ThresholdMultiplierViewModel> SelectedThresholdMultiplierViewModels
    {
      get => selectedThresholdMultiplierViewModels;
      set => SetPropertyValue( ref selectedThresholdMultiplierViewModels, value );
    }

    /// <summary>
    /// Keyed by wallet id and built in Init; Save reads every wallet from it, not only the selected
    /// one.
    /// </summary>
    public IDictionary<BLBaseGUID, ObservableCollection<ThresholdMultiplierViewModel>> ThresholdMultiplierViewModelsByWallet { get; private set; }

    /// <summary>
    /// Input fields for a new row; OnAddThresholdMultiplier treats null as zero.
    /// </summary>
    public decimal? Threshold
    {
      get => threshold;
      set => SetPropertyValue( ref threshold, value );
    }
    public decimal? Multiplier
    {
      get => multiplier;
      set => SetPropertyValue( ref multiplier, value );
    }

    private void OnAddThresholdMultiplier()
    {
      decimal tableAmountForHighStake = Threshold ?? 0;
      decimal ticketsMultiplier = Multiplier ?? 0;

      // Example: Threshold 500 with Multiplier 0 passes only when EnableZeroMultiplier is true,
      // and a null or zero threshold always throws. A negative threshold passes this check but
      // makes the ThresholdMultiplier constructor throw during Save.
      if (tableAmountForHighStake == 0 || ( ticketsMultiplier == 0 && !EnableZeroMultiplier ) )
      {
        throw new ArgumentException("tablesHighStake or ticketsMultiplier cant be empty or null");
      }

      ThresholdMultiplierViewModels.Add( new ThresholdMultiplierViewModel
      {
        Threshold = tableAmountForHighStake,
        Multiplier = ticketsMultiplier
      } );

      // The inputs are cleared only after a successful add; when the check above throws, they keep
      // their values.
      Threshold = null;
      Multiplier = null;
    }

    private void OnDeleteThresholdMultiplier()
    {
      // A null selection makes the foreach throw, and Remove ignores any item that is not in the
      // currently shown wallet's list.
      foreach ( var thresholdMultiplierViewModel in SelectedThresholdMultiplierViewModels )
      {
        ThresholdMultiplierViewModels.Remove( thresholdMultiplierViewModel );
      }
    }

    protected override void Save()
    {
      // Every wallet is rebuilt from its rows, so a single row with a threshold that is not
      // positive throws inside ThresholdMultiplier and nothing is passed to the callback.
      var walletMultipliersDictionary = ThresholdMultiplierViewModelsByWallet.ToDictionary( pair => pair.Key,
        pair =>
          new PointsMultipliers( pair.Key, pair.Value.Select( item =>
            new ThresholdMultiplier( item.Threshold, item.Multiplier ) ).ToList() ) );

      // The callback is optional; if the bean has no Save delegate, the built dictionary is
      // discarded.
      bean.Save?.Invoke( walletMultipliersDictionary );
    }

    private decimal? threshold;

    private decimal? multiplier;
    
    private ValidityData multipliersMask;

    private string caption;
    
    private string descriptionTooltip;

    private bool enableFractionalMultiplier;

    private string currencyCaption;
    
    private string thresholdColumnCaption;
    
    private string thresholdCaption;
    
    private string multiplierColumnCaption;
    
    private string description;
    
    private ObservableCollection<GuidItemViewModel> wallets;
    
    private BLBaseGUID selectedWallet;
    
    private ObservableCollection<ThresholdMultiplierViewModel> thresholdMultiplierViewModels;
    
    private IReadOnlyList<ThresholdMultiplierViewModel> selectedThresholdMultiplierViewModels;
    
    private BLBaseGUID defaultWalletId;
  }

  /// <summary>
  /// One editable row of the table, a plain value holder with change notification and no
  /// validation.
  /// </summary>
  public class ThresholdMultiplierViewModel : BaseViewModel
  {
    public decimal Threshold
    {
      get => threshold;
      set => SetPropertyValue( ref threshold, value );
    }
    public decimal Multiplier
    {
      get => multiplier;
      set => SetPropertyValue( ref multiplier, value );
    }

    /// <summary>
    /// Fixed text exposed for binding in each row; it never depends on the row's values.
    /// </summary>
    public string Delete => "Delete";
    private decimal threshold;
    private decimal multiplier;
  }
}
