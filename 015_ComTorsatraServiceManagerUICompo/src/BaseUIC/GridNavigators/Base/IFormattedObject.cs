namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    /// <summary>
    /// A raw value together with the object shown for it.
    /// </summary>
    public interface IFormattedObject
    {
        object Value { get; }

        object FormattedValue { get; }
    }
}
