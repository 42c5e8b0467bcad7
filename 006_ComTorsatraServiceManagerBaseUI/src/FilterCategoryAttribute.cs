/*
 * OrderedCategoryAttribute preset to the name "Filter" and order 5, taking no arguments.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class FilterCategoryAttribute : OrderedCategoryAttribute
    {
        public FilterCategoryAttribute() : base("Filter", 5)
        {
        }
    }
}
