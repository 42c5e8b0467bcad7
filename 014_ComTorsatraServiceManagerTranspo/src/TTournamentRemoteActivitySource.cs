/*
 * Remote activity source that adds tournament caption data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentRemoteActivitySource : TRemoteActivitySource
    {
        public TTournamentCaptionData caption;
    }
}
