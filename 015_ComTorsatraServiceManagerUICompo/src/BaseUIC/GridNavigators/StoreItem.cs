/*
 * Stores saved grid layouts in a serializable form: a version string and a preference key fixed at
 * construction, a settable ViewId, and a dictionary of IStoreLayout entries keyed by view id.
 * SetStoreLayout adds or replaces an entry under its id. The OnDeserialized hook puts an empty
 * dictionary in place when a deserialized instance has none, so Layouts is not null after either
 * construction or deserialization.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    [Serializable]
    public class StoreItem
    {
        private string viewId;
        private IDictionary<string, IStoreLayout> layouts;
        private readonly string version = "0.0.0.0";
        private readonly string preferenceKey = string.Empty;

        public StoreItem(string version, string preferenceKey)
        {
            this.preferenceKey = preferenceKey;
            this.version = version;
            layouts = new Dictionary<string, IStoreLayout>();
        }

        /// <summary>
        /// Deserialization does not run the constructor, so without this step an instance read from
        /// a stream that has no layouts would expose a null dictionary.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (layouts == null)
            {
                layouts = new Dictionary<string, IStoreLayout>();
            }
        }

        public string Version
        {
            get
            {
                return version;
            }
        }

        public string PreferenceKey => preferenceKey;

        public string ViewId
        {
            get
            {
                return viewId;
            }

            set
            {
                viewId = value;
            }
        }

        public IDictionary<string, IStoreLayout> Layouts
        {
            get
            {
                return layouts;
            }
        }

        public void SetStoreLayout(string viewId, IStoreLayout storeLayout)
        {
            // A repeated id overwrites the earlier layout, where Dictionary.Add alone would throw.
            if (layouts.ContainsKey(viewId))
            {
                layouts[viewId] = storeLayout;
            }
            else
            {
                layouts.Add(viewId, storeLayout);
            }
        }
    }
}
