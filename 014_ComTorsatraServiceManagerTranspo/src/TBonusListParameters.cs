namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// The bonus settings to display in a bonus list.
    /// </summary>
    public class TBonusListParameters
        :TBaseTransportObject
    {
        /// <summary>
        /// Bonuses settings to display
        /// </summary>
        public TAbstractBonusSetting[] bonusesSettings;
    }
}
