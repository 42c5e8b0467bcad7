// Stand-in for the DevExpress type DevExpress.XtraEditors.Registrator.UserRepositoryItemAttribute (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Names the static method that registers a custom editor.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registrationMethodName)
        {
            RegistrationMethodName = registrationMethodName;
        }

        public string RegistrationMethodName { get; }
    }
}
