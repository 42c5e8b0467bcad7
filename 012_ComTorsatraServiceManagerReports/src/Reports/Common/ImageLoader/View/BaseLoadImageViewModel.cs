using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using CSharpFunctionalExtensions;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
	/// <summary>
	/// Responsible for loading images from some url.
	/// </summary>
	public abstract class BaseLoadImageViewModel : BaseValidateViewModel 
	{
		/// <summary>
		/// Sends SourceUrlChangedMessage to subscribers.
		/// </summary>
		private readonly IMessenger messenger;
		private readonly UrlValidator urlValidator;
		private Uri serverUrl;
		private string sourceUrl;
		private byte[] image;
		private bool isIsError;
		private string errorString;
		private bool canValidate;

		protected BaseLoadImageViewModel(IMessenger messenger)
		{
			this.messenger = messenger;
			this.urlValidator = new UrlValidator();
			LoadImageCommand = new AsyncCommand(LoadImage);
		}

		public IAsyncCommand LoadImageCommand { get; set; }

		/// <summary>
		/// Clears the previous error and image, then validates SourceUrl even when validation is
		/// switched off.
		/// </summary>
		private async Task LoadImage()
		{
			Reset();
			if (!ValidateIgnoreCanValidateFlag())
			{
				return;
			}

			if (SourceUrl == null)
			{
				throw new ArgumentNullException(nameof(SourceUrl));
			}

			// Relative SourceUrl is resolved against the server URI set by Init.
			var result = await ImageLoader.LoadImage(serverUrl.SetServerUriToRelativeUri(SourceUrl));
			if (result.IsFailure)
			{
				IsError = true;
				ErrorString = result.Error;
				return;
			}

			// The subclass is handed only successful results.
			LoadImage(result);
		}

		/// <summary>
		/// Changing data in this properties directly affects on loading image via LoadImageCommand.Execute
		/// </summary>
		public string SourceUrl
		{
			get => sourceUrl;
			set
			{
				// The message is sent only when SetPropertyValue reports a change.
				if (SetPropertyValue(ref sourceUrl, value))
				{
					messenger.Send(new SourceUrlChangedMessage(SourceUrl), this);
				}
			}
		}

		/// <summary>
		/// Same as SourceUrl, but executes image loading
		/// </summary>
		public void SetSourceUrl(string sourceUrl)
		{
			SourceUrl = sourceUrl;
			// Loading runs through the command, so it follows the same validation as a
			// user-started load.
			LoadImageCommand.Execute(null);
		}

		/// <summary>
		/// Result of loading image only if succeed
		/// </summary>
		public byte[] Image
		{
			get => image;
			protected set => SetPropertyValue(ref image, value);
		}

		public bool IsError
		{
			get => isIsError;
			set => SetPropertyValue(ref isIsError, value);
		}

		public string ErrorString
		{
			get => errorString;
			set => SetPropertyValue(ref errorString, value);
		}

		/// <summary>
		/// If url contains relative path we can use it as path from common url
		/// </summary>
		public void Init(string serverUrl)
		{
			this.serverUrl = new Uri(serverUrl);
		}

		protected abstract void LoadImage(Result<byte[]> result);

		private void Reset()
		{
			IsError = false;
			Image = null;
		}

		private bool ValidateIgnoreCanValidateFlag()
		{
			// The caller's flag is restored in finally even if Validate throws.
			var canValidate = this.canValidate;
			this.canValidate = true;
			try
			{
				return Validate();
			}
			finally
			{
				this.canValidate = canValidate;
			}
		}

		/// <summary>
		/// Use it when loading from URL is not needed, for example because we use path from disk
		/// </summary>
		public void SetCanValidate(bool canValidate)
		{
			this.canValidate = canValidate;
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			// While validation is off, SourceUrl never reports errors.
			if (!canValidate)
			{
				yield break;
			}
			if (propertyName == nameof(SourceUrl))
			{
				// Null or whitespace gives "URL cant be empty"; other text must pass UrlValidator.
				if (!String.IsNullOrWhiteSpace(SourceUrl))
				{
					if (!urlValidator.Validate(SourceUrl))
					{
						yield return new ValidationError("URL is invalid");
					}
				}
				else
				{
					yield return new ValidationError("URL cant be empty");
				}
			}
		}
	}
}
