namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Identifiable named template holding one TRandomPrizeBonusSetting in setting.
    /// </summary>
    public class TRandomPrizeTemplate : TIdentifiableTransportObject
    {
        public string                   name;
        public TRandomPrizeBonusSetting setting;
    }
}
