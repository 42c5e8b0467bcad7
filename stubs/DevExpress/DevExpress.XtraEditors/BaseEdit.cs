// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: holds <see cref="EditValue"/> and raises <see cref="EditValueChanging"/>
    /// (cancelable) and <see cref="EditValueChanged"/> when it changes. Its settings come from the repository
    /// item registered for <see cref="EditorTypeName"/>, else from <see cref="CreateRepositoryItem"/>.</summary>
    public class BaseEdit : BaseControl
    {
        private RepositoryItem properties;
        private BaseEditViewInfo viewInfo;
        private object editValue;

        public virtual string EditorTypeName => GetType().Name;

        /// <summary>The editor's settings.</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? CreateRepositoryItem();
                    properties.OwnerEdit = this;
                    OnPropertiesChanged();
                }
                return properties;
            }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>The editor's layout, made by its repository item.</summary>
        public BaseEditViewInfo ViewInfo
        {
            get
            {
                if (viewInfo == null) viewInfo = Properties.CreateViewInfo();
                viewInfo.EditValue = EditValue;
                viewInfo.DisplayText = Text;
                viewInfo.Appearance.Font = Font;
                viewInfo.CalcViewInfo(ClientRectangle);
                return viewInfo;
            }
        }

        public BaseEditViewInfo GetViewInfo()
        {
            return ViewInfo;
        }

        public IDXMenuManager MenuManager { get; set; }

        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        public bool IsModified { get; set; }

        public string ErrorText { get; set; }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add { Properties.CustomDisplayText += value; }
            remove { Properties.CustomDisplayText -= value; }
        }

        public event ConvertEditValueEventHandler ParseEditValue
        {
            add { Properties.ParseEditValue += value; }
            remove { Properties.ParseEditValue -= value; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                var changing = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, changing);
                if (changing.Cancel)
                {
                    OnEditValueChanged();
                    return;
                }
                OldEditValue = editValue;
                editValue = changing.NewValue;
                IsModified = true;
                OnEditValueChanged();
            }
        }

        /// <summary>Shows the new value and raises <see cref="EditValueChanged"/>.</summary>
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Validates the editor as leaving it would; true when the value is valid.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        /// <summary>Called by the repository item when one of its settings changed.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
        }

        /// <summary>The border of the editor (its properties' border style).</summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return Properties.BorderStyle; }
            set { Properties.BorderStyle = value; }
        }

        /// <summary>The edit value before its last change.</summary>
        public object OldEditValue { get; private set; }
    }
}
