/*
 * A separator in the action tree: never test-only, and asking for its caption throws
 * NotSupportedException.
 */
using System;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public class ActionSeparator: ITreeConfigActionItem
    {
        public string GetCaption()
        {
            throw new NotSupportedException();
        }

        public bool IsTestOnly()
        {
            return false;
        }
    }
}
