// Stand-in for the DevExpress type DevExpress.XtraEditors.Registrator.EditorRegistrationInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>The editor registry: which repository item, view info and painter each editor name uses.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}
