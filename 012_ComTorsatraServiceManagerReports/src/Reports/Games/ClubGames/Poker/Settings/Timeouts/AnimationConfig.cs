/*
 * Holds one animation's configuration: an enabled flag, a nonzero display time, and a file given
 * either as uploaded content or as a file id, with a default file id and name fixed at
 * construction. The OrDefault getters fall back to the defaults whenever the current id or name is
 * null, empty or whitespace, so ResetFileToDefault only has to clear the current values.
 */
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    public class AnimationConfig
    {
        private TimeSpan time;

        public AnimationConfig(string defaultFileId, string defaultFileName)
        {
            DefaultFileId = defaultFileId;
            DefaultFileName = defaultFileName;
        }

        public string DefaultFileId { get; }
        public string DefaultFileName { get; }

        public bool Enabled { get; set; }

        public byte[] FileContent { get; private set; }
        public string FileId { get; private set; }
        public string GetFileIdOrDefault() => GetValueOrDefault(FileId, DefaultFileId);

        public string FileName { get; set; }
        public string GetFileNameOrDefault() => GetValueOrDefault(FileName, DefaultFileName);

        /// <summary>
        /// Whitespace-only counts as missing, e.g. a value of "  " returns defaultValue.
        /// </summary>
        private static string GetValueOrDefault(string value, string defaultValue)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            return defaultValue;
        }

        public TimeSpan Time
        {
            get
            {
                return time; 
            }
            set
            {
                // Only exactly zero is rejected; negative spans are accepted.
                if (value == TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException(nameof(Time));
                }

                time = value;
            }
        }

        public void SetFile(string fileId, byte[] fileContent)
        {
            // Non-empty content is stored; a null or empty array clears FileContent instead.
            if (fileContent != null && fileContent.Any())
            {
                FileContent = fileContent;
                FileId = null;
            }
            else
            {
                FileContent = null;
                FileId = fileId;
            }
            
            FileId = fileId;
        }

        public void SetFileId(string fileId)
        {
            // Passing null content clears any previously uploaded FileContent.
            SetFile(fileId, null);
        }

        public void ResetFileToDefault()
        {
            // Afterwards GetFileIdOrDefault and GetFileNameOrDefault return the defaults; Enabled
            // and Time are left unchanged.
            FileId = null;
            FileName = null;
            FileContent = null;
        }
    }
}
