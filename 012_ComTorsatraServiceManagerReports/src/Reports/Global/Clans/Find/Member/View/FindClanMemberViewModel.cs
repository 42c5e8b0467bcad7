/*
 * Lets the user pick a single clan member from search results. The base FindSingleObjectViewModel
 * runs searches through FindClanMemberService and wraps each found row with CreateItemViewModel.
 * ValidateProperty adds one rule to the base checks: the filter mask field stays invalid until an
 * item is selected.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.View
{
	internal class FindClanMemberViewModel : FindSingleObjectViewModel<FoundClanMember, FoundClanMemberViewModel>
	{
		public FindClanMemberViewModel(FindClanMemberService service, IMessenger messenger) :
			base(service, messenger)
		{
		}

		protected override FoundClanMemberViewModel CreateItemViewModel(FoundClanMember row)
		{
			return new FoundClanMemberViewModel(row);
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			// While CanValidate is false, nothing is yielded at all, including the base class's
			// errors.
			if (!CanValidate)
			{
				yield break;
			}

			var errors = base.ValidateProperty(propertyName);
			foreach (var error in errors)
			{
				yield return error;
			}

			// The missing-selection error is tied to FilterMask rather than to SelectedItem, so it
			// is raised whenever FilterMask is validated and nothing is selected.
			if (propertyName == nameof(FilterMask) &&
			    SelectedItem == null)
			{
				yield return new ValidationError("Please select clan member", false);
			}
		}
	}

	internal class FoundClanMemberViewModel : BaseViewModel
	{
		/// <summary>
		/// Copies the member's values once, so the row shows what the search returned.
		/// </summary>
		public FoundClanMemberViewModel(FoundClanMember member)
		{
			Id = member.Id;
			ShortId = member.ShortId;
			Login = member.Login;
			Balance = member.Balance;
		}
		public BLBaseGUID Id { get; }
		public int ShortId { get; }
		public string Login { get; }
		public Money Balance { get; }
	}
}
