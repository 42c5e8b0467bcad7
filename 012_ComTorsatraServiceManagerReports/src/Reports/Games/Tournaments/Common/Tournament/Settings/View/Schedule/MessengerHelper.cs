using System;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule
{
    /// <summary>
    /// Registers a schedule view model for a message on the editor's messenger, with or without a token.
    /// </summary>
    internal static class MessengerHelper
    {
        public static void Register<TMessage>(this object recipient, IMessenger messenger, Action<TMessage> action, object token = null)
        {
            messenger.Register(recipient, token, action);
        }
    }
}
