// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditorButtonCollection (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The buttons of a button editor; <see cref="CollectionChanged"/> tells the editor to show them again.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons) Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnButtonChanged;
            OnButtonChanged(item, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnButtonChanged;
            base.RemoveItem(index);
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var button in this) button.Changed -= OnButtonChanged;
            base.ClearItems();
            OnButtonChanged(this, EventArgs.Empty);
        }

        private void OnButtonChanged(object sender, EventArgs e)
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
