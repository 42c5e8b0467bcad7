/*
 * A WPF control that edits one HTML string, the bound Text property, in either a DevExpress
 * rich-edit editor (SimpleEditor) or a raw source editor (HtmlEditor), with IsSimpleEditor
 * choosing which one is live. Incoming Text goes through SetPreparedContent into the live editor,
 * with tags filtered for the rich editor. Edits come back through HtmlEditorContentChanged, which
 * rebuilds HTML with GetPreparedHtml and writes it to Text. The isTextChanged flag keeps that
 * write-back from reloading the editor. Switching views converts the content between the editors,
 * and the toolbar actions run command objects built once in the constructor over SimpleEditor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor
{
    /// <summary>
    ///     HtmlEditorControl
    /// </summary>
    public partial class HtmlEditorView
    {
        /// <summary>
        /// Changes reload the live editor through OnTextPropertyChanged, except while the control
        /// writes its own edits back or before Loaded.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof (string), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnTextPropertyChanged));

        /// <summary>
        /// Defaults to true; SetPreparedContent and GetPreparedHtml check it to pick the rich
        /// editor or the raw source text.
        /// </summary>
        public static readonly DependencyProperty IsSimpleEditorProperty =
            DependencyProperty.Register("IsSimpleEditor", typeof (bool), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof (bool), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnReadOnlyPropertyChanged));

        /// <summary>
        /// Only a change to true has an effect: it forces HideImage and strips the restricted
        /// toolbar items.
        /// </summary>
        public static readonly DependencyProperty IsSimpleEditModeProperty =
            DependencyProperty.Register("IsSimpleEditMode", typeof (bool), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnIsSimpleEditPropertyChanged));

        public static readonly DependencyProperty HideImageProperty =
            DependencyProperty.Register("HideImage", typeof (bool), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnHideImagePropertyChanged));

        /// <summary>
        /// A non-empty list reveals the parameters bar item and preselects its first entry.
        /// </summary>
        public static readonly DependencyProperty ParametersProperty =
            DependencyProperty.Register("Parameters", typeof (IReadOnlyList<string>), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnParametersPropertyChanged));

        /// <summary>
        /// After the initial preselection, each later change inserts the newly chosen parameter at
        /// the editor.
        /// </summary>
        public static readonly DependencyProperty SelectedParameterProperty =
            DependencyProperty.Register("SelectedParameter", typeof (string), typeof (HtmlEditorView),
                                        new FrameworkPropertyMetadata(OnSelectedParametersPropertyChanged));

        public static readonly DependencyProperty ServerUrlProperty =
            DependencyProperty.Register("ServerUrl", typeof (string), typeof (HtmlEditorView));

        /// <summary>
        /// Starts false, so a Text set before Loaded is not pushed to an editor until
        /// OnHtmlEditorViewLoaded; it is also false while HtmlEditorContentChanged writes Text.
        /// </summary>
        private bool isTextChanged;

        private readonly ShowHyperlinkViewCommand showHyperlinkViewCommand;
        private readonly SaveHyperlinkCommand saveHyperlinkCommand;
        private readonly HtmlHyperlinkViewModel htmlHyperlinkViewModel;
        private readonly HtmlImageHyperlinkCommand htmlImageHyperlinkCommand;
        private readonly BigFontSizeCommand       bigFontSizeCommand;
        private readonly SmallFontSizeCommand     smallFontSizeCommand;
        private readonly InsertTextCommand        insertTextCommand;

        public HtmlEditorView()
        {
            InitializeComponent();
            // Kept hidden until OnParametersPropertyChanged receives a non-empty list.
            ShowParametersBarItem(false);

            // Installs the custom command factory on SimpleEditor before the command objects below
            // are created over it.
            RegisterServices(SimpleEditor);

            // The cast assumes the popup hosts a PopupContainer whose content is an
            // HtmlHyperlinkView; any other markup throws InvalidCastException here.
            var htmlHyperlinkView
                = (HtmlHyperlinkView) ((PopupContainer) HyperLinkPopupControl.PopupContent).Content;

            htmlHyperlinkViewModel
                = new HtmlHyperlinkViewModel();

            htmlHyperlinkView.DataContext = htmlHyperlinkViewModel;

            // Saved runs the save command and then closes the popup; Canceled only closes it.
            htmlHyperlinkViewModel.Saved    += OnHyperlinkSaved;
            htmlHyperlinkViewModel.Canceled += OnHyperlinkCanceled;

            // The show and save commands share htmlHyperlinkViewModel with the popup view, so they
            // work on the values the user edits there.
            showHyperlinkViewCommand
                = new ShowHyperlinkViewCommand(SimpleEditor, htmlHyperlinkViewModel);

            saveHyperlinkCommand
                = new SaveHyperlinkCommand(SimpleEditor, htmlHyperlinkViewModel);

            htmlImageHyperlinkCommand = new HtmlImageHyperlinkCommand(SimpleEditor);

            bigFontSizeCommand   = new BigFontSizeCommand(SimpleEditor);
            smallFontSizeCommand = new SmallFontSizeCommand(SimpleEditor);

            insertTextCommand = new InsertTextCommand(SimpleEditor);
        }

        /// <summary>
        /// Wraps the control's current command factory in CustomRichEditCommandFactoryService,
        /// passing the original along, and registers the wrapper in its place; ApplyTemplate runs
        /// before the service lookup.
        /// </summary>
        private static void RegisterServices(RichEditControl control)
        {
            control.ApplyTemplate();

            var editorCommandFactory
                = control.GetService<IRichEditCommandFactoryService>();

            var commandFactory
                = new CustomRichEditCommandFactoryService(editorCommandFactory, control);

            control.ReplaceService<IRichEditCommandFactoryService>(commandFactory);
        }

        /// <summary>
        /// Pushes the current Text into the live editor first, then enables the flag so later Text
        /// changes also reach the editors.
        /// </summary>
        private void OnHtmlEditorViewLoaded(object sender, RoutedEventArgs e)
        {
            SetPreparedContent();
            isTextChanged = true;
        }

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsSimpleEditor
        {
            get { return (bool) GetValue(IsSimpleEditorProperty); }
            set { SetValue(IsSimpleEditorProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool) GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsSimpleEditMode
        {
            get { return (bool) GetValue(IsSimpleEditModeProperty); }
            set { SetValue(IsSimpleEditModeProperty, value); }
        }

        public bool HideImage
        {
            get { return (bool) GetValue(HideImageProperty); }
            set { SetValue(HideImageProperty, value); }
        }

        public IReadOnlyList<string> Parameters
        {
            get { return (IReadOnlyList<string>) GetValue(ParametersProperty); }
            set { SetValue(ParametersProperty, value); }
        }

        private string SelectedParameter
        {
            get { return (string) GetValue(SelectedParameterProperty); }
            set { SetValue(SelectedParameterProperty, value); }
        }

        /// <summary>
        /// The raw editor's text, used as-is in source mode and as the input when switching to the
        /// rich editor.
        /// </summary>
        private string SourceHtmlEditorText
        {
            get { return HtmlEditor.Text; }
            set { HtmlEditor.Text = value; }
        }

        public string ServerUrl
        {
            get { return (string) GetValue(ServerUrlProperty); }
            set { SetValue(ServerUrlProperty, value); }
        }

        /// <summary>
        /// DocumentIterator walks SimpleEditor.Document; each element accepts the HtmlVisitor, and
        /// the visitor's accumulated text is the result.
        /// </summary>
        private string ConvertToHtml()
        {
            var visitor = new HtmlVisitor(SimpleEditor);
            Iterate(visitor);

            return visitor.GetText();
        }

        /// <summary>
        /// Null stays null; any other text goes through HTMLTools.FilterTags, with HideImage passed
        /// along, before loading.
        /// </summary>
        private void SetSimpleEditorHtml(string text)
        {
            SimpleEditor.HtmlText = text != null
                ? HTMLTools.FilterTags(text, HideImage)
                : null;
        }

        private void Iterate(IDocumentVisitor visitor)
        {
            var iterator = new DocumentIterator(SimpleEditor.Document, true);
            while (iterator.MoveNext())
            {
                // Null elements from the iterator are skipped.
                iterator.Current?.Accept(visitor);
            }
        }

        private void OnSimpleEditorContentChanged(object sender, EventArgs e)
        {
            HtmlEditorContentChanged();
        }
        /// <summary>
        /// The flag is lowered around the write so OnTextPropertyChanged does not reload the editor
        /// that produced the value; e.g. "&lt;p&gt;Hi&lt;/p&gt;\n" is stored as
        /// "&lt;p&gt;Hi&lt;/p&gt;".
        /// </summary>
        private void HtmlEditorContentChanged()
        {
            isTextChanged = false;
            Text = GetPreparedHtml().Trim();
            isTextChanged = true;
        }

        /// <summary>
        /// Source mode returns the raw text unchanged; trimming happens in the caller.
        /// </summary>
        private string GetPreparedHtml()
        {
            if (IsSimpleEditor)
            {
                return ConvertToHtml();
            }

            return SourceHtmlEditorText;
        }

        private void SetPreparedContent()
        {
            if (IsSimpleEditor)
            {
                SetSimpleEditorHtml(Text);
            }
            else
            {
                SourceHtmlEditorText = Text;
            }
        }

        /// <summary>
        /// Empty or whitespace source counts as permitted, so switching with it asks no question.
        /// </summary>
        private bool CheckIsPermittedHtmlEditorText()
        {
            return string.IsNullOrWhiteSpace(SourceHtmlEditorText) ||
                   HTMLTools.IsPermittedTags(SourceHtmlEditorText, HideImage);
        }

        /// <summary>
        /// Switching to the rich editor: permitted source loads directly; otherwise the user is
        /// asked, and only Yes loads it.
        /// </summary>
        private void OnSimpleEditorItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (CheckIsPermittedHtmlEditorText())
                {
                    SetSimpleEditorHtml(SourceHtmlEditorText);
                }
                else
                {
                    if (MessageHelper.ShowQuestionMessage(Properties.Resources.QUESTION_SWITCH_HTML_EDITORS) ==
                        DialogResult.Yes)
                    {
                        SetSimpleEditorHtml(SourceHtmlEditorText);
                    }
                    else
                    {
                        // On No the raw editor stays active and its text is kept untouched.
                        IsSimpleEditor = false;

                        return;
                    }
                }
            }
            catch (Exception)
            {
                // A failed load leaves the raw editor active before rethrowing.
                IsSimpleEditor = false;
                throw;
            }

            IsSimpleEditor = true;
        }

        /// <summary>
        /// The flag is cleared first, then the rich document is converted into source text.
        /// </summary>
        private void OnHtmlEditorItemClick(object sender, ItemClickEventArgs e)
        {
            IsSimpleEditor = false;
            SourceHtmlEditorText = ConvertToHtml();
        }

        /// <summary>
        /// The callbacks are registered only on HtmlEditorView properties, so the cast matches
        /// their owner.
        /// </summary>
        private static HtmlEditorView GetHtmlEditorView(DependencyObject depObj)
        {
            return (HtmlEditorView) depObj;
        }

        private static void OnTextPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            var control = GetHtmlEditorView(depObj);

            if (control.isTextChanged)
            {
                control.SetPreparedContent();
            }
        }

        private static void OnReadOnlyPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            var control = GetHtmlEditorView(depObj);

            control.SetReadOnly(control.IsReadOnly);
        }

        /// <summary>
        /// Setting HideImage here also triggers OnHideImagePropertyChanged, which removes the image
        /// button; turning the mode off later does not restore any items.
        /// </summary>
        private static void OnIsSimpleEditPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            var control = GetHtmlEditorView(depObj);
            if (control.IsSimpleEditMode)
            {
                control.HideImage = true;
                control.RemoveBarItems();
                control.ShowParametersBarItem(false);
            }
        }

        /// <summary>
        /// Both toolbars are disabled together with the rich editor's read-only state.
        /// </summary>
        private void SetReadOnly(bool isReadonly)
        {
            SimpleEditor.ReadOnly = isReadonly;
            SimpleEditorBar.IsEnabled = !isReadonly;
            HtmlEditorBar.IsEnabled = !isReadonly;
        }

        private static void OnHideImagePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            var control = GetHtmlEditorView(depObj);

            if (control.HideImage)
            {
                control.RemoveImageBarItem();
            }
        }

        private ICollection<IBarItem> BarItems
        {
            get { return SimpleEditorBar.Items; }
        }

        /// <summary>
        /// The Contains check makes repeated removal harmless, as when both HideImage and
        /// simple-edit mode remove items.
        /// </summary>
        private void RemoveBarItem(BarItem barItem)
        {
            if (BarItems.Contains(barItem))
            {
                BarItems.Remove(barItem);
            }
        }

        private void RemoveImageBarItem()
        {
            RemoveBarItem(ImageBarItem);
        }

        private void RemoveBarItems()
        {
            // The buttons taken away in simple-edit mode: font size, both list kinds and
            // hyperlink.
            IReadOnlyList<BarItem> restrictedBarItems = new BarItem[]
                                                        {
                                                            IncreaseFontSizeBarItem,
                                                            DecreaseFontSizeBarItem,
                                                            BulletListBarItem,
                                                            NumberingListBarItem,
                                                            HyperlinkItemBar
                                                        };

            foreach (var barItem in restrictedBarItems)
            {
                RemoveBarItem(barItem);
            }
        }

        private void ShowParametersBarItem(bool show)
        {
            ParametersSeparator.IsVisible = show;
            ParametersBarItem.IsVisible = show;
        }

        /// <summary>
        /// A null or empty list leaves the bar item as it was; it is never hidden again here.
        /// </summary>
        private static void OnParametersPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            var control = GetHtmlEditorView(depObj);
            var parameters = control.Parameters;

            if (parameters != null && parameters.Count > 0)
            {
                control.ShowParametersBarItem(true);
                control.SelectedParameter = parameters.First();
            }
        }

        private static void OnSelectedParametersPropertyChanged
            (DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            // A null old value means this is the preselection from OnParametersPropertyChanged,
            // which is not inserted; e.g. list ["A","B"] selects A silently, and a later pick of B
            // inserts B.
            if (args.OldValue == null)
            {
                return;
            }

            var control = GetHtmlEditorView(depObj);
            control.InsertParameter(control.SelectedParameter);
        }

        private void InsertParameter(string parameter)
        {
            insertTextCommand.Execute(parameter);
        }

        /// <summary>
        /// Runs the show command against the shared view model when the popup opens.
        /// </summary>
        private void OnHyperlinkViewOpened(object sender, EventArgs e)
        {
            showHyperlinkViewCommand.Execute(null);
        }

        private void CloseHyperlinkPopup()
        {
            HyperLinkPopupControl.ClosePopup();
        }

        private void OnHyperlinkSaved()
        {
            saveHyperlinkCommand.Execute(null);
            CloseHyperlinkPopup();
        }

        private void OnHyperlinkCanceled()
        {
            CloseHyperlinkPopup();
        }

        /// <summary>
        /// Each close, after save or cancel, resets the view model so the next opening starts
        /// fresh.
        /// </summary>
        private void OnHyperlinkViewClosed(object sender, EventArgs e)
        {
            htmlHyperlinkViewModel.Reset();
        }

        private void OnImageBarItemClick(object sender, ItemClickEventArgs e)
        {
            htmlImageHyperlinkCommand.Execute(null);
        }

        /// <summary>
        /// Moving the selection can change whether the font size can still grow or shrink, so the
        /// buttons are re-evaluated.
        /// </summary>
        private void OnSimpleEditorSelectionChanged(object sender, EventArgs e)
        {
            ChangeFontSizeBarItemsState();
        }

        /// <summary>
        /// The button states are rechecked after each resize, since the new size may reach a limit
        /// of the command.
        /// </summary>
        private void OnIncreaseFontSizeBarItemClick(object sender, ItemClickEventArgs e)
        {
            bigFontSizeCommand.Execute(null);
            ChangeFontSizeBarItemsState();
        }

        private void OnDecreaseFontSizeBarItemClick(object sender, ItemClickEventArgs e)
        {
            smallFontSizeCommand.Execute(null);
            ChangeFontSizeBarItemsState();
        }

        /// <summary>
        /// Each button's enabled state mirrors the CanExecute result of its command for the current
        /// selection.
        /// </summary>
        private void ChangeFontSizeBarItemsState()
        {
            IncreaseFontSizeBarItem.IsEnabled = bigFontSizeCommand.CanExecute();
            DecreaseFontSizeBarItem.IsEnabled = smallFontSizeCommand.CanExecute();
        }
    }
}
