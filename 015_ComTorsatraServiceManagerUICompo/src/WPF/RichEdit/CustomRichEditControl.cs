/*
 * Rich edit control that sets a default font on load and after each document load. Once loaded, it
 * removes the Ctrl+F, Ctrl+H and F3 shortcuts. It also swallows drag-and-drop.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.General;
using DevExpress.Xpf.RichEdit;
using Keys = System.Windows.Forms.Keys;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;

public class CustomRichEditControl : RichEditControl
{
    public CustomRichEditControl()
    {
        Loaded += OnLoaded;
    }

    protected override void OnDocumentLoaded(object sender, EventArgs e)
    {
        base.OnDocumentLoaded(sender, e);
        OnDocumentLoaded();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        OnLoaded();
    }

    protected virtual void OnDocumentLoaded()
    {
        // Runs after each document load as well as on Loaded, so every newly loaded document gets
        // the default font.
        SetFont();
    }

    protected virtual void OnLoaded()
    {
        RemoveShortcutKey(Keys.F, Keys.Control);
        RemoveShortcutKey(Keys.H, Keys.Control);
        RemoveShortcutKey(Keys.F3, Keys.None);
        SetFont();
    }

    private void SetFont()
    {
        Document.DefaultCharacterProperties.FontName = AppConstants.DEFAULT_FONT;
    }

    protected override void OnPreviewDragEnter(DragEventArgs e)
    {
        // Marking the preview drag events handled without calling the base stops drag-and-drop
        // into the editor.
        e.Handled = true;
    }

    protected override void OnPreviewDragOver(DragEventArgs e)
    {
        e.Handled = true;
    }

    protected override void OnPreviewDragLeave(DragEventArgs e)
    {
        e.Handled = true;
    }

    protected override void OnPreviewDrop(DragEventArgs e)
    {
        e.Handled = true;
    }
}
