// Stand-in for the DevExpress type DevExpress.Mvvm.UI.EventArgsConverterBase<TArgs> (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.UI
{
    /// <summary>Converter of one kind of event arguments.</summary>
    public abstract class EventArgsConverterBase<TArgs> : IEventArgsConverter
    {
        protected abstract object Convert(object sender, TArgs args);

        object IEventArgsConverter.Convert(object sender, object args)
        {
            return args is TArgs typed ? Convert(sender, typed) : null;
        }
    }
}
