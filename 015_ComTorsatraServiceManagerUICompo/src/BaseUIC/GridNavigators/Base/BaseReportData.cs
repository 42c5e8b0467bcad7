/*
 * Holds the column metadata of a report over one business-object type and turns clicks on its
 * cells into navigation calls. The constructor reflects over the type once and keeps one
 * name-keyed wrapper per readable property. Link checks, value conversion, category grouping and
 * navigation all read from that dictionary, so field names passed to IsLinkField and OpenLink must
 * be among its keys. Display values go through ConvertValue, which masks passwords and shifts
 * dates to local time. Link and explorer requests go to the navigation service along with the
 * selected objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    public class BaseReportData
    {
        protected const string SERVER_COLUMN_NAME = "ServerName"; 
		public const string GUID_STRING = "GuidString";
		public const string SELECTION_COLUMN_NAME = "Selection";
        /// <summary>
        /// Property left out of the report by the constructor, whatever its descriptor says.
        /// </summary>
        private const string STATUS_STATE = "StatusState";

        private readonly INavigationService navigationService;
        private readonly ISessionEnvironment sessionEnvironment;
        /// <summary>
        /// Keyed by wrapper Name, filled once in the constructor and emptied only by Clear;
        /// PropertyDescriptors exposes this same dictionary, so Clear empties that view too.
        /// </summary>
        private readonly Dictionary<string, PropDescWrapper> propertyDescriptors;

        public BaseReportData(Type typeObject, IReadOnlyList<IServer> servers, INavigationService navigationService, ISessionEnvironment sessionEnvironment)
        {
            this.Servers = servers;
            // If this is null, GetPropertyDescriptor returns null and GetCategories falls back to
            // each wrapper's CategoryName.
            this.ObjectPropertiesDescriptor = ReflectionManager.GetPropertiesDescriptor(typeObject, servers);
            var propertyDescriptorCollection = ReflectionManager.GetPropertyDescriptorCollection(typeObject, servers);
            this.propertyDescriptors = new Dictionary<string, PropDescWrapper>();
            foreach (PropertyDescriptor desc in propertyDescriptorCollection)
            {
                // A descriptor is kept only when the type itself has a readable property of that
                // name; StatusState is always skipped, and descriptors with no matching property
                // are dropped.
                var propInfo = typeObject.GetProperty(desc.Name);
                if (propInfo != null && propInfo.CanRead && propInfo.Name != STATUS_STATE)
                {
                    var report = new PropDescWrapper(desc, propInfo);
                    // Add throws on a duplicate Name, so two descriptors wrapping to the same name
                    // would stop construction.
                    this.propertyDescriptors.Add(report.Name, report);
                }
            }
            this.navigationService = navigationService;
            this.sessionEnvironment = sessionEnvironment;
        }

        public IReadOnlyList<IServer> Servers { get; }

        public IReadOnlyDictionary<string, PropDescWrapper> PropertyDescriptors => propertyDescriptors;

        /// <summary>
        /// Builds a new list on each call, in the dictionary's enumeration order; GetCategories
        /// iterates this rather than the dictionary, so an override here also changes the grouping.
        /// </summary>
        public virtual IReadOnlyList<PropDescWrapper> ReportDescriptors => propertyDescriptors.Values.ToList();

        public IPropertyDescriptor GetPropertyDescriptor(string field)
        {
            return ObjectPropertiesDescriptor?.GetPropertyDescriptor(field);
        }

        /// <summary>
        /// With no session environment, copy and export stay enabled.
        /// </summary>
        public bool EnableCopyAndExportData => sessionEnvironment == null || sessionEnvironment.EnableCopyAndExportData;

        public IObjectPropertiesDescriptor ObjectPropertiesDescriptor { get; }

        public IFormatProvider FormatProvider => sessionEnvironment.FormatProvider;

        public IComparer<ISummableValueKey> MoneyComparer => sessionEnvironment.MoneyComparer;

        public virtual void Clear()
        {
            this.propertyDescriptors.Clear();
        }

        /// <summary>
        /// Since &amp;&amp; binds tighter than ||, this reads as (IsShowLink and not admin) or
        /// ShowLinkForFacesAdmin: ShowLinkForFacesAdmin alone gives a link for any user.
        /// </summary>
        private bool IsShowLink(PropDescWrapper wrapper)
        {
            return wrapper.IsShowLink && !sessionEnvironment.FacesAdminLoggedIn || wrapper.ShowLinkForFacesAdmin;
        }

        /// <summary>
		/// Returns if the field requires a link styled hyperlink.
		/// </summary>
		public bool IsLinkField(string fieldName, BLBase obj)
        {
            // Throws KeyNotFoundException for a name not in PropertyDescriptors; checking
            // IsShowLink first skips reading the value when no link can show.
            var wrapper = PropertyDescriptors[fieldName];
            if (!IsShowLink(wrapper))
                return false;
            var value = wrapper.GetValue(obj);
            return IsLinkField(wrapper, value);
        }

        public bool IsLinkField(PropDescWrapper wrapper, object value)
        {
            if (!IsShowLink(wrapper))
                return false;

            // The property's type decides the rule: an ILinkValue links only when its own Showlink
            // is set and the navigation service does not treat it as the root object.
            var type = wrapper.GetInnerProperty();
            if (typeof(ILinkValue).IsAssignableFrom(type))
            {
                var link = (ILinkValue)value;
                var isRootObject = navigationService.IsRootObject(link);
                return link != null && link.Showlink && !isRootObject;
            }
            // Any other value links when it is non-null and prints as non-empty text; for example
            // 0 prints as "0" and links, while an empty string does not.
            return !(value == null || string.IsNullOrEmpty(value.ToString()));
        }

        public void OpenExplorer(IReadOnlyList<BLBase> selectedObjects)
        {
            // The first selected object's DefaultExplorer is used for the whole selection; First
            // throws if the list is empty.
            var first = selectedObjects.First() as IExplorable;
            if (first != null)
            {
                var explorerProp = first.DefaultExplorer;
                // An empty DefaultExplorer means no explorer; any other value must be a key of
                // PropertyDescriptors.
                if (explorerProp != string.Empty)
                {
                    var propDescriptorWrapper = PropertyDescriptors[explorerProp];
                    navigationService.OpenExplorer(selectedObjects, propDescriptorWrapper.PropDesc);
                }
            }
        }

        public void OpenLink(string fieldName, IReadOnlyList<BLBase> selectedObjects)
        {
            var wrapper = PropertyDescriptors[fieldName];
            // A ShowLinkKey routes to a named link; without one, an explorer opens on the field's
            // own property descriptor.
            if (wrapper.ShowLinkKey != null)
            {
                navigationService.OpenLink(selectedObjects, wrapper.ShowLinkKey);
            }
            else
            {
                navigationService.OpenExplorer(selectedObjects, wrapper.PropDesc);
            }
        }

        public void OpenObjects(IReadOnlyList<BLBase> selectedObjects)
        {
            navigationService.OpenObjects(selectedObjects);
        }

        public void CallDefaultAction(IReadOnlyList<BLBase> selectedObjects)
        {
            navigationService.CallDefaultAction(selectedObjects);
        }

        public virtual object ConvertValue(PropDescWrapper desc, object value)
        {
            // Masking is checked first, so a password column shows six asterisks whatever the
            // value, null included.
            if (desc.HasEditMask && desc.EditMask == EditMaskKeys.Password)
            {
                return "******";
            }

            if (value is IMultiSelector)
                return value.ToString();

            if (value is DateTime)
            {
                var dateTime = (DateTime)value;

                // DateTime.MinValue counts as no date and shows empty; other dates go to local
                // time. The null is cast to DateTime? so both branches share one type.
                return dateTime != DateTime.MinValue ? ConvertDateTime(dateTime) : (DateTime?)null;
            }

            // Date ranges are localized on a copy, with From and To converted separately.
            var pair = value as BasePair<DateTime>;
            if (pair != null)
            {
                return GetLocalDateTimePair(pair);
            }

            var imageData = value as ImageData;
            if (imageData != null)
            {
                return imageData.Content;
            }

            // Wrapped report values are unwrapped and converted again, so a wrapped date, range or
            // image is treated like a bare one.
            var iReportValue = value as IReportValue;
            if (iReportValue != null)
            {
                return ConvertValue(desc, iReportValue.Value);
            }
            return value;
        }

        private static DateTime? ConvertDateTime(DateTime? dateTime)
        {
            return TimeZoneManager.Instance.GetLocal(dateTime);
        }

        private static BasePair<DateTime> GetLocalDateTimePair(BasePair<DateTime> pair)
        {
            // Converts the copy returned by Clone, not the argument itself.
            var p = (BasePair<DateTime>)pair.Clone();
            p.From = ConvertDateTime(p.From);
            p.To = ConvertDateTime(p.To);
            return p;
        }

        public IReadOnlyDictionary<string, ICollection<PropDescWrapper>> GetCategories()
        {
            var categories = new Dictionary<string, ICollection<PropDescWrapper>>();
            foreach (var pdw in ReportDescriptors)
            {
                // The descriptor's ordered category text wins and the wrapper's CategoryName is
                // the fallback; a property with neither is left out of every group.
                var category = GetPropertyDescriptor(pdw.Name)?.GetOrderedCategoryText(Servers) ?? pdw.CategoryName;
                if (category != null)
                {
                    // Within each category, wrappers keep ReportDescriptors order.
                    ICollection<PropDescWrapper> list;
                    if (categories.ContainsKey(category))
                    {
                        list = categories[category];
                    }
                    else
                    {
                        list = new List<PropDescWrapper>();
                        categories.Add(category, list);
                    }
                    list.Add(pdw);
                }
            }
            return categories;
        }
    }
}
