/*
 * Property attribute holding a sort direction and an index. Without arguments it is ascending with
 * index 0; the bool form sets only the direction, and the int form gives ascending at that index.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SortAttribute : Attribute
    {
        public SortAttribute()
        {
            ByAscending = true;
        }

        public SortAttribute(bool byAscending)
        {
            ByAscending = byAscending;
        }

        public SortAttribute(int index)
        {
            Index = index;
            ByAscending = true;
        }

        public bool ByAscending { get; }

        public int Index { get; }
    }
}
