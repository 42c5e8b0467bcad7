/*
 * Holds the edit state for one animation setting: an enabled flag, a time in seconds, and an
 * animation zip identified by its file id, name and content. Init copies an AnimationConfig into
 * these properties and keeps a reference to it. The upload, download and reset commands change
 * only the view model's fields, and Save writes them back into that same object. Init must run
 * before ResetFile or Save, because both read the stored config.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.View
{
    public class BustedPlayerAnimationKoTournamentsViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Downloads use this as their base address: serverUrl followed by /storage/ and then the
        /// FileId.
        /// </summary>
        private readonly string serverUrl;
        private decimal time;
        private bool enabled;
        private string fileId;
        private string fileName;
        /// <summary>
        /// Holds the bytes of a newly picked file, or whatever Init copied from the config, and is
        /// cleared to null by a reset. Only Save passes it back to the model.
        /// </summary>
        private byte[] fileContent;
        /// <summary>
        /// Stores the config given to Init. ResetFile reads its default file, and Save writes into
        /// it.
        /// </summary>
        private AnimationConfig animationConfig;

        public BustedPlayerAnimationKoTournamentsViewModel(string serverUrl)
        {
            this.serverUrl = serverUrl;

            UploadFileCommand = new DelegateCommand<string>(UploadFile);
            DownloadFileCommand = new AsyncCommand(DownloadFile);
            ResetFileCommand = new DelegateCommand(ResetFile);

            // Every new instance starts enabled until Init copies in the real value.
            Enabled = true;
        }

        public ICommand UploadFileCommand { get; }

        public ICommand DownloadFileCommand { get; }

        public ICommand ResetFileCommand { get; }

        public bool Enabled
        {
            get => enabled;
            set => SetPropertyValue(ref enabled, value);
        }

        public string FileId
        {
            get => fileId;
            private set => SetPropertyValue(ref fileId, value);
        }

        public string FileName
        {
            get => fileName;
            private set => SetPropertyValue(ref fileName, value);
        }

        public decimal Time
        {
            get => time;
            set => SetPropertyValue(ref time, value);
        }

        /// <summary>
        /// A blank path does nothing. The size is counted in whole megabytes using integer
        /// division, so a file of 11,429,478 bytes (about 10.9 MB) counts as 10 and is accepted,
        /// while anything from 11 MB up is rejected. The picked file gets a null id, so Save stores
        /// it as a new file whenever the default id is not null.
        /// </summary>
        private void UploadFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath)) return;

            var fileInfo = new FileInfo(filePath);
            var fileSizeMegabytes = fileInfo.Length / 1024 / 1024;

            if (fileSizeMegabytes > 10)
            {
                MessageHelper.ShowErrorMessage("Animation zip file size must be less or equal 10 megabytes");
                return;
            }

            var name = Path.GetFileName(filePath);
            var content = File.ReadAllBytes(filePath);
            SetFile(null, name, content);
        }

        /// <summary>
        /// Asks for a target path with a zip filter and then downloads the current FileId from the
        /// server's storage address into that file. If the dialog is cancelled or the path is
        /// blank, no request is sent.
        /// </summary>
        private async Task DownloadFile()
        {
            var screenshotDialog = new SaveFileDialog
            {
                FileName = FileName,
                AddExtension = true,
                DefaultExt = "zip",
                Filter = "Zip (*.zip)|*.zip",
            };

            if (screenshotDialog.ShowDialog() != DialogResult.OK) return;

            var path = screenshotDialog.FileName;
            if (string.IsNullOrWhiteSpace(path)) return;

            using (var client = new WebClient())
            {
                var url = $"{serverUrl}/storage/{FileId}";
                await client.DownloadFileTaskAsync(url, path);
            }
        }

        /// <summary>
        /// Switches back to the default file's id and name and clears any picked bytes. When Save
        /// later finds FileId equal to DefaultFileId, it resets the model to its default file.
        /// </summary>
        private void ResetFile()
        {
            SetFile(animationConfig.DefaultFileId, animationConfig.DefaultFileName, null);
        }

        private void SetFile(string fileId, string fileName, byte[] fileContent)
        {
            FileId = fileId;
            FileName = fileName;
            this.fileContent = fileContent;
        }

        /// <summary>
        /// Shows the current file, or the default file when none is set. The time is shown in
        /// seconds, so a TimeSpan of 2.5 seconds shows as 2.5.
        /// </summary>
        public void Init(AnimationConfig animationConfig)
        {
            this.animationConfig = animationConfig;

            Enabled = animationConfig.Enabled;
            SetFile(animationConfig.GetFileIdOrDefault(), animationConfig.GetFileNameOrDefault(), animationConfig.FileContent);
            Time = (decimal)animationConfig.Time.TotalSeconds;
        }

        /// <summary>
        /// Writes the edits back into the config that was given to Init. If the file id differs
        /// from the default id, the id, bytes and name are stored; if it matches, the model is
        /// reset to its default file. The time is converted back from seconds, so 2.5 gives a
        /// TimeSpan of 2.5 seconds.
        /// </summary>
        public void Save()
        {
            animationConfig.Enabled = Enabled;
            if (FileId != animationConfig.DefaultFileId)
            {
                animationConfig.SetFile(FileId, fileContent);
                animationConfig.FileName = FileName;
            }
            else
            {
                animationConfig.ResetFileToDefault();
            }

            animationConfig.Time = TimeSpan.FromSeconds((double)Time);
        }

        /// <summary>
        /// Only Time is checked, and only against exactly zero, so any other value passes this
        /// rule.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Time) && Time == decimal.Zero)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }
        }
    }
}
