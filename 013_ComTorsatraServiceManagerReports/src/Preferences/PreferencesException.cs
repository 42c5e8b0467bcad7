/*
 * Signals that a preferences file could not be read, carrying a message key and the original
 * exception.
 */
using System;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    internal class PreferencesException : TorsatraException
    {
        public PreferencesException(string msg, Exception e) : base(msg, e) {}
    }
}
