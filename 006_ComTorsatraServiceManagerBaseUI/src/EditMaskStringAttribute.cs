/*
 * Property attribute wrapping one EditMaskKeys value, fixed at construction; ToString defers to
 * that value's own ToString.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EditMaskStringAttribute : Attribute
    {
        private readonly EditMaskKeys mask;

        public EditMaskKeys Mask
        {
            get { return mask; }
        }

        public EditMaskStringAttribute(EditMaskKeys key)
        {
            mask = key;
        }

        public override string ToString()
        {
            return mask.ToString();
        }
    }
}
