/*
 * Abstract base for report descriptions. Subclasses must give the title, loading method, target
 * type, filter type and permissions. The other members have overridable defaults: list type
 * BLViewListBase, a visible filter, no card view, no full reload, empty trees, and null for the
 * default action type, context type and doc page. GetPath joins the explorer name, the folder with
 * backslashes turned into '>', and the title.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public abstract class ReportDescriptor : ITreeConfigReportItem
    {
        public abstract string Title { get; }

        public virtual Type ListType
        {
            get
            {
                return typeof(BLViewListBase);
            }
        }

        public abstract MethodId LoadingMethodId { get; }
        public abstract Type TargetObjectType { get; }
        public abstract Type FilterReportType { get; }
        public abstract PermissionsInfo PermissionsInfo { get; }

        public virtual bool VisibleFilter
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsShowAsCard
        {
            get
            {
                return false;
            }
        }

        public virtual bool FullReloadByChangedObjects
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Settable from outside; PresetReportDescriptor sets it to its source's folder plus the
        /// source's title.
        /// </summary>
        public string DefaultFolder { get; set; }

        /// <summary>
        /// Each get returns a new empty collection, so nothing added to it is stored.
        /// </summary>
        public virtual ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new List<ITreeConfigReportItem>();
            }
        }

        public virtual IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new List<ITreeConfigActionItem>();
            }
        }

        public virtual Type DefaultActionType
        {
            get
            {
                return null;
            }
        }

        public virtual Type ReportContexType
        {
            get
            {
                return null;
            }
        }

        public virtual WebDocPage WebDocPage
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Example: explorer "Server", folder "Players\Active" and title "List" give
        /// "Server&gt;Players&gt;Active&gt;List". An empty or null folder or title is skipped
        /// together with its '&gt;', so with neither set only the explorer name is returned.
        /// </summary>
        public string GetPath(string explorerName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(explorerName);

            if (!string.IsNullOrEmpty(this.DefaultFolder))
            {
                sb.Append('>');
                sb.Append(this.DefaultFolder.Replace('\\', '>'));
            }

            if (!string.IsNullOrEmpty(this.Title))
            {
                sb.Append('>');
                sb.Append(this.Title);
            }

            return sb.ToString();

        }

        protected ReportDescriptor()
        {
        }
    }
}
