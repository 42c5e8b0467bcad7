/*
 * Combines two single-value converters into one editor of an IPair, placing their controls side by
 * side in a PairEditorsControl. The setter sends the pair's From to the first converter and its To
 * to the second. Reading Value builds a pair from the editors' current values. An edit-value
 * change on the pair control is reported as this converter's own change.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public abstract class BaseRangeGUIConverter<V, T> : BaseGUIConverter<IPair, PairEditorsControl> where T : BaseEdit
    {
        #region Constructors

        /// <summary>
        /// Defaults isRange to true.
        /// </summary>
        protected BaseRangeGUIConverter(BaseEditGUIConverter<V, T> fromConverter,
            BaseEditGUIConverter<V, T> toConverter) : this(fromConverter, toConverter, true)
        {
        }

        protected BaseRangeGUIConverter(BaseEditGUIConverter<V, T> fromConverter,
            BaseEditGUIConverter<V, T> toConverter, bool isRange)
        {
            this.fromConverter = fromConverter;
            this.toConverter = toConverter;

            control = new PairEditorsControl(fromConverter.Control, toConverter.Control, isRange);

            control.EditValueChanged += control_EditValueChanged;
        }

        #endregion

        #region Public Properties

        public override IPair Value
        {
            get
            {
                // The result starts from a Clone of the pair last assigned, so the setter must run
                // before the getter; only From and To come from the editors.
                var res = (IPair)value.Clone();

                res.From = fromConverter.Value;
                res.To = toConverter.Value;

                return res;
            }
            set
            {
                this.value = value;

                // Each end is cast to V, so From and To must hold values of the inner converters'
                // type.
                fromConverter.Value = (V)value.From;
                toConverter.Value = (V)value.To;
            }
        }

        #endregion

        #region Public methods

        public override void SetTooltip(string tooltip)
        {
            // Both ends show the same tooltip.
            fromConverter.SetTooltip(tooltip);
            toConverter.SetTooltip(tooltip);
        }
        #endregion

        #region Private methods

        private void control_EditValueChanged(object sender, EventArgs args)
        {
            OnEditValueChanged();
        }

        #endregion

        #region Private Fields

        private readonly BaseEditGUIConverter<V, T> fromConverter;
        private readonly BaseEditGUIConverter<V, T> toConverter;

        private IPair value;

        #endregion
    }
}
