/*
 * Holds the full game-client appearance settings for one face as six section objects, and converts
 * them to and from the TGameClientAppearance transport. An empty face string marks the default
 * settings; ChangeAppearanceActionLogic relies on this when it sorts loaded entries. Each
 * constructor first reads two constants from the session cache for the given server, the
 * appearance types and the players-choice level visibility, and hands them to the sections that
 * take them. CreateTransport asks each section for its own transport, so the whole object graph is
 * written back in one call.
 */
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.HighlightWindfallTiles;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.MyGamesHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.OtherAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.TournamentStatusColoring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

class BLGameClientAppearance: ITransportable<TGameClientAppearance>
{

    public BLGameClientAppearance(IServer server)
        : this(string.Empty, server)
    {
        
    }

    /// <summary>
    /// Creates settings with every section at its own defaults. Passing an empty face yields a
    /// default-settings object, which is what the one-argument overload does.
    /// </summary>
    public BLGameClientAppearance(string face, IServer server)
    {
        Face = face;
        // Both values come from SessionDataCache, so the cache must already hold an entry for this
        // server before any constructor runs.
        var (gameClientAppearanceTypes, playerChoice) = SetConstant(server);

        MyGamesHighlighting = new BLGameClientMyGamesHighlighting(gameClientAppearanceTypes);
        GamesInListHighlighting = new BLGameClientGamesInListHighlighting(gameClientAppearanceTypes);
        TournamentStatusColoring = new BLGameClientTournamentStatusColoring();
        GamesFilterAppearance = new BLGameClientGamesFilterAppearance();
        OtherAppearance = new BLGameClientOtherAppearance(playerChoice);
        WindfallTilesHighlighting = new BLGameClientWindfallTilesHighlighting(gameClientAppearanceTypes);
    }

    /// <summary>
    /// Rebuilds settings received from the server. Each section that is null in the transport is
    /// replaced by a freshly defaulted section, so no section property is left null.
    /// </summary>
    public BLGameClientAppearance(TGameClientAppearance transport, IServer server)
    {
        Face = transport.face;
        var (gameClientAppearanceTypes, playerChoice) = SetConstant(server);

        // Example: a transport with only myGamesHighlighting filled gives a section built from
        // that data, while the other five sections get the same defaults the face constructor
        // uses.
        MyGamesHighlighting = transport.myGamesHighlighting != null
            ? new BLGameClientMyGamesHighlighting(transport.myGamesHighlighting, gameClientAppearanceTypes)
            : new BLGameClientMyGamesHighlighting(gameClientAppearanceTypes);

        GamesInListHighlighting = transport.gamesInListHighlighting != null
            ? new BLGameClientGamesInListHighlighting(transport.gamesInListHighlighting, gameClientAppearanceTypes)
            : new BLGameClientGamesInListHighlighting(gameClientAppearanceTypes);

        TournamentStatusColoring = transport.tournamentStatusColoring != null
            ? new BLGameClientTournamentStatusColoring(transport.tournamentStatusColoring)
            : new BLGameClientTournamentStatusColoring();

        GamesFilterAppearance = transport.gamesFilterAppearance != null
            ? new BLGameClientGamesFilterAppearance(transport.gamesFilterAppearance)
            : new BLGameClientGamesFilterAppearance();

        // The players-choice visibility is only used when the transport has no other-appearance
        // data; otherwise the stored settings are kept.
        OtherAppearance = transport.otherAppearanceSettings != null
            ? new BLGameClientOtherAppearance(transport.otherAppearanceSettings)
            : new BLGameClientOtherAppearance(playerChoice);

        WindfallTilesHighlighting = transport.tileImageHighlighting != null
            ? new BLGameClientWindfallTilesHighlighting(transport.tileImageHighlighting, gameClientAppearanceTypes)
            : new BLGameClientWindfallTilesHighlighting(gameClientAppearanceTypes);
    }

    /// <summary>
    /// Reads both values from the same cache entry and returns them as a pair, so each constructor
    /// fetches them once.
    /// </summary>
    private static (BLGameClientAppearanceTypes gameClientAppearanceTypes, BLBaseGUID playerChoice) SetConstant(IServer server)
    {
        var gameClientAppearanceTypes = SessionDataCache.Instance[server].Constants.GameClientAppearanceTypes;
        var playerChoice = SessionDataCache.Instance[server].Constants.LevelsVisibility.PlayersChoice;

        return (gameClientAppearanceTypes, playerChoice);
    }

    public string Face
    {
        get;
    }

    public BLGameClientMyGamesHighlighting MyGamesHighlighting
    {
        get;
    }

    public BLGameClientGamesInListHighlighting GamesInListHighlighting
    {
        get;
    }

    public BLGameClientTournamentStatusColoring TournamentStatusColoring
    {
        get;
    }

    public BLGameClientGamesFilterAppearance GamesFilterAppearance
    {
        get;
    }

    public BLGameClientOtherAppearance OtherAppearance
    {
        get;
    }

    public BLGameClientWindfallTilesHighlighting WindfallTilesHighlighting
    {
        get;
    }

    /// <summary>
    /// Writes every section, including ones defaulted on load, so a transport that arrived with
    /// null parts goes back with all six parts filled.
    /// </summary>
    public TGameClientAppearance CreateTransport()
    {
        return new TGameClientAppearance
        {
            face = Face,
            myGamesHighlighting = MyGamesHighlighting.CreateTransport(),
            gamesInListHighlighting = GamesInListHighlighting.CreateTransport(),
            tournamentStatusColoring = TournamentStatusColoring.CreateTransport(),
            gamesFilterAppearance = GamesFilterAppearance.CreateTransport(),
            otherAppearanceSettings = OtherAppearance.CreateTransport(),
            tileImageHighlighting = WindfallTilesHighlighting.CreateTransport()
        };
    }

}
