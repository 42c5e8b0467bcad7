// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterChangedAction (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>What changed in the filter control.</summary>
    public enum FilterChangedAction
    {
        RebuildWholeTree,
        AddNode,
        RemoveNode,
        FieldNameChange,
        OperationChange,
        ValueChanged,
        GroupTypeChange
    }
}
