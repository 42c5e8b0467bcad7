using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament settings caption
    /// </summary>
    public class TTournamentSettingsCaptionData : TCaptionData
    {
        /// <summary>
        ///    Cost
        /// </summary>
        public TPocketMoney cost;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
        /// <summary>
        ///    Tournament type
        /// </summary>
        public TGuid tourneyType;
    }
}
