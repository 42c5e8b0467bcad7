// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.Services
{
    public interface IRichEditCommandFactoryService
    {
    }
}
