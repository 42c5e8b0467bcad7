/*
 * Attached properties that fill a RichTextBox from a FlowDocument or an HTML string and cap its
 * height at a given number of lines. Each change callback casts the target to RichTextBox, so they
 * apply only to that control type. Null Document or Html values are ignored, which leaves the
 * current document in place.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Application = System.Windows.Application;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.RichTextBox;

public class RichTextBoxProperties : DependencyObject
{
    public static readonly DependencyProperty DocumentProperty = DependencyProperty.RegisterAttached(
        "Document", typeof(FlowDocument), typeof(RichTextBoxProperties), new UIPropertyMetadata(null, OnDocumentChanged));

    public static readonly DependencyProperty HtmlProperty = DependencyProperty.RegisterAttached(
        "Html", typeof(string), typeof(RichTextBoxProperties), new UIPropertyMetadata(null, OnHtmlChanged));

    public static FlowDocument GetDocument(DependencyObject dependencyObject)
    {
        return (FlowDocument)dependencyObject.GetValue(DocumentProperty);
    }

    public static void SetDocument(DependencyObject dependencyObject, FlowDocument value)
    {
        dependencyObject.SetValue(DocumentProperty, value);
    }

    public static string GetHtml(DependencyObject dependencyObject)
    {
        return (string)dependencyObject.GetValue(HtmlProperty);
    }

    public static void SetHtml(DependencyObject dependencyObject, string value)
    {
        dependencyObject.SetValue(HtmlProperty, value);
    }
    
    private static void OnDocumentChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue == null)
            return;
        var richTextBox = (System.Windows.Controls.RichTextBox)dependencyObject;
        richTextBox.Document = (FlowDocument)e.NewValue;
    }

    /// <summary>
    /// The HTML is passed through ConvertToStandardHtmlTags and then HtmlToFlowDocument.Convert,
    /// and the resulting FlowDocument replaces the box's document.
    /// </summary>
    private static void OnHtmlChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue == null) return;
        var richTextBox = (System.Windows.Controls.RichTextBox)dependencyObject;

        var html = e.NewValue.ToString();
        if (string.IsNullOrWhiteSpace(html))
        {
            richTextBox.Document = new FlowDocument();
        }

        html = DevExpressHtmlTags.ConvertToStandardHtmlTags(html);
        richTextBox.Document = HtmlToFlowDocument.Convert(html);
    }

    public static readonly DependencyProperty MaxLinesProperty = DependencyProperty.RegisterAttached(
        "MaxLines", typeof(int), typeof(RichTextBoxProperties), new PropertyMetadata(0, OnMaxLinesPropertyChanged));

    public static void SetMaxLines(DependencyObject dependencyObject, int value)
    {
        dependencyObject.SetValue(MaxLinesProperty, value);
    }
    public static int GetMaxLines(DependencyObject dependencyObject)
    {
        return (int)dependencyObject.GetValue(MaxLinesProperty);
    }

    /// <summary>
    /// A NaN document LineHeight means automatic spacing, so the height falls back to font size
    /// times the family's line spacing: size 12 with spacing 1.2 gives 14.4.
    /// </summary>
    private static double GetLineHeight(System.Windows.Controls.RichTextBox richTextBox)
    {
        var result = richTextBox.Document.LineHeight;
        if (double.IsNaN(result))
        {
            result = richTextBox.FontSize * richTextBox.FontFamily.LineSpacing;
        }
        return result;
    }
    
    /// <summary>
    /// The height is computed only when MaxLines changes, so later font or document changes do not
    /// update it. Example: 3 lines at 14.4 gives MaxHeight 43.2, and an explicit 0 gives MaxHeight
    /// 0.
    /// </summary>
    private static void OnMaxLinesPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
    {
        var richTextBox = (System.Windows.Controls.RichTextBox)dependencyObject;
        var maxLines = (int)e.NewValue;
        richTextBox.MaxHeight = maxLines * GetLineHeight(richTextBox);
    }
}
