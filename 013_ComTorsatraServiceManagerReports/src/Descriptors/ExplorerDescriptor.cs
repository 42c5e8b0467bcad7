/*
 * Abstract base that describes an explorer. Subclasses supply its identity and root report, and
 * may override the report tree and the three action lists. AllActionTree joins the top list, one
 * separator, the middle list and the bottom list in that order, reading each virtual property once
 * per call. With no overrides, the top list holds one LoadAllReportsTestAction and the other lists
 * are empty, so the combined list is that action followed by a separator.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public abstract class ExplorerDescriptor
    {
        public abstract string Id { get; }
        public abstract string Name { get; }
        public abstract string ShortName { get; }
        public abstract ReportDescriptor RootReport { get; }

        /// <summary>
        /// Each get returns a new empty list, so anything added to it is lost.
        /// </summary>
        public virtual ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new List<ITreeConfigReportItem>();
            }
        }

        public virtual IReadOnlyList<ITreeConfigActionItem> TopActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new LoadAllReportsTestAction() };
            }
        }

        public virtual IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new List<ITreeConfigActionItem>();
            }
        }

        public virtual IReadOnlyList<ITreeConfigActionItem> BottomActionTree
        {
            get
            {
                return new List<ITreeConfigActionItem>();
            }
        }

        public IReadOnlyList<ITreeConfigActionItem> AllActionTree
        {
            get
            {
                // Each call builds a fresh list, so changing the result doesn't affect later
                // calls.
                List<ITreeConfigActionItem> actionTree = new List<ITreeConfigActionItem>();
                actionTree.AddRange(TopActionTree);
                // The separator is always added, even when the lists after it are empty.
                actionTree.Add(new ActionSeparator());
                actionTree.AddRange(ActionTree);
                actionTree.AddRange(BottomActionTree);
                return actionTree;
            }
        }

        protected ExplorerDescriptor()
        {
        }
    }
}
