/*
 * Wraps an existing report descriptor as a preset with its own title. The constructor copies the
 * source's list type, loading method, target type, filter type, permissions and action tree once,
 * so later changes to the source's overridable values aren't seen. The preset's folder is the
 * source's folder plus the source's title. It has no report tree and keeps the source as
 * OwnerType. ToString builds a key from the owner's type and the hash codes of the title, the
 * explorer id and the owner's folder.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public class PresetReportDescriptor : ReportDescriptor
    {
        readonly string title;
        readonly Type listType;
        readonly MethodId loadingMethodId;
        readonly Type targetObjectType;
        readonly Type filterReportType;
        readonly PermissionsInfo permissionsInfo;
        readonly IList<ITreeConfigActionItem> actionTree;
        readonly ReportDescriptor ownerType;
        readonly string explorerId;

        public override string Title
        {
            get
            {
                return title;
            }
        }

        public override Type ListType
        {
            get
            {
                return listType;
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return loadingMethodId;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return targetObjectType;
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return filterReportType;
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return permissionsInfo;
            }
        }

        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                // Returns null, unlike the empty collection in ReportDescriptor, so code that
                // walks ReportTree gets null for a preset.
                return null;
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return actionTree;
            }
        }

        public ReportDescriptor OwnerType
        {
            get { return ownerType; }
        }

        /// <summary>
        /// reportType must not be null, because every value here is read from it right away.
        /// </summary>
        public PresetReportDescriptor(ReportDescriptor reportType, string explorerId, string title)
        {
            this.explorerId = explorerId;
            this.title = title;

            this.listType = reportType.ListType;
            this.loadingMethodId = reportType.LoadingMethodId;
            this.targetObjectType = reportType.TargetObjectType;
            this.filterReportType = reportType.FilterReportType;
            this.permissionsInfo = reportType.PermissionsInfo;
            // The preset stores the very list the source returns at this moment. The base
            // ReportDescriptor returns a fresh empty list, and an override that returns a shared
            // list ends up sharing that same instance with the preset.
            this.actionTree = reportType.ActionTree;
            // Example: source folder "Players" and title "Active" give "Players\Active". A null
            // folder gives "\Active", because null concatenates as an empty string.
            this.DefaultFolder = reportType.DefaultFolder + "\\" + reportType.Title;
            this.ownerType = reportType;
        }

        /// <summary>
        /// Key is the owner type, a preset marker, then string hash codes concatenated as text.
        /// Hash codes of strings can differ between processes, so the key suits only the running
        /// session. A null owner folder contributes nothing to the key.
        /// </summary>
        public override string ToString()
        {
            // A null title or explorerId throws NullReferenceException here, because GetHashCode
            // is called without a null check.
            return ownerType.GetType()?.ToString() + "\\" + "%PRESET%" + "\\" + title.GetHashCode() + explorerId.GetHashCode() + ownerType.DefaultFolder?.GetHashCode();
        }
    }
}
