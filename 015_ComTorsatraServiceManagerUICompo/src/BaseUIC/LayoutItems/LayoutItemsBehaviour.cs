/*
 * Builds the children of a DevExpress LayoutControl from a collection of layout item view models
 * each time the ItemsSource property is assigned. A change clears the existing children. Each
 * top-level entry then becomes either a LayoutGroup holding one LayoutItem per inner item, or a
 * single LayoutItem. The two Style properties are read only when elements are created, so changing
 * them later does not restyle elements already built.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Items;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.LayoutControl;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems
{
    public sealed class LayoutItemsBehaviour : Behavior<LayoutControl>
    {
        /// <summary>
        /// Registered as attached, but the change callback casts the owner to LayoutItemsBehaviour,
        /// so the value is expected on a behaviour instance; only assigning a new collection
        /// rebuilds the layout, since no collection-change handler is attached here.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.RegisterAttached("ItemsSource", typeof(ObservableCollection<BaseLayoutItemViewModel>), typeof(LayoutItemsBehaviour), new PropertyMetadata(null, OnPropertyChanged));

        public Style LayoutGroupStyle { get; set; }

        public Style LayoutItemStyle { get; set; }

        private static void OnPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            ((LayoutItemsBehaviour)dependencyObject).OnItemsSourcePropertyChanged(dependencyObject, eventArgs);
        }

        public static void SetItemsSource(DependencyObject dependencyObject, ObservableCollection<BaseLayoutItemViewModel> value)
        {
            dependencyObject.SetValue(ItemsSourceProperty, value);
        }

        public static ObservableCollection<BaseLayoutItemViewModel> GetItemsSource(DependencyObject dependencyObject)
        {
            return (ObservableCollection<BaseLayoutItemViewModel>)dependencyObject.GetValue(ItemsSourceProperty);
        }

        private void OnItemsSourcePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                // Children are removed only when a previous collection existed, so assigning null
                // after a collection leaves the control empty.
                AssociatedObject.Children.Clear();
            }

            if (e.NewValue is not ObservableCollection<BaseLayoutItemViewModel> source)
            {
                return;
            }

            if (source.Any())
            {
                AddItems(AssociatedObject, source);
            }
        }

        private void AddItems(LayoutControl layoutControl, IReadOnlyList<BaseLayoutItemViewModel> items)
        {
            foreach (var item in items)
            {
                layoutControl.Children.Add(CreateItem(item));
            }
        }

        private UIElement CreateItem(BaseLayoutItemViewModel baseItemViewModel)
        {
            // A group becomes one LayoutGroup whose children are built from its Items, so nesting
            // is one level deep; any type other than a group or a LayoutItemViewModel throws
            // ArgumentOutOfRangeException.
            if (baseItemViewModel is GroupLayoutItemViewModel group)
            {
                var newGroup = new LayoutGroup
                {
                    DataContext = group,
                    Style = LayoutGroupStyle
                };

                foreach (var item in group.Items)
                {
                    newGroup.Children.Add(CreateLayoutItem(item));
                }

                return newGroup;
            }

            if (baseItemViewModel is LayoutItemViewModel layoutItemBaseViewModel)
            {
                return CreateLayoutItem(layoutItemBaseViewModel);
            }

            throw new ArgumentOutOfRangeException(nameof(baseItemViewModel));
        }

        private LayoutItem CreateLayoutItem(LayoutItemViewModel layoutItemViewModel)
        {
            // The value view model is the ContentControl's content, so WPF picks the visual
            // through a data template matching its type, while DataContext binds the LayoutItem to
            // the item view model.
            var contentControl = new ContentControl
            {
                Content = layoutItemViewModel.ValueViewModel
            };

            return new LayoutItem
            {
                DataContext = layoutItemViewModel,
                Style = LayoutItemStyle,
                Content = contentControl
            };
        }
    }
}
