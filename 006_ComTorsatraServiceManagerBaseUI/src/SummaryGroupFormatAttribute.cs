/*
 * Property attribute storing one format string, fixed at construction and read back unchanged
 * through Format.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SummaryGroupFormatAttribute : Attribute
    {
        private readonly string format;

        public SummaryGroupFormatAttribute(string format)
        {
            this.format = format;
        }

        public string Format
        {
            get { return format; }
        }
    }
}
