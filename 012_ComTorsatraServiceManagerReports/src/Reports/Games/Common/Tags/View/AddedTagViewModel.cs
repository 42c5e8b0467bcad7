/*
 * A tag newly added in the editor: always checked, always marked changed, never three-state.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

public class AddedTagViewModel : TagViewModel
{
    public AddedTagViewModel(string tag) : base(tag)
    {
        State = true;
    }

    public override bool? StateChanged => true;

    public override bool IsThreeState => false;
}
