/*
 * Converts a games filter appearance between its transport form and this business object, carrying
 * table and tournament attribute tags both ways through the tag-section base class, with each list
 * kept under its own tag type.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance
{
  class BLGameClientGamesFilterAppearance : BLGameClientTagAppearanceSection, ITransportable<TGameClientGamesFilterAppearance>
  {
    #region add. ctors
    public BLGameClientGamesFilterAppearance() { }
    /// <summary>
    /// The base constructor runs first with the same transport; the two attribute lists are then
    /// read in separately by tag type.
    /// </summary>
    public BLGameClientGamesFilterAppearance(TGameClientGamesFilterAppearance transport) : base(transport) 
		{ 
      GetTags(transport.tableAttributes, TagType.TableAttribute);
      GetTags(transport.tournamentAttributes, TagType.TournamentAttribute);
    }
    #endregion

    #region ITransportable<TGameClientGamesFilterAppearance> implementation
    public TGameClientGamesFilterAppearance CreateTransport()
    {
      TGameClientGamesFilterAppearance transport = new TGameClientGamesFilterAppearance()
			{
        tableAttributes = PrepareTags(TagType.TableAttribute),
        tournamentAttributes = PrepareTags(TagType.TournamentAttribute),
      };
      // The base class completes the transport via InitTransport only after both attribute lists
      // are set.
      InitTransport(transport);
      return transport;
    }
    #endregion
  }
}
