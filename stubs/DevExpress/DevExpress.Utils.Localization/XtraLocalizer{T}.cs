// Stand-in for the DevExpress type DevExpress.Utils.Localization.XtraLocalizer<T> (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Utils.Localization
{
    /// <summary>A table of texts by id, filled by <see cref="PopulateStringTable"/>; <see cref="Active"/>
    /// is the localizer in use for its kind of ids.</summary>
    public abstract class XtraLocalizer<T>
    {
        private static XtraLocalizer<T> active;
        private Dictionary<T, string> strings;

        public static XtraLocalizer<T> Active
        {
            get { return active; }
            set { active = value; }
        }

        protected abstract void PopulateStringTable();

        protected void AddString(T id, string text)
        {
            strings[id] = text;
        }

        public virtual string GetLocalizedString(T id)
        {
            if (strings == null)
            {
                strings = new Dictionary<T, string>();
                PopulateStringTable();
            }
            return strings.TryGetValue(id, out var text) ? text : id.ToString();
        }
    }
}
