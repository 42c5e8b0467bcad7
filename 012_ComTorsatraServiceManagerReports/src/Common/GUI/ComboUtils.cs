/*
 * Turns entity lists and key/text dictionaries into ObservableCollections of item view models for
 * WPF binding. Each element is built with both constructor flags set to true, which
 * GuidItemViewModel names editable and enabled, and its other flags are left at their defaults.
 * Several overloads do the same job for IDictionary, IReadOnlyDictionary, Dictionary and
 * GUIDDictionary. The concrete types forward to the IDictionary overload, so that a call with a
 * type implementing both interfaces still compiles.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal static class ComboUtils
    {
        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels<T>(this IReadOnlyList<T> entityItems)
            where T : BLEntityItem
        {
            // A null list gives an empty collection instead of throwing. The dictionary overloads
            // below have no such check, and Select throws on a null source.
            if (entityItems == null)
                return new ObservableCollection<GuidItemViewModel>();

            return new ObservableCollection<GuidItemViewModel>(
                entityItems.Select(structure => new GuidItemViewModel(structure.Guid, structure.Name, true, true)));
        }

        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(
            this IDictionary<BLBaseGUID, string> dictionary)
        {
            return
                new ObservableCollection<GuidItemViewModel>(
                    dictionary.Select(pair => new GuidItemViewModel(pair.Key, pair.Value, true, true)));
        }

        /// <summary>
        /// A Dictionary or GUIDDictionary is both an IDictionary and an IReadOnlyDictionary; it takes
        /// the IDictionary way.
        /// </summary>
        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(this Dictionary<BLBaseGUID, string> dictionary)
        {
            return GetGuidItemViewModels((IDictionary<BLBaseGUID, string>)dictionary);
        }

        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(this GUIDDictionary dictionary)
        {
            // The cast chooses the IDictionary overload, for the same reason as the Dictionary
            // overload above.
            return GetGuidItemViewModels((IDictionary<BLBaseGUID, string>)dictionary);
        }

        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(
            this IReadOnlyDictionary<BLBaseGUID, string> dictionary)
        {
            return
                new ObservableCollection<GuidItemViewModel>(
                    dictionary.Select(pair => new GuidItemViewModel(pair.Key, pair.Value, true, true)));
        }

        public static ObservableCollection<ItemViewModel<T>> GetItemViewModels<T>(this IDictionary<T, string> dictionary)
        {
            // A generic counterpart of the GUID overloads, for any key type, producing plain
            // ItemViewModel<T> elements.
            return new ObservableCollection<ItemViewModel<T>>(
                dictionary.Select(pair => new ItemViewModel<T>(pair.Key, pair.Value, true, true)));
        }

        public static ObservableCollection<ItemViewModel<T>> GetItemViewModels<T>(this Dictionary<T, string> dictionary)
        {
            return GetItemViewModels((IDictionary<T, string>)dictionary);
        }

        public static ObservableCollection<ItemViewModel<T>> GetItemViewModels<T>(
            this IReadOnlyDictionary<T, string> dictionary)
        {
            return new ObservableCollection<ItemViewModel<T>>(dictionary.Select(pair =>
                new ItemViewModel<T>(pair.Key, pair.Value, true, true)));
        }
    }
}
