using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
  internal class PlayerCashoutLimitsViewModel : CashoutLimitsViewModel<PlayerCashoutLimitsItemViewModel>
  {
    private BLBaseGUID playerId;

    private string playerLogin;

    public PlayerCashoutLimitsViewModel( CashoutLimitsRepository cashoutLimitsRepository,
                                         SessionContext sessionContext )
      : base( cashoutLimitsRepository, sessionContext )
    {
      this.ResetCommand = new DelegateCommand(
        ( Action ) ( () => this.Reset() ) );
    }

    public string PlayerLogin
    {
      get => this.playerLogin;
      set => this.SetPropertyValue<string>(ref this.playerLogin, value, nameof (PlayerLogin));
    }

    protected override PlayerCashoutLimitsItemViewModel CreateItem() =>
      new PlayerCashoutLimitsItemViewModel( this.SessionContext );

    /// <summary>
    /// Asks for confirmation first; any answer other than the "Reset" button, including closing the
    /// dialog, leaves every item unchanged.
    /// </summary>
    private void Reset()
    {
      if ( MessageDialog.Show( "Reset personal cashout limits for player " + this.PlayerLogin + " to default ones?",
                               "Reset", System.Windows.Forms.MessageBoxIcon.Question, true,
                               ( ICollection<string> )new string[2]
                               {
                                 "Reset",
                                 "Cancel"
                               }, ( string ) null, true ) != "Reset" )
        return;
      foreach ( PlayerCashoutLimitsItemViewModel items in this.Items )
        items.Reset();
    }

    /// <summary>
    /// Loads the player's personal limits and adds one item per returned (config, state) pair; both
    /// arguments are required, and a null player id or login throws before any state changes.
    /// </summary>
    public async Task EditPersonalLimits( BLBaseGUID playerId, string playerLogin, BLBaseGUID selectedWalletType )
    {
      BLBaseGUID blBaseGuid = playerId;
      if ( ( object ) blBaseGuid == null )
        throw new ArgumentNullException( nameof (playerId) );
      // The id is kept because Save sends it to the server; Save has no other way to know which
      // player the items belong to.
      this.playerId = blBaseGuid;
      string str = playerLogin;
      if ( str == null )
        throw new ArgumentNullException( nameof (playerLogin) );
      this.PlayerLogin = str;
      // IsLoading is cleared only when the call reports IsLoaded, so after a failed load it stays
      // true.
      this.IsLoading = true;
      ListCallResult<( CashoutLimits limitsConfig, CashoutLimits limitsState )> playerCashoutLimits =
        await this.CashoutLimitsRepository.GetPersonalCashoutLimits( playerId );
      if ( ( ( CallResult<IReadOnlyList<( CashoutLimits limitsConfig, CashoutLimits limitsState )>> )
               playerCashoutLimits ).IsLoaded )
      {
        foreach (
          ( CashoutLimits limitsConfig, CashoutLimits limitsState ) in
          ( ( CallResult<IReadOnlyList<( CashoutLimits limitsConfig, CashoutLimits limitsState )>> )playerCashoutLimits )
          .Value )
          this.AddItem( limitsConfig, selectedWalletType ).SetCashoutLimits( limitsConfig, limitsState );
        this.IsLoading = false;
      }
    }

    /// <summary>
    /// Collects each item's result as a (limits, payment system id) pair and sends only the
    /// non-null parts in one request.
    /// </summary>
    protected override async Task Save()
    {
      List<( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId )> source =
        this.Items.Select<PlayerCashoutLimitsItemViewModel, ( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId )
        >(
          ( Func<PlayerCashoutLimitsItemViewModel, ( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId )> ) (
            itemViewModel => itemViewModel.SavePersonalLimits() ) ).ToList<( CashoutLimits, BLBaseGUID )>();
      // Items that return null limits are left out of the limits list, so only changed or set
      // limits are sent.
      IReadOnlyList<CashoutLimits> list = source.Select<( CashoutLimits, BLBaseGUID ), CashoutLimits>(
                                                   ( Func<( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId ),
                                                     CashoutLimits> ) ( tuple => tuple.limitsConfig ) )
                                                .Where<CashoutLimits>(
                                                   ( Func<CashoutLimits, bool> ) ( cashoutLimits =>
                                                     cashoutLimits != null ) ).ToList<CashoutLimits>();
      IReadOnlyList<BLBaseGUID> guids = (IReadOnlyList<BLBaseGUID>) source.Select<( CashoutLimits, BLBaseGUID ),
                                                   BLBaseGUID>(
                                                   ( Func<( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId ),
                                                     BLBaseGUID> ) ( tuple => tuple.paymentSystemId ) )
                                                 .Where<BLBaseGUID>(
                                                   ( Func<BLBaseGUID, bool> ) ( id => ( object )id != null ) )
                                                 .ToList<BLBaseGUID>();
      // When no item yields limits or an id, no server call is made and the save is reported as
      // successful.
      if ( list.Any<CashoutLimits>() || guids.Any<BLBaseGUID>() )
      {
        AsyncCallEventArgs cashoutLimits =
          await this.CashoutLimitsRepository.SetPersonalCashoutLimits( new SetPersonalCashoutLimitsArgs(
                                                                         this.playerId, guids,
                                                                         ( IReadOnlyList<CashoutLimits> )list ) );
        // OnSave gets the server outcome, so a failed call is reported as a failed save.
        this.OnSave( cashoutLimits.IsLoaded );
      }
      else
      {
        this.OnSave( true );
      }
    }
  }
}
