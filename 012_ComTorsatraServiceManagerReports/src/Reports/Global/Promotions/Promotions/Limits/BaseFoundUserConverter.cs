/*
 * Edits a promotion limit that holds a list of users through a FindMultiUsersLimitControl, whose
 * view is driven by a FindMultiUsersPresenter. CreateControl builds the control and the presenter,
 * keeps the presenter in a field and preselects the stored users. SaveValue later reads the
 * presenter's selection back into AllowedUsers, so CreateControl must run first on the same
 * instance. SetValue does nothing because the stored users are applied when the control is
 * created. Validation goes through the view, and RemoveValidationProvider passes an empty message
 * instead of the required-value text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal abstract class BaseFoundUserConverter : IPromotionLimitConverter
	{
		protected PromotionBean bean;

		private FindMultiUsersPresenter findMultiUsersPresenter;

		protected abstract FindMultiUsersService FindMultiUsersService { get; }

		protected abstract IReadOnlyList<BLUser> AllowedUsers { get; set; }

		protected abstract bool UserTypeVisible { get; }

		protected abstract string ObjectType { get; }

		/// <summary>
		/// A null list and an empty list both count as no value.
		/// </summary>
		private bool HasValue()
		{
			if (AllowedUsers != null)
			{
				return AllowedUsers.Any();
			}
			return false;
		}

		Control IPromotionLimitConverter.CreateControl()
		{
			FindMultiUsersLimitControl findMultiUsersLimitControl = new FindMultiUsersLimitControl(ObjectType, UserTypeVisible);
			findMultiUsersPresenter = new FindMultiUsersPresenter(findMultiUsersLimitControl.FindMultiUserView, FindMultiUsersService);
			// Preselection happens only for a non-empty list, so a reset (null) limit opens with
			// nothing selected.
			if (AllowedUsers != null && AllowedUsers.Any())
			{
				findMultiUsersPresenter.Select(AllowedUsers.Select(user => new FoundUserRow(user)).ToList());
			}
			return findMultiUsersLimitControl;
		}

		bool IPromotionLimitConverter.HasValue()
		{
			return HasValue();
		}

		void IPromotionLimitConverter.SetBean(PromotionBean bean)
		{
			this.bean = bean;
		}

		void IPromotionLimitConverter.SetValue(Control control)
		{
		}

		void IPromotionLimitConverter.SaveValue(Control control)
		{
			// Needs the presenter created by CreateControl on this same instance; the control
			// argument is not read.
			AllowedUsers = findMultiUsersPresenter.SelectedUsers;
		}

		void IPromotionLimitConverter.ResetValue()
		{
			// Null, which HasValue reports as no value.
			AllowedUsers = null;
		}

		void IPromotionLimitConverter.SetValidationProvider(DXValidationProvider validationProvider, Control control)
		{
			GetView(control).SetValidationProvider(validationProvider, $"Please add {ObjectType}!");
		}

		void IPromotionLimitConverter.RemoveValidationProvider(DXValidationProvider validationProvider, Control control)
		{
			GetView(control).SetValidationProvider(validationProvider, string.Empty);
		}

		/// <summary>
		/// The control must be the FindMultiUsersLimitControl returned by CreateControl, or the
		/// cast throws InvalidCastException.
		/// </summary>
		private FindMultiUsersView GetView(Control control)
		{
			return ((FindMultiUsersLimitControl)control).FindMultiUserView;
		}
	}
}
