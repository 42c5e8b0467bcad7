/*
 * Single-member contract that a view model implements to say, for a given id, whether that item is
 * required. Callers can ask without knowing the concrete view model type, and each implementer
 * alone decides what makes an item required.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Cashier.LinkedPaycashSetting;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.Coplementary;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.Statistic.Cashier;
using Transport = Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.Coplementary;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics
{
    public interface IViewModelWithRequiredMethodCall
    {
        bool IsRequiredItem(BLBaseGUID id);
    }
}
