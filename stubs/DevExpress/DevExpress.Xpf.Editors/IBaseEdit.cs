// Stand-in for the DevExpress type DevExpress.Xpf.Editors.IBaseEdit (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>What the WPF editors share: the edit value and its change.</summary>
    public interface IBaseEdit
    {
        object EditValue { get; set; }

        string NullText { get; set; }

        EditMode EditMode { get; set; }

        event EditValueChangedEventHandler EditValueChanged;
    }
}
