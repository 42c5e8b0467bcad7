// Stand-in for the DevExpress type DevExpress.Mvvm.IMessenger (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Delivers messages to the recipients registered for their type (and token).</summary>
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action);

        /// <summary>Receives only the messages sent with an equal token.</summary>
        void Register<TMessage>(object recipient, object token, Action<TMessage> action);

        void Send<TMessage>(TMessage message);

        void Send<TMessage>(TMessage message, object token);

        void Unregister(object recipient);
    }
}
