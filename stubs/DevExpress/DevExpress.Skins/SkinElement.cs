// Stand-in for the DevExpress type DevExpress.Skins.SkinElement (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Skins
{
    /// <summary>A part of a skin: its image, glyph and colours.</summary>
    public class SkinElement
    {
        public SkinElement(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public SkinImage Image { get; set; }

        public SkinImage Glyph { get; set; }

        public SkinColor Color { get; } = new SkinColor();

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
