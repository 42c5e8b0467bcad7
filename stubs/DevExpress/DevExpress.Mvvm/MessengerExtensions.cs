// Stand-in for the DevExpress type DevExpress.Mvvm.MessengerExtensions (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Shorter forms of the messenger's calls.</summary>
    public static class MessengerExtensions
    {
        public static void Register<TMessage>(this IMessenger messenger, object recipient, Action<TMessage> action)
        {
            messenger.Register(recipient, action);
        }
    }
}
