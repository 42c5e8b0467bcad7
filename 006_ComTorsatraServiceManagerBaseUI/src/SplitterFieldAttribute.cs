/*
 * Property attribute with an optional caption exposed as Name. Without arguments Name is an empty
 * string, while a null caption passed in stays null.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SplitterFieldAttribute : Attribute
    {
        private readonly string name = string.Empty;

        public SplitterFieldAttribute()
        {
        }

        public SplitterFieldAttribute(string caption)
        {
            this.name = caption;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
