/*
 * Property attribute storing one format string, exposed both as FormatString and through ToString,
 * so both give the same value, null included.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayFormatStringAttribute : Attribute
    {
        private readonly string format;

        public DisplayFormatStringAttribute(string format)
        {
            this.format = format;
        }

        public string FormatString
        {
            get { return format; }
        }

        public override string ToString()
        {
            return format;
        }
    }
}
