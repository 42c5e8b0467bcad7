// Stand-in for the DevExpress type DevExpress.XtraEditors.GroupCaptionImageOptions (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>The image of a group's caption and where it stands.</summary>
    public class GroupCaptionImageOptions : ImageOptions
    {
        public GroupElementLocation Location { get; set; }
    }
}
