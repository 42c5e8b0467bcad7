/*
 * Extension method that turns a transport-layer TCombination into a business Combination.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination.Transport;

internal static class CombinationTransportConverter
{
    #region Methods

    /// <summary>
    /// If the flag is a nullable bool, comparing it with true maps null to false.
    /// </summary>
    public static Combination Create(this TCombination combination) =>
        new Combination(TLConverterBase.GetBaseGUID(combination.guid), combination.name, combination.canSetPocketCardsInTop3ofFullHouse == true);
    #endregion
}
