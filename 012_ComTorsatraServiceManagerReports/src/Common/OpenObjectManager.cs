/*
 * Single shared open-object manager for reports, which supplies report GUI converters and a format
 * provider taken from cached session data.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using BizLogic;
    using UIComponents.BaseUIC.LayoutEditorsControl;
    using Base;
    using ReportsBase;

    public class OpenObjectManager : BaseOpenObjectManager
    {
        public static OpenObjectManager Instance { get; } = new OpenObjectManager();

        private OpenObjectManager()
        {
        }

        protected override IGUIConvertersFactory CreateGuiConvertersFactory() => new ReportGUIConvertersFactory();

        /// <summary>
        /// Returns null when the server has no cached session data.
        /// </summary>
        protected override System.IFormatProvider GetFormatProvider(IServer server) => SessionDataCache.Instance.ContainsServer(server) ? SessionDataCache.Instance[server].ServerFormatProvider : null;
    }
}
