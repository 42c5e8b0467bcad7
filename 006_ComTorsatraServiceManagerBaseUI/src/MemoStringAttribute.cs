using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows a string as a multi-line memo.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MemoStringAttribute : Attribute
    {
        public MemoStringAttribute()
        {
        }
    }
}
