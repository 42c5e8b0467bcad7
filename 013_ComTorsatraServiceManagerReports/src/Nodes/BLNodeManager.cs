/*
 * Builds an explorer's report tree from its supported report descriptors and the saved per-server
 * tree preferences, and writes single report filters back to those preferences. LoadAndBuildNodes
 * loads the saved structure and prunes keys whose report IDs are no longer supported. It then
 * places one report node per descriptor under that descriptor's default folder, creating any
 * missing folders. A saved key equal to a report ID carries that report's filter. A key containing
 * PRESET_SPLITTER becomes a preset child node of the report named before the splitter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	public static class BLNodeManager
	{
		// разделитель id для отчёта с предустановленным фильтром
		public const string PRESET_SPLITTER = "\\%PRESET%\\";

		/// <summary>
		/// На основе ноды дооснащает функционалом дерева в NTCNavigator
		/// </summary>
		public static void LoadAndBuildNodes(BLControllerBase controller, BLNode root)
		{
			var server = controller.GetServer(root);
			var descriptors = controller.GetSupportTypes(server);
			var structure = LoadStructure(server, controller);
			// With no saved structure, every descriptor gets a plain node that has no saved filter
			// applied.
			if (structure.IsEmpty())
			{
				foreach (var type in descriptors)
				{
					AddDefaultNode(controller, root, type, server);
				}
			}
			else
			{
				foreach (var type in descriptors)
				{
					var filters = new Dictionary<string, TreeNodeWrapper>();
					foreach (var pair in structure)
					{
						var typeId = type.ToString();
						var nodeId = pair.Key;
						// For a key that is not a preset, the parent ID is null, so only an exact
						// match counts. For example, for ID 'R' the keys 'R' and 'R\%PRESET%\X'
						// are taken, but 'R2' is not.
						if (typeId.Equals(nodeId) || typeId.Equals(GetPresetParentReportId(nodeId)))
						{
							filters.Add(nodeId, pair.Value);
						}
					}

					AddNodeWithFilter(controller, root, type, filters, server);
				}
			}
		}

		private static void AddFilterToNode(BLReportNode node, string nodeId, TreeNodeWrapper structureNode, ServerConnect server)
		{
			var filter = GetFilter(nodeId, structureNode, server);
			// A saved filter is applied only if it deserialized, reports a valid version and has
			// exactly the list's filter type. Otherwise the node keeps the default filter it
			// creates on demand.
			if (filter != null && !filter.IsInvalidVersion && node.List.TypeFilter == ((object)filter).GetType())
			{
				node.Filter = filter;
			}
		}

		private static BLBaseFilter GetFilter(string nodeId, TreeNodeWrapper structureNode, ServerConnect server)
		{
			BLBaseFilter filter = null;

			try
			{
				// Deserialization errors are logged and turned into null, so a broken saved entry
				// is skipped instead of aborting the tree build.
				filter = BLBaseFilter.DeserializeFilter(structureNode.Data, server);
			}
			catch (Exception ex)
			{
				MessageHelper.LogGUIError(string.Format("Filter deserialization failed for {0}", nodeId), ex);
			}

			return filter;
		}

		private static void AddDefaultNode(BLControllerBase controller, BLNode root, ReportDescriptor type, ServerConnect server)
		{
			var reportNode = new BLReportNode(new NodeParams(controller.ExplorerName, type, server));
			// Reuses the folder at DefaultFolder if it already exists; otherwise the whole path is
			// created.
			var parent = root.GetByPath(type.DefaultFolder) ?? CreateFolder(root, controller, type.DefaultFolder);
			controller.AddReportNode(reportNode, parent);
		}

		private static BLNode CreateFolder(BLNode node, BLControllerBase controller, string path)
		{
			// Walks the path one segment at a time, reusing existing children and creating only
			// the missing folders. For example, 'A\B' with A present adds just B under A. An empty
			// path returns the starting node.
			var names = path.Split(new[] {'\\'});
			var returnNode = node;
			foreach (string name in names)
			{
				if (name == string.Empty)
				{
					continue;
				}

				BLNode childNode = returnNode.FindChildByName(name);
				if (childNode == null)
				{
					var folder = new BLFolderNode(name);
					controller.AddNodeInNavigator(folder, returnNode);
					returnNode = folder;
				}
				else
				{
					returnNode = childNode;
				}
			}

			return returnNode;
		}

		private static void AddNodeWithFilter(BLControllerBase controller, BLNode root, ReportDescriptor type,
		                                      IDictionary<string, TreeNodeWrapper> filters, ServerConnect server)
		{
			var reportNode = new BLReportNode(new NodeParams(controller.ExplorerName, type, server));
			var parent = root.GetByPath(type.DefaultFolder) ?? CreateFolder(root, controller, type.DefaultFolder);
			controller.AddReportNode(reportNode, parent);
			// The plain report node is added even when no saved entries match it.
			if (filters.Count == 0)
			{
				return;
			}

			foreach (var pair in filters)
			{
				var nodeId = pair.Key;
				var structureNode = pair.Value;
				// A preset entry becomes a child node. It is registered in the report's Presets
				// before its filter is set and before it is added to the navigator, and its name
				// comes from the saved entry.
				if (IsPresetId(nodeId))
				{
					// запись обозначает фильтр по умолчанию для вложенного репорта
					string name = structureNode.Name;
					var presetType = new PresetReportDescriptor(reportNode.ReportType, controller.ExplorerId, name);
					var nodePreset = new BLPresetReportNode(new NodeParams(controller.ExplorerName, presetType, 
					                     controller.GetServer(reportNode), name), reportNode);
					reportNode.Presets.Add(nodePreset.ReportType, nodePreset);
					AddFilterToNode(nodePreset, nodeId, structureNode, server);
					controller.AddReportNode(nodePreset, reportNode);
				}
				else
				{
					// An entry that is not a preset holds the report's own saved filter.
					AddFilterToNode(reportNode, nodeId, structureNode, server);
				}
			}
		}

		// в случае отсуствия файла настроек будет вернут пустой map, иначе - карта идентификаторов репортов
		private static IDictionary<string, TreeNodeWrapper> LoadStructure(ServerConnect server, BLControllerBase controller)
		{
			// An empty map means there are no saved settings, and it is returned untouched.
			var structure = PreferenceManager.Instance.LoadTreesPrefs(server, controller.ExplorerName);
			if (structure.IsEmpty())
			{
				return structure;
			}

			// The root report's ID counts as supported as well as every descriptor's ID.
			var removedTypes = FindUnsupportedReports(structure, controller.GetRootType(server), controller.GetSupportTypes(server));
			if (removedTypes.Count == 0)
			{
				return structure;
			}

			foreach (var removedType in removedTypes)
			{
				structure.Remove(removedType);
				MessageHelper.LogError("Unsupported report settings removed. Report ID : " + removedType, null);
			}

			// удаляем файл side menu, если пустая структура
			if (structure.IsEmpty())
			{
				// If pruning left nothing, the saved file is deleted rather than rewritten empty.
				PreferenceManager.Instance.DeleteTreePrefs(server, controller.ExplorerName);
				return structure;
			}

			// перезаписываем файл настроек при необходимости
			PreferenceManager.Instance.SaveTreesPrefs(server, controller.ExplorerName, structure);
			return structure;
		}

		private static ICollection<string> FindUnsupportedReports(
			IDictionary<string, TreeNodeWrapper> structure, ReportDescriptor rootNodeType, IEnumerable<ReportDescriptor> nodeTypes)
		{
			ICollection<string> removedTypes = new List<string>();

			ICollection<string> allReportIds = new List<string>();
			allReportIds.Add(rootNodeType.ToString());
			foreach (var nodeType in nodeTypes)
			{
				allReportIds.Add(nodeType.ToString());
			}

			foreach (var nodeId in structure.Keys)
			{
				if (allReportIds.Contains(nodeId))
				{
					continue;
				}

				// A preset key survives only if the part before the splitter is a supported ID.
				// For example, 'Old\%PRESET%\X' is dropped once 'Old' is no longer supported.
				if (IsPresetId(nodeId))
				{
					var parentReportId = GetPresetParentReportId(nodeId);
					if (allReportIds.Contains(parentReportId))
					{
						continue;
					}
				}

				removedTypes.Add(nodeId);
			}

			return removedTypes;
		}

		/// <summary>
		/// Сохраняет пользовательский account предпочтения на основе ноды дерева репортов
		/// </summary>
		public static void SavePreferences(BLReportNode reportNode, BLControllerBase controller, ServerConnect server)
		{
			// Reading Filter creates a default filter on demand, so this returns early only for
			// the root or when no filter can be created for the list's type.
			if (reportNode is BLRootReportNode || reportNode.Filter == null)
			{
				return;
			}

			var node = new TreeNodeWrapper
			           {
				           Name = reportNode.Name,
				           Data = BLBaseFilter.SerializeFilter(reportNode.Filter)
			           };
			// Stored under the report type's ID, which is the same key LoadAndBuildNodes matches
			// against.
			PreferenceManager.Instance.SaveTreePrefs(server, controller.ExplorerName, reportNode.ReportType.ToString(), node);
		}

		/// <summary>
		/// Удаляет пользовательский account предпочтения для указанной ноды дерева репортов
		/// </summary>
		public static void ClearPreferences(BLReportNode reportNode, BLControllerBase controller, ServerConnect server)
		{
			// Uses the same early-return rule as SavePreferences.
			if (reportNode is BLRootReportNode || reportNode.Filter == null)
			{
				return;
			}

			PreferenceManager.Instance.ClearTreePrefs(server, controller.ExplorerName, reportNode.ReportType.ToString());
		}

		private static bool IsPresetId(string id)
		{
			return id.Contains(PRESET_SPLITTER);
		}

		private static string GetPresetParentReportId(string presetId)
		{
			if (!IsPresetId(presetId))
			{
				return null;
			}

			// Everything before the first splitter is the parent report ID; for example,
			// 'R\%PRESET%\Mine' yields 'R'.
			int index = presetId.IndexOf(PRESET_SPLITTER, StringComparison.InvariantCulture);
			return presetId.Substring(0, index);
		}
	}
}
