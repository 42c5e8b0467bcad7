/*
 * Property attribute with an optional link key and a ShowLinkForFacesAdmin flag, which stays true
 * unless the bool constructor sets it. ToString returns the key.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ShowLinkButtonAttribute : Attribute
    {
        private readonly string linkKey;
        private readonly bool showLinkForFacesAdmin = true;

        public ShowLinkButtonAttribute()
        {
        }

        public ShowLinkButtonAttribute(bool showLinkForFacesAdmin)
        {
            this.showLinkForFacesAdmin = showLinkForFacesAdmin;
        }

        /// <summary>
        /// This constructor sets only the key and keeps the flag true; the other constructors leave
        /// the key null, so ToString then returns null.
        /// </summary>
        public ShowLinkButtonAttribute(string linkKey)
        {
            this.linkKey = linkKey;
        }

        public string LinkKey
        {
            get { return linkKey; }
        }

        public bool ShowLinkForFacesAdmin
        {
            get { return showLinkForFacesAdmin; }
        }

        public override string ToString()
        {
            return linkKey;
        }
    }
}
