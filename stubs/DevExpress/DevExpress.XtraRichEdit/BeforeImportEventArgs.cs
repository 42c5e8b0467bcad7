// Stand-in for the DevExpress type DevExpress.XtraRichEdit.BeforeImportEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraRichEdit
{
    /// <summary>A document is about to be loaded; its import options may be set.</summary>
    public class BeforeImportEventArgs : EventArgs
    {
        public BeforeImportEventArgs(DocumentFormat documentFormat)
        {
            DocumentFormat = documentFormat;
        }

        public DocumentFormat DocumentFormat { get; }

        public DocumentImporterOptions Options { get; } = new DocumentImporterOptions();
    }
}
