// Stand-in for the DevExpress type DevExpress.Xpf.Core.Theme (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Core
{
    /// <summary>A WPF theme known by name; <see cref="Themes"/> lists the registered ones.</summary>
    public class Theme
    {
        private static readonly List<Theme> themes = new List<Theme>();

        public Theme(string name, string fullName, string category, Uri smallGlyph, Uri largeGlyph, Uri svgGlyph)
        {
            Name = name;
            FullName = fullName;
            Category = category;
        }

        public string Name { get; }

        public string FullName { get; }

        public string Category { get; }

        public string AssemblyName { get; set; }

        public static IEnumerable<Theme> Themes => themes;

        public static void RegisterTheme(Theme theme)
        {
            themes.Add(theme);
        }
    }
}
