/*
 * OrderedCategoryAttribute preset to the name "Common" and order 5, taking no arguments.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CommonCategoryAttribute : OrderedCategoryAttribute
    {
        public CommonCategoryAttribute() : base("Common", 5)
        {
        }
    }
}
