// Stand-in for the DevExpress type DevExpress.Xpf.Editors.LookUpEditBase (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>An editor choosing among the items of <see cref="ItemsSource"/>.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(LookUpEditBase),
                new PropertyMetadata(null, (d, e) => ((LookUpEditBase)d).ItemsSourceChanged?.Invoke(d, new ItemsSourceChangedEventArgs(e.OldValue, e.NewValue))));

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(LookUpEditBase));

        /// <summary>
        /// DisplayMember and ValueMember are only stored here, and SelectedItems is never filled
        /// from the edit value, unlike DevExpress, where these choose the shown text and value.
        /// </summary>
        public static readonly DependencyProperty ValueMemberProperty =
            DependencyProperty.Register(nameof(ValueMember), typeof(string), typeof(LookUpEditBase));

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public event ItemsSourceChangedEventHandler ItemsSourceChanged;
    }
}
