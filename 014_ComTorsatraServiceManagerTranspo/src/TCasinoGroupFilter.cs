/*
 * Filters casino games by room name, machine name and a list of game names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGroupFilter: TAbstractGameGroupFilter
    {
        public string[] gameNames;
        public string machineName;
        public string roomName;
    }
}
