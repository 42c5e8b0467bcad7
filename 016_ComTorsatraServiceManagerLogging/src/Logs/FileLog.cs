using System.IO;
using System.Text;
using Com.Torsatra.ServiceManager.Logging.CommonLogging;

namespace Com.Torsatra.ServiceManager.Logging.Logs
{
    /// <summary>
    /// Appends each entry to a text file, opening it per entry so the file can be read or moved
    /// while the program runs; its folder is made when it is missing.
    /// </summary>
    public class FileLog : BaseLog
    {
        private readonly string fileName;
        private readonly object mutex = new object();

        public FileLog(string name, string fileName) : base(name)
        {
            this.fileName = fileName;
        }

        protected override void WriteLine(string line)
        {
            lock (mutex)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.AppendAllText(fileName, line + System.Environment.NewLine, Encoding.UTF8);
            }
        }

        public override string ToString()
        {
            return base.ToString() + " -> " + fileName;
        }
    }
}
