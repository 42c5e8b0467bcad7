/*
 * Generic base that wraps a typed editor T in a PromotionLimitControl, which holds a caption and a
 * delete link. Each explicit interface member unwraps that wrapper and forwards to a typed
 * abstract method, so subclasses deal only with T. SetBean must be called before any member that
 * reads Promotion, because bean stays null until then.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal abstract class BasePromotionLimitConverter<T> : IPromotionLimitConverter where T : Control
	{
		protected PromotionBean bean;

		protected BLPromotion Promotion => bean.Promotion;

		/// <summary>
		/// The control passed in must be the PromotionLimitControl made by CreateControl, and its
		/// inner editor must be a T; otherwise a cast throws.
		/// </summary>
		private T GetControl(Control control) => (T)((PromotionLimitControl)control).Control;

		Control IPromotionLimitConverter.CreateControl() => new PromotionLimitControl(CreateControl());
		bool IPromotionLimitConverter.HasValue() => HasValue();
		void IPromotionLimitConverter.SetBean(PromotionBean bean) => this.bean = bean;
		void IPromotionLimitConverter.SetValue(Control control) => SetValue(GetControl(control));
		void IPromotionLimitConverter.SaveValue(Control control) => SaveValue(GetControl(control));
		void IPromotionLimitConverter.ResetValue() => ResetValue();
		void IPromotionLimitConverter.SetValidationProvider(DXValidationProvider validationProvider, Control control) => SetValidationProvider(validationProvider, GetControl(control));
		/// <summary>
		/// Removal is the same for every subclass: a null rule is set on the inner editor.
		/// </summary>
		void IPromotionLimitConverter.RemoveValidationProvider(DXValidationProvider validationProvider, Control control) => validationProvider.SetValidationRule(GetControl(control), null);
		protected abstract T CreateControl();
		protected abstract void SetValue(T control);
		protected abstract void SaveValue(T control);
		protected abstract bool HasValue();
		protected abstract void ResetValue();
		protected abstract void SetValidationProvider(DXValidationProvider validationProvider, T control);
	}
}
