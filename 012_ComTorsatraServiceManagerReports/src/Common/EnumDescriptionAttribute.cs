using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Names an enum member's display text (a resource key) and, where given, the transport value
    /// the member stands for: a number, or a transport enum member passed as between.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string description, object between = null)
        {
            Description = description;
            TransportValue = between;
        }

        public string Description { get; }

        public object TransportValue { get; }
    }
}
