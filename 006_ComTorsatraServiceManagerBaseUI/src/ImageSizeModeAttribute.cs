/*
 * Property attribute holding one ImageSizeMode value, fixed at construction and readable through
 * SizeMode.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageSizeModeAttribute : Attribute
    {
        private readonly ImageSizeMode sizeMode;

        public ImageSizeModeAttribute(ImageSizeMode sizeMode)
        {
            this.sizeMode = sizeMode;
        }

        public ImageSizeMode SizeMode
        {
            get { return sizeMode; }
        }
    }
}
