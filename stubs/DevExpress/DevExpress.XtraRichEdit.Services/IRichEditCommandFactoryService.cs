// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services
{
    /// <summary>Makes the commands of a rich text editor.</summary>
    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }
}
