/*
 * Base view model for a keyed selection list. It holds the items, the selected item and the flags
 * for create, edit and view actions, and routes the Add, Edit and View commands to abstract
 * handlers. Selecting an item, directly or by key, also notifies IsNotNullSelectedItem. Validation
 * reports an empty selection unless AllowNullItem is set. Items starts null, so a subclass must
 * assign it before any lookup, SelectFirst or add.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{


    internal abstract class ComboBoxViewModel<T, V>: BaseValidateViewModel
          where V : ItemViewModel<T>
    {
        V selectedItem;
        ObservableCollection<V> items;

        bool createEnabled;
        bool editEnabled;
        bool viewEnabled;
        bool allowNullItem;


        protected ComboBoxViewModel()
        {
            AddCommand = new DelegateCommand(OnAdd);
            // Edit and View pass the V given as command parameter straight to their handlers.
            EditCommand = new DelegateCommand<V>(OnEdit);
            ViewCommand = new DelegateCommand<V>(OnView);
        }


        #region Commands
        public System.Windows.Input.ICommand AddCommand
        {
            get;
        }

        protected abstract void OnAdd();

        public System.Windows.Input.ICommand EditCommand
        {
            get;
        }

        protected abstract void OnEdit(V parameter);

        public System.Windows.Input.ICommand ViewCommand
        {
            get;

        }
        protected abstract void OnView(V parameter);

        #endregion


        public V SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // OnSelectedItem runs only when SetPropertyValue reports a change, so assigning
                // the current item again does nothing.
                if (SetPropertyValue(ref selectedItem, value, nameof(SelectedItem)))
                {
                    OnSelectedItem();
                }
            }
        }


        /// <summary>
        /// Overrides should call this base method, or bindings to IsNotNullSelectedItem stop
        /// updating.
        /// </summary>
        protected virtual void OnSelectedItem()
        {
            OnPropertyChanged(nameof(IsNotNullSelectedItem));
        }


        public ObservableCollection<V> Items
        {
            get
            {
                return items;
            }
            set
            {
                SetPropertyValue(ref items, value, nameof(Items));
            }
        }

        public bool CreateEnabled
        {
            get
            {
                return createEnabled;
            }
            set
            {
                SetPropertyValue(ref createEnabled, value, nameof(CreateEnabled));
            }
        }

        public bool EditEnabled
        {
            get
            {
                return editEnabled;
            }
            set
            {
                SetPropertyValue(ref editEnabled, value, nameof(EditEnabled));
            }
        }
        public bool ViewEnabled
        {
            get
            {
                return viewEnabled;
            }
            set
            {
                SetPropertyValue(ref viewEnabled, value, nameof(ViewEnabled));
            }
        }


        public bool AllowNullItem
        {
            get
            {
                return allowNullItem;
            }
            set
            {
                SetPropertyValue(ref allowNullItem, value, nameof(AllowNullItem));
            }
        }


        public bool IsNotNullSelectedItem
        {
            get
            {
                return SelectedItem != null;
            }
        }

        public T SelectedKey
        {
            get
            {
                // No selection gives default(T) instead of throwing.
                if (selectedItem == null)
                    return default;

                return selectedItem.Key;

            }
            set
            {
                // A null key clears the selection, and any other key must match exactly one item
                // or GetItem throws. For a value-type T the null test is never true, so default(T)
                // also goes through the lookup.
                SelectedItem = value != null ? GetItem(value) : null;

            }
        }

        public void SelectFirst()
        {
            // An empty list clears the selection.
            SelectedItem = Items.FirstOrDefault();
        }

        V GetItem(T key)
        {
            // SingleOrDefault throws if two items share the key. A key that is not present leads
            // to the TorsatraException below.
            var result = Items.SingleOrDefault(currentItem => currentItem.Key.Equals(key));

            if (result == null)
            {
                throw new TorsatraException($"Cant find item with key: {key}");
            }

            return result;
        }

        protected V UpdateItem(T key, string newValue)
        {
            // The item is changed in place, so it keeps its position in Items and stays selected
            // if it was selected.
            var currentItem = GetItem(key);
            currentItem.Value = newValue;
            return currentItem;
        }

        protected void UpdateItem(T key, string newValue, bool editable)
        {
            UpdateItem(key, newValue).Editable = editable;
           
           
        }

        protected void AddNewItem(V item, bool select=true)
        {
            // New items go at the end. With select left true, the new item becomes SelectedItem
            // and triggers OnSelectedItem.
            Items.Add(item);
           
            if (select)
                this.SelectedItem = item;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {

            // Only SelectedItem is checked; every other property yields no errors.
            if (propertyName == nameof(SelectedItem))
            {
                if (!AllowNullItem && SelectedItem == null)
                {
                    yield return new ValidationError("Value can't be empty", false);
                }
            }

        }
    }
}
