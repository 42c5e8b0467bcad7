namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Filter type of reports loaded by an array of object ids: the context objects themselves are
    /// sent as the only load parameter, in place of a filter object.
    /// </summary>
    public interface IGUIDArray
    {
    }
}
