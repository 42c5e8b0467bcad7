// Stand-in for the DevExpress type DevExpress.Skins.SkinManager (not served here), written from the callers in this tree: called members only.
using System.Reflection;

namespace DevExpress.Skins
{
    /// <summary>Registry of the WinForms skins.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        /// <summary>Forms would take the skin for their borders and title bars; here they keep the system's.</summary>
        public static void EnableFormSkins()
        {
        }

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();

        private static readonly System.Collections.Generic.Dictionary<SkinProductId, Skin> productSkins = new System.Collections.Generic.Dictionary<SkinProductId, Skin>();

        /// <summary>The elements of a product's skin for the look and feel (one set here, whatever the look).</summary>
        public static Skin GetSkin(SkinProductId product, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            if (!productSkins.TryGetValue(product, out var skin)) productSkins[product] = skin = new Skin();
            return skin;
        }

        /// <summary>The named element of a product's skin, or null when the skin has none.</summary>
        public static SkinElement GetSkinElement(SkinProductId product, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string name)
        {
            return GetSkin(product, lookAndFeel)[name];
        }

        /// <summary>Registers the skins an assembly names with <see cref="SkinNameAttribute"/>-free
        /// convention: each manifest resource "&lt;name&gt;.skin" is one skin. Returns whether any was found.</summary>
        public bool RegisterAssembly(Assembly assembly)
        {
            if (assembly == null) return false;
            var found = false;
            foreach (var resource in assembly.GetManifestResourceNames())
            {
                if (!resource.EndsWith(".skin", System.StringComparison.OrdinalIgnoreCase)) continue;
                var name = System.IO.Path.GetFileNameWithoutExtension(resource);
                var dot = name.LastIndexOf('.');
                Skins.Add(new SkinContainer(dot >= 0 ? name.Substring(dot + 1) : name));
                found = true;
            }
            return found;
        }
    }
}
