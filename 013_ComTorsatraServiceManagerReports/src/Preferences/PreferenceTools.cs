/*
 * Stores per-server UI preferences as files in the configuration root folder. It keeps separate
 * caches for tree nodes and grid settings. Each file name is built from the explorer name, the
 * server GUID and the preference type. When a load fails, the cache entry is dropped and the file
 * is renamed to a timestamped backup. PreferenceCleaner deletes the files of chosen servers and
 * reports the result in one message.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
	public class PreferenceManager
	{
		private static PreferenceManager instance;
		private static readonly object mutex = new object();

		public static PreferenceManager Instance
		{
			get
			{
				// Double-checked locking: the lock is taken only while no instance exists, and the
				// inner test stops two threads from both creating one.
				if (instance == null)
				{
					lock (mutex)
					{
						if (instance == null)
						{
							instance = new PreferenceManager();
						}
					}
				}
				return instance;
			}
		}

		private readonly string preferenceFolder;
		private readonly string serverListFile;

		/// <summary>
		/// Cached TreeNodeWrapper dictionaries, keyed by server and then by file path.
		/// </summary>
		private readonly ServerPreferencesContainer<TreeNodeWrapper> treePrefs;

		/// <summary>
		/// Cached grid settings, keyed by report type id inside each file.
		/// </summary>
		private readonly ServerPreferencesContainer<StoreItem> tablePrefs;

		private PreferenceManager()
		{
			preferenceFolder = ConfigManager.Instance.RootDir;
			serverListFile = Path.Combine(preferenceFolder, AppConstants.ServersListFileName);

			tablePrefs = new ServerPreferencesContainer<StoreItem>();
			treePrefs = new ServerPreferencesContainer<TreeNodeWrapper>();
		}

		public void SaveAllPrefs()
		{
			treePrefs.SaveAllPreferences();
			tablePrefs.SaveAllPreferences();
		}

		public IDictionary<string, ServerInfo> LoadServerList()
		{
			return PreferencesLoader.LoadObjectsFromFile<ServerInfo>(serverListFile, null);
		}

		public void SaveServerList(IDictionary<string, ServerInfo> serversInfo)
		{
			PreferencesLoader.SaveObjectsToFile(serverListFile, serversInfo);
		}

		#region StoreItem preferences

		/// <summary>
		/// Returns null when the file is missing or empty, when it lacks reportTypeId, or when
		/// loading failed; in that last case the file has already been moved to a .bak backup.
		/// </summary>
		public StoreItem LoadTablePrefs(ServerConnect server, string explorerName, string reportTypeId)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tables);
			IDictionary<string, StoreItem> result = null;
			try
			{
				result = tablePrefs.GetPreferences(filename, server);
			}
			catch (Exception ex)
			{
				Delete(server, explorerName, PreferenceType.Tables, true);
				MessageHelper.LogError("LoadTablePrefs : ", ex);
			}
			if (result == null || !result.ContainsKey(reportTypeId))
				return null;
			return result[reportTypeId];
		}

		/// <summary>
		/// UpdatePreferences indexes the server's container directly, so a load must have run for
		/// this server first, otherwise the exception is only logged.
		/// </summary>
		public void SaveTablePrefs(ServerConnect server, string explorerName, string reportTypeId, StoreItem obj)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tables);
			try
			{
				tablePrefs.UpdatePreferences(server, filename, reportTypeId, obj);
			}
			catch (Exception ex)
			{
				MessageHelper.LogError("SaveTablePrefs : " + reportTypeId, ex);
			}
		}

		public void ClearTablePrefs(ServerConnect server, string explorerName, string reportTypeId)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tables);
			try
			{
				tablePrefs.ClearPreferences(server, filename, reportTypeId);
			}
			catch (Exception ex)
			{
				MessageHelper.LogError("SaveTablePrefs : " + reportTypeId, ex);
			}
		}

		#endregion

		#region TreeNodeWrapper preferences

		/// <summary>
		/// Reloading drops every cached tree file of this server before reading this one from disk;
		/// on failure the file is backed up and null is returned.
		/// </summary>
		public IDictionary<string, TreeNodeWrapper> LoadTreesPrefs(ServerConnect server, string explorerName)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tree);
			try
			{
				return treePrefs.ReloadPreferences(server, filename);
			}
			catch (Exception ex)
			{
				Delete(server, explorerName, PreferenceType.Tree, true);
				MessageHelper.LogError("LoadTreesPrefs : " + filename, ex);
			}
			return null;
		}

		/// <summary>
		/// Not wrapped in try, so a missing server container or a write error reaches the caller.
		/// </summary>
		public void SaveTreesPrefs(ServerConnect server, string explorerName, IDictionary<string, TreeNodeWrapper> treeNodeWrappersDictionary)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tree);
			treePrefs.SavePreferences(server, filename, treeNodeWrappersDictionary);
		}

		public void SaveTreePrefs(ServerConnect server, string explorerName, string nodeId, TreeNodeWrapper treeNodeWrapper)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tree);
			treePrefs.UpdatePreferences(server, filename, nodeId, treeNodeWrapper);
		}

		public void ClearTreePrefs(ServerConnect server, string explorerName, string reportTypeId)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), PreferenceType.Tree);
			try
			{
				treePrefs.ClearPreferences(server, filename, reportTypeId);
			}
			catch (Exception ex)
			{
				MessageHelper.LogError("SaveTreePrefs : " + reportTypeId, ex);
			}
		}

		public void DeleteTreePrefs(ServerConnect server, string explorerName)
		{
			Delete(server, explorerName, PreferenceType.Tree, false);
		}
		#endregion

		/// <summary>
		/// Drops the cached file first so stale data is not saved back. With backUp the file is
		/// renamed, for example to name_240101-120000.bak in yyMMdd-HHmmss form; otherwise it is
		/// deleted.
		/// </summary>
		private void Delete(ServerConnect server, string explorerName, PreferenceType type, bool backUp)
		{
			var filename = PrepareFileName(PrepareExplorerId(server, explorerName), type);
			switch (type)
			{
				case PreferenceType.Tree:
					treePrefs.DeletePreferences(server, filename);
					break;

				case PreferenceType.Tables:
					tablePrefs.DeletePreferences(server, filename);
					break;
				default:
					throw new LogicException($"Unknown PreferenceType : {type}");
			}
			if (backUp)
			{
				if (File.Exists(filename))
				{
					File.Move(filename, $"{filename}_{DateTime.Now:yyMMdd-HHmmss}.bak");
				}
			}
			else
			{
				DeleteFile(filename);
			}
		}

		/// <summary>
		/// Clears all cached preferences of this type for the server. For Tree it also removes the
		/// server's upload filter CSV files. The return value reflects only whether any .pref files
		/// matched the mask.
		/// </summary>
		internal bool DeleteServerPrefs(ServerConnect server, PreferenceType type)
		{
			switch (type)
			{
				case PreferenceType.Tree:
					treePrefs.DeletePreferences(server);
					DeleteFiles($"*{server.GUID}*.csv");
					break;

				case PreferenceType.Tables:
					tablePrefs.DeletePreferences(server);
					break;
				default:
					throw new LogicException($"Unknown PreferenceType : {type}");
			}

			var mask = $"*{server.GUID}.{GetFileExtension(type)}.pref";
			return DeleteFiles(mask);
		}

		/// <summary>
		/// Matches the timestamped backups that Delete writes next to each preference file.
		/// </summary>
		internal bool DeleteServerBackups(ServerConnect server, PreferenceType type)
		{
			var mask = $"*{server.GUID}.{GetFileExtension(type)}.pref*.bak";
			return DeleteFiles(mask);
		}

		public void ClearCache(IServer server)
		{
			treePrefs.ClearCachedPreferences(server);
			tablePrefs.ClearCachedPreferences(server);
		}

		public void RemoveServer(ServerConnect server)
		{
			DeleteServerPrefs(server, PreferenceType.Tree);
			DeleteServerPrefs(server, PreferenceType.Tables);
		}

		/// <summary>
		/// Returns false when nothing matches, which lets the cleaner report only servers that
		/// really had files.
		/// </summary>
		private bool DeleteFiles(string mask)
		{
			var files = Directory.GetFiles(preferenceFolder, mask);
			if (!files.Any())
			{
				return false;
			}

			foreach (var file in files)
			{
				DeleteFile(file);
			}
			return true;
		}

		private static void DeleteFile(string filename)
		{
			if (File.Exists(filename))
				File.Delete(filename);
		}

		/// <summary>
		/// Example: explorer "Main View" with GUID g and type Tree gives key "Main View_g", which
		/// becomes "main_view_g.tree" followed by PreferencesExtension.
		/// </summary>
		private string PrepareFileName(string key, PreferenceType type)
		{
			return Path.Combine(preferenceFolder, key.Replace(" ", "_").ToLower() + "." + GetFileExtension(type) + AppConstants.PreferencesExtension);
		}

		private static string PrepareExplorerId(ServerConnect server, string explorerName)
		{
			return $"{explorerName}_{server.GUID}";
		}

		private static string GetFileExtension(PreferenceType type)
		{
			return type.ToString().ToLower();
		}

		/// <summary>
		/// A null fileId throws, so the delete and save helpers below fail the same way.
		/// </summary>
		public string GetUploadFilterFileName(Guid? fileId, ServerConnect server)
		{
			if (!fileId.HasValue)
				throw new TorsatraException($"fileId cant be null");
			return Path.Combine(preferenceFolder, $"{server.GUID}_{fileId}.csv");
		}

		public void DeleteUploadFilterFile(Guid? fileId, ServerConnect server)
		{
			DeleteFile(GetUploadFilterFileName(fileId, server));
		}

		public void SaveUploadFilterFile(IReadOnlyList<string> items, Guid? fileId, ServerConnect server)
		{
			File.WriteAllLines(GetUploadFilterFileName(fileId, server), items);
		}
	}

	#region PreferenceCleaner

	/// <summary>
	/// Wipes tree or grid preferences for a list of servers and tells the user which servers were
	/// affected.
	/// </summary>
	public static class PreferenceCleaner
	{
		private class PreferencesCleanUpResult
		{
			public IList<string> ServerNames { get => serverNames; }
			public int BackUpsCount { get; set; }

			private readonly IList<string> serverNames = new List<string>();
		}

		/// <summary>
		/// When resetTree is set, the server configs are reset before the tree files are removed. A
		/// message is shown only when at least one server actually lost preference files.
		/// </summary>
		public static void CleanUp(IList<ServerConnect> servers, bool resetTree, bool resetTable)
		{
			var messages = new List<string>();

			if (resetTree)
			{
				foreach (var server in servers)
				{
					MainManager.Instance.ResetServerConfig(server);
				}
				CleanUpPreferences(messages, servers, PreferenceType.Tree, "Saved filters has been reseted");
			}

			if (resetTable)
				CleanUpPreferences(messages, servers, PreferenceType.Tables, "Grid settings has been reseted");

			if (messages.Count == 0)
				return;

			MessageHelper.ShowInfoMessage(StringUtils.GetSeparatedString(messages, "\n") + "\nPlease, relogin to apply changes.");
		}

		private static void CleanUpPreferences(IList<string> results, IList<ServerConnect> servers, PreferenceType type, string message)
		{
			var result = new PreferencesCleanUpResult();
			foreach (var server in servers)
			{
				if (PreferenceManager.Instance.DeleteServerPrefs(server, type))
				{
					result.ServerNames.Add(server.ServerName);
				}

				// Counts servers that had at least one backup removed, not the number of backup
				// files.
				if (PreferenceManager.Instance.DeleteServerBackups(server, type))
					result.BackUpsCount++;
			}

			// If only backups were deleted, nothing is reported for this type.
			if (CollectionUtils.IsEmpty(result.ServerNames))
				return;

			results.Add(PrepareMessage(result, message));
		}

		private static string PrepareMessage(PreferencesCleanUpResult result, string message)
		{
			var msg = new StringBuilder(message);
			// Example: one server "S1" with grid reset gives "Grid settings has been reseted on
			// 'S1'.\n".
			if (result.ServerNames.Count == 1)
			{
				msg.Append($" on '{result.ServerNames[0]}'.\n");
			}
			else
			{
				msg.Append($" for servers:\n\n{BLHelper.GetStringFromList(new List<string>(result.ServerNames))}");
			}

			if (result.BackUpsCount != 0)
			{
				msg.Append($"{result.BackUpsCount} old preferences files removed\n");
			}
			return msg.ToString();
		}
	}

	#endregion
}
