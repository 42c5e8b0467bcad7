/*
 * Abstract model that a layout editor reads and writes property values through. Subclasses supply
 * the server, the property wrappers, the properties descriptor, and the value get and set.
 * OriginalObject holds the edited object. Read-only status combines the wrapper's own flag with a
 * subclass check for a missing setter, and that check is skipped while no object is set.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
	public abstract class BaseLayoutEditorsModel
	{

		public abstract IServer Server { get; }

		public object OriginalObject { get; set; }


		public abstract void SetValue(DescWrapper prDesc, object newValue);

		public virtual ValidityData GetValidityData(DescWrapper property)
		{
			return null;
		}

		public abstract object GetValue(DescWrapper property);

		public virtual bool IsContextHelp()
		{
			return false;
		}

		public virtual void OpenHelp()
		{
		}

		public abstract IObjectPropertiesDescriptor GetObjectPropertiesDescriptor();

		/// <summary>
		/// Throws TorsatraException when the runtime types differ, and NullReferenceException when
		/// either object is null.
		/// </summary>
		public void CheckSameObjectType(object obj)
		{
			if (OriginalObject.GetType() != obj.GetType())
			{
				throw new TorsatraException(string.Format("wrong object type: {0}", obj.GetType()));
			}
		}

		public abstract IReadOnlyList<DescWrapper> GetPropertyWrappers();

		public bool IsReadOnlyProperty(DescWrapper propDesc)
		{
			if (propDesc.IsReadOnly)
			{
				return true;
			}
			if (OriginalObject == null) return false;
			return IsPropertyWithNoSetter(propDesc);
		}

		/// <summary>
		/// Defaults to false, so only subclasses that inspect the object can mark setter-less
		/// properties as read-only.
		/// </summary>
		protected virtual bool IsPropertyWithNoSetter(DescWrapper propDesc)
		{
			return false;
		}

	}

}
