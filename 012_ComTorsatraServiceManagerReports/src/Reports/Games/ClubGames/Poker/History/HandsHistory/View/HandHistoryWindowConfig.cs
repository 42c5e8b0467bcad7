/*
 * Keeps the hand history window's size, position, splitter positions and two flags in an XML file
 * under the configuration root. The single instance is loaded lazily on first access, and Save
 * writes it back to the same path.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.Config;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    public class HandHistoryWindowConfig
    {
        private const string FILE_NAME = "hand_history_config.xml";

        /// <summary>
        /// The path is built once in the static constructor, so ConfigManager must be usable before
        /// this type is first touched.
        /// </summary>
        private static readonly string path;
        private static readonly object mutex = new object();

        private static HandHistoryWindowConfig instance;

        static HandHistoryWindowConfig()
        {
            path = Path.Combine(ConfigManager.Instance.RootDir, FILE_NAME);
        }

        public static HandHistoryWindowConfig Instance
        {
            get
            {
                // The instance is checked outside the lock so later reads skip locking, and
                // checked again inside so two threads cannot both load it.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = Load();
                        }
                    }
                }

                return instance;
            }
        }

        private HandHistoryWindowConfig()
        {
            // These defaults are used whenever no saved file could be read.
            Width = 1000;
            Height = 600;
            Left = 183;
            Top = 84;
            VerticalSplitter = 250;
            HorizontalSplitter = double.NaN;
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double VerticalSplitter { get; set; }
        public double HorizontalSplitter { get; set; }
        public bool Maximized { get; set; }
        public bool ConvertToBb { get; set; }

        static HandHistoryWindowConfig Load()
        {
            // Any failure, such as a missing file or malformed XML, falls back to a default
            // instance instead of raising an error.
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(HandHistoryWindowConfig));
                    return serializer.Deserialize(fs) as HandHistoryWindowConfig;
                }
            }
            catch (Exception)
            {
                return new HandHistoryWindowConfig();
            }
        }

        public void Save()
        {
            // File.Create overwrites an existing file, and unlike Load, errors here reach the
            // caller.
            using (FileStream fs = File.Create(path))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HandHistoryWindowConfig));
                serializer.Serialize(fs, this);
            }
        }
    }
}
