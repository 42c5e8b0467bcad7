// Stand-in for the DevExpress type DevExpress.Mvvm.UI.IEventArgsConverter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.UI
{
    /// <summary>Turns an event's arguments into a command parameter.</summary>
    public interface IEventArgsConverter
    {
        object Convert(object sender, object args);
    }
}
