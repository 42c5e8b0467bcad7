/*
 * Builds a tab-indented text map of one server's report explorers and writes it to a file. The map
 * lists each explorer's reports, the properties of their view objects, their actions and menu
 * items, the admin permissions, and the server's features. A public SaveReportsMap overload first
 * calls PrepareMapInfo, which fills the explorers dictionary with ExplorerInfo, ReportInfo,
 * MetaInfo and ActionInfo snapshots, and optionally fills unusedTypes. CreateFile then renders
 * those snapshots into one StringBuilder through the Write helpers. CreateMetaInfo records every
 * report-related type in reportTypes, and PrepareUnusedTypesInfo reads that list afterwards, so it
 * must run after all explorers are prepared. ReportsMapConfig flags choose between minimal and
 * full output and control sorting and optional columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase.Diagnostics
{
    /// <summary>
    /// Holds snapshot state that builds up across one save and is never cleared. Explorer keys go
    /// in through Dictionary.Add, so a second SaveReportsMap call on the same instance throws on
    /// the first repeated key.
    /// </summary>
    public class ReportsMap
    {
        /// <summary>
        /// The tab serves both as the column separator and as the indent step, so nesting depth
        /// shows as the number of leading tabs.
        /// </summary>
        private const char DELIMITER = '\t';
        private const string FILE_EXTENSION = ".txt";
        /// <summary>
        /// Printed in place of a permission list when a report or action declares no permissions.
        /// </summary>
        private const string NO_PERMISSION = "!!!NO PERMISSION!!!";
        private readonly ServerConnect server;
        /// <summary>
        /// Maps group name to role name to permission names; WriteAdminPermissions prints it in the
        /// dictionary's enumeration order.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string[]>> permissionDictionary;

        /// <summary>
        /// Keyed by explorer key; filled by PrepareMapInfo and read by CreateFile in insertion
        /// order.
        /// </summary>
        private readonly IDictionary<string, ExplorerInfo> explorers = new Dictionary<string, ExplorerInfo>();
        /// <summary>
        /// Keyed by the type's simple name and kept sorted. SortedList.Add throws ArgumentException
        /// if two unused types in different namespaces share a simple name.
        /// </summary>
        private readonly SortedList<string, MetaInfo> unusedTypes = new SortedList<string, MetaInfo>(); 
        /// <summary>
        /// Every view-object type met while describing reports; a type may appear more than once,
        /// and lookups through Contains are linear.
        /// </summary>
        private readonly IList<Type> reportTypes = new List<Type>();
        /// <summary>
        /// Both lists start empty and are replaced by the four-argument constructor;
        /// WriteAdminPermissions prints only their counts and items.
        /// </summary>
        private readonly List<string> unknown = new List<string>();
        private readonly List<string> unassigned = new List<string>();

        public ReportsMap(ServerConnect server, Dictionary<string, Dictionary<string, string[]>> permissionDictionary)
        {
            this.server = server;
            this.permissionDictionary = permissionDictionary;
        }

        /// <summary>
        /// The lists passed here must not be null, because WriteAdminPermissions reads
        /// unassigned.Count and unknown.Count directly.
        /// </summary>
        public ReportsMap(ServerConnect server, Dictionary<string, Dictionary<string, string[]>> permissionDictionary, 
            List<string> unassigned, List<string> unknown)
            : this(server, permissionDictionary)
        {
            this.unknown = unknown;
            this.unassigned = unassigned;
        }

        /// <summary>
        /// Interactive save: the property errors found while preparing are shown in one message,
        /// and the save dialog still opens after it.
        /// </summary>
        public void SaveReportsMap()
        {
            IReadOnlyList<string> errors = PrepareMapInfo();

            // Errors do not stop the save; they are joined one per line, and the map is written
            // with whatever could be described.
            if (errors.Any())
            {
                StringBuilder stringBuilder = new StringBuilder();

                foreach (string error in errors)
                {
                    stringBuilder.Append(error);
                    stringBuilder.Append(Environment.NewLine);
                }

                MessageHelper.ShowErrorMessage(stringBuilder.ToString());
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            string serverName = server.ServerName;

            // Suggests a file name built from the server name plus the extension, so a server
            // named "Main" yields "Main.txt" once any invalid characters are replaced.
            saveFileDialog.FileName = Files.ReplaceInvalidFileNameChars(serverName) + FILE_EXTENSION;

            // If the dialog is cancelled nothing is written, but the prepared snapshots stay in
            // this instance.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                CreateFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// This is the script-friendly version that doesn't actually need
        /// user interaction to determine where to save the report map.
        /// You still need to provide a save location but it's not dependent on
        /// the user being around (obviously).
        /// </summary>
        /// <param name="reportMapFilePath">Report map save location</param>
        public void SaveReportsMap(string reportMapFilePath)
        {
            // Script mode is on only while preparing and writing. The finally block turns it off
            // even if either step throws, and the errors list from PrepareMapInfo is discarded
            // here.
            AppConstants.ScriptMode = true;
            try
            {
                PrepareMapInfo();

                #region Write to file
                CreateFile(reportMapFilePath);
                #endregion
            }
            finally
            {
                AppConstants.ScriptMode = false;
            }
        }

        /// <summary>
        /// For each explorer key, the root report is described first and then every report node.
        /// Errors from CreateMetaInfo pile up in one list, which is returned to the caller.
        /// </summary>
        private IReadOnlyList<string> PrepareMapInfo()
        {
            // The same server's report nodes are fetched twice: once for the key list and once for
            // the node lookup.
            IReadOnlyList<string> explorerInfos = PrepareExplorerInfo();
            IReadOnlyDictionary<string, Dictionary<string, ReportDescriptor>> reportNodes = ConfigurationManager.Instance.GetReportNodes(server);

            List<string> errors = new List<string>();

            foreach (string explorerKey in explorerInfos)
            {
                List<ReportInfo> reportInfos = new List<ReportInfo>();

                // Each key from GetReportNodes indexes both the configured explorers and
                // reportNodes, so the two must share keys.
                ExplorerDescriptor explorerDescriptor = ConfigurationManager.Reports.Explorers[explorerKey];
                // The root report sits at the front of the list, so it is written first under each
                // explorer.
                ReportInfo rootReportInfo = PrepareReportInfo(explorerDescriptor.RootReport, errors);

                reportInfos.Add(rootReportInfo);
                // Select is lazy, but AddRange enumerates it at once, so errors and reportTypes
                // are filled before the next explorer starts.
                reportInfos.AddRange(reportNodes[explorerKey].Values.Select(reportNodeType =>
                    PrepareReportInfo(reportNodeType, errors)));

                ExplorerInfo explorerInfo = new ExplorerInfo
                {
                    Reports = reportInfos,
                    TreeActions = PrepareActionsInfo(explorerDescriptor.AllActionTree)
                };

                // Keys come from a dictionary's key set, so they are unique within one call.
                explorers.Add(explorerKey, explorerInfo);
            }

            // Must come after the loop, because unused types are found by checking reportTypes,
            // which the loop fills.
            if (ReportsMapConfig.IsShowUnusedTypes)
            {
                PrepareUnusedTypesInfo(errors);
            }

            return errors;
        }

        private IReadOnlyList<string> PrepareExplorerInfo()
        {
            return ConfigurationManager.Instance.GetReportNodes(server).Keys.ToList();
        }

        /// <summary>
        /// Scans the assembly named "Reports" for concrete IViewObject types that no report or
        /// filter referenced, and describes each one with edit masks included.
        /// </summary>
        private void PrepareUnusedTypesInfo(ICollection<string> errors)
        {
            // FindReportsAssembly returns null when no such assembly is loaded, and GetTypes would
            // then throw NullReferenceException.
            Assembly reportsAssembly = FindReportsAssembly();

            foreach (Type type in reportsAssembly.GetTypes())
            {
                if (typeof(IViewObject).IsAssignableFrom(type))
                {
                    if (!type.IsAbstract && !reportTypes.Contains(type))
                    {
                        try
                        {
                            // Probes for a parameterless constructor, public or not. Types without
                            // one throw MissingMethodException, are logged to the console and
                            // skipped. Exceptions thrown by the constructor itself are not caught
                            // here.
                            Activator.CreateInstance(type, true);
                            // isUsedInReports is false, so these types are not added to
                            // reportTypes, and CreateMetaInfo creates a second instance.
                            unusedTypes.Add(type.Name, CreateMetaInfo(type, true, errors, false));
                        }
                        catch (MissingMethodException e)
                        {
                            Console.WriteLine(type.FullName);
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }
        }

        private static Assembly FindReportsAssembly()
        {
            // Matches the simple assembly name exactly and case-sensitively; it only finds
            // assemblies already loaded into the current domain.
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.GetName().Name.Equals("Reports"));
        }

        /// <summary>
        /// Report objects are described without edit masks and filter objects with them.
        /// HasDefaultAction is always a concrete bool here, which lets WriteActionsInfo mark
        /// reports that have none.
        /// </summary>
        private ReportInfo PrepareReportInfo(ReportDescriptor reportNodeType, ICollection<string> errors)
        {
            return new ReportInfo
            {
                ReportId = reportNodeType.ToString(),
                ReportTitle = reportNodeType.Title,
                ReportList = reportNodeType.ListType.Name,
                Folder = reportNodeType.DefaultFolder,
                LoadingMethodId = reportNodeType.LoadingMethodId,
                ReportMetaInfo = CreateMetaInfo(reportNodeType.TargetObjectType, false, errors),
                FilterMetaInfo = CreateMetaInfo(reportNodeType.FilterReportType, true, errors),
                Actions = PrepareActionsInfo(PrepareActionGroups(reportNodeType), reportNodeType.DefaultActionType),
                PermissionInfo = reportNodeType.PermissionsInfo,
                HasDefaultAction = reportNodeType.DefaultActionType != null
            };
        }

        /// <summary>
        /// Copies the configured action tree, treating a null tree as empty, so the descriptor's
        /// own array is never changed. If a default action type exists and no top-level item has
        /// exactly that type, the action instance is placed first.
        /// </summary>
        private static List<ITreeConfigActionItem> PrepareActionGroups(ReportDescriptor reportNodeType)
        {
            List<ITreeConfigActionItem> actionTree = new List<ITreeConfigActionItem>(reportNodeType.ActionTree ?? new ITreeConfigActionItem[0]);
            Type openAction = reportNodeType.DefaultActionType;

            if (openAction == null)
            {
                return actionTree;
            }

            // Only top-level items are compared, and only by exact runtime type; items inside an
            // ActionFolder are not searched.
            if (actionTree.Any(item => item.GetType() == openAction))
            {
                return actionTree;
            }

            IAction action = ActionManager.Instance.GetAction(openAction);

            // The cast throws InvalidCastException if the action from ActionManager does not
            // implement ITreeConfigActionItem.
            actionTree.Insert(0, (ITreeConfigActionItem)action);

            return actionTree;
        }

        /// <summary>
        /// Writes the layout in a fixed order: the feature list, then each explorer with its tree
        /// actions and reports, then unused objects if any, then the permissions section.
        /// </summary>
        private void CreateFile(string filePath)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("*******************************************************************");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("FEATURES:");
            stringBuilder.Append(Environment.NewLine);

            // Each enabled feature goes on its own line, indented by one tab and written with the
            // enum's ToString.
            foreach (Enum feature in FeatureManager.Instance.GetServerFeatures(server))
            {
                stringBuilder.Append(DELIMITER);
                stringBuilder.Append(feature);
                stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("*******************************************************************");
            stringBuilder.Append(Environment.NewLine);

            // Explorers come out in the order they were added, which is the order of
            // GetReportNodes keys.
            foreach (KeyValuePair<string,ExplorerInfo> keyValuePair in explorers)
            {
                string explorerKey = keyValuePair.Key;
                ExplorerInfo explorerInfo = keyValuePair.Value;

                stringBuilder.Append(explorerKey);
                stringBuilder.Append(Environment.NewLine);

                stringBuilder.Append("###################################################################");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append("*******************************************************************");
                stringBuilder.Append(Environment.NewLine);

                // In minimal mode, tree actions list only class names and menu captions.
                if (ReportsMapConfig.IsMinimalistic)
                {
                    WriteActionsMinimalInfo(explorerInfo.TreeActions, stringBuilder);
                }
                else
                {
                    // No hasDefaultAction is passed, so the explorer tree never gets the "(HAS NO
                    // DEFAULT ACTION)" marker.
                    WriteActionsInfo(explorerInfo.TreeActions, stringBuilder);
                }

                foreach (ReportInfo reportInfo in explorerInfo.Reports)
                {
                    if (ReportsMapConfig.IsMinimalistic)
                    {
                        WriteReportMinimalInfo(reportInfo, stringBuilder);
                    }
                    else
                    {
                        WriteReportInfo(reportInfo, stringBuilder);
                    }
                }
            }

            // unusedTypes is filled only when IsShowUnusedTypes is set and the scan found
            // something.
            if (unusedTypes.Any())
            {
                stringBuilder.Append("###################################################################");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append("Unused objects");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append("*******************************************************************");
                stringBuilder.Append(Environment.NewLine);

                foreach (MetaInfo metaInfo in unusedTypes.Values)
                {
                    // Unused objects use the full property format even in minimal mode.
                    WriteMetaInfo(metaInfo, "Object", stringBuilder);

                    stringBuilder.Append("*******************************************************************");
                    stringBuilder.Append(Environment.NewLine);
                }
            }

            WriteAdminPermissions(stringBuilder);

            string result = stringBuilder.ToString();

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            // WriteAllText creates the file or overwrites an existing one.
            System.IO.File.WriteAllText(filePath, result);
        }

        /// <summary>
        /// Nests groups, roles and permissions at one, two and three tabs. For example, group "G"
        /// with role "R" holding "P" prints "\tGroup: G", "\t\tRole: R" and "\t\t\tP".
        /// </summary>
        private void WriteAdminPermissions(StringBuilder result)
        {
            result.Append("*******************************************************************");
            result.Append(Environment.NewLine);
            result.Append("PERMISSIONS:");
            result.Append(Environment.NewLine);
            result.Append("*******************************************************************");
            result.Append(Environment.NewLine);

            foreach (KeyValuePair<string, Dictionary<string, string[]>> grpRolPrm in permissionDictionary)
            {
                result.Append("\tGroup: " + grpRolPrm.Key);
                result.Append(Environment.NewLine);
                foreach (KeyValuePair<string, string[]> rolePermissions in grpRolPrm.Value)
                {
                    result.Append("\t\tRole: " + rolePermissions.Key);
                    result.Append(Environment.NewLine);
                    foreach (string permissionName in rolePermissions.Value)
                    {
                        result.Append("\t\t\t" + permissionName);
                        result.Append(Environment.NewLine);
                    }
                }
            }

            result.Append(Environment.NewLine);
            // The total is printed before the items, so an empty list still shows "Total 0:".
            result.Append($"Unassigned permissions. Total {unassigned.Count}:");
            result.Append(Environment.NewLine);
            foreach (string unassignedPermission in unassigned)
            {
                result.Append("\t\t\t" + unassignedPermission);
                result.Append(Environment.NewLine);
            }


            result.Append(Environment.NewLine);
            result.Append($"Unknown permissions. Total {unknown.Count}:");
            result.Append(Environment.NewLine);
            result.Append("(received in TAdminLogin, but not found in roles)");
            result.Append(Environment.NewLine);
            foreach (string unknownPermission in unknown)
            {
                result.Append("\t\t\t" + unknownPermission);
                result.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Returns null for a null type or one that does not implement IViewObject, and
        /// WriteMetaInfo then prints nothing. Otherwise it creates an instance to get the ordered
        /// property names and resolves each name through TypeDescriptor.
        /// </summary>
        private MetaInfo CreateMetaInfo(Type type, bool includeEditMask, ICollection<string> errors, bool isUsedInReports = true)
        {
            if (type == null || !typeof(IViewObject).IsAssignableFrom(type))
            {
                return null;
            }

            // The type is recorded before it is instantiated, so it counts as used even if
            // construction then throws.
            if(isUsedInReports)
                reportTypes.Add(type);

            // Needs a parameterless constructor, public or not, or Activator throws
            // MissingMethodException.
            IViewObject viewObject = (IViewObject)Activator.CreateInstance(type, true);
            // Output order follows GetOrderProperties, not reflection order, and only the listed
            // properties appear.
            IReadOnlyList<string> properties = viewObject.GetOrderProperties();

            PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(type);
            MetaInfo metaInfo = new MetaInfo
            {
                ClassName = type.Name,
                ClassVersion = VersionController.Instance.GetClassVersionFull(type)
            };

            if(viewObject is IExplorable explorable)
            {
                metaInfo.DefaultExplorerAttributeName = explorable.DefaultExplorer;
            }

            foreach (string propertyName in properties)
            {
                PropertyDescriptor propertyDescriptor = propertyDescriptorCollection[propertyName];

                // A listed name with no matching descriptor becomes an error line instead of an
                // exception, and the property is left out.
                if (propertyDescriptor == null)
                {
                    errors.Add($"Unknown property: {type.Name} {propertyName}");
                }
                else
                {
                    PropDescWrapper propertyWrapper = new PropDescWrapper(propertyDescriptor, null);
                    // The server-aware descriptor is looked up again for every property. Where it
                    // or its text is null, the display name and description fall back to the
                    // wrapper's values.
                    IPropertyDescriptor descriptorWrapper = ReflectionManager.GetPropertiesDescriptor(type, new[] { server })?.GetPropertyDescriptor(propertyName);

                    PropertyInfo propertyInfo = new PropertyInfo
                    {
                        PropertyType = propertyWrapper.PropertyType.Name,
                        DisplayName = descriptorWrapper?.GetDisplayText(server) ?? propertyWrapper.DisplayName,
                        DescriptionText = descriptorWrapper?.GetDescriptionText(server) ?? propertyWrapper.DescriptionText,
                        PropertyName = propertyName,
                        DisplayFormat = propertyWrapper.DisplayFormat
                    };

                    // With includeEditMask false, or when the wrapper has no mask, EditMask keeps
                    // its default value.
                    if (includeEditMask)
                    {
                        if (propertyWrapper.HasEditMask)
                        {
                            propertyInfo.EditMask = propertyWrapper.EditMask;
                        }
                    }

                    if (propertyWrapper.IsShowLink)
                    {
                        propertyInfo.ShowLink = propertyWrapper.ShowLinkKey;
                        propertyInfo.ShowLinkForFacesAdmin = propertyWrapper.ShowLinkForFacesAdmin;
                    }

                    // The attribute collection is indexed by the interface type, and the result is
                    // null when no such attribute is present.
                    IFeatureAttribute featureAttribute = (IFeatureAttribute)propertyDescriptor.Attributes[typeof(IFeatureAttribute)];

                    if (featureAttribute != null)
                    {
                        // An invalid feature attribute is reported as an error, but the property
                        // is still listed.
                        if (featureAttribute.IsInvalid)
                        {
                            errors.Add($"{type.Name} {propertyDescriptor}: {featureAttribute.InvalidMessage}");
                        }

                        if (featureAttribute.FeaturesSet != null)
                        {
                            propertyInfo.FeaturesSet = featureAttribute.FeaturesSet;
                            // HasFeature is evaluated against this server. WritePrefixIfUnused
                            // later marks properties whose feature set is not satisfied.
                            propertyInfo.HasFeature = FeatureManager.Instance.HasFeatures(featureAttribute.FeaturesSet, server, null);
                        }
                    }

                    if (propertyWrapper.HasCategory)
                    {
                        propertyInfo.HasCategory = true;

                        propertyInfo.CategoryName = propertyWrapper.CategoryName;
                        propertyInfo.CategoryOrder = propertyWrapper.CategoryOrder;

                        // Categories is keyed by order, so the first name seen for an order wins.
                        // For two properties with order 2 named "A" and "B", Categories[2] is "A",
                        // yet each property keeps its own CategoryName.
                        if (!metaInfo.Categories.ContainsKey(propertyInfo.CategoryOrder))
                        {
                            metaInfo.Categories.Add(propertyInfo.CategoryOrder, propertyInfo.CategoryName);
                        }
                    }

                    metaInfo.PropertyInfos.Add(propertyInfo);
                }
            }

            return metaInfo;
        }

        /// <summary>
        /// Flattens an action tree into a list. A separator marks the next action as first in its
        /// group, and folders are walked recursively with their actions spliced in place. For [A,
        /// separator, B, C], A and B are first in group and C is not.
        /// </summary>
        private IReadOnlyList<ActionInfo> PrepareActionsInfo(IReadOnlyList<ITreeConfigActionItem> items, Type defaultActionType = null)
        {
            List<ActionInfo> actions = new List<ActionInfo>();

            // Null or empty input gives an empty list, so callers always get a non-null result.
            if (items == null || !items.Any())
            {
                return actions;
            }

            List<ToolInfo> toolInfos = new List<ToolInfo>();
            bool isFirst = true;

            foreach (ITreeConfigActionItem actionItem in items)
            {
                if (actionItem is ActionSeparator)
                {
                    isFirst = true;
                    continue;
                }

                if (actionItem is ActionFolder actionFolder)
                {
                    // The recursive call starts its own isFirst at true, so the first action in a
                    // folder is always first in group. The outer isFirst is not changed by the
                    // folder.
                    actions.AddRange(PrepareActionsInfo(actionFolder.ActionTree, defaultActionType));
                }

                if (actionItem is ActionBase actionBase)
                {
                    ActionInfo actionInfo = new ActionInfo
                    {
                        ActionClassName = actionItem.GetType().Name
                    };

                    // An exact type match is required, so a subclass of the default action type is
                    // not flagged.
                    if (actionItem.GetType() == defaultActionType)
                    {
                        actionInfo.IsDefault = true;
                    }

                    ToolInfo toolInfo = new ToolInfo
                    {
                        Name = actionBase.GetCaption(),
                        FirstInGroup = isFirst
                    };

                    toolInfos.Add(toolInfo);

                    actionInfo.ToolInfo = toolInfo;
                    // Only the action right after a separator, or the first in the list, carries
                    // FirstInGroup.
                    isFirst = false;

                    actionInfo.PermissionInfo = actionBase.GetPermissions();

                    actions.Add(actionInfo);
                }
            }

            return actions;
        }

        /// <summary>
        /// Writes a header of the form "\tReport : ClassName\tVersion", plus the default explorer
        /// if one is set, then one line per property. When IsSortByCategories is set, uncategorized
        /// properties come first in their original order. Categorized ones follow, grouped by
        /// ascending CategoryOrder.
        /// </summary>
        private static void WriteMetaInfo(MetaInfo metaInfo, string reportItem, StringBuilder result)
        {
            if (metaInfo == null)
            {
                return;
            }

            result.Append(DELIMITER);
            result.Append(reportItem);
            result.Append(" : ");
            result.Append(metaInfo.ClassName);
            result.Append(DELIMITER);
            result.Append(metaInfo.ClassVersion);

            // DefaultExplorerAttributeName starts as string.Empty, so the clause appears only when
            // an IExplorable set it.
            if (metaInfo.DefaultExplorerAttributeName != string.Empty)
            {
                result.Append(DELIMITER);
                result.Append("Default explorer (");
                result.Append(metaInfo.DefaultExplorerAttributeName);
                result.Append(")");
            }

            result.Append(Environment.NewLine);
            result.Append(Environment.NewLine);

            if (ReportsMapConfig.IsSortByCategories)
            {
                foreach (PropertyInfo propertyInfo in metaInfo.PropertyInfos)
                {
                    if (propertyInfo.HasCategory == false)
                    {
                        WritePropertyInfo(propertyInfo, result);
                    }
                }

                // Categories is sorted, so groups come out in ascending order. For P1 with no
                // category, P2 with order 5 and P3 with order 1, the output order is P1, P3, P2.
                foreach (KeyValuePair<int, string> keyValuePair in metaInfo.Categories)
                {
                    foreach (PropertyInfo propertyInfos in metaInfo.PropertyInfos)
                    {
                        if (propertyInfos.HasCategory)
                        {
                            if (keyValuePair.Key.Equals(propertyInfos.CategoryOrder))
                            {
                                WritePropertyInfo(propertyInfos, result);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (PropertyInfo propertyInfo in metaInfo.PropertyInfos)
                {
                    
                    WritePropertyInfo(propertyInfo, result);
                }
            }

            result.Append(Environment.NewLine);
        }

        private static void WritePropertyInfo(PropertyInfo propertyInfo, StringBuilder result)
        {
            // Properties whose name starts with "Splitter" are hidden unless IsShowSplitters is
            // set.
            if (!ReportsMapConfig.IsShowSplitters && propertyInfo.PropertyName.StartsWith("Splitter"))
            {
                return;
            }

            result.Append(DELIMITER);

            // A "#" before the display name marks a property whose feature set is not satisfied on
            // this server.
            WritePrefixIfUnused(propertyInfo, result);

            // Newlines are escaped to a literal backslash-n so each property stays on one line of
            // the map.
            result.Append(propertyInfo.DisplayName.Replace("\n", @"\n"));
            result.Append(DELIMITER);
            result.Append('(');
            result.Append(propertyInfo.PropertyName);
            result.Append(')');

            WriteFeatureInfoMeta(propertyInfo, result);

            // A property with a show-link key is written as ShowLinkButton(type, "key") with an
            // optional ", Faces"; any other property is written as Type(type).
            if(propertyInfo.ShowLink != null) 
            {
                result.Append(DELIMITER);
                result.Append("ShowLinkButton(");
                result.Append(propertyInfo.PropertyType);
                result.Append(", \"" + propertyInfo.ShowLink + "\"");
                if(propertyInfo.ShowLinkForFacesAdmin)
                {
                    result.Append(", Faces");
                }
                result.Append(')');
            }
            else
            {
                result.Append(DELIMITER);
                result.Append("Type");
                result.Append('(');
                result.Append(propertyInfo.PropertyType);
                result.Append(')');
            }

            // Filter objects that have no mask, and every report object, keep EditMaskKeys.Unknown,
            // so the MaskKey column is left out for them.
            if (propertyInfo.EditMask != EditMaskKeys.Unknown)
            {
                result.Append(DELIMITER);
                result.Append("MaskKey");
                result.Append('(');
                result.Append(propertyInfo.EditMask);
                result.Append(')');
            }

            if (propertyInfo.DisplayFormat != null)
            {
                result.Append(DELIMITER);
                result.Append("DisplayFormat");
                result.Append('(');
                result.Append(propertyInfo.DisplayFormat);
                result.Append(')');
            }

            if(!string.IsNullOrEmpty(propertyInfo.DescriptionText))
            {
                result.Append(DELIMITER);
                result.Append("Description:");
                result.Append('"');
                // The description gets the same newline escaping as the display name, so it stays
                // on the property's line.
                result.Append(propertyInfo.DescriptionText.Replace("\n", @"\n"));
                result.Append('"');
            }

            // For example, category "General" with order 3 prints Category:"General,3" when orders
            // are shown, and Category:"General" otherwise.
            if(ReportsMapConfig.IsShowCategories && propertyInfo.CategoryName != null)
            {
                result.Append(DELIMITER);
                result.Append("Category:");
                result.Append('"');
                result.Append(propertyInfo.CategoryName);
                if (ReportsMapConfig.IsShowCategoryOrders)
                {
                    result.Append(',');
                    result.Append(propertyInfo.CategoryOrder);
                }
                result.Append('"');
            }


            result.Append(Environment.NewLine);
        }

        /// <summary>
        /// Writes each action's class name, a default marker, its permissions and its menu caption.
        /// The "(HAS NO DEFAULT ACTION)" marker appears only when hasDefaultAction is explicitly
        /// false; null, as used for explorer trees, prints nothing.
        /// </summary>
        private static void WriteActionsInfo(IReadOnlyList<ActionInfo> types, StringBuilder result, bool? hasDefaultAction = null)
        {
            if (types == null || !types.Any())
            {
                return;
            }

            result.Append(DELIMITER);
            result.Append("Actions :");
            if (hasDefaultAction == false) 
            {
                result.Append(" (HAS NO DEFAULT ACTION)");
            }
            result.Append(Environment.NewLine);
            result.Append(Environment.NewLine);

            foreach (ActionInfo actionInfo in types)
            {
                result.Append(DELIMITER);

                result.Append(actionInfo.ActionClassName);

                if (actionInfo.IsDefault)
                {
                    result.Append(" (Default Action)");
                }

                result.Append(Environment.NewLine);

                PermissionsInfo permissionsInfo = actionInfo.PermissionInfo;

                if (permissionsInfo != null)
                {
                    WritePermissionsInfo(permissionsInfo, result);
                }

                // In this class, PrepareActionsInfo sets ToolInfo on every ActionInfo it creates.
                if (actionInfo.ToolInfo != null)
                {
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);
                    result.Append("Menu Items :");
                    result.Append(Environment.NewLine);
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);

                    ToolInfo toolInfo = actionInfo.ToolInfo;

                    result.Append("'" + toolInfo.Name + "'");

                    // FIRST_IN_GROUP comes from the separator tracking in PrepareActionsInfo.
                    if (toolInfo.FirstInGroup)
                    {
                        result.Append(", FIRST_IN_GROUP");
                    }

                    result.Append(Environment.NewLine);
                }

                result.Append(Environment.NewLine);
            }

            result.Append(Environment.NewLine);
        }

        /// <summary>
        /// Writes the title line, loading and saving methods, permissions, folder and list type,
        /// then the report and filter meta info and the report's actions. An empty title is shown
        /// as "Root", so a root report with id X prints "\tRoot (X)".
        /// </summary>
        private static void WriteReportInfo(ReportInfo reportInfo, StringBuilder result)
        {
            result.Append(Environment.NewLine);
            result.Append("***********************************************************************");
            result.Append(Environment.NewLine);

            string tbText = string.IsNullOrEmpty(reportInfo.ReportTitle) ? "Root" : reportInfo.ReportTitle;

            result.Append(DELIMITER);
            result.Append(tbText);
            result.Append(" (").Append(reportInfo.ReportId).Append(")");
            result.Append(Environment.NewLine);

            if (reportInfo.LoadingMethodId != null)
            {
                result.Append(DELIMITER);
                result.Append(DELIMITER);
                result.Append("Loading method = ").Append('\'').Append(reportInfo.LoadingMethodId.Caption).Append('\'');
                result.Append(Environment.NewLine);
            }

            if (reportInfo.SavingMethodId != null)
            {
                result.Append(DELIMITER);
                result.Append(DELIMITER);
                result.Append("Saving method = ").Append('\'').Append(reportInfo.SavingMethodId.Caption).Append('\'');
                result.Append(Environment.NewLine);
            }

            PermissionsInfo permissionsInfo = reportInfo.PermissionInfo;

            if (permissionsInfo != null)
            {
                WritePermissionsInfo(permissionsInfo, result);
            }

            // Folders are shown with a leading backslash, so "Sales" prints as "\Sales".
            if (!string.IsNullOrEmpty(reportInfo.Folder))
            {
                result.Append(DELIMITER);
                result.Append(DELIMITER);
                result.Append("Folder = ");
                result.Append(@"\").Append(reportInfo.Folder);
                result.Append(Environment.NewLine);
            }

            result.Append(Environment.NewLine);
            result.Append(DELIMITER);
            result.Append("List : ");
            result.Append(reportInfo.ReportList);
            result.Append(Environment.NewLine);
            result.Append(Environment.NewLine);

            WriteMetaInfo(reportInfo.ReportMetaInfo, "Report", result);

            WriteMetaInfo(reportInfo.FilterMetaInfo, "Filter", result);

            WriteActionsInfo(reportInfo.Actions, result, reportInfo.HasDefaultAction);
        }

        /// <summary>
        /// The minimal form of WriteActionsInfo: class names and menu captions only, with no
        /// default markers, permissions or group flags.
        /// </summary>
        private static void WriteActionsMinimalInfo(IReadOnlyList<ActionInfo> types, StringBuilder result)
        {
            if (types == null || !types.Any())
            {
                return;
            }

            result.Append(DELIMITER);
            result.Append("Actions :");
            result.Append(Environment.NewLine);
            result.Append(Environment.NewLine);

            foreach (ActionInfo actionInfo in types)
            {
                result.Append(DELIMITER);

                result.Append(actionInfo.ActionClassName);

                result.Append(Environment.NewLine);

                if (actionInfo.ToolInfo != null)
                {
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);
                    result.Append("Menu Items :");
                    result.Append(Environment.NewLine);
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);
                    result.Append(DELIMITER);

                    ToolInfo toolInfo = actionInfo.ToolInfo;

                    result.Append("'" + toolInfo.Name + "'");


                    result.Append(Environment.NewLine);
                }

                result.Append(Environment.NewLine);
            }

            result.Append(Environment.NewLine);

        }

        /// <summary>
        /// The minimal report form: title, folder and actions only. Methods, permissions, list type
        /// and property meta info are left out.
        /// </summary>
        private static void WriteReportMinimalInfo(ReportInfo reportInfo, StringBuilder result)
        {
            result.Append(Environment.NewLine);
            result.Append("***********************************************************************");
            result.Append(Environment.NewLine);

            string tbText = string.IsNullOrEmpty(reportInfo.ReportTitle) ? "Root" : reportInfo.ReportTitle;

            result.Append(DELIMITER);
            result.Append(tbText);
            result.Append(" (").Append(reportInfo.ReportId).Append(")");
            result.Append(Environment.NewLine);

            if (!string.IsNullOrEmpty(reportInfo.Folder))
            {
                result.Append(DELIMITER);
                result.Append(DELIMITER);
                result.Append("Folder = ");
                result.Append(@"\").Append(reportInfo.Folder);
                result.Append(Environment.NewLine);
            }

            result.Append(Environment.NewLine);

            WriteActionsMinimalInfo(reportInfo.Actions, result);

        }

        /// <summary>
        /// Appends the property's feature expression in square brackets; nothing is written when
        /// there is no feature set or it is empty.
        /// </summary>
        private static void WriteFeatureInfoMeta(IFeaturesInfo featuresInfo, StringBuilder result)
        {
            FeaturesSet featuresSet = featuresInfo.FeaturesSet;

            if (featuresSet == null || featuresSet.IsEmpty)
            {
                return;
            }

            result.Append(DELIMITER);
            result.Append('[');
            WriteFeatureInfo(featuresSet, result);
            result.Append(']');
        }

        /// <summary>
        /// Renders a feature set as an infix expression. Plain features are joined by the set's
        /// operator name in lower case, then nested sets follow in parentheses, handled
        /// recursively. With an operator named "Or", features F1 and F2 and a nested set whose
        /// operator is named "And" with F3 and F4, the output is "F1 or F2 or (F3 and F4)".
        /// </summary>
        private static void WriteFeatureInfo(FeaturesSet featuresSet, StringBuilder result)
        {
            string operatorString = " " + featuresSet.FeatureOperator.ToString().ToLower() + " ";

            if (featuresSet.HasFeatures)
            {
                Feature[] features = featuresSet.Features;

                for (int i = 0; i < features.Length; ++i)
                {
                    result.Append(features[i]);

                    if (i + 1 < features.Length)
                    {
                        result.Append(operatorString);
                    }
                }
            }

            if (featuresSet.HasFeatureSets)
            {
                // The operator joins the plain features to the nested sets only when both are
                // present.
                if (featuresSet.HasFeatures)
                {
                    result.Append(operatorString);
                }

                FeaturesSet[] featuresSets = featuresSet.FeatureSets;

                for (int i = 0; i < featuresSets.Length; ++i)
                {
                    FeaturesSet set = featuresSets[i];

                    // Null or empty nested sets produce no text.
                    if (set == null || set.IsEmpty)
                    {
                        continue;
                    }

                    result.Append('(');
                    WriteFeatureInfo(set, result);
                    result.Append(')');

                    if (i + 1 < featuresSets.Length)
                    {
                        result.Append(operatorString);
                    }
                }
            }
        }

        /// <summary>
        /// Writes "#" only when a non-empty feature set exists and HasFeature is false; properties
        /// without feature sets are never prefixed.
        /// </summary>
        private static void WritePrefixIfUnused(IFeaturesInfo featuresInfo, StringBuilder result)
        {
            FeaturesSet featuresSet = featuresInfo.FeaturesSet;

            if (featuresSet == null || featuresSet.IsEmpty || featuresInfo.HasFeature)
            {
                return;
            }

            result.Append("#");
        }

        /// <summary>
        /// Each permission is wrapped in single quotes and joined by
        /// StringUtils.GetCommaSeparatedString; an empty collection prints NO_PERMISSION instead.
        /// </summary>
        private static void WritePermissionsInfo(PermissionsInfo permissionsInfo, StringBuilder result)
        {
            result.Append(DELIMITER);
            result.Append(DELIMITER);
            result.Append("Admin Permission = ");

            // Permissions must not be null, or Any throws.
            if (permissionsInfo.Permissions.Any())
            {
                ICollection<string> permissions = permissionsInfo.Permissions.Select(permissionsGroup => "'" + permissionsGroup + "'").ToList();

                result.Append(StringUtils.GetCommaSeparatedString(permissions));

            }
            else
            {
                result.Append(NO_PERMISSION);
            }

            result.Append(Environment.NewLine);
        }

        /// <summary>
        /// Per-explorer snapshot: the flattened actions of the explorer tree and its reports, with
        /// the root report first.
        /// </summary>
        private class ExplorerInfo
        {
            public IReadOnlyList<ActionInfo> TreeActions { get; set; }
            public IReadOnlyList<ReportInfo> Reports { get; set; }
        }

        /// <summary>
        /// Per-report snapshot. PrepareReportInfo sets HasDefaultAction to a concrete value, while
        /// a null value makes WriteActionsInfo skip the marker.
        /// </summary>
        private class ReportInfo
        {
            public string ReportTitle { get; set; }
            public string ReportId { get; set; }
            public string ReportList { get; set; }
            public MetaInfo ReportMetaInfo { get; set; }
            public MetaInfo FilterMetaInfo { get; set; }
            public IReadOnlyList<ActionInfo> Actions { get; set; }
            public string Folder { get; set; }
            public PermissionsInfo PermissionInfo { get; set; }

            public MethodId LoadingMethodId { get; set; }
            public MethodId SavingMethodId { get; set; }
            public bool? HasDefaultAction { get; set; }
        }

        /// <summary>
        /// One flattened action: its runtime class name, menu entry, permissions, and whether it is
        /// the report's default action type.
        /// </summary>
        private class ActionInfo
        {
            public string ActionClassName { get; set; }
            public ToolInfo ToolInfo { get; set; }
            public PermissionsInfo PermissionInfo { get; set; }
            public bool IsDefault { get; set; }
        }

        /// <summary>
        /// Inside ReportsMap this nested type takes precedence over System.Reflection.PropertyInfo,
        /// so the name always refers to this snapshot class here.
        /// </summary>
        private class PropertyInfo : IFeaturesInfo
        {
            public string PropertyName { get; set; }

            public string DisplayName { get; set; }

            public string DescriptionText { get; set; }

            /// <summary>
            /// True when this server satisfies FeaturesSet; checked only if FeaturesSet is set.
            /// </summary>
            public bool HasFeature { get; set; }

            public FeaturesSet FeaturesSet { get; set; }

            public EditMaskKeys EditMask { get; set; }

            public string DisplayFormat { get; set; }

            /// <summary>
            /// Null when the property has no show link, which picks the Type(...) column instead.
            /// </summary>
            public string ShowLink { get; set; }

            public string PropertyType { get; set; }

            public bool ShowLinkForFacesAdmin { get; set; }

            public string CategoryName { get; set; }

            /// <summary>
            /// Meaningful only when HasCategory is true; it is the key into MetaInfo.Categories.
            /// </summary>
            public int CategoryOrder { get; set; }

            public bool HasCategory { get; set; }
        }

        /// <summary>
        /// Snapshot of one view-object type: its name, version, default explorer and ordered
        /// properties.
        /// </summary>
        private class MetaInfo
        {
            public string ClassName { get; set; }
            public string ClassVersion { get; set; }
            public ICollection<PropertyInfo> PropertyInfos { get; } = new List<PropertyInfo>();
            /// <summary>
            /// Starts empty so WriteMetaInfo can skip the default-explorer clause for types that
            /// are not IExplorable.
            /// </summary>
            public string DefaultExplorerAttributeName { get; set; } = string.Empty;
            /// <summary>
            /// A SortedDictionary keeps category orders ascending, which sets the grouping order in
            /// WriteMetaInfo.
            /// </summary>
            public IDictionary<int, string> Categories { get; } = new SortedDictionary<int, string>();
        }

        /// <summary>
        /// Menu caption of an action and whether a separator, or the start of the list, comes
        /// before it.
        /// </summary>
        private class ToolInfo
        {
            public string Name { get; set; }
            public bool FirstInGroup { get; set; }
        }

        /// <summary>
        /// Lets the feature writers read a feature set and its evaluation result without depending
        /// on PropertyInfo directly.
        /// </summary>
        private interface IFeaturesInfo
        {
            FeaturesSet FeaturesSet { get; }
            bool HasFeature { get; }
        }
    }
}
