/*
 * Instant and final prize kinds, each with a resource key and a number equal to its implicit
 * value: Instant 0, Final 1.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    /// <summary>
    /// Instant is 0, so an unset PrizesType reads as instant.
    /// </summary>
    internal enum PrizesType
    {
        /// <summary>
        /// Моментальные призы
        /// </summary>
        [EnumDescription("Prizes Type_Instant", 0)]
        Instant,
        /// <summary>
        /// Финальные призы
        /// </summary>
        [EnumDescription("Prizes Type_Final", 1)]
        Final
    }
}
