/*
 * Holds one editor per allowed link type and tracks which one is selected, so the user picks a
 * kind of link and edits it in the matching editor. Init must run first: it fills the editors and
 * selects Web, so Web has to be among the types. Validation is enabled only on the selected
 * editor, and all others are switched off whenever the selection or the flag changes.
 * SetInternalLink and CopyState first switch the selection to the link's kind and then pass the
 * data on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
	internal class InternalLinksSelectionViewModel : BaseViewModel, ICopyState<InternalLinksSelectionViewModel>
	{
		private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;
		private ObservableCollection<InternalLinkViewModel> internalLinksViewModels;
		private InternalLinkViewModel selectedInternalLinkViewModel;
		/// <summary>
		/// Remembers the last requested validation state so that a newly selected editor receives
		/// it.
		/// </summary>
		private bool canValidate;

		public InternalLinksSelectionViewModel(InternalLinkViewModelFactory internalLinkViewModelFactory)
		{
			this.internalLinkViewModelFactory = internalLinkViewModelFactory;
			InternalLinksViewModels = new ObservableCollection<InternalLinkViewModel>();
		}

		public ObservableCollection<InternalLinkViewModel> InternalLinksViewModels
		{
			get { return internalLinksViewModels; }
			private set { SetPropertyValue(ref internalLinksViewModels, value); }
		}

		public InternalLinkViewModel SelectedInternalLinkViewModel
		{
			get { return selectedInternalLinkViewModel; }
			set
			{
				// A null value is ignored, so once a selection is made it is kept. Validation is
				// reapplied only when SetPropertyValue reports a change.
				if (value != null && SetPropertyValue(ref selectedInternalLinkViewModel, value))
				{
					EnableValidationForSelectedInternalLink(canValidate);
				}
			}
		}

		public void SetCanValidate(bool canValidate)
		{
			this.canValidate = canValidate;
			EnableValidationForSelectedInternalLink(canValidate);
		}

		private void EnableValidationForSelectedInternalLink(bool canValidate)
		{
			foreach (var viewModel in InternalLinksViewModels)
			{
				viewModel.SetCanValidate(false);
			}

			// All editors are disabled first, so only the selected one ends up with canValidate.
			SelectedInternalLinkViewModel.SetCanValidate(canValidate);
		}

		private void SelectLinkViewModel(InternalLinkType linkType)
		{
			// Single throws if no editor, or more than one editor, has this type.
			SelectedInternalLinkViewModel = InternalLinksViewModels.Single(linkTypesViewModel => linkTypesViewModel.LinkType.Equals(linkType));
		}

		public void Init(IReadOnlyCollection<InternalLinkType> linkTypes)
		{
			foreach (var vm in internalLinkViewModelFactory.CreateViewModels(linkTypes))
			{
				InternalLinksViewModels.Add(vm);
			}

			// For example, types [Tournament, Web] create two editors, and Web is the one
			// selected.
			SelectLinkViewModel(InternalLinkType.Web);
		}

		public void SetData(InternalLinksData internalLinksData)
		{
			foreach (var linkViewModel in InternalLinksViewModels)
			{
				linkViewModel.SetData(internalLinksData);
			}
		}

		public void SetInternalLink(InternalLink link)
		{
			if (link == null)
			{
				throw new ArgumentNullException(nameof(link));
			}

			SelectLinkViewModel(link.LinkType);
			SelectedInternalLinkViewModel.SetLink(link);
		}

		public void CopyState(InternalLinksSelectionViewModel internalLinksSelectionViewModel)
		{
			var viewModel = internalLinksSelectionViewModel.SelectedInternalLinkViewModel;
			SelectLinkViewModel(viewModel.LinkType);
			// The source's selected editor must be of the same concrete type, because the subclass
			// casts it.
			SelectedInternalLinkViewModel.CopyState(viewModel);
		}
	}
}
