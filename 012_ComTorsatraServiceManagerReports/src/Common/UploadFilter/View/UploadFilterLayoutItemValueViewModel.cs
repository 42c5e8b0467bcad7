/*
 * Reads filter items from a file or from pasted text through ReadLinesService, validates them,
 * uploads them with UploadFilterDataService and keeps the returned FilterId in the shared
 * IUploadFilterData. State moves from Initial to ValidateAndLoadProcess, then to Uploaded,
 * ValidateError or back to Initial; DeleteProcess covers server deletion and DisableUpload covers
 * external locking. SetValue must run before most members, because they dereference
 * uploadFilterData. Uploaded items are also saved to a preference file keyed by PreferenceId,
 * which LoadData re-uploads later. LockedStateChanged tells listeners when editing is enabled or
 * disabled.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using System;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.IO;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View
{
	public abstract class UploadFilterLayoutItemValueViewModel : LayoutItemValueViewModel<IUploadFilterData>, ILockedStateLayoutItemValueViewModel, ILoadDataGuiConverter, IResetDataGuiConverter, IDisposable
	{
		private readonly PreferenceManager preferenceManager;
		private IUploadFilterData uploadFilterData;
		private readonly UploadFilterDataService uploadFilterDataService;
		private readonly ReadLinesService readLinesService;
		private readonly FirstInvalidItemNumberValidationRule firstInvalidItemNumberValidationRule;
		private UploadFilterDataState state;
		private string tooltip;
		private int itemsCount;
		/// <summary>
		/// Baseline FilterId taken in SetValue; RaiseValueChangedEvent compares the current
		/// FilterId against it.
		/// </summary>
		private BLBaseGUID oldFilterId;
		/// <summary>
		/// True while a preference file is being re-uploaded, which suppresses re-saving it and
		/// raising the value-changed event; OnUploadFilter and DeletePreference reset it.
		/// </summary>
		private bool loadingFromPreferences;
		/// <summary>
		/// A server-side filter exists for FilterId, so it must be deleted before it is replaced or
		/// cancelled.
		/// </summary>
		private bool filterLoaded;

		public event Action<ILayoutItemValueViewModel, bool> LockedStateChanged;
		public ICommand UploadFilterFromFileCommand { get; }
		public ICommand<string> UploadFilterFromTextCommand { get; }
		public ICommand CancelUploadingCommand { get; }
		public ICommand OpenDocLinkCommand { get; }

		protected UploadFilterLayoutItemValueViewModel
		(
			SimpleValueLayoutItemValueViewModel<object> valueViewModel,
			UploadFilterDataService uploadFilterDataService,
			ValidityData validityData,
			string caption
		)
		{
			preferenceManager = PreferenceManager.Instance;
			this.uploadFilterDataService = uploadFilterDataService;
			firstInvalidItemNumberValidationRule = new FirstInvalidItemNumberValidationRule();
			ValueViewModel = valueViewModel;
			ValueViewModel.ValueChanged += OnValueChanged;
			// The rule receives the first invalid line number in OnReadLinesCompleted and is
			// cleared by ClearErrors.
			ValueViewModel.AddValidationRules(nameof(SimpleValueLayoutItemValueViewModel<object>.Value), firstInvalidItemNumberValidationRule);

			// Each read line is checked by an EditMaskValidator built from validityData.
			readLinesService = new ReadLinesService(new EditMaskValidator(validityData, false));

			Caption = caption;

			// Only the file command has a CanExecute check (Initial or Uploaded); the text command
			// instead cancels any loaded filter itself.
			UploadFilterFromFileCommand = new AsyncCommand<string>(UploadFilterFromFile, CanUploadFilterFromFile);
			UploadFilterFromTextCommand = new AsyncCommand<string>(UploadFilterFromText);
			CancelUploadingCommand = new AsyncCommand(CancelUploading);
			OpenDocLinkCommand = new DelegateCommand(OpenDocLink);
			State = InitialState;
		}

		public string Caption { get; }
		public SimpleValueLayoutItemValueViewModel<object> ValueViewModel { get; }

		public string Tooltip
		{
			get => tooltip;
			private set => SetPropertyValue(ref tooltip, value);
		}

		public int ItemsCount
		{
			get => itemsCount;
			private set => SetPropertyValue(ref itemsCount, value);
		}

		public UploadFilterDataState State
		{
			get => state;
			private set => SetPropertyValue(ref state, value);
		}

		private object Value
		{
			get => ValueViewModel.GetValue();
			set => ValueViewModel.SetValue(value);
		}

		private BLBaseGUID FilterId
		{
			get => uploadFilterData.FilterId;
			set => uploadFilterData.FilterId = value;
		}

		private Guid? PreferenceId
		{
			get => uploadFilterData.PreferenceId;
			set => uploadFilterData.PreferenceId = value;
		}

		private ServerConnect Server => uploadFilterData.Server;

		private void ResetState()
		{
			State = InitialState;
			OnEditStateChanged(true);
		}

		private void ClearFilter()
		{
			filterLoaded = false;
			uploadFilterData.Clear();
			Tooltip = null;
			ItemsCount = default;
		}

		public bool UploadFilterEnabled => State != ValidateAndLoadProcess && State != DisableUpload;

		private bool CanUploadFilterFromFile(string filePath)
		{
			return State == InitialState || State == UploadedState;
		}

		private async Task UploadFilterFromFile(string filePath)
		{
			if (!CanUploadFilterFromFile(filePath))
			{
				return;
			}

			if (string.IsNullOrWhiteSpace(filePath))
			{
				return;
			}

			Tooltip = filePath;
			await UploadFilter(readLinesService.ReadFile(filePath));
		}

		private async Task UploadFilterFromText(string text)
		{
			// A loaded filter is cancelled before the text is checked, so even an empty or
			// single-line paste removes the previous filter and its preference file.
			if (filterLoaded)
			{
				await CancelUploading();
			}

			if (string.IsNullOrWhiteSpace(text))
			{
				return;
			}

			if (!ReadLinesService.IsMultilineText(text))
			{
				return;
			}

			Tooltip = "Pasted from clipboard";
			await UploadFilter(readLinesService.ReadText(text));
		}

		private async Task UploadFilter(Task<ReadLinesServiceResult> task)
		{
			// Editing stays locked until ResetState or a successful upload; a ValidateError result
			// leaves it locked until SetValue clears the error.
			OnEditStateChanged(false);

			ClearErrors();

			Value = null;
			State = ValidateAndLoadProcess;

			ReadLinesServiceResult result = null;
			// A faulted read task is turned into a result that carries the exception, and the
			// finally block always hands the result on.
			try
			{
				result = await task;
			}
			catch (Exception e)
			{
				result = new ReadLinesServiceResult(e);
			}
			finally
			{
				await OnReadLinesCompleted(result);
			}
		}

		private async Task OnReadLinesCompleted(ReadLinesServiceResult result)
		{
			// Outcomes in order: cancelled resets; an exception resets and is reported; an invalid
			// line sets ValidateError and marks Value invalid; zero items resets; otherwise the
			// items are uploaded.
			if (result.Canceled)
			{
				ResetState();
			}
			else if (result.Exception != null)
			{
				ResetState();
				MessageHelper.ProcessError(result.Exception);
			}
			else
			{
				firstInvalidItemNumberValidationRule.SetFirstInvalidItemNumber(result.FirstInvalidItemNumber);
				if (!firstInvalidItemNumberValidationRule.IsValid)
				{
					State = ValidateError;
					ValidateValue();
					RaiseValueChangedEvent();
				}
				else if (!result.Items.Any())
				{
					ResetState();
				}
				else
				{
					await UploadFilter(result.Items);
				}
			}
		}

		private void ValidateValue()
		{
			ValueViewModel.Validate(nameof(SimpleValueLayoutItemValueViewModel<object>.Value));
		}

		private async Task UploadFilter(IReadOnlyList<string> items)
		{
			// The earlier server filter is deleted and cleared locally before uploading, so
			// replacing a filter does not leave the old one behind.
			if (filterLoaded)
			{
				await DeleteFilterCall();
				ClearFilter();
			}

			CallResult<BLBaseGUID> uploadFilterDataResult = await uploadFilterDataService.UploadFilter(items, uploadFilterData.FilterType);
			OnUploadFilter(uploadFilterDataResult, items);
		}

		private void OnUploadFilter(CallResult<BLBaseGUID> uploadFilterDataResult, IReadOnlyList<string> items)
		{
			try
			{
				// A call that didn't load falls through to OnDeleteFilter, which clears the data
				// and returns to Initial.
				if (uploadFilterDataResult.IsLoaded)
				{
					FilterId = uploadFilterDataResult.Value;
					filterLoaded = true;
					ItemsCount = items.Count;
					State = UploadedState;
					if (!loadingFromPreferences)
					{
						SavePreference(items);
					}

					OnEditStateChanged(true);
				}
				else
				{
					OnDeleteFilter();
				}

				if (!loadingFromPreferences)
				{
					RaiseValueChangedEvent();
				}
			}
			finally
			{
				// The flag is cleared even if SavePreference throws, so the next ordinary upload
				// saves its preference.
				loadingFromPreferences = false;
			}
		}

		private void RaiseValueChangedEvent()
		{
			// The flag passed is true only when FilterId still equals the SetValue baseline and
			// the inner value is initial and valid; after a new upload, the new id makes it false.
			RaiseValueChangedEvent(Equals(FilterId, oldFilterId) && ValueViewModel.IsValueInitial && ValueViewModel.IsValid);
		}

		private void ClearErrors()
		{
			firstInvalidItemNumberValidationRule.Clear();
			ValidateValue();
		}

		private Task<bool> DeleteFilterCall()
		{
			return uploadFilterDataService.DeleteFilter(FilterId);
		}

		private async Task DeleteFilter()
		{
			await DeleteFilterCall();
			OnDeleteFilter();
		}

		private async Task CancelUploading()
		{
			// Abort any pending server call first. Reading is cancelled only while it is running,
			// and the preference file is deleted in every case, so LoadData cannot restore a
			// cancelled filter.
			uploadFilterDataService.AbortCall();
			ClearErrors();
			if (State == ValidateAndLoadProcess)
			{
				readLinesService.Cancel();
			}

			DeletePreference();

			if (filterLoaded)
			{
				// While the server delete runs, editing is locked in DeleteProcess; DeleteFilter
				// then clears the data and ResetState re-enables editing.
				OnEditStateChanged(false);
				State = UploadFilterDataState.DeleteProcess;
				await DeleteFilter();
			}
			else
			{
				OnDeleteFilter();
			}

			RaiseValueChangedEvent();
		}

		private void OnDeleteFilter()
		{
			ClearFilter();
			ResetState();
		}

		private void OpenDocLink()
		{
			WebDocPageUrl url = new WebDocPageUrl(Server.Url);
			WebDocPages.DOCS_URL_FILTER_FROM_FILE.Open(url);
		}

		private void OnEditStateChanged(bool enabled)
		{
			LockedStateChanged?.Invoke(this, enabled);
		}

		/// <summary>
		/// Passing false forces DisableUpload; passing true returns only DisableUpload to Initial
		/// and leaves every other state as it is.
		/// </summary>
		private void ChangeState(bool enabled)
		{
			if (enabled)
			{
				if (State == DisableUpload)
				{
					State = InitialState;
				}
			}
			else
			{
				State = DisableUpload;
			}
		}

		#region ILockedStateLayoutItemValueViewModel

		/// <summary>
		/// The getter reports whether a filter is loaded; the setter forwards to ChangeState.
		/// </summary>
		bool ILockedStateLayoutItemValueViewModel.Locked
		{
			get => filterLoaded;
			set => ChangeState(value);
		}

		#endregion

		private static UploadFilterDataState InitialState => UploadFilterDataState.Initial;
		private static UploadFilterDataState UploadedState => UploadFilterDataState.Uploaded;
		private static UploadFilterDataState DisableUpload => UploadFilterDataState.DisableUpload;
		private static UploadFilterDataState ValidateAndLoadProcess => UploadFilterDataState.ValidateAndLoadProcess;
		private static UploadFilterDataState ValidateError => UploadFilterDataState.ValidateError;

		public override IUploadFilterData GetValue()
		{
			// Copies the current inner value into the shared object and returns that same
			// instance.
			uploadFilterData.Value = Value;
			return uploadFilterData;
		}

		public override void SetValue(IUploadFilterData value)
		{
			// A validation error is cleared even when the same instance is passed again.
			if (State == ValidateError)
			{
				ClearErrors();
				ResetState();
			}

			if (ReferenceEquals(uploadFilterData, value))
			{
				return;
			}

			// Detach from the previous server's SessionClosed before switching objects.
			UnsubscribeOnFilterReset();

			State = InitialState;

			uploadFilterData = value;
			oldFilterId = (BLBaseGUID) uploadFilterData.FilterId?.Clone();
			Value = uploadFilterData.Value;

			Server.SessionClosed += OnSessionClosed;
		}

		private void OnSessionClosed(ServerConnect serverConnect)
		{
			// When the session closes, pending calls are aborted and local state is reset without
			// a server delete.
			uploadFilterDataService.AbortCall();
			OnDeleteFilter();
		}

		private void OnValueChanged(ILayoutItemValueViewModel layoutItemValueViewModel, bool changed)
		{
			RaiseValueChangedEvent();
		}

		private void UnsubscribeOnFilterReset()
		{
			if (uploadFilterData == null)
			{
				return;
			}

			Server.SessionClosed -= OnSessionClosed;
		}

		public void Dispose()
		{
			UnsubscribeOnFilterReset();
		}

		async Task ILoadDataGuiConverter.LoadData()
		{
			if (uploadFilterData == null)
			{
				return;
			}

			// Nothing to restore without a saved preference, or when a filter is already loaded; a
			// missing file also drops PreferenceId.
			if (PreferenceId is null || filterLoaded)
			{
				return;
			}

			string filePath = preferenceManager.GetUploadFilterFileName(PreferenceId, Server);
			if (!File.Exists(filePath))
			{
				PreferenceId = null;
				return;
			}

			// With no FilterId the file is restored quietly; with one, both ids are dropped and
			// the file is uploaded as a fresh upload that saves a new preference. Either way,
			// UploadFilterFromFile skips the upload unless State is Initial or Uploaded.
			if (FilterId is null)
			{
				loadingFromPreferences = true;
			}
			else
			{
				loadingFromPreferences = false;
				PreferenceId = null;
				FilterId = null;
			}
			
			await UploadFilterFromFile(filePath);
		}

		async Task IResetDataGuiConverter.ResetData()
		{
			// The preference is removed and pending calls are aborted; a server delete happens
			// only if a filter is loaded.
			DeletePreference();
			uploadFilterDataService.AbortCall();
			if (filterLoaded)
			{
				await DeleteFilter();
			}
		}

		private void SavePreference(IReadOnlyList<string> items)
		{
			// An existing PreferenceId is reused, so re-uploads overwrite the same file; a new
			// Guid is created only the first time.
			if (PreferenceId is null)
			{
				PreferenceId = Guid.NewGuid();
			}
			
			preferenceManager.SaveUploadFilterFile(items, PreferenceId.Value, Server);
		}

		private void DeletePreference()
		{
			// Also ends any preference restore, so a later upload saves normally.
			loadingFromPreferences = false;
			if (PreferenceId is null)
			{
				return;
			}
			
			preferenceManager.DeleteUploadFilterFile(PreferenceId.Value, Server);
			PreferenceId = null;
		}
	}
}
