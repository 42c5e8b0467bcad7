/*
 * Collects a face's game client appearance settings as sections: games filter, games in list
 * highlighting, my games highlighting, tile image highlighting, tournament status coloring and
 * other options. Five of these section types extend TGameClientAppearanceSection and so carry an
 * enabled flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearance : TBaseTransportObject
    {
        public string face;
        public TGameClientGamesFilterAppearance gamesFilterAppearance;
        public TGameClientGamesInListHighlighting gamesInListHighlighting;
        public TGameClientMyGamesHighlighting myGamesHighlighting;
        public TGameClientOtherAppearance otherAppearanceSettings;
        public TGameClientTileImagesHighlighting tileImageHighlighting;
        public TGameClientTournamentStatusColoring tournamentStatusColoring;
    }
}
