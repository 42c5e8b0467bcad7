/*
 * Manages the optional betting-round choice of a contest setting. The list of rounds comes from a
 * game-type configuration, a checkbox flag decides whether a round applies, and SetData and Save
 * move the choice to and from an IBettingRound object.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound.View;

internal class BettingRoundViewModel : BaseViewModel
{
  private ObservableCollection<ItemViewModel<int>> bettingRounds;
  private int? selectedBettingRound;
  private bool isBettingRounds;
  private bool bettingRoundsEnabled;

  public ObservableCollection<ItemViewModel<int>> BettingRounds
  {
    get => this.bettingRounds;
    set
    {
      this.SetPropertyValue(ref this.bettingRounds, value, nameof (BettingRounds));
    }
  }

  public int? SelectedBettingRound
  {
    get => this.selectedBettingRound;
    set => this.SetPropertyValue(ref this.selectedBettingRound, value, nameof (SelectedBettingRound));
  }

  public bool IsBettingRounds
  {
    get => this.isBettingRounds;
    set => this.SetPropertyValue(ref this.isBettingRounds, value, nameof (IsBettingRounds));
  }

  public bool BettingRoundsEnabled
  {
    get => this.bettingRoundsEnabled;
    set
    {
      this.SetPropertyValue(ref this.bettingRoundsEnabled, value, nameof (BettingRoundsEnabled));
    }
  }

  public void GameTypeChanged(SclGameTypeConfig gameConfig)
  {
    // Replaces the whole list, so a selection set earlier, including one loaded by SetData, is
    // replaced below.
    this.BettingRounds = new ObservableCollection<ItemViewModel<int>>(gameConfig.SclBettingRounds.Select(bettingRound => new ItemViewModel<int>(bettingRound.Number, bettingRound.Name, true, true)).ToList());
    if (this.BettingRounds.Any())
    {
      this.BettingRoundsEnabled = true;
      // The last round in configuration order becomes the selection, e.g. rounds 1 to 4 select 4;
      // IsBettingRounds keeps its current value.
      this.SelectedBettingRound = this.BettingRounds.Last().Key;
    }
    else
    {
      // With no rounds the feature is switched off completely, so a later Save writes null.
      this.BettingRoundsEnabled = false;
      this.IsBettingRounds = false;
      this.SelectedBettingRound = null;
    }
  }

  public void SetData(IBettingRound combinationCards)
  {
    // A stored null leaves the current selection and flag as they are instead of clearing them.
    if (!combinationCards.BettingRound.HasValue)
      return;
    this.SelectedBettingRound = combinationCards.BettingRound;
    this.IsBettingRounds = true;
  }

  public void Save(IBettingRound combinationCards)
  {
    // When the checkbox is off, the stored round is cleared even if a round is still selected.
    combinationCards.BettingRound = this.IsBettingRounds ? this.SelectedBettingRound : null;
  }
}
