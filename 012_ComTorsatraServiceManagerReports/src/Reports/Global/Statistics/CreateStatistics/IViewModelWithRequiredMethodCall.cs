using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Extension;
using Com.Torsatra.ServiceManager.Reports.Common.Validation;
using Com.Torsatra.ServiceManager.Reports.Common.ViewModels;
using Com.Torsatra.ServiceManager.Reports.MessageHandler.Dialogs;
using Com.Torsatra.ServiceManager.Reports.MessageHandler.ErrorsResources;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Converters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyConverts;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Dao;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ViewModels;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Common.LimitsSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics.Phase09Action;
using Com.Torsatra.ServiceManager.Reports.CommTransform;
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
        /// <summary>
        /// Lets a view model say which ids must always be kept, so they cannot be removed.
        /// </summary>
        bool IsRequiredItem(BLBaseGUID id);
    }
}
