// Stand-in for the DevExpress type DevExpress.Xpf.Utils.DependencyPropertyManager (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;

namespace DevExpress.Xpf.Utils
{
    /// <summary>Registers dependency properties (compile-only WPF stand-in).</summary>
    public static class DependencyPropertyManager
    {
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return DependencyProperty.Register(name, propertyType, ownerType);
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return DependencyProperty.Register(name, propertyType, ownerType, typeMetadata);
        }
    }
}
