/*
 * Holds one log's settings as plain get/set properties with no checks; LogsConfig fills them from
 * the name, level, showstacktrace and filename elements.
 */
namespace Com.Torsatra.ServiceManager.Config.Settings.Logs
{
    public class LogSetting
    {
        private string name;
        /// <summary>
        /// Stays 0 when the level element is absent.
        /// </summary>
        private int level;
        private bool showStacktrace;
        private string fileName;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public bool ShowStacktrace
        {
            get { return showStacktrace; }
            set { showStacktrace = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
