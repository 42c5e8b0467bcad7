/*
 * Property attribute that holds a list of permission strings and hands it out as a read-only view.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AdminPermissionAttribute : Attribute
    {
        private readonly List<string> adminPermissions;

        public AdminPermissionAttribute(params string[] adminPermissions)
        {
            // Construction fails with ArgumentException when CollectionUtils reports the given
            // permissions as empty.
            if (CollectionUtils.IsEmpty<string>(adminPermissions))
            {
                throw new ArgumentException("adminPermissions cant'be null or empty");
            }
            // The array is copied into a new list, so later changes to the caller's array don't
            // reach this attribute.
            this.adminPermissions = new List<string>(adminPermissions);
        }

        public ICollection<string> AdminPermissions
        {
            // AsReadOnly wraps the list, so callers can't add or remove permissions through
            // AdminPermissions.
            get { return adminPermissions.AsReadOnly(); }
        }
    }
}
