// Stand-in for the DevExpress type DevExpress.XtraRichEdit.BeforeImportEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit
{
    public delegate void BeforeImportEventHandler(object sender, BeforeImportEventArgs e);
}
