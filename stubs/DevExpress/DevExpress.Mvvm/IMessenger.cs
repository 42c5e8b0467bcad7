// Stand-in for the DevExpress type DevExpress.Mvvm.IMessenger (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Delivers messages to the recipients registered for their type.</summary>
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action);

        void Send<TMessage>(TMessage message);

        void Unregister(object recipient);
    }
}
