/*
 * Abstract base for the editors of type-specific contest parameters. Each subclass supplies Save,
 * which builds the parameters object, and a documentation link. The other hooks are empty or
 * minimal defaults that subclasses override.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters
{
    internal abstract class ContestParametersViewModel : BaseValidateViewModel
    {
        public abstract ContestSettingParameters Save();

        private bool isEditMode;

        public abstract WebDocPage DocLink { get; }

        public bool IsEditMode
        {
            get => this.isEditMode;
            set => this.SetPropertyValue(ref this.isEditMode, value);
        }

        public virtual void Init(ContestSettingBean bean)
        {
            // Edit mode is true only for the Edit operation type.
            this.IsEditMode = bean.OperationType == OperationType.Edit;
        }

        public virtual void SetDefault(ContestSettingBean bean) { }

        public virtual void SetData(ContestEditorConfig contestEditorConfig) { }

        public virtual void SetParameters(ContestSettingParameters contestSettingParameters) { }

        public virtual void SetReadOnly()
        {
            this.IsReadOnly = true;
        }

        /// <summary>
        /// Subclasses override this to report that registration-required cannot be enabled for
        /// their contest type.
        /// </summary>
        public virtual bool RegistrationRequiredEnabled => true;
    }
}
