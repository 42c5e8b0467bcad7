/*
 * Small UI contracts, mostly selectors that hold a current choice or set of choices over keyed,
 * listed or grouped items. The rest mark validity, editing, read-only state, verification, typed
 * cloning and async loading. Every selector interface here except IGroupedMultiSelector extends
 * ICloneable, so a caller can copy a selection before editing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public interface IBaseSingleSelector : ICloneable
    {
        object SelectedId { get; set; }
    }

    public interface IBaseSingleSelector<T> : ICloneable
    {
        T SelectedId { get; set; }
    }

    public interface ISingleSelector : IBaseSingleSelector
    {
        IDictionary Dictionary { get; }
    }

    public interface ICustomItemSingleSelector : ICloneable
    {
        IReadOnlyList<object> Items { get; }

        object CustomItem { get; }

        object SelectedValue { get; set; }
    }

    public interface IGroupedSingleSelector : ICloneable
    {
        object SelectedItem { get; set; }

        /// <summary>
        /// Maps each group key to the items in that group.
        /// </summary>
        IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; }
    }

    public interface IBaseMultiSelector : ICloneable
    {
        /// <summary>
        /// The three-state selectors in this library return every item as a key/state pair here,
        /// not only the chosen ids, and their SetSelectedIds expects elements of that same pair
        /// type.
        /// </summary>
        IList GetSelectedIds();

        void SetSelectedIds(IEnumerable keys);

        /// <summary>
        /// In the three-state selectors this is true when no item has a state, which also holds
        /// when there are no items.
        /// </summary>
        bool IsSelectedAll();
    }

    public interface IBaseMultiSelector<T> : ICloneable
    {
        ICollection<T> GetSelectedIds();

        void SetSelectedIds(IReadOnlyList<T> keys);

        bool IsSelectedAll();
    }

    public interface IMultiSelector : IBaseMultiSelector
    {
        IDictionary Dictionary { get; }
    }

    public interface ICollectionMultiSelector : IBaseMultiSelector
    {
        IReadOnlyList<object> Items { get; }

        IReadOnlyList<object> SelectedItems { get; set; }
    }

    public interface IGroupedMultiSelector
    {
        IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; }

        IReadOnlyList<object> SelectedItems { get; set; }
    }

    public interface IValidity
    {
        /// <summary>
        /// Looks up validity data for one edit-mask key.
        /// </summary>
        ValidityData GetValidityData(EditMaskKeys key);
    }

    public interface IDictionaryItem
    {
        object Key { get; }

        object Value { get; }
    }

    public interface ISelectorValue
    {
        object Object { get; set; }
    }

    public interface ILinkValue
    {
        bool Showlink { get; }

        object Value { get; }
    }

    public interface IEditable
    {
        void SetChanged(bool stateChanged);
    }

    public interface IReportValue
    {
        object Value { get; }
    }

    public interface IFeatureAttribute
    {
        FeaturesSet FeaturesSet { get; }

        bool IsInvalid { get; }

        string InvalidMessage { get; }
    }

    public interface IReadOnlyControl
    {
        bool ReadOnly { get; set; }
    }

    public interface IBizObjectVerificator
    {
        ICollection<string> Verify();
    }

    /// <summary>
    /// Typed counterpart to ICloneable, returning T instead of object.
    /// </summary>
    public interface ICloneable<T>
    {
        T Clone();
    }

    public interface IAsyncLoader
    {
        Task<bool> Load();
    }
}
