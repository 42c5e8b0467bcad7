// Stand-in for the DevExpress type DevExpress.XtraTreeList.CheckNodeEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's check state is about to change from PrevState to State; CanCheck decides.</summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
        }

        public CheckState PrevState { get; }

        public CheckState State { get; set; }

        public bool CanCheck { get; set; } = true;
    }
}
