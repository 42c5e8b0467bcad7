using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    /// <summary>
    /// Marks a control as the editor of the parameters of one requested report filter type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class ParameterControlAttribute : Attribute
    {
        public ParameterControlAttribute(Type filterType)
        {
            FilterType = filterType;
        }

        public Type FilterType { get; }
    }
}
