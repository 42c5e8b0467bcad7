// Stand-in for the DevExpress type DevExpress.XtraRichEdit.BeforeImportEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraRichEdit
{
    public class BeforeImportEventArgs : EventArgs
    {
    }
}
