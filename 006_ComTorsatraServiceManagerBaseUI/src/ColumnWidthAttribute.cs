/*
 * Property attribute carrying one integer width, fixed at construction with no range check.
 * ToString renders that number, so a width of 120 gives "120".
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnWidthAttribute : Attribute
    {
        private readonly int width;

        public int Width
        {
            get { return width; }
        }

        public ColumnWidthAttribute(int width)
        {
            this.width = width;
        }

        public override string ToString()
        {
            return width.ToString();
        }
    }
}
