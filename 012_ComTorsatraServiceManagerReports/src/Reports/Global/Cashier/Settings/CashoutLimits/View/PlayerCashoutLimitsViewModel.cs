/*
 * Loads one player's personal cashout limits into item view models, resets them to defaults after
 * the user confirms, and saves them back. EditPersonalLimits must run before Save, because it
 * stores the player id that Save sends and fills Items through the base AddItem and CreateItem.
 * Save asks every item for a limits config and a payment system id, drops the nulls, and sends one
 * request only if either list still has entries. When both lists are empty it reports success
 * without calling the server.
 */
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
    /// <summary>
    /// Set by EditPersonalLimits; Save sends this id with the collected limits.
    /// </summary>
    private BLBaseGUID playerId;

    private string playerLogin;

    public PlayerCashoutLimitsViewModel( CashoutLimitsRepository cashoutLimitsRepository,
                                         SessionContext sessionContext )
      : base( cashoutLimitsRepository, sessionContext )
    {
      // The command shows a confirmation dialog before it touches any item.
      this.ResetCommand = new DelegateCommand(
        () => this.Reset() );
    }

    public string PlayerLogin
    {
      get => this.playerLogin;
      set => this.SetPropertyValue(ref this.playerLogin, value, nameof (PlayerLogin));
    }

    /// <summary>
    /// Called by the base class whenever AddItem needs a new row, so each row shares this view
    /// model's session context.
    /// </summary>
    protected override PlayerCashoutLimitsItemViewModel CreateItem() =>
      new PlayerCashoutLimitsItemViewModel( this.SessionContext );

    private void Reset()
    {
      // Only the "Reset" button result continues. Any other dialog result returns and leaves every
      // item unchanged.
      if ( MessageDialog.Show( "Reset personal cashout limits for player " + this.PlayerLogin + " to default ones?",
                               "Reset", System.Windows.Forms.MessageBoxIcon.Question, true,
                               new string[2]
                               {
                                 "Reset",
                                 "Cancel"
                               }, null, true ) != "Reset" )
        return;
      // Applies to every item currently in Items, whatever wallet type was selected when they were
      // loaded.
      foreach ( PlayerCashoutLimitsItemViewModel item in this.Items )
        item.Reset();
    }

    public async Task EditPersonalLimits( BLBaseGUID playerId, string playerLogin, BLBaseGUID selectedWalletType )
    {
      // The arguments are checked and stored one at a time. A null login therefore throws after
      // playerId has already been replaced.
      if ( playerId == null )
        throw new ArgumentNullException( nameof (playerId) );
      this.playerId = playerId;
      if ( playerLogin == null )
        throw new ArgumentNullException( nameof (playerLogin) );
      this.PlayerLogin = playerLogin;
      // IsLoading is set back to false only inside the loaded branch below.
      this.IsLoading = true;
      // Each element pairs the configured limits with their current state, and one item is added
      // per pair.
      ListCallResult<( CashoutLimits limitsConfig, CashoutLimits limitsState )> playerCashoutLimits =
        await this.CashoutLimitsRepository.GetPersonalCashoutLimits( playerId );
      if ( playerCashoutLimits.IsLoaded )
      {
        foreach (
          ( CashoutLimits limitsConfig, CashoutLimits limitsState ) in
          playerCashoutLimits.Value )
          this.AddItem( limitsConfig, selectedWalletType ).SetCashoutLimits( limitsConfig, limitsState );
        this.IsLoading = false;
      }
    }

    protected override async Task Save()
    {
      // Each item returns a config and a payment system id, and either may be null.
      List<( CashoutLimits limitsConfig, BLBaseGUID paymentSystemId )> itemResults =
        this.Items.Select( itemViewModel => itemViewModel.SavePersonalLimits() ).ToList();
      // The two lists are filtered independently, so after null removal their positions need not
      // line up.
      IReadOnlyList<CashoutLimits> limits = itemResults.Select( tuple => tuple.limitsConfig )
                                                .Where( cashoutLimits => cashoutLimits != null ).ToList();
      IReadOnlyList<BLBaseGUID> guids = itemResults.Select( tuple => tuple.paymentSystemId )
                                                 .Where( id => id != null )
                                                 .ToList();
      // Example: if every item returns null for both parts, no call is made and OnSave(true) runs.
      // Otherwise OnSave receives whether the server call loaded.
      if ( limits.Any() || guids.Any() )
      {
        AsyncCallEventArgs result =
          await this.CashoutLimitsRepository.SetPersonalCashoutLimits( new SetPersonalCashoutLimitsArgs(
                                                                         this.playerId, guids,
                                                                         limits ) );
        this.OnSave( result.IsLoaded );
      }
      else
      {
        this.OnSave( true );
      }
    }
  }
}
