/*
 * Backs the window that creates, edits or views an avatars pack; the three factory methods fix the
 * mode and whether the pack is a system pack. Load fills the fields either with defaults (create)
 * or from the repository, and in the second case it also keeps the loaded pack in the pack field.
 * The commands edit the shared Avatars collection, and their availability follows SelectedAvatars.
 * Save then copies Avatars into the pack and sends it through either the system or the standard
 * repository call. For edit mode and for system packs, Load must have completed first, because
 * saving reads the loaded pack.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View
{
	internal class AvatarsPackViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
	{
		/// <summary>
		/// Create mode has no pack id yet and is never a system pack.
		/// </summary>
		public static AvatarsPackViewModel CreatePack(AvatarsPackRepository repository, SessionContext context) =>
			new AvatarsPackViewModel(OperationType.Create, null, false, repository, context);

		public static AvatarsPackViewModel EditPack(BLBaseGUID packId, bool isSystem,
			AvatarsPackRepository repository, SessionContext context) =>
			new AvatarsPackViewModel(OperationType.Edit, packId, isSystem, repository, context);

		public static AvatarsPackViewModel ViewPack(BLBaseGUID packId, bool isSystem,
			AvatarsPackRepository repository, SessionContext context) =>
			new AvatarsPackViewModel(OperationType.View, packId, isSystem, repository, context);

		/// <summary>
		/// Every imported image must be exactly 208x208 pixels, and GetImageBytesFromFile rejects
		/// any other size.
		/// </summary>
		private static readonly System.Drawing.Size avatarSize = new System.Drawing.Size(208, 208);

		private readonly OperationType operationType;
		private readonly BLBaseGUID packId;
		private readonly AvatarsPackRepository repository;
		private readonly SessionContext context;

		/// <summary>
		/// In edit and view modes this is set by Load; in create mode it is built by SaveStandard.
		/// SaveSystem and ValidatePublishedPack read it without a null check.
		/// </summary>
		private AvatarsPack pack;
		private string name;
		private LocalDateTime publishDate;
		private bool isArchive;
		private LocalDateTime archiveDate;
		private ObservableCollection<AvatarContent> selectedAvatars;
		private string status;

		private AvatarsPackViewModel(OperationType operationType, BLBaseGUID packId, bool isSystem,
			AvatarsPackRepository repository, SessionContext context)
		{
			this.operationType = operationType;
			this.packId = packId;
			this.repository = repository;
			this.context = context;

			// IsReadOnly is set before the time zone picker is created so that its read-only flag
			// can be copied from it.
			IsReadOnly = IsViewMode;
			IsSystem = isSystem;

			TimeZoneViewModel = new TimeZoneViewModel(null);
			TimeZoneViewModel.Init(context.SessionData.TimeZoneIds);
			TimeZoneViewModel.IsReadOnly = IsReadOnly;

			Avatars = new ObservableCollection<AvatarContent>();
			// NoAvatars is computed, so its change is raised by hand whenever items are added,
			// removed or replaced.
			Avatars.CollectionChanged += (_, _) => OnPropertyChanged(nameof(NoAvatars));
			SelectedAvatars = new ObservableCollection<AvatarContent>();

			LoadAvatarsCommand = new DelegateCommand(LoadAvatars);
			AddFromFilesCommand = new DelegateCommand<IEnumerable<string>>(AddFromFiles);
			DeleteAvatarCommand = new DelegateCommand(DeleteAvatars, CanDeleteAvatars);
			ReplaceImageCommand = new DelegateCommand(ReplaceImage, CanReplaceImage);
			ExportImagesCommand = new DelegateCommand(ExportImages, CanExportImages);

			// Delete, replace and export depend on the current selection, so their CanExecute is
			// re-evaluated on every change to this collection.
			SelectedAvatars.CollectionChanged += (_, _) =>
			{
				DeleteAvatarCommand.RaiseCanExecuteChanged();
				ReplaceImageCommand.RaiseCanExecuteChanged();
				ExportImagesCommand.RaiseCanExecuteChanged();
			};

			OpenWebDocPageCommand = new DelegateCommand(OpenWebDocPage);
		}

		public bool IsCreateMode => operationType == OperationType.Create;

		public bool IsEditMode => operationType == OperationType.Edit;

		public bool IsViewMode => operationType == OperationType.View;

		public bool IsSystem { get; }

		public string Name
		{
			get => name;
			set => SetPropertyValue(ref name, value);
		}

		public LocalDateTime PublishDate
		{
			get => publishDate;
			set
			{
				// The ArchiveDate rule compares it with PublishDate and IsArchive, so a change to
				// either of these re-runs that validation.
				if (SetPropertyValue(ref publishDate, value))
					Validate(nameof(ArchiveDate));
			}
		}

		public TimeZoneViewModel TimeZoneViewModel { get; }

		public bool IsArchive
		{
			get => isArchive;
			set
			{
				if (SetPropertyValue(ref isArchive, value))
					Validate(nameof(ArchiveDate));
			}
		}

		public LocalDateTime ArchiveDate
		{
			get => archiveDate;
			set => SetPropertyValue(ref archiveDate, value);
		}

		public ICommand LoadAvatarsCommand { get; }

		public ICommand OpenWebDocPageCommand { get; }

		public ICommand<IEnumerable<string>> AddFromFilesCommand { get; }

		public DelegateCommand DeleteAvatarCommand { get; }

		public DelegateCommand ReplaceImageCommand { get; }

		public DelegateCommand ExportImagesCommand { get; }

		public ObservableCollection<AvatarContent> Avatars { get; }

		public bool NoAvatars => Avatars.Count == 0;

		public ObservableCollection<AvatarContent> SelectedAvatars
		{
			get => selectedAvatars;
			set => SetPropertyValue(ref selectedAvatars, value);
		}

		public string Status
		{
			get => status;
			set => SetPropertyValue(ref status, value);
		}


		/// <summary>
		/// In create mode the publish date is the current time in the default zone. The archive
		/// date is the last instant of that day, so 14:30 on some day gives that same day at
		/// 23:59:59.999999999.
		/// </summary>
		public async Task Load()
		{
			if (IsCreateMode)
			{
				TimeZoneViewModel.SetDefault();

				var currentDateTime = TimeZoneViewModel.SelectedTimeZoneItem.ZonedNow.LocalDateTime;
				PublishDate = currentDateTime;
				ArchiveDate = currentDateTime.With(_ => LocalTime.MaxValue);

				return;
			}

			IsLoading = true;
			CallResult<AvatarsPack> result = await repository.Get(packId);
			// If the repository result is not loaded, the method returns before touching any
			// field, the pack included.
			if (!result.IsLoaded)
				return;

			IsLoading = false;
			pack = result.Value;

			Name = pack.Name;
			var schedule = pack.Schedule;
			PublishDate = schedule.PublishDate;
			TimeZoneViewModel.SelectedTimeZoneId = schedule.TimeZone.Id;
			// IsArchive is true only when the stored schedule has an archive date. Without one,
			// ArchiveDate still gets the end of today in the selected zone, so switching archiving
			// on starts from a usable value.
			IsArchive = schedule.ArchiveDate.HasValue;
			ArchiveDate = schedule.ArchiveDate ?? TimeZoneViewModel.SelectedTimeZoneItem.ZonedNow.LocalDateTime.With(_ =>
				LocalTime.MaxValue);
			foreach (var avatar in pack.Avatars)
			{
				Avatars.Add(avatar);
			}
			var converter = new AvatarsPackStatusEnumConverter(context.Constants.AvatarsPackStatusIds);
			IReadOnlyDictionary<AvatarsPackStatus, string> storedStatuses =
				converter.ConvertDictionary(context.Dictionaries.GetDictionary("DYID_AVATARS_PACK_STATUS"));
			// The status text comes from the session dictionary, translated to status keys by the
			// converter; a status missing from the map makes the indexer throw.
			Status = storedStatuses[pack.Status];
		}

		private void LoadAvatars()
		{
			string[] fileNames = ImageUtils.OpenImagesDialog();
			AddFromFiles(fileNames);
		}

		/// <summary>
		/// Each file is checked on its own, so a rejected file shows its error and is skipped while
		/// the rest are still added. Only the file name, without its folder, is stored.
		/// </summary>
		private void AddFromFiles(IEnumerable<string> fileNames)
		{
			foreach (string fileName in fileNames)
			{
				byte[] data = GetImageBytesFromFile(fileName);
				if (data != null)
				{
					Avatars.Add(new AvatarContent(Path.GetFileName(fileName), data));
				}
			}
		}

		/// <summary>
		/// Returns the image bytes in the file's own format, or null once an error has been shown.
		/// Image.FromFile throws OutOfMemoryException for files that are not a recognised image
		/// format, which is why that case gets its own message.
		/// </summary>
		private static byte[] GetImageBytesFromFile(string fileName)
		{
			try
			{
				using Image image = Image.FromFile(fileName);

				if (image.Size == avatarSize)
					return ImageUtils.ToByteArray(image, image.RawFormat);

				MessageHelper.ShowErrorMessage("Image size must be 208x208.");
			}
			catch (OutOfMemoryException)
			{
				MessageHelper.ShowErrorMessage($@"The file does not have a valid image format.");
			}
			catch (Exception exception)
			{
				MessageHelper.ShowErrorMessage(exception.Message);
			}

			return null;
		}

		private void DeleteAvatars()
		{
			// Outside create mode, the message also warns that players fall back to their previous
			// avatars.
			string deletingMessage =
				IsCreateMode
					? "Delete selected avatars?"
					: "Delete selected avatars?\nPlayers will get their previous avatars.";
			const string deleteButtonText = "Delete";
			string result = MessageDialog.Show(
				deletingMessage,
				"Delete avatar",
				MessageBoxIcon.Question,
				true,
				new[] { deleteButtonText, Resources.CANCEL },
				deleteButtonText);

			// Any answer other than the Delete button text, including Cancel or closing the
			// dialog, leaves the avatars unchanged.
			if (result != deleteButtonText)
				return;

			// The loop iterates a copy of the selection, not SelectedAvatars itself, while items
			// are removed from Avatars.
			foreach (AvatarContent avatarContent in SelectedAvatars.ToList())
			{
				Avatars.Remove(avatarContent);
			}
		}

		/// <summary>
		/// System packs never allow deletion, although replace and export remain available for
		/// them.
		/// </summary>
		private bool CanDeleteAvatars() => !IsSystem && SelectedAvatars.Any();

		private void ReplaceImage()
		{
			string fileName = ImageUtils.OpenDialogImageFile();

			if (string.IsNullOrEmpty(fileName))
				return;

			byte[] data = GetImageBytesFromFile(fileName);
			if (data == null)
				return;
			// CanReplaceImage allows this command only with exactly one selected item, so Single
			// finds it. Writing the new content back at the same index keeps the avatar's position
			// in the list.
			AvatarContent content = SelectedAvatars.Single();
			int index = Avatars.IndexOf(content);
			Avatars[index] = content.ReplaceImage(data);
		}

		private bool CanReplaceImage() => SelectedAvatars.Count == 1;

		private void ExportImages()
		{
			var dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() != DialogResult.OK)
				return;

			string folder = dialog.SelectedPath;

			// The exporter receives the names of the files already in the chosen folder; the
			// drag-and-drop path passes none.
			var exporter = new AvatarImageExporter(
				Directory.GetFiles(folder).Select(Path.GetFileName));

			ExportImages(SelectedAvatars, folder, exporter);
		}

		private bool CanExportImages() => SelectedAvatars.Any();

		/// <summary>
		/// Writes the avatars to the system temp folder and returns their full paths for a drag
		/// operation.
		/// </summary>
		public static string[] ExportImagesForDragAndDrop(IEnumerable<AvatarContent> avatars)
		{
			string folder = Path.GetTempPath();
			var exporter = new AvatarImageExporter();

			return ExportImages(avatars, folder, exporter);
		}

		private static string[] ExportImages(IEnumerable<AvatarContent> avatars, string folder,
			AvatarImageExporter exporter)
		{
			// Each unified file name is joined to the folder, and every image is saved there; the
			// keys are returned as the written paths.
			Dictionary<string, Image> filesPaths = exporter.UnifyFileNames(avatars)
				.ToDictionary(item => folder + '/' + item.FileName, item => item.Image);

			foreach (KeyValuePair<string, Image> file in filesPaths)
			{
				file.Value.Save(file.Key);
			}

			return filesPaths.Keys.ToArray();
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(Name):
					if (string.IsNullOrWhiteSpace(Name))
						yield return new ValidationError("Name can't be empty");

					break;
				case nameof(ArchiveDate):
					// An archive date is checked only while archiving is on, and it may equal the
					// publish date.
					if (IsArchive && ArchiveDate < PublishDate)
						yield return new ValidationError("Cannot be earlier than Publish date.");

					break;
			}
		}

		/// <summary>
		/// A system pack is saved with only its avatar list, so name and schedule edits are not
		/// sent for it.
		/// </summary>
		protected override Task Save() => IsSystem ? SaveSystem() : SaveStandard();

		private async Task SaveSystem()
		{
			pack.SetAvatars(Avatars);
			OnSave(await repository.SetSystem(pack));
		}

		private async Task SaveStandard()
		{
			var timeZone = TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
			// The archive date goes into the schedule only when IsArchive is set, and null
			// otherwise.
			var packSchedule = new AvatarsPackSchedule(PublishDate, IsArchive ? ArchiveDate : null, timeZone);
			if (IsCreateMode)
			{
				pack = new AvatarsPack(Name, packSchedule);
			}
			else
			{
				// If the user cancels the published-pack warning, the method returns without
				// calling OnSave.
				if (!ValidatePublishedPack())
					return;

				pack.Name = Name;
				pack.Schedule = packSchedule;
			}

			pack.SetAvatars(Avatars);
			var isSaved = await repository.SetStandard(pack);
			OnSave(isSaved);
		}

		/// <summary>
		/// For a published pack, the checks run in order and only the first warning that applies is
		/// shown. For example, a publish date moved to tomorrow warns about unpublishing even if
		/// avatars were also deleted. Returns true when the pack is not published, when no check
		/// applies, or when the user confirms.
		/// </summary>
		private bool ValidatePublishedPack()
		{
			if (pack.Status != AvatarsPackStatus.Published)
				return true;

			string warning;
			// "Now" is taken in the selected time zone, so both dates are compared as local times
			// of that zone.
			LocalDateTime zonedNow = TimeZoneViewModel.SelectedTimeZoneItem.ZonedNow.LocalDateTime;
			IEnumerable<BLBaseGUID> packedAvatarsIds = pack.Avatars.Select(avatar => avatar.Id);
			IEnumerable<BLBaseGUID> editedAvatarsIds = Avatars.Select(avatar => avatar.Id);
			if (PublishDate > zonedNow)
			{
				warning =
					"Publish date moved to the future. Pack will be unpublished.\n"
					+ "Players will get their previous avatars.\n"
					+ "Continue?";
			}
			else if (IsArchive && ArchiveDate <= zonedNow)
			{
				warning =
					"Archive date has already passed. Pack will be archived.\n"
					+ "Players will get their previous avatars.\n"
					+ "Continue?";
			}
			else if (packedAvatarsIds.Any(id => !editedAvatarsIds.Contains(id)))
			{
				warning = "Some avatars was deleted.\n"
					+ "Players will get their previous avatars.\n"
					+ "Continue?";
			}
			else
				return true;

			string confirmButton = Resources.SAVE;
			string dialogResult = MessageDialog.Show(
				warning,
				"Save avatars pack",
				MessageBoxIcon.Question,
				true,
				new[] { confirmButton, Resources.CANCEL },
				confirmButton);

			return dialogResult == confirmButton;
		}

		private void OpenWebDocPage()
		{
			// The system or the standard avatars documentation page is chosen by the pack kind.
			var location = IsSystem ? WebDocPages.DOCS_URL_SYSTEM_AVATARS : WebDocPages.DOCS_URL_STANDARD_AVATARS;
			location.Open(context.WebDocPageUrl);
		}
	}
}
