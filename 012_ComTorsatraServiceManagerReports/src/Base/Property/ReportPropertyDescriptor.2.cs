/*
 * Describes how one report property is displayed: which formatters produce its value, value
 * description, description, display text, ordered-category text, color, font style, icon and
 * progress, plus memo, HTML, sparkline and right-icon flags, template keys and a resources path.
 * Callers configure it with chained Has... and As... methods, and each of these sets one member
 * and returns the same instance. Setters that take delegates wrap them through the private Create
 * overloads into DelegateValuePropertyFormatter or DelegateOrderedCategoryPropertyFormatter
 * objects. Calling a setter again overwrites what it set before. Merge copies in only members that
 * are still unset, so values set here win over merged ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property;

/// <summary>
/// TValue is the type that value delegates receive, and TReport is the report type passed to them
/// as context; TReport must derive from BLReportBase.
/// </summary>
internal class ReportPropertyDescriptor<TValue, TReport> : IPropertyDescriptor where TReport : BLReportBase
{
    private static TimeZoneManager TimeZoneManager => TimeZoneManager.Instance;

    /// <summary>
    /// Passes a DateTime through GetLocal on the shared TimeZoneManager instance, the same way
    /// ValuePropertyFormatter does.
    /// </summary>
    protected static DateTime GetLocalDateTime(DateTime dateTime) => TimeZoneManager.GetLocal(dateTime);
        
    /// <summary>
    /// Typed as IValuePropertyFormatter&lt;object&gt;. The setters that fill it either take string
    /// formatters or constrain TFormat to class, so each assigned formatter converts to this type
    /// through interface covariance; a value-type TFormat would not convert.
    /// </summary>
    public IValuePropertyFormatter<object> ValueFormatter { get; private set; }

    public IOrderedCategoryTextPropertyFormatter OrderedCategoryTextFormatter { get; private set; }

    public ITextPropertyFormatter DescriptionFormatter { get; private set; }

    public ITextPropertyFormatter DisplayTextFormatter { get; private set; }

    public IValuePropertyFormatter<Color?> ColorFormatter { get; private set; }

    public IValuePropertyFormatter<FontStyle?> FontStyleFormatter { get; private set; }

    public IValuePropertyFormatter<string> ValueDescriptionFormatter { get; private set; }

    public IValuePropertyFormatter<Image> IconFormatter { get; private set; }

    public bool IsRightIcon { get; protected set; }

    public IValuePropertyFormatter<ProgressValue> ProgressValueFormatter { get; private set; }

    public bool IsMemo { get; private set; }

    public bool IsHtml { get; private set; }

    public bool IsValueDescriptionHtml { get; private set; }

    public bool IsSparkline { get; private set; }

    public string ValueTemplateKey { get; private set; }

    public string ValueDescriptionTemplateKey { get; private set; }

    public string ResourcesPath { get; private set; }
        
        
    /// <summary>
    /// Each formatter, key and path that is still null, and each flag that is still false, is taken
    /// from the other descriptor, and anything already set here is kept. A merge can turn a flag on
    /// but never off: IsHtml true here stays true, while false here becomes whatever the other
    /// descriptor holds. A null argument throws on the first property read.
    /// </summary>
    public void Merge(IPropertyDescriptor propertyDescriptor)
    {
        if (DescriptionFormatter == null)
        {
            DescriptionFormatter = propertyDescriptor.DescriptionFormatter;
        }
        if (DisplayTextFormatter == null)
        {
            DisplayTextFormatter = propertyDescriptor.DisplayTextFormatter;
        }
        if (OrderedCategoryTextFormatter == null)
        {
            OrderedCategoryTextFormatter = propertyDescriptor.OrderedCategoryTextFormatter;
        }
        if (ValueFormatter == null)
        {
            ValueFormatter = propertyDescriptor.ValueFormatter;
        }
        if (ValueDescriptionFormatter == null)
        {
            ValueDescriptionFormatter = propertyDescriptor.ValueDescriptionFormatter;
        }
        if (!IsValueDescriptionHtml)
        {
            IsValueDescriptionHtml = propertyDescriptor.IsValueDescriptionHtml;
        }
        if (ColorFormatter == null)
        {
            ColorFormatter = propertyDescriptor.ColorFormatter;
        }
        if (FontStyleFormatter == null)
        {
            FontStyleFormatter = propertyDescriptor.FontStyleFormatter;
        }
        if (IconFormatter == null)
        {
            IconFormatter = propertyDescriptor.IconFormatter;
        }
        if (ProgressValueFormatter == null)
        {
            ProgressValueFormatter = propertyDescriptor.ProgressValueFormatter;
        }
        if (!IsMemo)
        {
            IsMemo = propertyDescriptor.IsMemo;
        }
        if (!IsHtml)
        {
            IsHtml = propertyDescriptor.IsHtml;
        }
        if (!IsRightIcon)
        {
            IsRightIcon = propertyDescriptor.IsRightIcon;
        }
        if (!IsSparkline)
        {
            IsSparkline = propertyDescriptor.IsSparkline;
        }
        if (ResourcesPath == null)
        {
            ResourcesPath = propertyDescriptor.ResourcesPath;
        }
        if (ValueTemplateKey == null)
        {
            ValueTemplateKey = propertyDescriptor.ValueTemplateKey;
        }
        if (ValueDescriptionTemplateKey == null)
        {
            ValueDescriptionTemplateKey = propertyDescriptor.ValueDescriptionTemplateKey;
        }
    }

        
    /// <summary>
    /// Uses Activator with no new() constraint, so a formatter type that lacks a public
    /// parameterless constructor fails at run time rather than at compile time.
    /// </summary>
    private static TFormat Create<TFormat>() => Activator.CreateInstance<TFormat>();

    /// <summary>
    /// Builds a formatter that has no value delegate; only FormatNull gives a result, and Format on
    /// a non-null value throws.
    /// </summary>
    private static DelegateValuePropertyFormatter<TValue, TReport, TFormat> Create<TFormat>(TFormat nullValue) => 
        new DelegateValuePropertyFormatter<TValue, TReport, TFormat>(nullValue);

    private static DelegateValuePropertyFormatter<TValue, TReport, TFormat> Create<TFormat>(
        Func<TValue, TFormat> action, TFormat nullValue) => new DelegateValuePropertyFormatter<TValue, TReport, TFormat>(action, nullValue);

    private static DelegateValuePropertyFormatter<TValue, TReport, TFormat> Create<TFormat>(
        Func<TValue, TReport, TFormat> action, Func<TReport, TFormat> nullAction)
    {
        return new DelegateValuePropertyFormatter<TValue, TReport, TFormat>(action, nullAction);
    }

    private static DelegateValuePropertyFormatter<TValue, TReport, TFormat> Create<TFormat>(
        Func<TValue, TReport, TFormat> action, TFormat nullValue)
    {
        return new DelegateValuePropertyFormatter<TValue, TReport, TFormat>(action, nullValue);
    }

    /// <summary>
    /// Both delegates take only the report, so the formatted result never depends on the property
    /// value.
    /// </summary>
    private static DelegateValuePropertyFormatter<TValue, TReport, TFormat> Create<TFormat>(
        Func<TReport, TFormat> action, Func<TReport, TFormat> nullAction) => new DelegateValuePropertyFormatter<TValue, TReport, TFormat>(action, nullAction);

    private static DelegateOrderedCategoryPropertyFormatter Create(
        Func<IReadOnlyList<IServer>, string> formatter) => new DelegateOrderedCategoryPropertyFormatter(formatter);

    public ReportPropertyDescriptor<TValue, TReport> HasOrderedCategoryTextFormatter(
        Func<IReadOnlyList<IServer>, string> formatter)
    {
        // Replaces any earlier ordered-category formatter; the delegate receives the server list
        // that the interface cast produces.
        OrderedCategoryTextFormatter = Create(formatter);
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasDisplayTextFormatter<TFormat>()
        where TFormat : TextPropertyFormatter
    {
        // The TextPropertyFormatter constraint guarantees that the created instance implements
        // ITextPropertyFormatter, which this property requires.
        DisplayTextFormatter = Create<TFormat>();
        return this;
    }
    public ReportPropertyDescriptor<TValue, TReport> HasDescriptionFormatter<TFormat>()
        where TFormat : TextPropertyFormatter
    {
        DescriptionFormatter = Create<TFormat>();
        return this;
    }

    /// <summary>
    /// Null values format to nullValue, while any non-null value makes Format throw, because this
    /// path sets no delegate.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasNullValueFormatter<TFormat>(TFormat nullValue)
        where TFormat : class
    {
        ValueFormatter = Create(nullValue);
        return this;
    }


    /// <summary>
    /// StringValuePropertyFormatter fixes the report type to BLReportBase, so the created formatter
    /// receives the context as the base report type, whatever TReport is.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueFormatter<TFormat>()
        where TFormat : StringValuePropertyFormatter<TValue>
    {
        ValueFormatter = Create<TFormat>();
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasValueFormatter(
        ValuePropertyFormatter<TValue, BLReportBase, string> formatter)
    {
        ValueFormatter = formatter;
        return this;
    }

    /// <summary>
    /// When nullAction is left null, FormatNull has neither a delegate nor a fixed value, so it
    /// returns base default, which is null for the class-constrained TFormat.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueFormatter<TFormat>(
        Func<TValue, TReport, TFormat> action, Func<TReport, TFormat> nullAction = null)
        where TFormat : class
    {
        ValueFormatter = Create(action, nullAction);
        return this;
    }

    /// <summary>
    /// Same as the overload above, except that null values get a fixed result instead of one
    /// computed from the report.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueFormatter<TFormat>(
        Func<TValue, TReport, TFormat> action, TFormat nullValue)
        where TFormat : class
    {
        ValueFormatter = Create(action, nullValue);
        return this;
    }
        

    /// <summary>
    /// The delegate sees only the value, and the report passed to Format is ignored. With the
    /// default nullValue, null values format to null.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueFormatter<TFormat>(
        Func<TValue, TFormat> action, TFormat nullValue = null)
        where TFormat : class
    {
        ValueFormatter = Create(action, nullValue);
        return this;
    }


    public ReportPropertyDescriptor<TValue, TReport> HasValueDescriptionFormatter<TFormat>()
        where TFormat : StringValuePropertyFormatter<TValue>
    {
        // Overwrites any description formatter set earlier, whether it came from a type or from a
        // delegate.
        ValueDescriptionFormatter = Create<TFormat>();
        return this;
    }

    /// <summary>
    /// The three delegate overloads below differ only in what the delegate receives: value and
    /// report, value alone, or report alone.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueDescriptionFormatter(
        Func<TValue, TReport, string> action, Func<TReport, string> nullAction = null)
    {
        ValueDescriptionFormatter = Create(action, nullAction);
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasValueDescriptionFormatter(
        Func<TValue, string> action, string nullValue = null)
    {
        ValueDescriptionFormatter = Create(action, nullValue);
        return this;
    }

    /// <summary>
    /// Report-only delegate: every non-null value gets the same description for a given report.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueDescriptionFormatter(
        Func<TReport, string> action, Func<TReport, string> nullAction = null)
    {
        ValueDescriptionFormatter = Create(action, nullAction);
        return this;
    }
        

    /// <summary>
    /// Null values get nullValue, and with the default argument this falls to base default, also
    /// null. Non-null values throw in Format because this path sets no delegate.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasNullColorFormatter(Color? nullValue = null)
    {
        ColorFormatter = Create(nullValue);
        return this;
    }

    /// <summary>
    /// The created formatter's context is typed BLReportBase, as fixed by ColorPropertyFormatter.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasColorFormatter<TFormat>()
        where TFormat : ColorPropertyFormatter<TValue>
    {
        ColorFormatter = Create<TFormat>();
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasColorFormatter(
        Func<TValue, TReport, Color?> action, Func<TReport, Color?> nullAction = null)
    {
        ColorFormatter = Create(action, nullAction);
        return this;
    }

        
    /// <summary>
    /// Value-only color delegate; the report is ignored. A nullValue of null makes FormatNull
    /// return null through the base default.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasColorFormatter(
        Func<TValue, Color?> action, Color? nullValue = null)
    {
        ColorFormatter = Create(action, nullValue);
        return this;
    }


    public ReportPropertyDescriptor<TValue, TReport> HasColorFormatter(
        Func<TReport, Color?> action, Func<TReport, Color?> nullAction = null)
    {
        ColorFormatter = Create(action, nullAction);
        return this;
    }


    /// <summary>
    /// The named argument picks the report-only Create overload. Non-null values get the delegate's
    /// style, and null values get null, because there is no null delegate and nullValue is null.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasFontStyleFormatter(Func<TReport, FontStyle?> action)
    {
        FontStyleFormatter = Create(action, nullAction: null);
        return this;
    }


    /// <summary>
    /// Instantiated through Activator, so the icon formatter type needs a public parameterless
    /// constructor.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasIconFormatter<TFormat>() where TFormat : IconPropertyFormatter<TValue>
    {
        IconFormatter = Create<TFormat>();
        return this;
    }

    /// <summary>
    /// Unlike the other delegate overloads, nullAction has no default here and must be passed, even
    /// if it is null.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasIconFormatter(
        Func<TValue, TReport, Image> action, Func<TReport, Image> nullAction)
    {
        IconFormatter = Create(action, nullAction);
        return this;
    }

    /// <summary>
    /// Value-only icon delegate; null values get nullValue, or null by default.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasIconFormatter(
        Func<TValue, Image> action, Image nullValue = null)
    {
        IconFormatter = Create(action, nullValue);
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasIconFormatter(
        Func<TReport, Image> action, Func<TReport, Image> nullAction = null)
    {
        IconFormatter = Create(action, nullAction);
        return this;
    }

    /// <summary>
    /// The created formatter ignores the report and computes progress from the value alone, as
    /// ProgressPropertyFormatter enforces.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasProgressValueFormatter<TFormat>()
        where TFormat : ProgressPropertyFormatter<TValue>
    {
        ProgressValueFormatter = Create<TFormat>();
        return this;
    }

    /// <summary>
    /// Null values get nullValue, and when that is null, FormatNull returns null from the base
    /// default.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasProgressValueFormatter(
        Func<TValue, ProgressValue> action, ProgressValue nullValue = null)
    {
        ProgressValueFormatter = Create(action, nullValue);
        return this;
    }

    /// <summary>
    /// The compiler fills sourceFilePath with the caller's source file path. The assembly name
    /// comes from the assembly that contains this class, and both go to WpfUtils.GetResourcesPath
    /// together with resourceName.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasResourceName(
        string resourceName, [CallerFilePath] string sourceFilePath = "")
    {
        string currentAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        ResourcesPath = WpfUtils.GetResourcesPath(resourceName, currentAssemblyName, sourceFilePath);
        return this;
    }


    /// <summary>
    /// Stored as given with no check; Merge fills it only while it is null.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> HasValueTemplateKey(string templateName)
    {
        ValueTemplateKey = templateName;
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> HasValueDescriptionTemplateKey(string templateName)
    {
        ValueDescriptionTemplateKey = templateName;
        return this;
    }

    /// <summary>
    /// No member of this class resets IsRightIcon or the flags set by the As... methods below back
    /// to false.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> AsRightIcon()
    {
        IsRightIcon = true;
        return this;
    }

    /// <summary>
    /// Replaces any earlier font-style formatter with one that makes every non-null value bold,
    /// while null values still get no style.
    /// </summary>
    public ReportPropertyDescriptor<TValue, TReport> AsBoldFont() => HasFontStyleFormatter((TReport _) => FontStyle.Bold);

    public ReportPropertyDescriptor<TValue, TReport> AsSparkline()
    {
        IsSparkline = true;
        return this;
    }


    public ReportPropertyDescriptor<TValue, TReport> AsMemo()
    {
        IsMemo = true;
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> AsHtml()
    {
        IsHtml = true;
        return this;
    }

    public ReportPropertyDescriptor<TValue, TReport> AsValueDescriptionHtml()
    {
        IsValueDescriptionHtml = true;
        return this;
    }
}
