// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskSettings (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Typed settings of the input mask, one object per kind of mask.</summary>
    public class MaskSettings
    {
        private readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();

        public T Configure<T>() where T : new()
        {
            if (!settings.TryGetValue(typeof(T), out var value))
                settings[typeof(T)] = value = new T();
            return (T)value;
        }
    }
}
