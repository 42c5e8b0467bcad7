// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Card.CardViewAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>The looks of a card view's parts.</summary>
    public class CardViewAppearances
    {
        public AppearanceObject CardButton { get; } = new AppearanceObject();

        public AppearanceObject CardCaption { get; } = new AppearanceObject();

        public AppearanceObject EmptySpace { get; } = new AppearanceObject();

        public AppearanceObject FieldCaption { get; } = new AppearanceObject();

        public AppearanceObject FieldValue { get; } = new AppearanceObject();

        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();

        public AppearanceObject SeparatorLine { get; } = new AppearanceObject();
    }
}
