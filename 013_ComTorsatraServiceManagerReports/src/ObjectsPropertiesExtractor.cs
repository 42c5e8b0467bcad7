/*
 * Builds the ordered, filtered list of browsable properties for a view-object type, and from that
 * list the per-property descriptors and a preference key. GetProperties creates an instance of the
 * type to read its top, order and bottom property names. It then keeps only properties that exist
 * on the type and pass both the feature check and the admin-permission check against the stored
 * servers. The descriptor methods and the preference key all start from that filtered list, so a
 * property hidden for these servers drops out of them too. The factory only forwards to the two
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    class ObjectsPropertiesExtractor : IObjectsPropertiesExtractor
    {
        /// <summary>
        /// Appended to the key of a feature whose Visibility is false, giving "#FALSE", so a
        /// requirement for a hidden feature yields a different preference key than one for a
        /// visible feature.
        /// </summary>
        private static readonly string FALSE_ATTR_SUFFIX = "#" + false.ToString().ToUpper();

        private readonly Type type;
        /// <summary>
        /// Servers that the feature and permission checks are run against; the list can be empty.
        /// </summary>
        private readonly List<IServer> servers;

        public ObjectsPropertiesExtractor(Type type, IServer server)
        {
            this.type = type;
            servers = new List<IServer>();
            // A null server leaves the list empty rather than holding a null entry.
            if (server != null)
                servers.Add(server);
        }

        public ObjectsPropertiesExtractor(Type type, IReadOnlyList<IServer> servers)
        {
            this.type = type;
            // Copied with ToList, so later changes to the caller's list do not affect this
            // extractor; a null list throws ArgumentNullException here.
            this.servers = servers.ToList();
        }

        /// <summary>
        /// The result follows sortList order, not the order in props; names missing from props are
        /// skipped, and properties in props that sortList does not name are dropped entirely.
        /// </summary>
        private PropertyDescriptorCollection CleanupPropList(PropertyDescriptorCollection props, IEnumerable<string> sortList)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (string name in sortList)
            {
                // The lookup is case-sensitive because ignoreCase is false.
                PropertyDescriptor prop = props.Find(name, false);
                if (prop != null && IsVisibleByFeatures(prop) && CheckAdminPermissions(prop))
                    list.Add(prop);
            }

            PropertyDescriptor[] descriptors = list.ToArray();
            return new PropertyDescriptorCollection(descriptors);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Only properties whose Browsable attribute is true are considered.
            Attribute[] filter = { new BrowsableAttribute(true) };
            PropertyDescriptorCollection list = TypeDescriptor.GetProperties(type, filter);

            // The true argument lets a non-public parameterless constructor be used; the cast
            // throws InvalidCastException if the type does not implement IViewObject.
            IViewObject obj = (IViewObject) Activator.CreateInstance(type, true);

            // Example: top [Name], order [Status, Name] and bottom [Id, Status] produce [Name,
            // Status, Id].
            List<string> sortList = new List<string>(obj.GetCommonTopProperties());

            foreach (string prop in obj.GetOrderProperties())
            {
                if (!sortList.Contains(prop))
                    sortList.Add(prop);
            }

            // Bottom names already present in the list are skipped, so each property appears once.
            foreach (string prop in obj.GetCommonBottomProperties())
            {
                if (!sortList.Contains(prop))
                    sortList.Add(prop);
            }

            return CleanupPropList(list, sortList);
        }

        private IObjectPropertiesDescriptor GetDefaultPropertiesDescriptor()
        {
            Dictionary<string, IPropertyDescriptor> dictionary = new Dictionary<string, IPropertyDescriptor>();
            // Only properties whose CLR type has a registered descriptor get an entry; names are
            // unique because sortList holds no duplicates.
            foreach (PropertyDescriptor propertyDescriptor in GetProperties().Cast<PropertyDescriptor>())
            {
                var descriptor = GetPropertyDescriptor(propertyDescriptor.PropertyType);
                if (descriptor != null)
                    dictionary.Add(propertyDescriptor.Name, descriptor);
            }
            // Null, rather than an empty descriptor, signals that no property type had a
            // registered descriptor.
            if (!dictionary.Any())
                return null;
            return new ObjectPropertiesDescriptor(dictionary); 
        }

        public IObjectPropertiesDescriptor GetPropertiesDescriptor()
        {
            // A descriptor registered for the object type takes precedence; the default built from
            // per-type descriptors applies only when none is registered.
            var descriptorType = ObjectPropertiesDescriptorRegister.Instance.GetDescriptorType(type);
            if (descriptorType == null)
                return GetDefaultPropertiesDescriptor();
            var res = (IObjectPropertiesDescriptor)Activator.CreateInstance(descriptorType);
            // Configure runs before the merge loop, so the per-type descriptors are merged into
            // what it has set up.
            if (res is IReportObjectPropertiesDescriptor reportObjectPropertiesDescriptor)
                reportObjectPropertiesDescriptor.Configure();
            foreach (PropertyDescriptor propertyDescriptor in GetProperties().Cast<PropertyDescriptor>())
            {
                var descriptor = GetPropertyDescriptor(propertyDescriptor.PropertyType);
                if (descriptor != null)
                {
                    // If the object-type descriptor already holds an entry for this name, that
                    // entry absorbs the per-type descriptor through Merge; otherwise the per-type
                    // descriptor is stored as it is.
                    var def = res.GetPropertyDescriptor(propertyDescriptor.Name);
                    if (def != null)
                        def.Merge(descriptor);
                    else
                        res.SetPropertyDescriptor(propertyDescriptor.Name,descriptor);

                }
            }
            // Unlike the default path, this path returns the instance even when no property added
            // anything to it.
            return res;
        }

        private static IPropertyDescriptor GetPropertyDescriptor(Type type)
        {
            var descType = PropertyDescriptorsRegister.Instance.GetDescriptor(type);
            // A new descriptor instance is created on each call, so no instance is shared between
            // properties.
            return descType == null ? null : (IPropertyDescriptor)Activator.CreateInstance(descType);
        }

        public string GetPreferenceKey()
        {
            // Example: feature keys A (visible) and B (hidden) give the sorted list [A, B#FALSE]
            // and the key "A/B#FALSE"; with no feature attributes the key stays empty.
            string key = String.Empty;
            IReadOnlyList<string> featuresList = GetUsedFeaturesList();
            if (featuresList.Any())
            {
                foreach (string feature in featuresList)
                {
                    // The separator goes before every key except the first.
                    key += !String.IsNullOrEmpty(key) ? "/" : String.Empty;
                    key += feature;
                }
            }
            return key;
        }

        private bool IsVisibleByFeatures(PropertyDescriptor prop)
        {
            IFeatureAttribute attribute = (IFeatureAttribute) prop.Attributes[typeof(IFeatureAttribute)];

            if (attribute == null)
                return true;

            // An invalid attribute hides the property and reports its message without waiting for
            // the user.
            if (attribute.IsInvalid)
            {
                MessageHelper.ShowErrorMessageAsync(prop.Name + ": " + attribute.InvalidMessage);
                return false;
            }

            // Passes the extractor's servers, which are empty when the extractor was built from a
            // null server.
            return FeatureManager.Instance.HasFeatures(attribute.FeaturesSet, servers, null);
        }

        private bool CheckAdminPermissions(PropertyDescriptor prop)
        {
            AdminPermissionAttribute attribute = (AdminPermissionAttribute)prop.Attributes[typeof(AdminPermissionAttribute)];

            if (attribute == null)
                return true;

            // Properties without the attribute are always allowed; for the others, the permission
            // check over the same server list decides.
            return PermissionsUtils.Check(attribute.AdminPermissions, servers);
        }

        private static void FillFeaturesList(List<string> list, FeaturesSet featureSet)
        {
            // Walks the set depth-first, taking its own features first and then each nested set
            // recursively; a key already in the list is not added again.
            if (featureSet == null || featureSet.IsEmpty)
                return;

            if (featureSet.HasFeatures)
            {
                foreach (Feature feature in featureSet.Features)
                {
                    string key = feature.FeatureKey.ToString();
                    if (!feature.Visibility)
                        key += FALSE_ATTR_SUFFIX;

                    if (!list.Contains(key))
                        list.Add(key);
                }
            }

            if (featureSet.HasFeatureSets)
            {
                foreach (FeaturesSet subFeatureSet in featureSet.FeatureSets)
                {
                    FillFeaturesList(list, subFeatureSet);
                }
            }
        }

        private IReadOnlyList<string> GetUsedFeaturesList()
        {
            List<string> list = new List<string>();

            // GetProperties has already applied the feature and permission filters, so only
            // properties visible for these servers contribute features.
            foreach (object _prop in GetProperties())
            {
                PropertyDescriptor prop = (PropertyDescriptor)_prop;

                IFeatureAttribute attribute = (IFeatureAttribute)prop.Attributes[typeof(IFeatureAttribute)];

                if (attribute != null)
                    FillFeaturesList(list, attribute.FeaturesSet);
            }

            // Sorting makes the preference key independent of property order.
            list.Sort(); 

            return list;
        }
    }

    internal class ObjectsPropertiesExtractorFactory : IObjectsPropertiesExtractorFactory
    {
        public IObjectsPropertiesExtractor GetExtractor(Type type, IServer server)
        {
            return new ObjectsPropertiesExtractor(type, server);
        }

        public IObjectsPropertiesExtractor GetExtractor(Type type, IReadOnlyList<IServer> servers)
        {
            return new ObjectsPropertiesExtractor(type, servers);
        }
    }
}
