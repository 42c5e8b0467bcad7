/*
 * Adds a Configure method, with no arguments and no result, to the object properties descriptor
 * contract.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface IReportObjectPropertiesDescriptor : IObjectPropertiesDescriptor
    {
        void Configure();
    }
}
