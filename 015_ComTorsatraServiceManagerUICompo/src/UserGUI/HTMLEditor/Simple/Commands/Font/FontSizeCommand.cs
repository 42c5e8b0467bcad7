using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    /// <summary>
    /// Moves the font size of the selection (or of the word at the caret) one step among small,
    /// normal and big, the three sizes HtmlParser and HtmlVisitor keep.
    /// </summary>
    public abstract class FontSizeCommand : HtmlEditorCommand
    {
        /// <summary>The point sizes of the HTML font sizes 2 to 4; 12 is the editor's normal size.</summary>
        private static readonly float[] FontSizes = { 10, 12, 14 };

        protected FontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        /// <summary>+1 for a bigger size, -1 for a smaller one.</summary>
        protected abstract int Step { get; }

        public bool CanExecute()
        {
            return GetNextSize(GetFontSize()).HasValue;
        }

        public override void Execute(object parameter)
        {
            var range = GetRange();
            var next = GetNextSize(GetFontSize(range));
            if (!next.HasValue)
            {
                return;
            }

            var properties = Document.BeginUpdateCharacters(range);
            properties.FontSize = next.Value;
            Document.EndUpdateCharacters(properties);
        }

        private float? GetFontSize()
        {
            return GetFontSize(GetRange());
        }

        private float? GetFontSize(DevExpress.XtraRichEdit.API.Native.DocumentRange range)
        {
            var properties = Document.BeginUpdateCharacters(range);
            var size = properties.FontSize;
            Document.EndUpdateCharacters(properties);
            return size;
        }

        /// <summary>
        /// The next HTML size in the step's direction, or null at the end of the list. A mixed
        /// selection (no single size) gives null.
        /// </summary>
        private float? GetNextSize(float? size)
        {
            if (!size.HasValue)
            {
                return null;
            }

            var sizes = Step > 0 ? FontSizes.Where(s => s > size.Value) : FontSizes.Where(s => s < size.Value).Reverse();
            return sizes.Cast<float?>().FirstOrDefault();
        }
    }
}
