/*
 * Property attribute holding one flag, Allow, set in the constructor and read-only afterwards.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AllowSortAttribute : Attribute
    {
        public AllowSortAttribute(bool allow)
        {
            Allow = allow;
        }


        public bool Allow { get; private set; }
    }
}
