using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Paging;
using Com.Torsatra.ServiceManager.BizLogic.SystemObject;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.Exceptions;
using Com.Torsatra.ServiceManager.Reports.BaseUI.GridControl.GridElementsFactories.Crosstabs.Pagings;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.DataProviders;
using Com.Torsatra.ServiceManager.Reports.Common.History.SearchHistory;
using Com.Torsatra.ServiceManager.Reports.Common.Paging;
using Com.Torsatra.ServiceManager.Reports.MessageHandler;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.DataProviders;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ExecuteTransport;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Pagings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Details.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Details;
using Com.Torsatra.ServiceManager.Reports.CommTransform;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log.PromoErrorEvent.Page;
using Com.Torsatra.ServiceManager.Reports.BaseUI.GridControl.GridElements.Crosstabs.Pagings;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Data.Document;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    /// <summary>
    /// The second attribute argument gives the same 0 and 1 the members get implicitly.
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
