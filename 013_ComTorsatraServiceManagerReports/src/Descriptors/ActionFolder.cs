/*
 * Groups action tree items under one caption and is never test-only.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public class ActionFolder: ITreeConfigActionItem
    {
        readonly string name;

        public ActionFolder(string name, params ITreeConfigActionItem[] actionTree)
        {
            this.name = name;
            // ToList copies the params array, so later changes to the caller's array don't reach
            // ActionTree.
            this.ActionTree = actionTree.ToList();
        }

        public IReadOnlyList<ITreeConfigActionItem> ActionTree { get; }

        public string GetCaption()
        {
            return name;
        }

        public bool IsTestOnly()
        {
            return false;
        }
    }
}
