/*
 * Property attribute storing one caption string, fixed at construction and read back unchanged
 * through Caption.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class UploadFilterDataTextAttribute : Attribute
    {
        private readonly string caption;

        public UploadFilterDataTextAttribute(string caption)
        {
            this.caption = caption;
        }

        public string Caption
        {
            get { return caption; }
        }
    }
}
