/*
 * Manages one view model per configured language, created by a subclass factory and kept in a
 * sorted list. One of them is marked as the default-language view model. Init or
 * AddLocalizedContent must run first, because it builds the list and stores the comparer that
 * later sorts reuse. After content is loaded, SortContentViewModels re-sorts the list, because the
 * order depends on which languages are filled. It can also move the default to the first filled
 * language. Validate relies on that default and on the IsFilled flags to decide whether the
 * default tab's fields are checked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
	internal abstract class ContentViewModel< T > : BaseValidateViewModel, IContentViewModel< T > where T : LocalizedContentViewModel
	{
		protected abstract T CreateLocalizedContentViewModel();

		/// <summary>
		/// Chains to the parameterless constructor so the selection command exists in both forms.
		/// Only this form supplies the session data Init reads.
		/// </summary>
		protected ContentViewModel( BLSessionData sessionData )
			: this()
		{
			this.sessionData = sessionData;
		}

		protected ContentViewModel()
		{
			SelectionChangedCommand = new DelegateCommand< T >( SelectLocalizedContentViewModel );
		}

		public ICommand SelectionChangedCommand
		{
			get;
		}

		/// <summary>
		/// Takes the language list and default code from the session data given to the constructor.
		/// </summary>
		public void Init()
		{
			var defaultLanguageCode = sessionData.Options.DefaultLanguageCode;
			AddLocalizedContent( sessionData.Languages, defaultLanguageCode );
		}

		/// <summary>
		/// If several languages match the default code, the last one becomes the default. If none
		/// match, this call leaves the default view model as it was.
		/// </summary>
		public void AddLocalizedContent( IReadOnlyList< Language > languages, LanguageCode defaultLanguageCode )
		{
			var viewModels = new ObservableCollection< T >();
			// Stored for SortContentViewModels, so the order rules stay those of this default
			// code.
			viewModelComparer = new LocalizedContentViewModelComparer( defaultLanguageCode );
			foreach( var language in languages )
			{
				var localizedContentViewModel = CreateLocalizedContentViewModel();
				if( language.Code == defaultLanguageCode )
				{
					DefaultLanguageLocalizedContentViewModel = localizedContentViewModel;
					localizedContentViewModel.SetLanguage( language, true );
				}
				else
				{
					localizedContentViewModel.SetLanguage( language, false );
				}
				viewModels.Add( localizedContentViewModel );
			}
			// The cast lets the shared LocalizedContentViewModel comparer order the typed items.
			LocalizedContentViewModels = viewModels.OrderBy( model => model as LocalizedContentViewModel, viewModelComparer ).ToList();
		}

		public IReadOnlyList< T > LocalizedContentViewModels
		{
			get { return localizedContentViewModels; }
			private set { SetPropertyValue( ref localizedContentViewModels, value ); }
		}

		public T DefaultLanguageLocalizedContentViewModel
		{
			get { return defaultLanguageLocalizedContentViewModel; }
			private set { SetPropertyValue( ref defaultLanguageLocalizedContentViewModel, value ); }
		}

		/// <summary>
		/// Needed after content changes, because the comparer puts filled languages ahead of empty
		/// ones.
		/// </summary>
		protected void SortContentViewModels()
		{
			LocalizedContentViewModels = new ObservableCollection< T >( LocalizedContentViewModels ).OrderBy( model => model as LocalizedContentViewModel, viewModelComparer ).ToList();
			if( IsFilledAtLeastOneLanguage )
			{
				// The list is already sorted, so this picks the default language if filled, else
				// English if filled, else the first filled code. Example: default D and English
				// are empty, and X is filled, so X becomes the default view model.
				DefaultLanguageLocalizedContentViewModel = GetFilledLocalizedContentViewModels().First();
			}
		}

		public bool IsFilledAtLeastOneLanguage
		{
			get { return LocalizedContentViewModels.Any( viewModel => viewModel.IsFilled ); }
		}

		protected IReadOnlyList< T > GetFilledLocalizedContentViewModels()
		{
			return LocalizedContentViewModels.Where( viewModel => viewModel.IsFilled ).ToList();
		}

		/// <summary>
		/// Receives the view model of the tab being left and clears its error flag. A null
		/// parameter is ignored.
		/// </summary>
		private static void SelectLocalizedContentViewModel( T oldSelectedViewModel )
		{
			if( oldSelectedViewModel != null )
			{
				oldSelectedViewModel.ShowErrorsInTab = false;
			}
		}

		/// <summary>
		/// Each content item must match an existing view model by language code. A missing one
		/// throws, and items applied before it stay applied.
		/// </summary>
		protected void SetContent< V >( IReadOnlyList< V > contents, Action< T, V > setLocalizedContent ) where V : LocalizedContent
		{
			foreach( var localizedContent in contents )
			{
				var languageCode = localizedContent.LanguageCode;
				var localizedContentViewModel = LocalizedContentViewModels.FirstOrDefault( contentViewModel => contentViewModel.LanguageCode == languageCode );
				if( localizedContentViewModel == null )
				{
					throw new TorsatraException( $"Cant find ViewModel for language: {languageCode}" );
				}
				setLocalizedContent( localizedContentViewModel, localizedContent );
			}
			SortContentViewModels();
		}

		/// <summary>
		/// Sets read-only on this object and every language view model in the list.
		/// </summary>
		public void SetReadonly( bool isReadonly )
		{
			IsReadOnly = isReadonly;
			foreach( var localizedContentViewModel in LocalizedContentViewModels )
			{
				localizedContentViewModel.SetReadonly( isReadonly );
			}
		}

		/// <summary>
		/// Relaxes or forces validation of the default tab before running the base check.
		/// </summary>
		public override bool Validate()
		{
			if( IsFilledAtLeastOneLanguage )
			{
				// Another language already has content, so an empty default tab must not fail
				// validation.
				if( !DefaultLanguageLocalizedContentViewModel.IsFilled )
				{
					DefaultLanguageLocalizedContentViewModel.SetCanValidate( false );
				}
			}
			else
			{
				// Nothing is filled, so the default tab is validated, which raises its
				// required-field errors.
				DefaultLanguageLocalizedContentViewModel.SetCanValidate( true );
			}
			return base.Validate();
		}

		private readonly BLSessionData                      sessionData;
		private          LocalizedContentViewModelComparer  viewModelComparer;
		private          IReadOnlyList< T >                 localizedContentViewModels;
		private          T                                  defaultLanguageLocalizedContentViewModel;
	}
}
