/*
 * Keeps one PointsMultipliers per wallet, and the constructor seeds every given wallet with the
 * same default list. SetPointsMultipliers then lays stored data over it. An empty input keeps the
 * defaults, and a single entry without a wallet is applied to every known wallet. In any other
 * case each entry replaces or adds the slot for its own wallet.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers
{
  internal class WalletMultipliersDictionary
  {
    private readonly List<ThresholdMultiplier> defaultMultipliers;
    private readonly IReadOnlyList<BLBaseGUID> wallets;
    
    public WalletMultipliersDictionary( IReadOnlyList<ThresholdMultiplier> defaultMultipliers, IReadOnlyList<BLBaseGUID> wallets )
    {
      // Converted to a List because InitMultipliers takes one; this same list instance is passed
      // to each wallet's PointsMultipliers.
      this.defaultMultipliers = defaultMultipliers.ToList();
      this.wallets = wallets;

      Dictionary = new Dictionary<BLBaseGUID, PointsMultipliers>();
      
      InitDefaultMultipliers();
    }
    
    public void SetPointsMultipliers( IReadOnlyList<PointsMultipliers> pointsMultipliers )
    {
      if ( !pointsMultipliers.Any() )
      {
        return;
      }
      
      PointsMultipliers multipliersWithoutWallet = null;
      if ( pointsMultipliers.Count == 1 )
      {
        multipliersWithoutWallet = pointsMultipliers.First();
      }
      
      if ( multipliersWithoutWallet != null && multipliersWithoutWallet.Wallet == null )
      {
        InitMultipliers( multipliersWithoutWallet.Multipliers.ToList() );
        return;
      }
      
      // Entries for wallets missing from the constructor's list are added as well, and a later
      // entry for the same wallet overwrites an earlier one.
      foreach ( var multipliers in pointsMultipliers )
      {
        Dictionary[ multipliers.Wallet ] = multipliers;
      }
    }

    public IDictionary<BLBaseGUID, PointsMultipliers> Dictionary { get; set; }

    public void InitDefaultMultipliers()
    {
      InitMultipliers( defaultMultipliers );
    }

    /// <summary>
    /// Replaces the entry for each known wallet; entries under any other key are left in place.
    /// </summary>
    private void InitMultipliers( List<ThresholdMultiplier> multipliers )
    {
      foreach ( var wallet in wallets )
      {
        if ( !Dictionary.ContainsKey( wallet ) )
        {
          Dictionary.Add( wallet, new PointsMultipliers( wallet, multipliers ) );
        }
        else
        {
          Dictionary[ wallet ] = new PointsMultipliers( wallet, multipliers );
        }
      }
    }
  }
}
