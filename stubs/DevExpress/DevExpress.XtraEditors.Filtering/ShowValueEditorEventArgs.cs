// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.ShowValueEditorEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A value editor of a clause is about to show.</summary>
    public class ShowValueEditorEventArgs : EventArgs
    {
        public ShowValueEditorEventArgs(BaseEdit editor, ClauseNode currentNode, string propertyName)
        {
            Editor = editor;
            CurrentNode = currentNode;
            PropertyName = propertyName;
        }

        public BaseEdit Editor { get; }

        public ClauseNode CurrentNode { get; }

        public string PropertyName { get; }
    }
}
