/*
 * Walks the report configuration and builds a flat list of GUI elements, each with a
 * backslash-separated path and the permission strings that guard it. Generate starts from every
 * explorer: its action tree goes under "<explorer>\Actions", its root report is titled "Root", and
 * its report tree follows. Folders and reports recurse, so each report adds itself and then its
 * child reports and actions beneath "<path>\<title>". Results collect in static lists shared
 * across calls, and AddPermissions maps each permission string to the name of the AdminPermission
 * field that holds it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
    public static class GuiElementsGenerator
    {
        /// <summary>
        /// Keyed by field value, giving the field name; filled once by the static constructor.
        /// </summary>
        private static readonly IDictionary<string, string> smPermissionsIds;
        private static readonly IDictionary<string, Permission> smPermissions;
        private static readonly List<SmGuiElement> smGuiElements;

        static GuiElementsGenerator()
        {
            // Every public field of AdminPermission must be static, hold a string and have a
            // distinct value. An instance field makes GetValue(null) throw, a non-string value
            // fails the cast, and a duplicate value makes ToDictionary throw; each of these fails
            // the type initializer.
            smPermissionsIds = typeof(AdminPermission).GetFields().ToDictionary(field => (string)field.GetValue(null), field => field.Name);
            smPermissions = new Dictionary<string, Permission>();
            smGuiElements = new List<SmGuiElement>();
        }

        private static void Generate()
        {
            foreach (var explorerDescriptor in ConfigurationManager.Reports.Explorers.Values)
            {
                AddActionTreeGuiElements(explorerDescriptor.Name + "\\Actions", explorerDescriptor.ActionTree);
                AddReportGuiElements(explorerDescriptor.Name, "Root", explorerDescriptor.RootReport);
                AddReportTreeGuiElements(explorerDescriptor.Name, explorerDescriptor.ReportTree);
            }
        }

        public static SmAdminPermissions GetAdminPermissionsFromSm()
        {
            // The only guard is an empty list, so a configuration that yields no elements is
            // walked again on every call. Callers receive the shared list itself.
            if (smGuiElements.Count == 0)
            {
                Generate();
            }

            return new SmAdminPermissions
            {
                GuiElements = smGuiElements
            };
        }

        private static void AddActionTreeGuiElements(string path, IEnumerable<ITreeConfigActionItem> items)
        {
            foreach (var item in items)
            {
                if (item is ActionFolder actionFolder)
                {
                    // Folder captions extend the path, e.g. folder "Tools" under "Main\Actions"
                    // puts its actions at "Main\Actions\Tools".
                    AddActionTreeGuiElements(path + "\\" + actionFolder.GetCaption(), actionFolder.ActionTree);
                }

                if (item is IAction action)
                {
                    var permissionsInfo = action.GetPermissions();
                    AddPermissions(permissionsInfo);

                    // The element's path is the containing folder path; the action's own caption
                    // is kept separately as its name.
                    var guiElement = new SmGuiElement(GuiElementType.Action, action.GetCaption(), path, permissionsInfo.Permissions);
                    smGuiElements.Add(guiElement);
                }
            }
        }

        private static void AddReportTreeGuiElements(string path, IEnumerable<ITreeConfigReportItem> items)
        {
            foreach (var item in items)
            {
                if (item is ReportFolder reportFolder)
                {
                    AddReportTreeGuiElements(path + "\\" + reportFolder.Name, reportFolder.ReportTree);
                }

                if (item is ReportDescriptor report)
                {
                    // A report's path is its parent's path; its title is appended only for its
                    // children, in AddReportGuiElements.
                    AddReportGuiElements(path, report.Title, report);
                }
            }
        }

        private static void AddReportGuiElements(string path, string title, ReportDescriptor report)
        {
            var permissionsInfo = report.PermissionsInfo;
            AddPermissions(permissionsInfo);

            var guiElement = new SmGuiElement(GuiElementType.Report, title, path, permissionsInfo.Permissions);
            smGuiElements.Add(guiElement);

            // Child reports and actions both nest under path plus title, e.g. report "Sales" under
            // "Main" puts its children at "Main\Sales".
            AddReportTreeGuiElements(path + "\\" + title, report.ReportTree);
            AddActionTreeGuiElements(path + "\\" + title, report.ActionTree);
        }

        private static void AddPermissions(PermissionsInfo permissionsInfo)
        {
            foreach (var permission in permissionsInfo.Permissions)
            {
                // Each permission string is registered only once, however many elements use it.
                if (smPermissions.ContainsKey(permission))
                {
                    continue;
                }

                var smPermission = new Permission
                {
                    Id = smPermissionsIds[permission],
                    Name = permission
                };

                smPermissions.Add(permission, smPermission);
            }
        }
    }
}
