using System;

namespace Com.Torsatra.ServiceManager.ReportsBase.Annotation
{
    /// <summary>
    /// Marks whether an action is meant for the service's administrators (true by default).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAdministratorAttribute : Attribute
    {
        public ServiceAdministratorAttribute(bool administrator = true)
        {
            Administrator = administrator;
        }

        public bool Administrator { get; }
    }
}
