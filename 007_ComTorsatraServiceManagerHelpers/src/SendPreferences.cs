/*
 * Collects the user's preference files and the tail of each log file into a timestamped zip in the
 * temp folder and mails it through Mapi. Send runs BuildPack then SendMessage, logging any failure
 * instead of rethrowing. GetResultFileName stores its TempFileCollection in the static temp field,
 * which Send clears when it finishes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Collections;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class SendPreferences
    {
        static TempFileCollection temp;

        public static void Send()
        {
            string fileName = null;
            try
            {
                fileName = BuildPack();
                SendMessage(fileName);
            }
            catch (Exception e)
            {
                MessageHelper.LogGUIError("Can't send error by e-mail.", e);
            }
            finally
            {
                temp = null;
            }
        }

        private static void SendMessage(string attachFile)
        {
            string appCaption = "SM preferences pack"
                + " (version "
                + AutoUpdaterConfig.Instance.CurrentAppVersion
                + ", "
                + AutoUpdaterConfig.Instance.CurrentComVersion
                + ")";

            Mapi mail = new Mapi();
            // A failed logon aborts the send with the Mapi error text, which Send then logs.
            if (!mail.Logon(IntPtr.Zero))
                throw new Exception("MAPILogon failed! : " + mail.Error());

            mail.AddRecip(
                "Service Manager error report",
                MailConfig.Instance.To,
                false);
            mail.Attach(attachFile);
            mail.Send(appCaption, "Preferences and logs pack in attachment");
            mail.Logoff();
        }

        private static string BuildPack()
        {
            //get app preferences path
            var hashTable = new Hashtable();
            string prefFolder = Application.UserAppDataPath;
            // Three steps up from UserAppDataPath, which ends in Company\Product\<version>, reach
            // its base folder; appending Company and Product again gives the product folder above
            // the version folder.
            string baseLocalAppPrefDirectory = Path.GetDirectoryName(prefFolder);
            baseLocalAppPrefDirectory = Path.GetDirectoryName(baseLocalAppPrefDirectory);
            baseLocalAppPrefDirectory = Path.GetDirectoryName(baseLocalAppPrefDirectory);
            baseLocalAppPrefDirectory = Path.Combine(baseLocalAppPrefDirectory, Application.CompanyName);
            var localAppPrefDirectory = Path.Combine(baseLocalAppPrefDirectory, Application.ProductName);
            // A missing folder only shows an error dialog; packing continues with whatever files
            // were found.
            if (!Directory.Exists(localAppPrefDirectory))
                MessageHelper.ShowErrorMessage("Preferences folder not found");
            else
            {
                // Each path maps to a byte limit: -1 packs preference files whole, 10000000 keeps
                // only the last ten million bytes of a log.
                foreach (string prefFile in Directory.GetFiles(localAppPrefDirectory))
                    hashTable.Add(prefFile, -1);
            }

            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            basePath += "\\log";
            if (!Directory.Exists(basePath))
                MessageHelper.ShowErrorMessage("Logs folder not found");
            else
            {
                foreach (string logFile in Directory.GetFiles(basePath))
                    hashTable.Add(logFile, 10000000);
            }

            //create temp file name
            string finName = GetResultFileName();
            // CreateNew throws if a pack with the same second-resolution name already exists; Send
            // catches and logs that.
            using (var fileStream = new FileStream(finName, FileMode.CreateNew))
            {
                using (var zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Create))
                {
                    foreach (string fileName in hashTable.Keys)
                    {
                        int lenght = (int)hashTable[fileName];
                        // FileShare.ReadWrite lets log files still open for writing be read.
                        using (var inFS = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // Example: a 25,000,000-byte log starts at 15,000,000, so its last
                            // 10,000,000 bytes are packed; a limit of -1 skips the seek.
                            if (lenght > 0 && inFS.Length > lenght)
                                inFS.Position = inFS.Length - lenght;
                            AddFileToZipArchive(Path.GetFileName(fileName), inFS, zipArchive);
                        }
                    }
                }
            }
            return finName;
        }

        static void AddFileToZipArchive(string fileName, Stream stream, ZipArchive zipOutputStream)
        {
            // Copies from the current position to the end, so the caller's seek limits what is
            // archived; entries are named by file name only.
            var count = (int)(stream.Length - stream.Position);

            var buffer = new byte[count];
            stream.Read(buffer, 0, count);
            // Disposing the writer closes the entry stream before the next entry is created.
            using (var writer = new BinaryWriter(zipOutputStream.CreateEntry(fileName).Open()))
            {
                writer.Write(buffer);
            }
        }

        private static string GetResultFileName()
        {
            temp = new TempFileCollection();
            string finName = "SM_perfcut_" + TimeZoneManager.Instance.GetUtcNow().ToString("dd-MM-yy HH-mm-ss") + ".zip";
            // Registers the name with keepFile false and creates the collection's base folder if
            // it is missing.
            temp.AddFile(finName, false);
            if (!Directory.Exists(temp.BasePath))
                Directory.CreateDirectory(temp.BasePath);

            return Path.Combine(temp.BasePath, finName);
        }
    }
}
