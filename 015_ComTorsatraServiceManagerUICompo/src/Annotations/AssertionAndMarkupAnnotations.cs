namespace Com.Torsatra.ServiceManager.UIComponents.Annotations
{
    using System;
    using JetBrains.Annotations;

    #region CollectionAccess

    /// <summary>
    /// Indicates how the marked method, constructor or property accesses the collection it belongs to.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class CollectionAccessAttribute : Attribute
    {
        /// <summary>
        /// The access kind is fixed at construction; the private setter keeps it read-only for
        /// anything that reads the attribute.
        /// </summary>
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            CollectionAccessType = collectionAccessType;
        }

        /// <summary>Specifies type of collection item modification</summary>
        public CollectionAccessType CollectionAccessType { get; private set; }
    }
    #endregion

    #region Assert(Not)Null & Assert(Not)NullOrEmpty

    /// <summary>
    /// Indicates that the marked method is assertion method, i.e. it halts control flow if one of the conditions is satisfied.
    /// To set the condition, mark one of the parameters with
    /// <see cref="AssertionConditionAttribute"/> attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AssertionMethodAttribute : Attribute {}

    /// <summary>
    /// Indicates the condition parameter of the assertion method. The method itself should be
    /// marked by <see cref="AssertionMethodAttribute"/> attribute. The mandatory argument of
    /// the attribute is the assertion type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// Takes the condition that the marked parameter must meet for execution to continue; it
        /// cannot change afterwards.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }

        /// <summary>
        /// Specifies assertion type. If the assertion method argument satisfies the condition,
        /// then the execution continues. Otherwise, execution is assumed to be halted.
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }
    #endregion

    #region TerminatesProgram

    /// <summary>
    /// Indicates that the marked method unconditionally terminates control flow execution.
    /// For example, it could unconditionally throw exception.
    /// </summary>
    [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TerminatesProgramAttribute : Attribute {}
    #endregion

    #region Linq

    /// <summary>
    /// Indicates that the marked method is a LINQ tunnel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LinqTunnelAttribute : Attribute {}
    #endregion

    #region NoEnumeration

    /// <summary>
    /// Indicates that IEnumerable passed as a parameter is not enumerated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class NoEnumerationAttribute : Attribute {}
    #endregion

    #region RegexPattern

    /// <summary>
    /// Indicates that parameter is regular expression pattern.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RegexPatternAttribute : Attribute {}
    #endregion

    #region NoReorder

    /// <summary>
    /// Indicates that the members of the marked type should not be reordered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public sealed class NoReorderAttribute : Attribute {}
    #endregion

    #region Xaml only attributes

    /// <summary>
    /// XAML ItemsControl attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class XamlItemsControlAttribute : Attribute {}

    /// <summary>
    /// XAML attribute, indicating that property is XAML ItemsControl ItemsSource.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlItemBindingOfItemsControlAttribute : Attribute {}
    #endregion

    #region ASP.NET attributes

    /// <summary>
    /// ASP.NET attribute for the class that used as an ancestor for WebControls user-controls
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class AspChildControlTypeAttribute : Attribute
    {
        /// <summary>
        /// Together with ControlType this forms one tag-to-type pair; because AllowMultiple is set,
        /// a class can carry several such pairs.
        /// </summary>
        [NotNull] public string TagName { get; private set; }

        [NotNull] public Type ControlType { get; private set; }

        /// <summary>
        /// Both arguments are stored as given; the NotNull marks only guide analysis and are not
        /// checked here, so a null is kept.
        /// </summary>
        public AspChildControlTypeAttribute([NotNull] string tagName, [NotNull] Type controlType)
        {
            TagName = tagName;
            ControlType = controlType;
        }
    }

    /// <summary>
    /// ASP.NET attribute for the method that designates ASP.NET DataField
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldAttribute : Attribute {}

    /// <summary>
    /// ASP.NET attribute for the method that designates ASP.NET DataFields
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldsAttribute : Attribute {}

    /// <summary>
    /// ASP.NET attribute for the property that evaluates to a method or a function
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspMethodPropertyAttribute : Attribute {}

    /// <summary>
    /// ASP.NET attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class AspRequiredAttributeAttribute : Attribute
    {
        /// <summary>
        /// Repeatable on a class, one instance for each required attribute name.
        /// </summary>
        [NotNull] public string Attribute { get; private set; }

        /// <summary>
        /// The name is stored without a null check.
        /// </summary>
        public AspRequiredAttributeAttribute([NotNull] string attribute)
        {
            Attribute = attribute;
        }
    }

    /// <summary>
    /// Indicates that property is ASP.NET attribute content
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspTypePropertyAttribute : Attribute
    {
        public bool CreateConstructorReferences { get; private set; }

        /// <summary>
        /// There is no parameterless constructor, so every use must state the flag explicitly.
        /// </summary>
        public AspTypePropertyAttribute(bool createConstructorReferences)
        {
            CreateConstructorReferences = createConstructorReferences;
        }
    }
    #endregion

    /// <summary>
    /// Razor attribute for the parameters of the Write or WriteLiteral methods in the RazorPageBase
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute { }

    #region Razor attributes

    /// <summary>
    /// Razor attribute for the RazorPageBase inheritor
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorImportNamespaceAttribute : Attribute
    {
        /// <summary>
        /// Assembly-level and repeatable: each instance names exactly one namespace.
        /// </summary>
        [NotNull] public string Name { get; private set; }

        public RazorImportNamespaceAttribute([NotNull] string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Razor attribute for the RazorPageBase inheritor
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorInjectionAttribute : Attribute
    {
        /// <summary>
        /// Type and FieldName are plain strings, so the compiler does not match them against real
        /// types or members.
        /// </summary>
        [NotNull]
        public string Type { get; private set; }

        [NotNull]
        public string FieldName { get; private set; }

        /// <summary>
        /// Stored without checks, like the other Razor attributes.
        /// </summary>
        public RazorInjectionAttribute([NotNull] string type, [NotNull] string fieldName)
        {
            Type = type;
            FieldName = fieldName;
        }
    }

    /// <summary>
    /// Razor attribute for the RazorPageBase inheritor
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorDirectiveAttribute : Attribute
    {
        /// <summary>
        /// One directive per instance; repeat the attribute for more.
        /// </summary>
        [NotNull] public string Directive { get; private set; }

        public RazorDirectiveAttribute([NotNull] string directive)
        {
            Directive = directive;
        }
    }

    /// <summary>
    /// Razor attribute for the RazorPageBase inheritor
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorPageBaseTypeAttribute : Attribute
    {
        /// <summary>
        /// Both constructors set BaseType.
        /// </summary>
        [NotNull]
        public string BaseType { get; private set; }

        /// <summary>
        /// Null when the one-argument constructor is used; the two-argument constructor also
        /// accepts null here, since pageName is not marked.
        /// </summary>
        [CanBeNull]
        public string PageName { get; private set; }

        /// <summary>
        /// Leaves PageName null.
        /// </summary>
        public RazorPageBaseTypeAttribute([NotNull] string baseType)
        {
            BaseType = baseType;
        }

        /// <summary>
        /// Sets both values; pageName may be null.
        /// </summary>
        public RazorPageBaseTypeAttribute([NotNull] string baseType, string pageName)
        {
            BaseType = baseType;
            PageName = pageName;
        }
    }

    /// <summary>
    /// Razor attribute for the writing methods helpers
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorHelperCommonAttribute : Attribute { }

    /// <summary>
    /// Razor attribute for the writing methods
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute { }

    /// <summary>
    /// Razor attribute for the writing methods
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute { }

    /// <summary>
    /// Razor attribute for the writing methods
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute { }

    #endregion
}
