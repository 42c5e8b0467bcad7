/*
 * Base classes for report objects and report filters. BLReportBase looks up session data,
 * constants, options and dictionaries for its Server in shared caches on every access. It shows
 * its Guid in long or short form, chosen by a feature flag that the server-taking constructors
 * read. BLReportBaseEditable lets a subclass fill a transport object, then stamps that object with
 * the Guid. BLReportBaseFilter keeps its state in private instance fields found by reflection. One
 * set of type checks over those fields drives initialization, serialization, deserialization,
 * copying, default checks and disposal, so every field type must fit a branch in each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public abstract class BLReportBase : BLBase, IReportObject, IViewObject, IExplorable
    {
        /// <summary>
        /// Set only by the server-taking constructors, from SphFeatureEnabled.
        /// </summary>
        private readonly bool showLongGuid;

        /// <summary>
        /// Does not read the feature flag, so showLongGuid stays false and GuidString gives the
        /// short form.
        /// </summary>
        protected BLReportBase()
        {
        }

        protected BLReportBase(IServer server)
            : base(server)
        {
            this.showLongGuid = SphFeatureEnabled();
        }

        protected BLReportBase(TBaseTransportObject transport, IServer server)
            : base(transport, server)
        {
            this.showLongGuid = SphFeatureEnabled();
        }

        /// <summary>
        /// Null when the session cache has no entry for this Server. Constants,
        /// ServerFormatProvider and Options then also return null through their null-conditional
        /// access.
        /// </summary>
        public BLSessionData SessionData => !SessionDataCache.Instance.ContainsServer(this.Server)
            ? null
            : SessionDataCache.Instance[this.Server];

        public BLConstants Constants => this.SessionData?.Constants;

        public ServerFormatProvider ServerFormatProvider => this.SessionData?.ServerFormatProvider;

        public BLOptions Options => this.SessionData?.Options;

        public ServerDictionaries ServerDictionaries => AllDictionaries.Instance.GetDictionaries(this.Server);

        public FeatureManager FeatureManager => FeatureManager.Instance;

        /// <summary>
        /// Asks the shared FeatureManager about this object's Server. It is called from the
        /// server-taking constructors after the base constructor has run.
        /// </summary>
        private bool SphFeatureEnabled()
        {
            return this.FeatureManager.HasFeature(new Feature(FeatureKeys.ZALVIVEX_SPECIFIC), Server);
        }

        public override ValidityData GetValidityData(EditMaskKeys key)
        {
            // Without a Server no validity data is returned. With a Server but no cached session,
            // null is passed on as the check data.
            return this.Server == null ? null : BLExpressionsValidityCheck.GetValidityData(key, this.Constants?.ExpValCheck);
        }

        [DescriptionText("Casino server where the object is placed")]
        [DisplayText("Server")]
        [Summary(SummaryType.Heading)]
        public string ServerName => this.Server.ServerName;

        [DefaultHidden]
        [OrderedCategory("Id", 100)]
        [DisplayText("GUID")]
        public string GuidString => showLongGuid ? this.Guid?.ToLongString() : this.Guid?.ToShortString();

        public override string ToString()
        {
            return this.GetCaption();
        }

        /// <summary>
        /// The properties are named by string, so renaming ServerName or GuidString means updating
        /// this array as well.
        /// </summary>
        public string[] GetCommonTopProperties()
        {
            return new[] { "StatusState", "ServerName", "GuidString" };
        }

        public virtual string DefaultExplorer { get { return string.Empty; } }

        public string[] GetCommonBottomProperties()
        {
            return new string[0];
        }

        public abstract string GetCaption();

        public abstract string[] GetOrderProperties();

        /// <summary>
        /// The name of the property the expression reads, for GetOrderProperties; a value-type
        /// property comes boxed in a Convert node.
        /// </summary>
        internal static string MemberName<T>(Expression<Func<T, object>> expression)
        {
            // For x => x.Id with an int Id, the body is Convert(x.Id), so the operand is unwrapped
            // to reach the member access. For a string property, the body already is the member
            // access. Any other body, such as a method call, makes the cast throw
            // InvalidCastException.
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// Explicit implementation that exposes the inherited Server through IViewObject.
        /// </summary>
        IServer IViewObject.Server => Server;
    }

    /// <summary>
    /// Editable report object that can be sent back as a transport object of type T.
    /// </summary>
    internal abstract class BLReportBaseEditable<T> : BLReportBase, ITransportable, ITransportable<T>
        where T : TIdentifiableTransportObject
    {
        protected BLReportBaseEditable()
        {
        }

        protected BLReportBaseEditable(T transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLReportBaseEditable(IServer server)
            : base(server)
        {
        }

        protected abstract T ConverToTransport();

        public T CreateTransport()
        {
            // The cast holds because GetTransport returns the T built by ConverToTransport.
            return (T)this.GetTransport();
        }

        public object GetTransport()
        {
            // The subclass fills the transport fields. The guid is then overwritten from this
            // object's Guid, so whatever ConverToTransport put there is replaced.
            T transport = this.ConverToTransport();
            transport.guid = TLConverter.PrepareGuid(this.Guid);
            return transport;
        }
    }

    /// <summary>
    /// Filter whose state is held in fields found through GetFields. The new-filter constructor,
    /// the deserializing constructor, GetObjectData, Copy, IsDefault and Dispose each branch on
    /// field type. A field of a new kind therefore has to be handled in all of them.
    /// </summary>
    [Serializable]
    internal abstract class BLReportBaseFilter : BLBaseFilter, IViewObject, IDisposable
    {
        /// <summary>
        /// Leaves fields unset. Copy creates its target without arguments and then sets every field
        /// from the source.
        /// </summary>
        protected BLReportBaseFilter()
        {
        }

        protected BLReportBaseFilter(IServer server)
            : base(server)
        {
            // GUID fields are left untouched. Single, multi and upload selectors get a selector
            // built for this Server, and strings become empty. Any other type gets a fresh
            // instance when it has a usable constructor.
            foreach (var fieldInfo in this.GetFields())
            {
                var fieldType = fieldInfo.FieldType;

                if (IsGUID(fieldType)) continue;

                if (IsSelector(fieldType))
                {
                    this.CreateSelector(fieldInfo);
                }
                else if (fieldType == typeof(string))
                {
                    fieldInfo.SetValue(this, string.Empty);
                }
                else
                {
                    // GetConstructor with an empty array finds only a public parameterless
                    // constructor. Structs such as int or enums report none and keep their default
                    // value; reference types without one stay null.
                    var constructor = fieldInfo.FieldType.GetConstructor(new Type[0]);

                    if (constructor != null)
                    {
                        object o = constructor.Invoke(new object[0]);
                        fieldInfo.SetValue(this, o);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds each field by name from the values GetObjectData wrote. It does not run the
        /// initializing loop of the server constructor.
        /// </summary>
        protected BLReportBaseFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
            foreach (var fieldInfo in this.GetFields())
            {
                // NonSerialized fields are neither read nor initialized here.
                if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), false).Any())
                    continue;

                string name = fieldInfo.Name;

                var fieldType = fieldInfo.FieldType;

                // A failure on one field is caught, so the remaining fields still load.
                // SerializationInfo.GetValue throws, for example, when the name is absent from the
                // stream.
                try
                {
                    if (typeof(IBaseSingleSelector).IsAssignableFrom(fieldType))
                    {
                        // The selector is built fresh for this filter's Server, and only its
                        // SelectedId comes from the stream.
                        var selector = (IBaseSingleSelector)this.CreateSelector(fieldInfo);
                        object intSelectedId = si.GetValue(name, typeof(object));
                        selector.SelectedId = intSelectedId;
                    }
                    else if (typeof(IBaseMultiSelector).IsAssignableFrom(fieldType))
                    {
                        var selector = (IBaseMultiSelector)this.CreateSelector(fieldInfo);
                        var intSelectedIds = (System.Collections.IList)si.GetValue(name, typeof(System.Collections.IList));
                        // A null list is what GetObjectData writes for an all-selected selector.
                        // SetSelectedIds is then skipped, and the selector keeps the selection it
                        // was built with.
                        if (intSelectedIds != null) selector.SetSelectedIds(intSelectedIds);
                    }
                    else if (typeof(ISelectorValue).IsAssignableFrom(fieldType))
                    {
                        // ISelectorValue fields are built with a parameterless constructor, then
                        // get their stored Object back.
                        var selector = (ISelectorValue)this.CreateComboBox(fieldInfo);
                        object intSelectedId = si.GetValue(name, typeof(object));
                        selector.Object = intSelectedId;
                    }
                    else if (typeof(IUploadFilterData).IsAssignableFrom(fieldType))
                    {
                        // Reads the (value, preference id) pair in the shape GetObjectData wrote
                        // it.
                        var data = (ValueTuple<object, Guid?>)si.GetValue(name, typeof(ValueTuple<object, Guid?>));
                        var filterValue = data.Item1;
                        Guid? filtrerId = data.Item2;

                        var selector = (IUploadFilterData)this.CreateSelector(fieldInfo);
                        selector.Value = filterValue;
                        selector.PreferenceId = filtrerId;
                    }
                    else
                    {
                        fieldInfo.SetValue(this, si.GetValue(name, fieldType));
                    }
                }
                catch (Exception)
                {
                    // Falls back to the defaults of the server constructor: an empty string, a
                    // fresh upload selector, or a parameterless-constructed instance. Single and
                    // multi selectors and GUID fields get nothing more here. They keep whatever
                    // CreateSelector set before the failure, or null if CreateSelector itself
                    // threw.
                    if (fieldType == typeof(string))
                    {
                        fieldInfo.SetValue(this, string.Empty);
                    }
                    else if (typeof(IUploadFilterData).IsAssignableFrom(fieldType))
                    {
                        CreateSelector(fieldInfo);
                    }
                    else if (!IsSelector(fieldType) && !IsGUID(fieldType))
                    {
                        var constructor = fieldInfo.FieldType.GetConstructor(new Type[0]);

                        if (constructor != null)
                        {
                            object o = constructor.Invoke(new object[0]);
                            fieldInfo.SetValue(this, o);
                        }
                    }

                    // The field name and filter type are logged, and the loop moves on to the next
                    // field.
                    this.LogSerializationError(name);
                }
            }
        }

        public abstract string[] GetOrderProperties();

        protected static string MemberName<T>(Expression<Func<T, object>> expression) => BLReportBase.MemberName(expression);

        private IReadOnlyList<FieldInfo> GetFields()
        {
            return GetFields(GetType());
        }

        /// <summary>
        /// Walks from the runtime type up to BLReportBaseFilter and collects the fields each level
        /// declares. DeclaredOnly plus recursion is needed because a private field of a base class
        /// is not returned for a derived type. Fields of the most-derived type come first. Fields
        /// of BLBaseFilter and its bases are not included.
        /// </summary>
        private static IReadOnlyList<FieldInfo> GetFields(Type type)
        {
            var list = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .ToList();
            if (type != typeof(BLReportBaseFilter))
                list.AddRange(GetFields(type.BaseType));

            return list;
        }

        /// <summary>
        /// Field types used as selectors must expose a constructor taking SelectorParameters, or a
        /// TorsatraException is thrown. SelectorAttribute entries on the field are passed through
        /// as parameters.
        /// </summary>
        private object CreateSelector(FieldInfo fieldInfo)
        {
            var constructor = fieldInfo.FieldType.GetConstructor(new Type[]
            {
                typeof(SelectorParameters)
            });

            if (constructor == null)
            {
                throw new TorsatraException($"{fieldInfo.FieldType} hasn't .ctor(SelectorParameters)");
            }

            var attribute = fieldInfo.GetCustomAttributes(typeof(SelectorAttribute), true)
                .ConvertToTypeedCollection<SelectorAttribute>().ToArray();

            // The selector is built for this filter's Server and stored in the field. The same
            // instance is also returned.
            var selectorParameters = new SelectorParameters(this.Server, attribute);

            object o = constructor.Invoke(new object[] { selectorParameters });

            fieldInfo.SetValue(this, o);

            return o;
        }

        /// <summary>
        /// Used only for ISelectorValue fields during deserialization, and requires a public
        /// parameterless constructor.
        /// </summary>
        private object CreateComboBox(FieldInfo fieldInfo)
        {
            var constructor = fieldInfo.FieldType.GetConstructor(new Type[] { });

            if (constructor == null) throw new TorsatraException($"{fieldInfo.FieldType} hasn't .ctor(SelectorParameters)");

            object o = constructor.Invoke(new object[] { });

            fieldInfo.SetValue(this, o);

            return o;
        }

        /// <summary>
        /// Writes each non-NonSerialized field under its field name, in the shape the deserializing
        /// constructor reads back. Because this method is sealed, subclass state has to live in
        /// fields.
        /// </summary>
        public sealed override void GetObjectData(SerializationInfo si, StreamingContext ctx)
        {
            base.GetObjectData(si, ctx);

            foreach (var fieldInfo in this.GetFields())
            {
                if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), false).Any())
                    continue;

                string name = fieldInfo.Name;
                var fieldType = fieldInfo.FieldType;
                if (typeof(IBaseSingleSelector).IsAssignableFrom(fieldType))
                {
                    var selector = (IBaseSingleSelector)fieldInfo.GetValue(this);
                    si.AddValue(name, selector.SelectedId, typeof(object));
                }
                else if (typeof(IBaseMultiSelector).IsAssignableFrom(fieldType))
                {
                    var selector = (IBaseMultiSelector)fieldInfo.GetValue(this);
                    // An all-selected multi selector is stored as null rather than as its full id
                    // list.
                    si.AddValue(name, selector.IsSelectedAll() ? null : selector.GetSelectedIds(),
                        typeof(System.Collections.IList));
                }
                else if (typeof(IUploadFilterData).IsAssignableFrom(fieldType))
                {
                    var selector = (IUploadFilterData)fieldInfo.GetValue(this);
                    // The upload value and its preference id travel together as one tuple.
                    var data = new ValueTuple<object, Guid?>(selector.Value, selector.PreferenceId);
                    si.AddValue(name, data, data.GetType());
                }
                else if (typeof(ISelectorValue).IsAssignableFrom(fieldType))
                {
                    var selector = (ISelectorValue)fieldInfo.GetValue(this);
                    // Stored under the runtime type of the selector's Object.
                    si.AddValue(name, selector.Object);
                }
                else
                {
                    // Every other field is stored as is, so its value has to be serializable
                    // itself.
                    si.AddValue(name, fieldInfo.GetValue(this));
                }
            }
        }

        private static bool IsGUID(Type type)
        {
            return typeof(BLBaseGUID).IsAssignableFrom(type) || typeof(BLGUIDList).IsAssignableFrom(type);
        }

        /// <summary>
        /// ISelectorValue is not included. The server constructor therefore gives such fields a
        /// parameterless-constructed instance instead of calling CreateSelector.
        /// </summary>
        private static bool IsSelector(Type type)
        {
            return typeof(IBaseSingleSelector).IsAssignableFrom(type) ||
                   typeof(IBaseMultiSelector).IsAssignableFrom(type) ||
                   typeof(IUploadFilterData).IsAssignableFrom(type);
        }

        public override ValidityData GetValidityData(EditMaskKeys key)
        {
            // Looks up the session cache entry for Server directly and casts its Constants to
            // BLConstants.
            BLConstants constants = (BLConstants)SessionDataCache.Instance[this.Server].Constants;

            return BLExpressionsValidityCheck.GetValidityData(key, constants.ExpValCheck);
        }

        public string[] GetCommonTopProperties()
        {
            return new string[] { };
        }

        public string[] GetCommonBottomProperties()
        {
            // The paging properties FirstRecord and MaxCountRecord are listed only when HasPaging
            // is set.
            if (!this.HasPaging)
            {
                return new string[] { };
            }

            return new[] { "FirstRecord", "MaxCountRecord" };
        }

        /// <summary>
        /// A filter's server is its TargetServer.
        /// </summary>
        public IServer Server => this.TargetServer;

        private void LogSerializationError(string key)
        {
            string message = "Can`t load field = " + key + " for " + this.GetType()
                .FullName;
            MessageHelper.LogError(message, null);
        }

        /// <summary>
        /// A deep-ish copy: reference-type fields must implement ICloneable, otherwise a
        /// TorsatraException is thrown. Value types are copied as is. Null cloneable fields stay
        /// null.
        /// </summary>
        public sealed override BLBaseFilter Copy()
        {
            // Passing nonPublic true lets Activator use a non-public parameterless constructor.
            // That path leaves fields unset, and the loop below fills them after CopyTo.
            var filter = (BLReportBaseFilter)Activator.CreateInstance(this.GetType(), true);

            this.CopyTo(filter);

            foreach (var field in this.GetFields())
            {
                object obj = field.GetValue(this);

                var fieldType = field.FieldType;

                if (typeof(ICloneable).IsAssignableFrom(fieldType))
                {
                    if (obj != null)
                    {
                        // A string field is ICloneable, and string.Clone returns the same
                        // instance. An int field passes through unchanged as a boxed value.
                        obj = ((ICloneable)obj).Clone();
                    }
                }
                else if (!fieldType.IsValueType)
                {
                    throw new TorsatraException($"{fieldType} isn`t cloneable");
                }


                field.SetValue(filter, obj);
            }

            return filter;
        }

        /// <summary>
        /// Compares each serialized field with a freshly created filter of the same type for the
        /// same server. The order of checks matters: selectors, then IComparable, then IList, then
        /// value types. Any other field type throws a TorsatraException.
        /// </summary>
        public bool IsDefault()
        {
            // The reference values come from a new filter of this type for this Server.
            // NonSerialized fields are skipped, matching what serialization keeps.
            var defaultFilter = FilterManager.Instance.GetNewFilter(this.GetType(), this.Server);

            foreach (var fieldInfo in this.GetFields())
            {
                if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), false).Any())
                    continue;

                // FieldInfo.GetValue needs defaultFilter to be an instance of the type that
                // declares the field.
                var defaultValue = fieldInfo.GetValue(defaultFilter);
                var value = fieldInfo.GetValue(this);
                var fieldType = fieldInfo.FieldType;

                if (typeof(IBaseSingleSelector).IsAssignableFrom(fieldType))
                {
                    var selector = (IBaseSingleSelector)value;
                    var defaultSelector = (IBaseSingleSelector)defaultValue;
                    // object.Equals treats two null ids as equal.
                    if (Equals(selector.SelectedId, defaultSelector.SelectedId))
                    {
                        continue;
                    }

                    return false;
                }

                if (typeof(IBaseMultiSelector).IsAssignableFrom(fieldType))
                {
                    var selector = (IBaseMultiSelector)value;
                    var defaultSelector = (IBaseMultiSelector)defaultValue;

                    // Compares the selected id lists through CollectionUtils.AreIdentical.
                    if (CollectionUtils.AreIdentical(selector.GetSelectedIds(), defaultSelector.GetSelectedIds()))
                    {
                        continue;
                    }

                    return false;
                }

                // IComparable is tested before IList, so a type implementing both is compared with
                // CompareTo. Example: an int field holding 5 against a default of 0 gives a
                // non-zero CompareTo, so the method returns false.
                if (typeof(IComparable).IsAssignableFrom(fieldType))
                {
                    // CompareTo is called on the default filter's value, so that value must be
                    // non-null.
                    if (((IComparable)defaultValue).CompareTo(value) == 0)
                    {
                        continue;
                    }

                    return false;
                }

                // Covers list fields such as arrays and List<T>, compared through
                // CollectionUtils.AreIdentical.
                if (typeof(System.Collections.IList).IsAssignableFrom(fieldType))
                {
                    if (CollectionUtils.AreIdentical((System.Collections.IList)value,
                        (System.Collections.IList)defaultValue))
                    {
                        continue;
                    }

                    return false;
                }

                // Value types that reach this point are not IComparable and are compared with
                // Equals after boxing.
                if (fieldType.IsValueType)
                {
                    if (Equals(value, defaultValue))
                    {
                        continue;
                    }

                    return false;
                }

                throw new TorsatraException($"{fieldType} isn`t comparable");
            }

            return true;
        }

        public void Dispose()
        {
            // Every field whose declared type is IDisposable is disposed, so each such field must
            // hold a non-null value by then.
            foreach (var fieldInfo in this.GetFields())
            {
                if (typeof(IDisposable).IsAssignableFrom(fieldInfo.FieldType))
                {
                    ((IDisposable)fieldInfo.GetValue(this)).Dispose();
                }
            }
        }

        protected static void SetUploadFilterData<TArg>(UploadFilterData<TArg> uploadFilterData,
            ref TGuid filterId, ref TArg returnValue, Func<TArg, TArg> func)
        {
            // When an uploaded list is loaded, only filterId is written and returnValue is left as
            // it was. Otherwise only returnValue is written, through func. Example: not loaded,
            // Value 42, identity func: 42 goes to shortId and filterGuid is untouched.
            if (uploadFilterData.FilterLoaded)
            {
                filterId = TLConverter.PrepareGuid(uploadFilterData.FilterId);
            }
            else
            {
                returnValue = func(uploadFilterData.Value);
            }
        }

        /// <summary>
        /// String values are passed through TLConverter.PrepareString before being written.
        /// </summary>
        protected static void SetUploadFilterData(UploadFilterData<string> uploadFilterData,
            ref TGuid filterId, ref string value)
        {
            SetUploadFilterData(uploadFilterData, ref filterId, ref value, TLConverter.PrepareString);
        }

        // Fills a transport wrapper: its filterGuid when the list was uploaded, else its value.
        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TChatMessageSenderName target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.mask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TGamerLogin target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.mask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TGamerNickname target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.mask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, THistoryGamerLogin target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.mask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, THistoryGamerNickname target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.mask);

        /// <summary>
        /// The player email, login and nickname transports keep their masks in differently named
        /// fields.
        /// </summary>
        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TPlayerEmail target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.emailMask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TPlayerLogin target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.loginMask);

        protected void SetUploadFilterData(UploadFilterData<string> uploadFilterData, TPlayerNickname target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.nickNameMask);

        /// <summary>
        /// The int? overloads pass the value through unchanged.
        /// </summary>
        protected void SetUploadFilterData(UploadFilterData<int?> uploadFilterData, TGamerShortId target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.shortId, value => value);

        protected void SetUploadFilterData(UploadFilterData<int?> uploadFilterData, THistoryGamerShortId target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.shortId, value => value);

        protected void SetUploadFilterData(UploadFilterData<int?> uploadFilterData, TPlayerShortId target) => SetUploadFilterData(uploadFilterData, ref target.filterGuid, ref target.shortId, value => value);

        /// <summary>
        /// Delegates to InitiatorFiltersTransportConverter.
        /// </summary>
        protected TInitiatorFilter[] ConvertInitiatorFilters(InitiatorFilters initiatorFilters)
        {
            return InitiatorFiltersTransportConverter.ConvertToTransport(initiatorFilters);
        }
    }
}
