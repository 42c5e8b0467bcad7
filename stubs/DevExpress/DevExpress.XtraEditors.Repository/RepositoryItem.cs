// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItem (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by the editor and the grids' in-place editors.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int updateCount;

        /// <summary>The editor these settings belong to, or null for a grid's in-place editor.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public virtual string EditorTypeName => GetType().Name.StartsWith("RepositoryItem") ? GetType().Name.Substring("RepositoryItem".Length) : GetType().Name;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public string Name { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public BorderStyles BorderStyle { get; set; }

        public bool AllowFocused { get; set; } = true;

        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool AutoHeight { get; set; } = true;

        public string NullText { get; set; } = string.Empty;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>Settings kept by key, such as the combo popup size.</summary>
        protected internal System.Collections.IDictionary PropertyStore { get; } = new System.Collections.Hashtable();

        public event EventHandler EditValueChanged;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event ConvertEditValueEventHandler ParseEditValue;

        internal void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            ParseEditValue?.Invoke(sender, e);
        }

        /// <summary>The text shown for <paramref name="value"/>: the display format's text, or the null text.</summary>
        public virtual string GetDisplayText(object value)
        {
            var text = value == null || value is DBNull ? NullText : DisplayFormat.GetDisplayText(value);
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>Copies the settings of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            readOnly = item.readOnly;
            BorderStyle = item.BorderStyle;
            AllowFocused = item.AllowFocused;
            AllowHtmlDraw = item.AllowHtmlDraw;
            AutoHeight = item.AutoHeight;
            NullText = item.NullText;
            DisplayFormat.FormatType = item.DisplayFormat.FormatType;
            DisplayFormat.FormatString = item.DisplayFormat.FormatString;
            EditFormat.FormatType = item.EditFormat.FormatType;
            EditFormat.FormatString = item.EditFormat.FormatString;
            OnPropertiesChanged();
        }

        /// <summary>The view info registered for <see cref="EditorTypeName"/>.</summary>
        public virtual BaseEditViewInfo CreateViewInfo()
        {
            return EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateViewInfo(this) ?? new BaseEditViewInfo(this);
        }

        /// <summary>The painter registered for <see cref="EditorTypeName"/>.</summary>
        public virtual BaseEditPainter CreatePainter()
        {
            return EditorRegistrationInfo.Default.Editors[EditorTypeName]?.Painter ?? new BaseEditPainter();
        }

        /// <summary>Lets the owning editor show a changed setting, unless between BeginUpdate and EndUpdate.</summary>
        protected void OnPropertiesChanged()
        {
            if (updateCount == 0) OwnerEdit?.OnPropertiesChanged();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnPropertiesChanged();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }
}
