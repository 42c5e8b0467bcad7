/*
 * Shows chat text in a rich edit control with an incremental search box. Typing searches the whole
 * document from the start, selects and scrolls to the first match, and tints the box MistyRose
 * when nothing matches. The next and previous buttons search onward from the current selection.
 * Setting Selected jumps to the first occurrence of that text. The context menu is cut down to
 * Copy.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.RichEdit;
    using DevExpress.XtraRichEdit.API.Native;
    using JetBrains.Annotations;

    /// <summary>
    /// Interaction logic for ChatHistoryView.xaml
    /// </summary>
    [UsedImplicitly]
    // ReSharper disable once PossibleInterfaceMemberAmbiguity
    public partial class ChatHistoryView : UserControl
    {
        /// <summary>
        /// Changing Selected searches for the new value and selects its first occurrence. The
        /// default is null, so nothing is searched until a value arrives.
        /// </summary>
        public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register(nameof(Selected), typeof(string), typeof(ChatHistoryView), new PropertyMetadata(null, OnParametersChanged));
        /// <summary>
        /// Defaults to true and is forwarded to the rich edit control's own ShowBorder.
        /// </summary>
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.Register(nameof(ShowBorder), typeof(bool), typeof(ChatHistoryView), new PropertyMetadata(true, ShowBorderPropertyChanged));

        public ChatHistoryView()
        {
            this.InitializeComponent();
            // Both navigation buttons start disabled because the search box starts empty.
            this.EnableButtons(false);
        }

        public bool ShowBorder
        {
            get => (bool) this.GetValue(ShowBorderProperty);
            set => this.SetValue(ShowBorderProperty, value);
        }

        public string Selected
        {
            get => (string)(this.GetValue(SelectedProperty));
            set => this.SetValue(SelectedProperty, value);
        }

        private string SearchedText => this.searchTextEdit.Text;

        private static void OnParametersChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ChatHistoryView view = (ChatHistoryView) obj;
            // The value is converted with ToString; setting Selected back to null leaves the
            // current selection as it is.
            if (args.NewValue == null)
                return;
            view.OnParametersChanged(args.NewValue.ToString());
        }

        private void OnParametersChanged(string selectedText)
        {
            // Searches forward through the whole document. When there is no hit, the existing
            // selection stays as it was.
            ISearchResult firstResult = this.chatHistoryRichText.Document.StartSearch(selectedText, SearchOptions.None, SearchDirection.Forward);
            firstResult.FindNext();
            if (firstResult.CurrentResult != null)
            {
                this.HighlightFoundItem(firstResult.CurrentResult);
            }
        }

        private static void ShowBorderPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ChatHistoryView view = (ChatHistoryView) depObj;
            bool showBorder = (bool) args.NewValue;
            view.chatHistoryRichText.ShowBorder = showBorder;
        }

        private void nextButton_Click([UsedImplicitly]object sender, [UsedImplicitly]RoutedEventArgs e)
        {
            this.SearchText(true, SearchDirection.Forward);
        }

        private void prevButton_Click([UsedImplicitly]object sender, [UsedImplicitly]RoutedEventArgs e)
        {
            this.SearchText(true, SearchDirection.Backward);
        }

        private void ChatHistoryRichText_OnPopupMenuShowing([UsedImplicitly]object sender, PopupMenuShowingEventArgs e)
        {
            // Walks from the last link backward, so removing a link does not shift the indices
            // still to be visited.
            for (int i = e.Menu.ItemLinks.Count - 1; i > 0; i--)
            {
                BarItemLinkBase link = e.Menu.ItemLinks[i];
                RichEditUICommand command = (RichEditUICommand) link?.Item?.Command;
                // A link is dropped when its command is a rich edit command other than Copy. Links
                // with no command are kept.
                if (command != null && command.CommandId != RichEditUICommand.EditCopy.CommandId)
                    e.Menu.ItemLinks.Remove(link);
            }
        }

        private void searchTextEdit_EditValueChanged([UsedImplicitly]object sender, [UsedImplicitly]DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Each edit restarts the search from the document start rather than from the
            // selection, so the first hit always follows the typed text.
            bool isSearchSuccess = this.SearchText(false, SearchDirection.Forward);
            this.searchTextEdit.Background = isSearchSuccess ? Brushes.White : Brushes.MistyRose;

            // The buttons follow whether any text is typed, not whether it was found, so they stay
            // enabled after a failed search.
            this.EnableButtons(!string.IsNullOrEmpty(this.SearchedText));
        }

        private bool SearchText(bool isNextOrPrev, SearchDirection searchDirection)
        {
            Document document = this.chatHistoryRichText.Document; 
            // An empty search collapses the selection to position 0 and counts as success, so
            // clearing the box turns it white again.
            if (this.SearchedText.Length == 0)
            {
                this.HighlightFoundItem(document.CreateRange(0, 0));
                return true;
            }

            ISearchResult firstResult;
            if (isNextOrPrev)
            {
                DocumentRange range;
                if (searchDirection == SearchDirection.Forward)
                {
                    // The forward range runs from the end of the selection to the document end,
                    // skipping the current match. For example, a selection of 10–15 in a
                    // 100-position document gives CreateRange(15, 85).
                    int startSelect = document.Selection.End.ToInt();
                    int finalPosition = document.Range.End.ToInt();
                    int searchLength = finalPosition - startSelect;
                    range = document.CreateRange(startSelect, searchLength);
                }
                else
                {
                    // The backward range runs from 0 up to the selection start, so the nearest
                    // earlier match is found.
                    int startSelect = document.Selection.Start.ToInt();
                    range = document.CreateRange(0, startSelect);
                }

                firstResult = document.StartSearch(this.SearchedText, SearchOptions.None, searchDirection, range);
            }
            else
            {
                firstResult = document.StartSearch(this.SearchedText, SearchOptions.None, searchDirection);
            }
            
            // CurrentResult holds a match only after FindNext. On a miss the selection is
            // unchanged and false is returned, so the caller can tint the box.
            firstResult.FindNext();
            if (firstResult.CurrentResult != null)
            {
                this.HighlightFoundItem(firstResult.CurrentResult);
                return true;
            }
            
            return false;
        }

        private void HighlightFoundItem(DocumentRange selectedRange)
        {
            this.chatHistoryRichText.Document.Selection = selectedRange;
            this.chatHistoryRichText.ScrollToCaret();
        }

        private void EnableButtons(bool enable)
        {
            this.prevButton.IsEnabled = enable;
            this.nextButton.IsEnabled = enable;
        }
    }
}
