using System;
using Com.Torsatra.ServiceManager.BizLogic.Groups;

namespace Com.Torsatra.ServiceManager.ReportsBase.Annotation
{
    /// <summary>
    /// Marks an action class with the side (server or agent explorer) it is written for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActionImplementationAttribute : Attribute
    {
        public ActionImplementationAttribute(ServiceProvider provider)
        {
            Provider = provider;
        }

        public ServiceProvider Provider { get; }
    }
}
