// Stand-in for the DevExpress type DevExpress.Portable.PortablePadding (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Portable
{
    /// <summary>Padding on the four sides, in pixels.</summary>
    public struct PortablePadding
    {
        public PortablePadding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }

        public int Top { get; }

        public int Right { get; }

        public int Bottom { get; }
    }
}
