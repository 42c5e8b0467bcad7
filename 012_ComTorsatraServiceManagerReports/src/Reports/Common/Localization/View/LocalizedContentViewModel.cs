/*
 * Base view model for one language tab. It holds the tab's code, name and default flag, a filled
 * flag that switches validation on or off, and a flag telling the tab to show errors. SetLanguage
 * must run before use, because summary error texts depend on IsDefault and LanguageCode.
 * Subclasses set IsFilled from their own content and may supply summary errors.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
	internal abstract class LocalizedContentViewModel : BaseValidateViewModel
	{
		public LanguageCode LanguageCode
		{
			get; private set;
		}

		public string LanguageName
		{
			get; private set;
		}

		public bool IsFilled
		{
			get { return isFilled; }
			protected set
			{
				// Only an actual change updates CanValidate, so an empty tab stops being validated
				// and a filled one starts.
				if( SetPropertyValue( ref isFilled, value ) )
				{
					SetCanValidate( IsFilled );
				}
			}
		}

		public bool ShowErrorsInTab
		{
			get { return showErrorsInTab; }
			set { SetPropertyValue( ref showErrorsInTab, value ); }
		}

		protected bool IsDefault
		{
			get; set;
		}

		public ValidationErrors SummaryErrors
		{
			get; private set;
		}

		protected bool CanValidate
		{
			get; private set;
		}

		public void SetLanguage( Language language, bool isDefaultLanguage )
		{
			LanguageCode     = language.Code;
			LanguageName     = language.Name;
			// IsDefault must be set before the summary errors are built, because their wording
			// reads it.
			IsDefault        = isDefaultLanguage;
			var validationErrors = GetSummaryValidationErrors();
			if( validationErrors != null )
			{
				// The base GetSummaryValidationErrors returns null, so SummaryErrors is set only
				// when a subclass returns errors.
				SummaryErrors = new ValidationErrors( validationErrors.ToList() );
			}
		}

		public virtual void SetReadonly( bool isReadonly )
		{
			IsReadOnly = isReadonly;
		}

		public virtual void SetCanValidate( bool canValidate )
		{
			CanValidate = canValidate;
		}

		protected virtual IEnumerable< ValidationError > GetSummaryValidationErrors()
		{
			return null;
		}

		protected ValidationError GetSummaryValidationError( string name )
		{
			return new ValidationError( GetSummaryValidationString( name ), false );
		}

		private string GetSummaryValidationString( string name )
		{
			// The default tab's message asks for at least one language. Other tabs name their own
			// code. Example: name Title on a non-default tab gives "Title must be set for "
			// followed by that code's string form.
			var languageName = IsDefault ? "at least one language" : (string)LanguageCode;
			return $"{name} must be set for {languageName}";
		}

		public override bool Validate()
		{
			var isValid = base.Validate();
			// Marks the tab as having errors whenever its validation fails.
			ShowErrorsInTab = !isValid;
			return isValid;
		}

		private bool isFilled;
		private bool showErrorsInTab;
	}
}
