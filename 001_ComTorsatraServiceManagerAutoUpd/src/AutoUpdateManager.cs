/*
 * Checks update servers for a newer build, or a build from another branch, and installs it next to
 * the running program after asking the user. A timer in HttpSearchUpdateProcess, or an explicit
 * Check call, starts an asynchronous download of an update descriptor from each active server.
 * Each completion is recorded in the shared LoadingServersManager. When no server is still
 * pending, the chosen candidate goes to a new thread. There, OnUpdateAvailable either offers the
 * full installer or downloads and unpacks the launcher, application and component archives into
 * version-suffixed folders, then rewrites AutoUpdaterConfig. While that thread runs,
 * updateInProgress makes new checks return at once, and userAnswer remembers per-version decisions
 * until the next check that is not skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.IO.Compression;
using Com.Torsatra.ServiceManager.AutoUpdater.Properties;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Logging;
using AppConstants = Com.Torsatra.ServiceManager.General.AppConstants;
using System.Security.Policy;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    public class AutoUpdateManager
    {
        /// <summary>
        /// Marked volatile so the unlocked first read in Instance sees either null or a fully
        /// constructed object.
        /// </summary>
        private static volatile AutoUpdateManager instance;
        private static readonly object mutex = new object();

        /// <summary>
        /// Its timer calls CheckUpdateCallback every Period milliseconds while started, and
        /// CheckStatus starts or stops it.
        /// </summary>
        private readonly HttpSearchUpdateProcess searchProcess;
        /// <summary>
        /// Keyed by the offered application version string. False means the user declined that
        /// version or it was routed to the installer, so OnUpdateAvailable skips it without a
        /// dialog. True means the user accepted it.
        /// </summary>
        private readonly IDictionary<string, bool> userAnswer = new Dictionary<string, bool>();
        /// <summary>
        /// Per-server download state for the current round. LoadDataFromServer registers servers in
        /// it, and the download completion callbacks report into it.
        /// </summary>
        private readonly LoadingServersManager serversManager = new LoadingServersManager();
        
        /// <summary>
        /// True only while OnUpdateAvailableHandler runs on its worker thread.
        /// </summary>
        private bool updateInProgress;

        private readonly AutoUpdaterConfig autoUpdaterConfig;

        /// <summary>
        /// Raised with a null sender after an update was installed and the user chose Restart in
        /// the final dialog.
        /// </summary>
        public event EventHandler NeedRestart;
        
        #region static part
        private const string UPDATES_INFO_URI = @"game-clients/sm/autoupdate.xml";
        private const string SM_MSI_URI = @"game-clients/sm/sm.msi";

        /// <summary>
        /// Private so that instances come only from Instance. The timer callback is bound here, so
        /// every timer tick goes to Check().
        /// </summary>
        private AutoUpdateManager()
        {
            searchProcess = new HttpSearchUpdateProcess(CheckUpdateCallback);
            autoUpdaterConfig = AutoUpdaterConfig.Instance;
        }
        
        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists yet, and the
        /// second null test stops two racing threads from both constructing one.
        /// </summary>
        public static AutoUpdateManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new AutoUpdateManager();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion static part

        #region utils
        /// <summary>
        /// After removal, GetServerUpdateInfo returns null for that server until it is registered
        /// again by a later check.
        /// </summary>
        public void ClearServerUpdateInfo(IServer server)
        {
            serversManager.Clear(server);
        }

        /// <summary>
        /// Returns the parsed descriptor only if the server's last download and parse succeeded.
        /// Otherwise, or if the server is unknown, it returns null.
        /// </summary>
        public ServerClientUpdateInfo GetServerUpdateInfo(IServer server)
        {
            return serversManager.GetUpdateInfo(server);
        }

        #region app setup

        /// <summary>
        /// This is the executable's file name without a directory. The launcher file names built
        /// from it are therefore relative and resolve against the process's current directory.
        /// </summary>
        private static string GetLauncherName()
        {
            return AppDomain.CurrentDomain.SetupInformation.ApplicationName;
        }
        
        private static string GetLauncherAppConfigName()
        {
            return GetLauncherName() + @".config";
        }

        private static string GetLauncherManifestName()
        {
            return GetLauncherName() + @".manifest";
        }

        /// <summary>
        /// For example, "App.exe" becomes "App.exe.back". It holds the previous launcher after
        /// UpdateLauncher swaps the files.
        /// </summary>
        private static string GetBackLauncherName()
        {
            return GetLauncherName() + @".back";
        }

        /// <summary>
        /// For example, version "2.3.1" and "App.exe" give "2.3.1_App.exe". This is the name the
        /// new launcher is extracted under before the swap.
        /// </summary>
        private static string GetNewLauncherName(string appVersion)
        {
            return appVersion + @"_" + GetLauncherName();
        }
        #endregion

        #region timer control

        /// <summary>
        /// The configured period is in minutes. For example, 15 becomes 15 * 60 * 1000 = 900000 ms.
        /// </summary>
        private void SetPeriod(long period)
        {
            searchProcess.Period = period * 60 * 1000;
        }

        /// <summary>
        /// Re-applies the period and the enable flag from the configuration, so it must be called
        /// again after either setting changes.
        /// </summary>
        public void CheckStatus()
        {
            SetPeriod(autoUpdaterConfig.Period);
            if (autoUpdaterConfig.Enable)
            {
                searchProcess.Start();
            }
            else
            {
                searchProcess.Stop();
            }
        }
        #endregion
                
        #endregion

        #region loading

        // Helps a user avoid the same update requests
        public void Check(IReadOnlyList<ServerConnect> servers)
        {
            LogTrace(@"enter");
            // if update process is processing then do nothing
            if (updateInProgress)
            {
                return;
            }
            // Earlier "declined" answers are forgotten here, so a version refused in a previous
            // round is offered again.
            userAnswer.Clear();

            // An empty list starts no downloads, so no update dialog can follow from this call.
            if (!servers.Any())
            {
                return;
            }

            LogTrace($@"Check starting for {servers.Count} servers.");
            LoadData(servers);
        }

        /// <summary>
        /// Convenience overload that runs the normal list check for a single server.
        /// </summary>
        public void Check(ServerConnect server)
        {
            var servers = new List<ServerConnect> {server};
            Check(servers);
        }

        public void Check()
        {
            // Used by the timer: checks every server ServerManager reports as active.
            Check(ServerManager.Instance.GetAllActiveServers());
        }

        /// <summary>
        /// The timer state object is not used.
        /// </summary>
        private void CheckUpdateCallback(object obj)
        {
            Check();
        }

        /// <summary>
        /// Runs once per finished server download, on the completion thread. Null data marks the
        /// server failed. Selection waits until no registered server is still in progress. For
        /// example, with three servers, the first two completions return early and the third
        /// triggers GetLastVersion.
        /// </summary>
        private void LoadDataFinished(ServerConnect server, byte[] data)
        {
            if (data != null)
            {
                serversManager.SetData(server, data);
            }
            else
            {
                serversManager.ServerFailed(server);
            }

            if (serversManager.InProgress())
            {
                return;
            }

            // Null when no server succeeded or no descriptor qualifies under the branch and
            // version rules, in which case nothing is offered.
            ServerClientUpdateInfo last = serversManager.GetLastVersion();
            if (last != null)
            {
                searchProcess_OnUpdateAvailable(last);
            }
        }

        private void LoadData(IReadOnlyList<ServerConnect> servers)
        {
            foreach (ServerConnect server in servers)
            {
                LoadDataFromServer(server);
            }
        }

        /// <summary>
        /// Starts an asynchronous download and registers the server as in progress. If an exception
        /// is thrown before SetServer, for example by an invalid Url, it is only logged and the
        /// server is never registered, so it cannot hold up the round.
        /// </summary>
        private void LoadDataFromServer(ServerConnect server)
        {
            try
            {
                LogTrace($@"Load update info starting for server: '{server}'");
                Uri uri = new Uri(new Uri(server.Url), UPDATES_INFO_URI);
                WebClient wc = new WebClient();
                wc.DownloadDataCompleted +=
                    delegate (object sender, DownloadDataCompletedEventArgs e)
                    {
                        OnDownloadDataCompleted(server, e);
                    };
                wc.DownloadDataAsync(uri);

                // Replaces any earlier entry for this server with a fresh in-progress one.
                serversManager.SetServer(server);
            }
            catch (Exception e)
            {
                Logger.Instance.GetLog(AppConstants.LogName_Main).error(
                    $@"Unknown error occured during downloading update information from server: '{server}'",
                    e);
            }
        }

        /// <summary>
        /// Any error first marks the server failed, so the round can finish, and only then logs.
        /// </summary>
        private void OnDownloadDataCompleted(ServerConnect server, DownloadDataCompletedEventArgs e)
        {
            LogTrace(@"Load update info done for server: '" + server.Url + "'");
            if (e.Error != null)
            {
                LoadDataFinished(server, null);

                // A protocol error whose message contains "(404)" means the server has no
                // descriptor at that path. It is logged as a warning, while every other error is
                // logged as an error.
                if (e.Error is WebException error && error.Status == WebExceptionStatus.ProtocolError)
                {
                    if (error.Message.Contains(@"(404)"))
                    {
                        UpdateLogHelper.LogWarning(
                            $@"Update information downloading finished with error. Server: '{server.Url}'",
                            GetType(), e.Error);
                        return;
                    }
                }
                UpdateLogHelper.LogError(
                    $@"Update information downloading finished with error. Server: '{server.Url}'",
                    GetType(), e.Error);
                return;
            }

            LoadDataFinished(server, e.Result);
        }

        /// <summary>
        /// The dialogs and downloads run on a new thread, so the download completion callback
        /// returns immediately.
        /// </summary>
        private void searchProcess_OnUpdateAvailable(ServerClientUpdateInfo infoNewVersion)
        {
            var thread = new Thread(OnUpdateAvailableHandler);
            thread.Start(infoNewVersion);
        }

        /// <summary>
        /// Any exception from the flow is shown through ProcessGUIError rather than escaping the
        /// thread. updateInProgress is therefore cleared even on failure.
        /// </summary>
        private void OnUpdateAvailableHandler(object version)
        {
            updateInProgress = true;
            bool needRestart = false;
            try
            {
                ServerClientUpdateInfo ver = (ServerClientUpdateInfo) version;
                needRestart = OnUpdateAvailable(ver);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }

            if (needRestart && NeedRestart != null)
            {
                NeedRestart(null, EventArgs.Empty);
            }
            updateInProgress = false;
        }

        /// <summary>
        /// True when the program's base directory contains the path of any listed system or program
        /// folder, compared case-insensitively by substring. For example, "c:\program files\app\"
        /// contains "c:\program files". OnUpdateAvailable then offers the installer instead of
        /// unpacking files in place.
        /// </summary>
        private static bool CheckAppDir()
        {
            Environment.SpecialFolder[] specialFolders = new Environment.SpecialFolder[] {
                    Environment.SpecialFolder.System,
                    Environment.SpecialFolder.SystemX86,
                    Environment.SpecialFolder.Windows,
                    Environment.SpecialFolder.Startup,
                    Environment.SpecialFolder.Programs,
                    Environment.SpecialFolder.ProgramFiles,
                    Environment.SpecialFolder.ProgramFilesX86
                };
            string application_folder = AppDomain.CurrentDomain.BaseDirectory.ToLower();
            return specialFolders
                .Select(folder => Environment.GetFolderPath(folder).ToLower())
                .Any(application_folder.Contains);
        }

        /// <summary>
        /// Returns true only when the update was installed and the user chose Restart. Every
        /// refusal or installer route records false in userAnswer for this version.
        /// </summary>
        private bool OnUpdateAvailable(ServerClientUpdateInfo updateInfo)
        {
            //if the updates is available
            string appVer = updateInfo.ApplicationVersion;
            // A version already refused during this round is skipped silently.
            if (userAnswer.ContainsKey(appVer) && (!userAnswer[appVer]))
            {
                return false;
            }

            // Version throws on a malformed string. The exception reaches the handler thread's
            // catch and is shown to the user.
            Version currAppVersion = new Version(autoUpdaterConfig.CurrentAppVersion);
            Version newAppVersion = new Version(appVer);
            bool downgrade = false;
            string messageBoxText;
            // Only a strictly lower server version counts as a downgrade. An equal version, which
            // selection allows when the branch differs, gets the normal update text.
            if (currAppVersion > newAppVersion)
            {
                downgrade = true;
                messageBoxText = Resources.QUESTION_LOAD_DOWNDATE;
            }
            else
            {
                messageBoxText = Resources.QUESTION_LOAD_UPDATE;
            }

            //wait for user response
            if (autoUpdaterConfig.ConfirmLoad)
            {
                // A newer launcher in a system or program folder goes to the installer path.
                // Whatever the user picks there, no in-place update follows in this round.
                if (CheckVersion(updateInfo.AppLauncherVersion, autoUpdaterConfig.AppLauncherVersion))
                {
                    if (CheckAppDir())
                    {
                        //for script run
                        if (ShowLoadInstaller(updateInfo))
                        {
                            Uri setupUri = new Uri(new Uri(updateInfo.Server.Url), SM_MSI_URI);
                            DownloadServiceManagerSetup(setupUri);
                        }
                        userAnswer[appVer] = false;
                        return false;
                    }
                }

                // Any dialog result other than Download counts as a refusal.
                if (!ShowUpdate(updateInfo, messageBoxText, downgrade))
                {
                    userAnswer[appVer] = false;
                    return false;
                }
            }
            else if (downgrade)
            {
                // Without confirmation enabled, a downgrade is never applied automatically, but an
                // upgrade is installed without asking.
                userAnswer[appVer] = false;
                return false;
            }

            // Recorded before downloading, so a failed download is not offered again with a dialog
            // in this round.
            userAnswer[appVer] = true;
            if (!DownloadAndInstallUpdate(updateInfo))
            {
                return false;
            }

            // Installation has finished. The return value only decides whether NeedRestart is
            // raised.
            return ShowRestart();
        }

        /// <summary>
        /// async void: OnUpdateAvailable returns before this finishes. The installer is saved to a
        /// fixed file name in the temp folder, overwriting any earlier copy, and is launched only
        /// after the copy completes. HttpRequestException shows its inner message when there is
        /// one, and other exceptions go to ProcessError.
        /// </summary>
        private async void DownloadServiceManagerSetup(Uri uri)
        {
            try
            {
                string filePath = Path.Combine(Path.GetTempPath(), "ServiceManagerSetup.msi");
                LogTrace($@"Started to load ServiceManagerSetup.msi from '{uri}'");
                // The client timeout is set to 20 minutes.
                Stream stream = await new HttpClient
                {
                    Timeout = new TimeSpan(0, 20, 0)
                }.GetStreamAsync(uri);
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    stream.CopyTo(fs);
                }
                LogTrace($@"Complete to load ServiceManagerSetup.msi from '{uri}'");

                StartServiceManagerSetup(filePath);
            }
            catch (HttpRequestException e)
            {
                MessageHelper.ShowErrorMessage(e.InnerException != null ? e.InnerException.Message : e.Message);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// The installer path is quoted into a property argument. For example, preferred directory
        /// C:\Apps\SM gives PREF_APPLICATION_DIR="C:\Apps\SM". ErrorDialog asks Windows to show an
        /// error dialog if the process cannot be started.
        /// </summary>
        private void StartServiceManagerSetup(string filePath)
        {
            string arguments = @"PREF_APPLICATION_DIR=""" + ConfigManager.PrefApplicationDir + "\"";
            ProcessStartInfo processStart = new ProcessStartInfo(filePath)
            {
                ErrorDialog = true,
                Arguments = arguments
            };
            LogTrace(@"Start ServiceManagerSetup.msi with command line params: " + arguments);
            Process.Start(processStart);
        }

        /// <summary>
        /// Format arguments, in order: offered version, current version, offered branch, current
        /// branch. Returns true only when the Download button was chosen. Escape is allowed and
        /// counts as cancel.
        /// </summary>
        private bool ShowLoadInstaller(ServerClientUpdateInfo updateInfo)
        {
            return MessageDialog.Show(
                       string.Format(
                           Resources.QUESTION_LOAD_INSTALLER,
                           updateInfo.ApplicationVersion,
                           autoUpdaterConfig.CurrentAppVersion,
                           updateInfo.ApplicationBranch,
                           autoUpdaterConfig.CurrentAppBranch
                       ),
                       Resources.SERVICE_MANAGER_UPDATE,
                       MessageBoxIcon.Question,
                       canEscape: true,
                       new[] {Resources.DOWNLOAD, Resources.CANCEL},
                       null,
                       true) == Resources.DOWNLOAD;
        }

        /// <summary>
        /// Same argument order as ShowLoadInstaller, but Escape is disabled. Cancel is passed as
        /// the extra argument only for downgrades. Only the Download result counts as consent.
        /// </summary>
        private bool ShowUpdate(ServerClientUpdateInfo updateInfo, string format, bool downgrade)
        {
            return MessageDialog.Show(
                    string.Format(
                        format, 
                        updateInfo.ApplicationVersion,
                        autoUpdaterConfig.CurrentAppVersion,
                        updateInfo.ApplicationBranch,
                        autoUpdaterConfig.CurrentAppBranch
                    ),
                    Resources.SERVICE_MANAGER_UPDATE,
                    MessageBoxIcon.Question,
                    canEscape: false,
                    new[] { Resources.DOWNLOAD, Resources.CANCEL },
                    downgrade? Resources.CANCEL : null) == Resources.DOWNLOAD;
        }

        /// <summary>
        /// True only when the user chose Restart. Later leaves the new files installed until the
        /// next start.
        /// </summary>
        private static bool ShowRestart()
        {
            return MessageDialog.Show(Resources.INFO_RESTART_TO_NEWVERSION, Resources.SERVICE_MANAGER_UPDATE,
                       MessageBoxIcon.Question, false, new[] { Resources.RESTART, Resources.LATER }) == Resources.RESTART;
        }

        private static string GetFullUrl(string url, string serverUrl)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return url;
            }

            uri = new Uri(new Uri(serverUrl), url);
            return uri.AbsoluteUri;
        }

        /// <summary>
        /// True when a new version exists and either no old version is known or the old one is
        /// lower. For example: null new gives false, new 1.0 with null old gives true, and 2.0
        /// against 2.0 gives false.
        /// </summary>
        private static bool CheckVersion(Version newVersion, Version oldVersion)
        {
            return newVersion != null && (oldVersion == null || oldVersion < newVersion);
        }

        /// <summary>
        /// Order: launcher, framework versions, archive downloads, then extraction. The
        /// configuration is switched to the new versions only after each extraction, and the method
        /// returns true when every step finished.
        /// </summary>
        private bool DownloadAndInstallUpdate(ServerClientUpdateInfo infoNewVersion)
        {
            string newAppVersion = infoNewVersion.ApplicationVersion;
            string newComVersion = infoNewVersion.ComponentsVersion;
            string serverUrl = infoNewVersion.Server.Url;
            string appUrl = GetFullUrl(infoNewVersion.UrlApplicationUpdateFile, serverUrl);

            Version oldRuntimeFramewok = autoUpdaterConfig.FrameworkRuntime;
            Version oldVersionFramewok = autoUpdaterConfig.FrameworkVersion;

            string oldApplicationVersion = autoUpdaterConfig.CurrentAppVersion;
            string oldCommonVersion = autoUpdaterConfig.CurrentComVersion;
            string oldApplicationBranch = autoUpdaterConfig.CurrentAppBranch;
            bool oldWriteUpdatesToFile = autoUpdaterConfig.WriteUpdatesToFile;
            string oldCurrentAppPath = autoUpdaterConfig.CurrentAppVersionPath;
            string oldCurrentComPath = autoUpdaterConfig.CurrentComVersionPath;
            string oldPrefApplicationDir = autoUpdaterConfig.PrefApplicationDir;

            // When the launcher was replaced, the settings read above are written back and the
            // private path is recomputed.
            if (CheckAndUpdateLauncherFiles(infoNewVersion, serverUrl))
            {
                autoUpdaterConfig.PrefApplicationDir = oldPrefApplicationDir;
                autoUpdaterConfig.CurrentAppVersion = oldApplicationVersion;
                autoUpdaterConfig.CurrentAppVersionPath = oldCurrentAppPath;
                autoUpdaterConfig.CurrentAppBranch = oldApplicationBranch;
                autoUpdaterConfig.CurrentComVersion = oldCommonVersion;
                autoUpdaterConfig.CurrentComVersionPath = oldCurrentComPath;
                autoUpdaterConfig.WriteUpdatesToFile = oldWriteUpdatesToFile;
                autoUpdaterConfig.UpdatePrivatePath();
            }
            // Framework versions are raised only when the server reports a newer one, and are
            // never lowered.
            if (CheckVersion(infoNewVersion.FrameworkRuntime, oldRuntimeFramewok))
            {
                autoUpdaterConfig.FrameworkRuntime = infoNewVersion.FrameworkRuntime;
            }

            if (CheckVersion(infoNewVersion.FrameworkVersion, oldVersionFramewok))
            {
                autoUpdaterConfig.FrameworkVersion = infoNewVersion.FrameworkVersion;
            }
            
            LogTrace($@"Started to load 'app Update' from '{appUrl}'");
            // LoadUpdate throws on any failure, so no extraction or version switch happens after a
            // failed download.
            MemoryStream appUpdate = LoadUpdate(appUrl);
            LogTrace($@"Complete to load 'app Update' from '{appUrl}'");

            MemoryStream comUpdate = null;

            // The component archive is fetched only when the server's component version is higher.
            // For example, 1.2.0 against 1.1.9 downloads it, while an equal version leaves
            // comUpdate null and the component settings unchanged.
            if (CheckVersion(new Version(newComVersion), new Version(oldCommonVersion)))
            {
                string comUrl = GetFullUrl(infoNewVersion.UrlComponentsUpdateFile, serverUrl);
                LogTrace($@"Started to load 'com Update' from '{comUrl}'");
                comUpdate = LoadUpdate(comUrl);
                LogTrace($@"Complete to load 'com Update' from '{comUrl}'");
            }

            // Uses the value read before the launcher step.
            string writeUpdatesToFile = oldWriteUpdatesToFile ? @"Enabled" : @"Disabled";
            LogTrace($@"'write_updates_to_file' option is {writeUpdatesToFile}");
            // The same timestamp suffix names both saved archives from one update, giving
            // app_update_<stamp>.zip and com_update_<stamp>.zip.
            string timeApp = DateTime.Now.ToString("_yyyyMMdd_HHmmss");
            if (oldWriteUpdatesToFile)
            {
                WriteStreamToFile(appUpdate, @"app_update" + timeApp);
            }

            // The target folder is emptied or created first, so files from an earlier install of
            // the same version do not remain.
            string appFilesPath = GetFilesPath(AppConstants.AU_app_folder_pref, newAppVersion);
            LogTrace($@"Started to extract application update to folder: '{appFilesPath}'");
            UnpackUpdate(appUpdate, appFilesPath);
            LogTrace(@"Extract application update completed successfully");
            autoUpdaterConfig.CurrentAppVersion = newAppVersion;
            // The stored path is relative (prefix_version), while extraction used the full path
            // under the startup folder.
            autoUpdaterConfig.CurrentAppVersionPath = GetPath(AppConstants.AU_app_folder_pref, newAppVersion);
            autoUpdaterConfig.CurrentAppBranch = infoNewVersion.ApplicationBranch;

            if (comUpdate != null)
            {
                if (oldWriteUpdatesToFile)
                {
                    WriteStreamToFile(comUpdate, @"com_update" + timeApp);
                }

                string comFilesPath = GetFilesPath(AppConstants.AU_components_folder_pref, newComVersion);
                LogTrace($@"Started to extract common update to folder: '{comFilesPath}'");
                UnpackUpdate(comUpdate, comFilesPath);
                LogTrace(@"Extract common update completed successfully");
                autoUpdaterConfig.CurrentComVersion = newComVersion;
                autoUpdaterConfig.CurrentComVersionPath =
                    GetPath(AppConstants.AU_components_folder_pref, newComVersion);
            }
            // Recomputed once after both switches, so it reflects the new application and
            // component paths.
            autoUpdaterConfig.UpdatePrivatePath();

            return true;
        }

        /// <summary>
        /// Returns true only when the server offers a newer launcher and its archive was downloaded
        /// and extracted. The running executable maps to a version-prefixed name, while the config
        /// and manifest keep their names and are overwritten in place.
        /// </summary>
        private bool CheckAndUpdateLauncherFiles(ServerClientUpdateInfo infoNewVersion, string serverUrl)
        {
            if (!CheckVersion(infoNewVersion.AppLauncherVersion, autoUpdaterConfig.AppLauncherVersion))
            {
                return false;
            }

            string url = GetFullUrl(infoNewVersion.AppLauncherUrl, serverUrl);
            LogTrace($@"Started to load 'Launcher update' from '{url}'");
            MemoryStream update = LoadUpdate(url);
            LogTrace($@"Complete to load 'Launcher update' from '{url}'");
            if (update == null)
            {
                return false;
            }
            var configName = GetLauncherAppConfigName();
            var manifestName = GetLauncherManifestName();
            var applicationVersion = infoNewVersion.ApplicationVersion;
            Dictionary<string, string> files = new Dictionary<string, string>()
            {
                {GetLauncherName(), GetNewLauncherName(applicationVersion)},
                {configName, configName},
                {manifestName, manifestName}
            };

            LogTrace($@"Started to extract Launcher update to folder");
            ExtractFilesFromZip(update, files);
            LogTrace($@"Extract Launcher update completed successfully");
            // The new executable is put in place only after the archive is fully extracted. The
            // new launcher version is recorded after the swap.
            UpdateLauncher(applicationVersion);
            autoUpdaterConfig.AppLauncherVersion = infoNewVersion.AppLauncherVersion;

            return true;
        }

        /// <summary>
        /// Does nothing if the archive held no executable entry. Otherwise any old backup is
        /// deleted first, because File.Move throws when the destination exists. The current
        /// launcher is then renamed to .back and the new one takes its name.
        /// </summary>
        private static void UpdateLauncher(string applicationVersion)
        {
            string launcherName = GetLauncherName();
            string newLauncherName = GetNewLauncherName(applicationVersion);
            string backLauncherName = GetBackLauncherName();
            if (!File.Exists(newLauncherName))
            {
                return;
            }

            if (File.Exists(backLauncherName))
            {
                File.Delete(backLauncherName);
            }
            File.Move(launcherName, backLauncherName);
            File.Move(newLauncherName, launcherName);
        }

        /// <summary>
        /// Saves a copy of the archive as &lt;name&gt;.zip in the base directory. A failure is
        /// rethrown as a wrapped exception that carries the original one.
        /// </summary>
        private void WriteStreamToFile(Stream update, string updateName)
        {
            string updateFile = updateName + @".zip";
            string writeToFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, updateFile);
            LogTrace(@"Started 'Update' copying to file: '" + writeToFilePath + @"'");
            try
            {
                using (var fs = new FileStream(writeToFilePath, FileMode.Create))
                {
                    update.CopyTo(fs);
                }
                // Rewinding is required because UnpackUpdate later reads the same stream from the
                // start.
                update.Position = 0;
                LogTrace(@"Copying 'Update' complete to file: '" + writeToFilePath + @"'");
            }
            catch (Exception exp)
            {
                throw new TorsatraException(@"Unknown error occured while copying update to file.", exp);
            }
        }

        /// <summary>
        /// Downloads synchronously and keeps the whole file in memory. Network failures and any
        /// other failures are rethrown as wrapped exceptions with different messages.
        /// </summary>
        private static MemoryStream LoadUpdate(string url)
        {
            try
            {
                WebClient client = new WebClient();
                var data = client.DownloadData(url);
                return new MemoryStream(data);
            }
            catch (WebException exp)
            {
                throw new TorsatraException(@"Unable to download file: " + url + @".", exp);
            }
            catch (Exception exp)
            {
                throw new TorsatraException(@"Unknown error occured while downloading update data.", exp);
            }
        }

        /// <summary>
        /// Builds &lt;startup folder&gt;\&lt;prefix&gt;_&lt;version&gt;. An existing folder is
        /// deleted recursively and recreated, so the result is always an empty, existing directory.
        /// </summary>
        private static string GetFilesPath(string name, string version)
        {
            string path = Path.Combine(Application.StartupPath, GetPath(name, version));
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
            else
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// For example, prefix "&lt;prefix&gt;" and version "2.3.1" give "&lt;prefix&gt;_2.3.1".
        /// </summary>
        private static string GetPath(string path, string version)
        {
            return path + @"_" + version;
        }

        /// <summary>
        /// Every entry's resolved path must start with the target folder plus a trailing separator.
        /// For example, "..\x.dll" resolves outside the folder and throws. The separator also stops
        /// "app_2.0b\f" from matching the base "app_2.0". Entries extracted before a throw stay on
        /// disk.
        /// </summary>
        private void UnpackUpdate(Stream stream, string path)
        {
            ZipArchive archive = new ZipArchive(stream);
            string basePath = Path.GetFullPath(path);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                string fullFileName = Path.GetFullPath(Path.Combine(path, entry.FullName));
                if (!fullFileName.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new TorsatraException(
                        $@"Zip entry '{entry.FullName}' points outside of the folder '{path}'");
                }
                // Directory entries have an empty Name, so for them only the folder is created.
                Directory.CreateDirectory(Path.GetDirectoryName(fullFileName));
                if (string.IsNullOrEmpty(entry.Name))
                {
                    continue;
                }
                ExtractFileFromZip(fullFileName, entry);
            }
        }

        /// <summary>
        /// Entries are matched by file name alone, ignoring their folders, and written to the
        /// mapped relative names in the current directory. If two entries share a name, the later
        /// one overwrites the earlier.
        /// </summary>
        private void ExtractFilesFromZip(Stream stream, IReadOnlyDictionary<string, string> files)
        {
            ZipArchive archive = new ZipArchive(stream);
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                string name = entry.Name;
                if (files.ContainsKey(name))
                {
                    string fileName = files[name];
                    ExtractFileFromZip(fileName, entry);
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. Any failure is rethrown as a wrapped
        /// exception naming the target file.
        /// </summary>
        private void ExtractFileFromZip(string fileName, ZipArchiveEntry entry)
        {
            try
            {
                using (Stream stream = entry.Open())
                {
                    using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        stream.CopyTo(fileStream);
                }
                LogTrace($@"Successful extraction zip part to '{fileName}'");
            }
            catch (Exception exp)
            {
                throw new TorsatraException($@"Unknown error occured while extraction zip part to '{fileName}'", exp);
            }
        }
        
        #endregion
        
        #region log

        /// <summary>
        /// The compiler fills in the calling member's name, so callers pass only the message.
        /// </summary>
        private void LogTrace(string message, [CallerMemberName] string method = null)
        {
            UpdateLogHelper.LogTrace(message, GetType(), method);
        }

        #endregion

    }
}
