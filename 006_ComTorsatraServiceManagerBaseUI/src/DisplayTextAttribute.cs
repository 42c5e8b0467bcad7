/*
 * Property attribute pairing a text, which ToString returns, with a flag that marks the text for
 * placement on the right.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayTextAttribute : Attribute
    {
        private readonly string text;
        private readonly bool rightTextLocation;

        /// <summary>
        /// Chains to the two-argument constructor with false, so giving only the text leaves
        /// RightTextLocation false.
        /// </summary>
        public DisplayTextAttribute(string text) : this(text, false)
        {
        }

        public DisplayTextAttribute(string text, bool rightTextLocation)
        {
            this.text = text;
            this.rightTextLocation = rightTextLocation;
        }

        public bool RightTextLocation
        {
            get { return rightTextLocation; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
