/*
 * Holds the shared state of a rummy hands history view: callback delegates for loading hands and
 * selecting a hand, the loaded hands keyed by GUID, the current selection, formatting providers
 * and comparers, and the paging position with its Pager.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;
using CommonConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLCaptchaResults;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  internal class RummyHandHistoryBean
  {
    public Action LoadHands;
    public Action SelectHand;
    /// <summary>
    /// Receives a success flag along with the loaded hand names.
    /// </summary>
    public Action<bool, ICollection<BLHandName>> OnHandsLoad;
    public Action<bool, BLRummyHandDetails> OnLoadDetailedHandsHistory;

    /// <summary>
    /// Keyed by hand GUID, so SelectedHandId can be resolved to a loaded hand.
    /// </summary>
    public IDictionary<BLBaseGUID, BLPlayerRummyHand> Hands { get; set; }

    public BLPlayerRummyHand SelectedHand { get; set; }

    public bool HandsLoadedFromReport { get; set; }

    public string TableName { get; set; }

    public BLBaseGUID SelectedHandId { get; set; }

    public IFormatProvider FormatProvider { get; set; }

    public IFormatProvider SummableValueFormatProvider { get; set; }

    public CommonConstants CaptchaResults { get; set; }

    public IComparer<ISummableValueKey> MoneyComparer { get; set; }

    public int PageNumber { get; set; }

    public int PagesCount { get; set; }

    public Pager Pager { get; set; }
  }
}
