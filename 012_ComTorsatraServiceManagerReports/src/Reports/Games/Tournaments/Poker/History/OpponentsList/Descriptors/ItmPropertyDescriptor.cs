/*
 * Descriptor for ITM percentage columns that adds only the low-games description and the gray
 * colour from its base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors
{
    class ItmPropertyDescriptor : GamesNumberPropertyDescriptor<decimal>
    {
        public ItmPropertyDescriptor()
        {
            HasValueDescriptionFormatter(
                FormatGameNumberValueDescription);

            HasColorFormatter(FormatGameColor);
        }
    }
}
