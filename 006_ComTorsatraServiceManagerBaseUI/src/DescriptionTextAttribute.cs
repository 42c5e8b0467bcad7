/*
 * Property attribute holding one text, which ToString returns unchanged; a null text makes
 * ToString return null.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DescriptionTextAttribute : Attribute
    {
        private readonly string text;

        public DescriptionTextAttribute(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
