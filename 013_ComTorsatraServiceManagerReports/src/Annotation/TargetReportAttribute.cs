using System;

namespace Com.Torsatra.ServiceManager.ReportsBase.Annotation
{
    /// <summary>
    /// Marks an action class with the report it acts on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TargetReportAttribute : Attribute
    {
        public TargetReportAttribute(Type report)
        {
            Report = report;
        }

        public Type Report { get; }
    }
}
