/*
 * Declares the contracts the business-logic layer shares with its callers. These cover view and
 * report objects that list property names and name the server they came from, collection items
 * keyed by BLBaseGUID, a navigation service that acts on lists of BLBase objects, a session
 * environment, and a family of summable values and money. TypeExtensions.IsSummable treats a type
 * as summable when it is or implements ISummableValue, ISummableValuesContainer or
 * ISummableValueObject, so a new kind of summable data needs one of those three.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Collections.Generic;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public interface IViewObject
    {
        string[] GetCommonTopProperties();
        string[] GetOrderProperties();
        string[] GetCommonBottomProperties();
        IServer Server { get; }
    }

    public interface IReportObject : IViewObject
    {
        string GetCaption();
    }

    public interface IFacedObject
    {
        string GetFaces();
    }

    public interface ICollectionItem
    {
        BLBaseGUID Guid { get; }

        string GetDescription();
    }
    public interface IPair : ICloneable
    {
        object From { get; set; }
        object To { get; set; }
        Type GetInnerType();
    }

    public interface IServer
    {
        string ServerName { get; }
        string Url { get; }
    }

    /// <summary>
    /// Members take the values 0 to 6 in declaration order, so inserting a member shifts the
    /// numbers of those after it.
    /// </summary>
    public enum ObjectStatus
    {
        Normal,
        Changed,
        Added,
        Deleted,
        ChangedProperties,
        StateUnknown,
        Error
    }

    public interface INodeInfo
    {
        string NodeInfo { get; }

        void CopyServerInfoToClipboard();
    }

    public interface ISessionEnvironment
    {
        IFormatProvider FormatProvider { get; }
        /// <summary>
        /// Orders ISummableValueKey instances, the same type that ISummableValue.Key returns.
        /// </summary>
        IComparer<ISummableValueKey> MoneyComparer { get; }
        bool EnableCopyAndExportData { get; }

        bool FacesAdminLoggedIn { get; }
    }

    public interface INavigationService
    {
        bool IsRootObject(ILinkValue value);

        void CallDefaultAction(IReadOnlyList<BLBase> objects);

        void OpenObjects(IReadOnlyList<BLBase> objects);

        void OpenExplorer(IReadOnlyList<BLBase> objects, PropertyDescriptor pdc);

        void OpenLink(IReadOnlyList<BLBase> objects, string linkKey);
    }

    /// <summary>
    /// Implementations must also satisfy ICloneable, IComparable and IFormattable, which this
    /// interface inherits.
    /// </summary>
    public interface IMoney : ICloneable, IComparable, IFormattable
    {
        IMoney Add(IMoney money);
        IComparable MoneyType { get; }
        bool IsZero { get; }
        string ToString(IFormatProvider provider);
        IMoney Clone(decimal value);

        decimal Value { get; }

    }

    public interface IMoneyExportFormatter
    {
        string FormatCurrencyCode(IMoney money);
        string FormatPocketCode(IMoney money);
    }
    /// <summary>
    /// Says which summable values can be combined; keys are compared with Equals.
    /// </summary>
    public interface ISummableValueKey
    {
    }

    public interface ISummableValue : IComparable, IFormattable
    {
        ISummableValueKey Key { get; }
        ISummableValue Add(ISummableValue value);
        ISummableValue Divide(int count);
    }

    public interface ISummableValueObject
    {
        ISummableValue SummableValue { get; }
    }

    public interface ISummableValuesContainer
    {
        IReadOnlyList<ISummableValue> Values { get; }
    }
}
