// Stand-in for the DevExpress type DevExpress.Mvvm.Messenger (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Mvvm
{
    /// <summary>Delivers each sent message to every action registered for its type (or a base type of it) and an equal token
    /// (none for none).
    /// Recipients are held weakly, so a collected recipient no longer receives.</summary>
    public class Messenger : IMessenger
    {
        private static IMessenger defaultMessenger;

        private readonly List<Registration> registrations = new List<Registration>();
        private readonly object sync = new object();

        public static IMessenger Default
        {
            get { return defaultMessenger ?? (defaultMessenger = new Messenger()); }
            set { defaultMessenger = value; }
        }

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            Register(recipient, null, action);
        }

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            lock (sync)
                registrations.Add(new Registration(recipient, typeof(TMessage), token, m => action((TMessage)m)));
        }

        public void Send<TMessage>(TMessage message)
        {
            Send(message, null);
        }

        public void Send<TMessage>(TMessage message, object token)
        {
            List<Registration> targets;
            lock (sync)
            {
                registrations.RemoveAll(r => !r.IsAlive);
                var type = message == null ? typeof(TMessage) : message.GetType();
                targets = registrations.Where(r => r.MessageType.IsAssignableFrom(type) && Equals(r.Token, token)).ToList();
            }
            foreach (var target in targets)
                target.Action(message);
        }

        public void Unregister(object recipient)
        {
            lock (sync)
                registrations.RemoveAll(r => !r.IsAlive || ReferenceEquals(r.Recipient, recipient));
        }

        private sealed class Registration
        {
            private readonly WeakReference recipient;

            public Registration(object recipient, Type messageType, object token, Action<object> action)
            {
                this.recipient = recipient == null ? null : new WeakReference(recipient);
                MessageType = messageType;
                Token = token;
                Action = action;
            }

            public object Recipient => recipient?.Target;

            public bool IsAlive => recipient == null || recipient.IsAlive;

            public Type MessageType { get; }

            public object Token { get; }

            public Action<object> Action { get; }
        }
    }
}
