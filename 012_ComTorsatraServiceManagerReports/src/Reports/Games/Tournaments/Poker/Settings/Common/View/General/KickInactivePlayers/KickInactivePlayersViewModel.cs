/*
 * A settings-option view model for the kick-out-inactive-players flag of a poker tournament. It is
 * driven by messenger events: game changes show or hide the option, and buy-in fee changes enable
 * or disable it. The checked state is read from, saved to and reset on the PokerTournamentSetting
 * object inherited from the base class.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.KickInactivePlayers;

using System;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;

internal class KickInactivePlayersViewModel : BasePokerTournamentSettingOptionViewModel
{
  public KickInactivePlayersViewModel(IMessenger messenger)
    : base(TounamentSettingOptionType.KickInactivePlayers)
  {
    // Both handlers are registered in the constructor, so they run for every matching message sent
    // after construction.
    messenger.Register<BuyInFeeChangedMessage>(this, this.OnBuyInChanged);
    messenger.Register<PokeGameChangedMessage>(this, this.OnGameChangedMessage);
  }

  private void OnGameChangedMessage(PokeGameChangedMessage gameChangedMessage)
  {
    // Poker shows the option and Chinese hides it. Any other tournament type throws, so a new type
    // needs a case here.
    switch (gameChangedMessage.TournamentType)
    {
      case TournamentType.Poker:
        this.Show(true);
        break;
      case TournamentType.Chinese:
        this.Show(false);
        break;
      default:
        throw new TorsatraException($"Unsupported tournamentType: {gameChangedMessage.TournamentType}");
    }
  }

  protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_KICK_OUT_INACTIVE_PLAYERS;

  /// <summary>
  /// The freeroll flag is passed directly as the enable state, so the option is enabled only for
  /// freeroll buy-ins.
  /// </summary>
  private void OnBuyInChanged(BuyInFeeChangedMessage message) => this.EnableOption(message.IsFreeroll);

  public override void SetDefault() => this.OptionChecked = false;

  /// <summary>
  /// The passed setting is ignored, and the flag is read from PokerTournamentSetting instead.
  /// </summary>
  protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
  {
    return this.PokerTournamentSetting.KickOutInactivePlayers;
  }

  protected override void SaveInternal()
  {
    this.PokerTournamentSetting.KickOutInactivePlayers = this.OptionChecked;
  }

  /// <summary>
  /// Reset clears the stored flag itself, whereas SetDefault only unchecks the option.
  /// </summary>
  protected override void Reset()
  {
    this.PokerTournamentSetting.KickOutInactivePlayers = false;
  }
}
