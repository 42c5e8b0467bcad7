/*
 * Adapts a collection of ListItemProperty objects to the DescWrapper descriptor model, so that
 * each payment-means property can be shown and edited like an ordinary object property.
 * GetDescWrappers builds one wrapper for each item in the collection. The constructor copies the
 * item's name, type, display format and validation constraints into the wrapper. A wrapper keeps
 * only the item's key and type. GetValue and SetValue look the item up again by key in whatever
 * collection they are given, so one wrapper works against any collection that holds an item with
 * that key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class ItemPropDescWrapper : DescWrapper
    {
        /// <summary>
        /// Used on every get and set to find the matching item; the wrapper holds no reference to
        /// the item itself.
        /// </summary>
        private readonly BLBaseGUID key;
        private readonly Type type;

        private ItemPropDescWrapper(ListItemProperty property)
        {
            key = property.Key;
            type = property.Type;

            IsBrowsable = true;
            IsDisplayed = true;
            CategoryName = "Default";
            DisplayName = property.Name;
            Name = property.Name;
            NullText = new NullTextAttribute("(none)");
            PropertyType = property.Type;
            var constraints = property.Constraints;
            IsRequired = constraints.Mandatory;
            RegEx = GetRegexFromConstraints(constraints);
            // Absent constraints fall back to defaults: a fixed marker text for errors, and 0 for
            // both the maximum and minimum input length.
            ErrorText = constraints.ErrorText ?? "!!!INVALID DATA!!!";
            MaxInputLength = constraints.MaxLength ?? 0;
            MinInputLength = constraints.MinLength ?? 0;
            IsMargin = property.HasMargin;
            // This overwrites the earlier assignment, so visibility depends only on IsHidden.
            IsBrowsable = !property.IsHidden;
            DisplayFormat = property.DisplayFormat;
        }

        /// <summary>
        /// Returns null when the collection holds no item with this wrapper's key.
        /// </summary>
        public override object GetValue(object obj)
        {
            var property = GetProperty(obj);

            return property?.Value;
        }

        /// <summary>
        /// Does nothing when no item with the key is present; no error is raised.
        /// </summary>
        public override void SetValue(object obj, object value)
        {
            var property = GetProperty(obj);
            if (property != null)
            {
                property.Value = value;
            }
        }

        public override Type GetInnerProperty()
        {
            return TypeHelper.GetUnderlyingType(type);
        }

        /// <summary>
        /// A list item property carries no attributes; everything it has is set in the
        /// constructor.
        /// </summary>
        public override bool HasAttribute<T>()
        {
            return false;
        }

        public override T GetAttribute<T>()
        {
            return null;
        }

        /// <summary>
        /// A linear search by key equality; if keys repeat, the first match wins.
        /// </summary>
        private ListItemProperty GetProperty(Object obj)
        {
            return GetAllProperties(obj).FirstOrDefault(item => item.Key.Equals(key));
        }

        private static string GetRegexFromConstraints(BLPaymentMeansPropertyConstraints constraints)
        {
            return constraints.Regexp;
        }

        public static IReadOnlyList<DescWrapper> GetDescWrappers(object obj)
        {
            // The explicitly typed range variable casts each element, so every element of obj must
            // be a ListItemProperty.
            return (from ListItemProperty item in GetAllProperties(obj)
                    select new ItemPropDescWrapper(item))
                    .ToList();
        }

        private static IEnumerable<ListItemProperty> GetAllProperties(object obj)
        {
            return ((System.Collections.ICollection)obj).Cast<ListItemProperty>();
        }
    }
}
