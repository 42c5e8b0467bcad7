/*
 * Marker attribute with no data; only its presence on a property counts.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HideInCard : Attribute
    {
        public HideInCard()
        {
        }
    }
}
