/*
 * Holds an optional requirement that a combination include two given pocket cards, optionally
 * marked as paired or suited. SetPocketCards turns the requirement on, and ResetPocketCards sets
 * every field back to off and null.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;

public class PocketCardsCombination
{
  public bool CombinationMustIncludePocketCards { get; private set; }

  public string PocketCard1 { get; private set; }

  public string PocketCard2 { get; private set; }

  public bool PocketCardsPaired { get; private set; }

  public bool PocketCardsSuited { get; private set; }

  public void SetPocketCards(
    string pocketCard1,
    string pocketCard2,
    bool pocketCardsPaired,
    bool pocketCardsSuited)
  {
    // All checks run before any property is written, so a rejected call leaves the previous state
    // intact. Null, empty and whitespace-only cards raise ArgumentNullException, and paired with
    // suited together is rejected, while neither flag set is accepted.
    if (string.IsNullOrWhiteSpace(pocketCard1))
      throw new ArgumentNullException(nameof (pocketCard1));
    if (string.IsNullOrWhiteSpace(pocketCard2))
      throw new ArgumentNullException(nameof (pocketCard2));
    if (pocketCardsPaired && pocketCardsSuited)
      throw new TorsatraException("pocketCardsPaired or pocketCardsSuited must be set");
    this.CombinationMustIncludePocketCards = true;
    this.PocketCard1 = pocketCard1;
    this.PocketCard2 = pocketCard2;
    this.PocketCardsPaired = pocketCardsPaired;
    this.PocketCardsSuited = pocketCardsSuited;
  }

  public void ResetPocketCards()
  {
    this.CombinationMustIncludePocketCards = false;
    this.PocketCard1 = null;
    this.PocketCard2 = null;
    this.PocketCardsPaired = false;
    this.PocketCardsSuited = false;
  }
}
