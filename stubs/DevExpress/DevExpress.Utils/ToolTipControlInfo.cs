// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControlInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    /// <summary>What a tooltip shows: the object it is about and its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }

        public string Text { get; set; }
    }
}
