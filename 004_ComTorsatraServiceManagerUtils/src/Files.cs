using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class Files
    {
        private const double BYTES_IN_MB = 1024 * 1024;

        /// <summary>
        /// Each character not allowed in a file name becomes '_', so "1/2/2024 10:00" gives
        /// "1_2_2024 10_00".
        /// </summary>
        public static string ReplaceInvalidFileNameChars(string fileName)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            return new string(fileName.Select(ch => invalidChars.Contains(ch) ? '_' : ch).ToArray());
        }

        public static double GetSizeInMB(byte[] content)
        {
            return content.Length / BYTES_IN_MB;
        }

        /// <summary>
        /// Writes the content to a file of that name in the temp folder, overwriting an older one,
        /// and opens it with the program the system associates with it.
        /// </summary>
        public static void CreateFileInTempDirAndRun(string fileName, byte[] content)
        {
            var path = Path.Combine(Path.GetTempPath(), fileName);
            File.WriteAllBytes(path, content);
            Process.Start(path);
        }
    }
}
