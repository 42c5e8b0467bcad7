// Stand-in for the DevExpress type DevExpress.Xpf.Editors.EditorLocalizer (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Editors
{
    /// <summary>The editors' texts; <see cref="XtraLocalizer{T}.Active"/> may be replaced by a derived localizer.</summary>
    public class EditorLocalizer : XtraLocalizer<EditorStringId>
    {
        static EditorLocalizer()
        {
            Active = new EditorLocalizer();
        }

        protected override void PopulateStringTable()
        {
            AddString(EditorStringId.NullText, string.Empty);
        }

        public static string GetString(EditorStringId id)
        {
            return Active.GetLocalizedString(id);
        }
    }
}
