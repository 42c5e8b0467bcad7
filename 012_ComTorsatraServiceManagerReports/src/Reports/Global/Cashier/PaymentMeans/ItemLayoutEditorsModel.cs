/*
 * Adapts a collection of ListItemProperty objects to the layout editors control. Values are read
 * and written through DescWrapper objects against that collection, and ItemPropDescWrapper builds
 * the wrappers from it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class ItemLayoutEditorsModel : BaseLayoutEditorsModel
    {
        public ItemLayoutEditorsModel(IReadOnlyCollection<ListItemProperty> obj, IServer server)
        {
            // The collection is kept by reference, so editor writes change the same items the
            // caller holds.
            OriginalObject = obj;
            Server = server;
        }

        public override void SetValue(DescWrapper prDesc, object newValue)
        {
            prDesc.SetValue(OriginalObject, newValue);
        }

        public override object GetValue(DescWrapper property)
        {
            return property.GetValue(OriginalObject);
        }

        public override IReadOnlyList<DescWrapper> GetPropertyWrappers()
        {
            return ItemPropDescWrapper.GetDescWrappers(OriginalObject);
        }

        /// <summary>
        /// This model supplies no object properties descriptor, and callers get null.
        /// </summary>
        public override IObjectPropertiesDescriptor GetObjectPropertiesDescriptor()
        {
            return null;
        }

        public override IServer Server { get; }
    }
}
