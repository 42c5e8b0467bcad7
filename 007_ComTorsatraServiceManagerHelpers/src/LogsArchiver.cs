/*
 * Packs an error text and the configured log files into a new zip archive. Save overwrites the
 * target file, then writes error.txt followed by each log listed in LogsConfig that exists beside
 * the application. Each entry is read fully into memory and then written, and the entries are
 * named by file name only.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Saves logs in ZipFile to compress logs
    /// </summary>
    class LogsArchiver
    {
        private readonly string error;
        private readonly string zipFile;

        public LogsArchiver(string zipFile, string error)
        {
            // An empty path is rejected the same way as null.
            if (string.IsNullOrEmpty(zipFile))
            {
                throw new System.ArgumentNullException(nameof(zipFile));
            }
            this.zipFile = zipFile;
            this.error = error;
        }

        public void Save()
        {
            // File.Create truncates any existing file, so the archive always starts empty.
            using (var fileStream = File.Create(zipFile))
            using (var zipOutputStream = new ZipArchive(fileStream, ZipArchiveMode.Update))
            {
                WriteError(zipOutputStream);
                WriteLogs(zipOutputStream);
            }
        }

        private void WriteError(ZipArchive zipOutputStream)
        {
            using (var errorStream = new MemoryStream(Encoding.Default.GetBytes(error)))
            {
                AddFileToZipArchive("error.txt", errorStream, zipOutputStream);
            }
        }

        private static void WriteLogs(ZipArchive zipOutputStream)
        {
            var currentFolder = System.AppDomain.CurrentDomain.BaseDirectory;
            foreach (var logInfo in LogsConfig.Instance.LogInfos)
            {
                var logFilePath = Path.Combine(currentFolder, logInfo.FileName);
                if (File.Exists(logFilePath))
                {
                    // FileShare.ReadWrite allows a log that another writer still holds open to be
                    // read.
                    using (var logStream = new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        AddFileToZipArchive(Path.GetFileName(logFilePath), logStream, zipOutputStream);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the whole stream through one buffer sized to stream.Length into a new entry named
        /// fileName.
        /// </summary>
        private static void AddFileToZipArchive(string fileName, Stream stream, ZipArchive zipOutputStream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            using (var binaryWriter = new BinaryWriter(zipOutputStream.CreateEntry(fileName).Open()))
            {
                binaryWriter.Write(buffer);
            }
        }
    }
}
