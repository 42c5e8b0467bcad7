/*
 * Behaviour that sizes a RichTextBox to its widest line whenever its text changes. The document is
 * split into lines at LineBreak elements, and each line is measured as FormattedText with per-run
 * fonts. The width becomes the ceiling of the largest measurement plus 10. CalcMaxWidth is public
 * and static, so it can measure any FlowDocument without attaching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Interactivity;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.RichTextBox;

public class RichTextBoxAutoWidthBehaviour : Behavior<System.Windows.Controls.RichTextBox>
{
	private static readonly double pixelsPerDip;

	/// <summary>
	/// Reads the DPI scale of the main window once per process, so the type must first be touched
	/// after Application.Current.MainWindow exists.
	/// </summary>
	static RichTextBoxAutoWidthBehaviour()
	{
        pixelsPerDip = VisualTreeHelper.GetDpi(Application.Current.MainWindow!).PixelsPerDip;
	}

	protected override void OnAttached()
	{
		AssociatedObject.TextChanged += AssociatedObjectOnTextChanged;
	}

	protected override void OnDetaching()
	{
		AssociatedObject.TextChanged -= AssociatedObjectOnTextChanged;
	}

	private void AssociatedObjectOnTextChanged(object sender, TextChangedEventArgs e)
	{
        AssociatedObject.Width = CalcMaxWidth(AssociatedObject.Document);
	}

	/// <summary>
	/// Example: a widest line of 87.3 units gives 88 + 10 = 98.
	/// </summary>
	public static double CalcMaxWidth(FlowDocument flowDocument)
	{
		var length = CalcTextLength(flowDocument);
		return Math.Ceiling(length) + 10;
	}

	public const int PAGE_PADDING = 5;
	private static double CalcTextLength(FlowDocument document)
	{
		//Calc length for each Paragraph and for Each Line By Break
		IReadOnlyList<double> lengthCollection = GetRunsAndParagraphsLines(document)
			.Select(textElements => GetTextLength(textElements, document))
			.ToList();

		return lengthCollection.Any() ? lengthCollection.Max() : 0;
	}

	private static double GetTextLength(IReadOnlyList<TextElement> textElements, FlowDocument document)
	{
		var formattedText = GetFormattedText(textElements, document);

		return formattedText.WidthIncludingTrailingWhitespace;
	}

	/// <summary>
	/// Walks every context position and acts on the position just before an element's end, where
	/// Parent is the element being closed. Runs and Paragraphs join the current line, and a
	/// LineBreak starts a new one. The result always starts with one line, so text "ab", a break,
	/// then "cd" gives [ab] and [cd, paragraph].
	/// </summary>
	private static IReadOnlyList<IReadOnlyList<TextElement>> GetRunsAndParagraphsLines(FlowDocument document)
	{
		var result = new List<List<TextElement>>();

		var currentLine = new List<TextElement>();
		result.Add(currentLine);

		for (var textPointer = document.ContentStart;
		     textPointer != null && textPointer.CompareTo(document.ContentEnd) <= 0;
		     textPointer = textPointer.GetNextContextPosition(LogicalDirection.Forward))
		{
			if (textPointer.GetPointerContext(LogicalDirection.Forward) != TextPointerContext.ElementEnd) continue;
			switch (textPointer.Parent)
			{
				case Run run:
					currentLine.Add(run);
					break;
				case Paragraph paragraph:
					currentLine.Add(paragraph);
					break;
				case LineBreak:
					currentLine = new List<TextElement>();
					result.Add(currentLine);
					break;
			}
		}

		return result;
	}

	private static FormattedText GetFormattedText(IReadOnlyList<TextElement> textElements, FlowDocument document)
	{
		if (document == null)
		{
			throw new ArgumentNullException(nameof(document));
		}

		// The document's font settings form the base typeface, and the per-run settings below
		// override them for each run's character range.
		var typeface = new Typeface(document.FontFamily, document.FontStyle, document.FontWeight, document.FontStretch);

		var formattedText = new FormattedText(
			GetText(textElements), System.Globalization.CultureInfo.CurrentCulture, document.FlowDirection, typeface, document.FontSize, document.Foreground,
			pixelsPerDip);

		// currentIndex advances exactly as GetText appends: run text for a Run and a newline for
		// anything else. That keeps each range aligned; for run "ab" followed by a paragraph, the
		// run covers characters 0 to 2.
		var currentIndex = 0;
		foreach (var element in textElements)
		{
			if (element is Run run)
			{
				var length = run.Text.Length;
				formattedText.SetFontFamily(run.FontFamily, currentIndex, length);
				formattedText.SetFontStyle(run.FontStyle, currentIndex, length);
				formattedText.SetFontWeight(run.FontWeight, currentIndex, length);
				formattedText.SetFontSize(run.FontSize, currentIndex, length);
				formattedText.SetForegroundBrush(run.Foreground, currentIndex, length);
				formattedText.SetFontStretch(run.FontStretch, currentIndex, length);
				formattedText.SetTextDecorations(run.TextDecorations, currentIndex, length);
				currentIndex += length;
			}
			else
			{
				//For Paragraphs just add Environment.NewLine
				currentIndex += Environment.NewLine.Length;
			}
		}

		return formattedText;
	}

	private static string GetText(IReadOnlyList<TextElement> textElements)
	{
		var stringBuilder = new StringBuilder();
		foreach (var element in textElements)
		{
			stringBuilder.Append((element as Run)?.Text ?? Environment.NewLine);
		}
		return stringBuilder.ToString();
	}
}
