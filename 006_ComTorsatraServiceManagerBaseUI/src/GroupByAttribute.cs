/*
 * Property attribute carrying one integer level, fixed at construction. ToString renders it as
 * text, so level 2 gives "2".
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GroupByAttribute : Attribute
    {
        private readonly int level;

        public int Level
        {
            get { return level; }
        }

        public GroupByAttribute(int level)
        {
            this.level = level;
        }

        public override string ToString()
        {
            return level.ToString();
        }
    }
}
