/*
 * Shared base for the game settings editors. It stores the operation type, a help command and an
 * image upload control, and it offers name and image helpers to subclasses.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System.Drawing;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    internal abstract class GameSettingsViewModel : AsyncSaveViewModel
    {
        private string gameName;

        protected GameSettingsViewModel(OperationType operationType, WebDocPage webDocPage, SessionContext context)
        {
            OperationType = operationType;

            // Each run of the command opens the help page with the session's documentation URL.
            OpenHelpCommand = new DelegateCommand(() =>
            {
                webDocPage.Open(context.WebDocPageUrl);
            });

            // The clear button is hidden on the upload control.
            UploadImageViewModel = new UploadImageViewModel(context.WebDocPageUrl.Value, new Size(152, 102), new Size(304, 204))
            {
                ClearButtonVisible = false
            };
        }

        public ICommand OpenHelpCommand { get; }

        public OperationType OperationType { get; }

        public UploadImageViewModel UploadImageViewModel { get; }

        public string GameName
        {
            get => gameName;
            set => SetPropertyValue(ref gameName, value, nameof(GameName));
        }

        /// <summary>
        /// Subclasses call this after loading; isEnableImage decides whether the upload control is
        /// editable.
        /// </summary>
        protected void SetSettings(string gameName, byte[] image, bool isEnableImage)
        {
            GameName = gameName;
            UploadImageViewModel.Image = image;
            UploadImageViewModel.IsEnable = isEnableImage;
        }

        public byte[] GetImage() => UploadImageViewModel.Image;

        /// <summary>
        /// Returns null unless the upload control reports that the image changed, so a save carries
        /// image bytes only after an edit.
        /// </summary>
        protected byte[] GetImageToSave()
        {
            return UploadImageViewModel.ImageChanged is false
                ? null
                : UploadImageViewModel.Image;
        }
    }
}
