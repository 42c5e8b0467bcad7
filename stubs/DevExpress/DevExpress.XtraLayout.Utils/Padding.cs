// Stand-in for the DevExpress type DevExpress.XtraLayout.Utils.Padding (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>The space around a layout item (left, right, top, bottom, as the callers pass them).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }

        public int Width => Left + Right;

        public int Height => Top + Bottom;
    }
}
