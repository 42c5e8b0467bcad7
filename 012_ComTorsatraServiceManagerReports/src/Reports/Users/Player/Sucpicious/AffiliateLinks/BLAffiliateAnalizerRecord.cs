/*
 * Wraps one affiliate-analysis transport record as a report row. The constructor converts the
 * registration date, builds a player and a webmaster object from the record, and registers the
 * record's suspicion ids through the inherited AddSuspicions. PlayerName and ConflictAffiliate
 * expose those objects for display, and GetOrderProperties fixes the column order by property
 * name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks
{
  [ClassVersion("1.6")]
  internal class BLAffiliateAnalizerRecord : BLSuspiciousPlayerBase
  {
    #region Fields

    /// <summary>
    /// Assigned only by the transport constructor; the parameterless constructor leaves it unset.
    /// </summary>
    private readonly BLWebmaster webmaster;

    #endregion

    #region Constructors

    protected BLAffiliateAnalizerRecord()
    {
    }

    protected BLAffiliateAnalizerRecord(TWebmasterAnalizerRecord record, IServer server) : base(record, server)
    {
      RegistrationDate = TLConverterBase.GetDateTime(record.registrationDate);
      player = new BLPlayer(record.player, server);
      webmaster = new BLWebmaster(record.webmaster, server);

      AddSuspicions(record.suspicionsId);
    }

    #endregion

    #region Public Properties

    [DisplayText("Player")]
    [CommonCategory]
    public string PlayerName => player.IdentifyName;

    [DisplayText("Conflict affiliate")]
    [ShowLinkButton(false)]
    [CommonCategory]
    public AffiliateExplorerLink ConflictAffiliate
    {
      // A new link object is built on every read from the webmaster and its identify name; nothing
      // is cached.
      get { return new AffiliateExplorerLink(webmaster, webmaster.IdentifyName); }
    }

    #endregion

    #region Public Methods

    public override string GetCaption()
    {
      return "Suspicious Affiliate";
    }

    public override string[] GetOrderProperties()
    {
      // Entries are property names held as strings, so renaming a property means updating this
      // list. RegistrationDate, FNPA, EPA and APA are not declared in this class.
      return new[] { "PlayerName", "ConflictAffiliate", "RegistrationDate", "FNPA", "EPA", "APA" };
    }

    #endregion
  }
}
