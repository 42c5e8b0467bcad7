/*
 * Editor model that works directly on a given object. Values are read and written through the
 * property wrappers against OriginalObject, and the wrappers come from ReflectionManager's
 * descriptor collection for that object. Server and help expect the object to implement
 * IViewObject and IContextHelp. Validity data is asked of the object only when the property has an
 * edit mask and the object implements IValidity.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{

	public class ObjectLayoutEditorsModel : BaseLayoutEditorsModel
	{

		public ObjectLayoutEditorsModel(object obj)
		{
			OriginalObject = obj;
		}


		public override void SetValue(DescWrapper prDesc, object newValue)
		{
			prDesc.SetValue(OriginalObject, newValue);
		}

		public override ValidityData GetValidityData(DescWrapper property)
		{
			if (property.HasEditMask)
			{
				if (OriginalObject is IValidity v)
				{
					return v.GetValidityData(property.EditMask);
				}
			}
			return null;
		}

		public override IServer Server
		{
			get
			{
				// A missing object throws here, while an object that is not an IViewObject fails
				// at the cast below.
				if (OriginalObject == null) throw new System.NullReferenceException(nameof(OriginalObject));
				return ((IViewObject) OriginalObject).Server;
			}
		}


		public override object GetValue(DescWrapper property)
		{
			return property.GetValue(OriginalObject);
		}

		public override bool IsContextHelp()
		{
			return OriginalObject is IContextHelp;
		}

		public override void OpenHelp()
		{
			var contextHelpObject = OriginalObject as IContextHelp;
			// Does nothing when the object offers no context help; otherwise Server's URL is used
			// to build the help page address.
			contextHelpObject?.WebDocPage.Open(new Helpers.WebDocPageUrl(Server.Url));
		}

		protected override bool IsPropertyWithNoSetter(DescWrapper propDesc)
		{
			return ReflectionManager.IsPropertyWithNoSetter(OriginalObject, propDesc.Name);
		}

		public override IObjectPropertiesDescriptor GetObjectPropertiesDescriptor()
		{
			if (OriginalObject == null) return null;
			return ReflectionManager.GetPropertiesDescriptor(OriginalObject.GetType(), Server);
		}

		public override IReadOnlyList<DescWrapper> GetPropertyWrappers()
		{
			// Returns null rather than an empty list when no object is set; each reflected
			// descriptor is wrapped with a null second argument.
			if (OriginalObject == null) return null;
			return ReflectionManager.GetPropertyDescriptorCollection((IViewObject) OriginalObject)
					.Cast<System.ComponentModel.PropertyDescriptor>()
					.Select(descriptor => new PropDescWrapper(descriptor, null))
					.ToList();
		}

	}

}
