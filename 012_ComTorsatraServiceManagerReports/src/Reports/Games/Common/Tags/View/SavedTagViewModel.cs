/*
 * A tag loaded from existing settings: it remembers its starting state, reports whether the
 * current state differs from it, and allows the mixed state only when it started mixed.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

public class SavedTagViewModel : TagViewModel
{
    private readonly bool? savedState;
    private bool? isChanged;

    public SavedTagViewModel(string tag, bool? state) : base(tag)
    {
        savedState = state;
        State = state;

        IsThreeState = state == null;
    }

    protected override void OnStateChanged(bool? state)
    {
        isChanged = state != savedState;
        OnPropertyChanged(nameof(StateChanged));
    }
        
    /// <summary>
    /// Null until the first state change.
    /// </summary>
    public override bool? StateChanged => isChanged;

    public override bool IsThreeState { get; }
}
