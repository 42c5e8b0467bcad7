/*
 * Keeps the working list of tag view models behind a tags grid and carries out menu and grid
 * commands on it. Subclasses supply the conversion between stored appearances and view models, and
 * the creation of new rows. SetData must come first: it fills the tags and defaults lists and
 * binds the same tags list to the control, so later additions to that list show up when the
 * control refreshes. Copy commands wrap their changes in the control's BeginCopy and EndCopy, and
 * selection changes decide which menu buttons are enabled.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;

using DevExpress.XtraEditors.Controls;

using System;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    abstract class GameClientsTagsPresenter<T, V> : IGameClientsTagsPresenter
            where T : AppearanceViewModel
            where V : ITagAppearance
    {
        private readonly IGamesClientsTagsMenu menu;
        private readonly IGameClientsTagsControl control;

        /// <summary>
        /// tags is the list bound to the grid; defaultTags is the source for the copy-from-defaults
        /// commands.
        /// </summary>
        private List<T> tags;
        private List<T> defaultTags;

        /// <summary>
        /// Names offered for each tag type; a type without an entry gets no suggestions.
        /// </summary>
        private readonly IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags;

        protected GameClientsTagsPresenter(IGamesClientsTagsMenu menu, IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags)
        {
            this.menu = menu;
            this.control = menu.Control;
            this.predefinedTags = predefinedTags;

            // No row is selected yet, so copying settings and deleting rows start disabled.
            menu.CopySettingsEnabled = false;
            menu.DeleteRowsEnabled = false;
        }

        protected abstract T Convert(V tagAppearance);
        protected abstract V ConvertBack(T viewModel);
        protected abstract T CreateTag(TagType type, string tag);

        #region IGameClientsTagsPresenter

        public void SetData(IReadOnlyList<V> tagAppearances, IReadOnlyList<V> defaultTagAppearances)
        {
            tags = tagAppearances.Select(Convert).ToList();
            defaultTags = defaultTagAppearances.Select(Convert).ToList();
            control.SetData(tags);
        }

        public IReadOnlyList<V> GetTagAppearances()
        {
            return tags.Select(ConvertBack).ToList();
        }

        /// <summary>
        /// Rows match only when both Type and Tag name are equal; the result is -1 when none does.
        /// </summary>
        static int GetTagIndex(IList<T> tags, AppearanceViewModel tag)
        {
            return tags.FindIndex(t => t.Type == tag.Type && t.Tag == tag.Tag);
        }

        #endregion IGameClientsTagsPresenter

        #region GameClientsTagsMenu functional

        public void AddTag(TagType type)
        {
            // A new tag starts with no name, and the control then focuses it for naming.
            var tag = CreateTag(type, null);
            tags.Add(tag);
            control.TagAdded(tag);
        }

        public void CopyTagsList()
        {
            control.BeginCopy();
            foreach (var defaultTag in defaultTags)
            {
                var tag = defaultTag;
                // Adds each default tag whose type and name are not yet present, as a fresh row
                // built by CreateTag rather than the default object itself, so existing rows keep
                // their own settings.
                if (GetTagIndex(tags, tag) < 0)
                {
                    tags.Add(CreateTag(defaultTag.Type, defaultTag.Tag));
                }
            }
            control.EndCopy();
        }

        public void CopyDefaultSettings()
        {
            CopyTags(defaultTags);
        }

        /// <summary>
        /// For each selected tag, finds the row with the same type and name in fromTags and copies
        /// its state; selected tags without a match stay as they are.
        /// </summary>
        private void CopyTags(IList<T> fromTags)
        {
            control.BeginCopy();
            var selected = control.GetSelectedTags();
            foreach (var tag in selected)
            {
                int index = GetTagIndex(fromTags, tag);
                if (index >= 0)
                {
                    tag.CopyState(fromTags[index]);
                }
            }
            control.EndCopy();
        }

        /// <summary>
        /// Converts the given appearances first, so selected rows can take their state from any
        /// list of stored appearances.
        /// </summary>
        protected void CopyTags(IReadOnlyList<V> appearances)
        {
            var fromTags = appearances.Select(Convert).ToList();
            CopyTags(fromTags);
        }

        public void DeleteTags()
        {
            control.DeleteSelectedRows();
        }

        public void LoadImage()
        {
            // An empty path, such as from a cancelled dialog, does nothing.
            var filePath = ImageUtils.OpenDialogImageFile();
            if (string.IsNullOrEmpty(filePath))
                return;

            using System.Drawing.Image img = Image.FromFile(filePath);
            // The using declaration disposes the file image when the method ends; SetImage has
            // turned it into bytes by then.
            if (ValidateImage(img))
            {
                control.SetImage(img);
            }
        }

        public void PasteImage()
        {
            // Nothing happens when the clipboard holds no image.
            if (!Clipboard.ContainsImage())
                return;

            var img = Clipboard.GetImage();
            if (img == null)
                return;

            if (ValidateImage(img))
            {
                control.SetImage(img);
            }
        }

        public void ClearImage()
        {
            control.SetImage(null);
            // The selected rows no longer have an icon, so clearing stays disabled until the
            // selection changes.
            menu.ClearIconEnabled = false;
        }

        /// <summary>
        /// Re-encodes the image to measure its byte size, rejecting anything over 1048576 bytes (1
        /// MB). It accepts PNG, JPEG, GIF or in-memory bitmap raw formats. Both errors can apply at
        /// once; they are joined one per line and shown on the focused column. Example: a 2 MB BMP
        /// file fails both checks and shows two lines.
        /// </summary>
        public virtual bool ValidateImage(Image image)
        {
            var byteArray = ImageUtils.ToByteArray(image, ByteImageConverter.GetImageFormatByPixelFormat(image));
            long size = byteArray.Length;

            bool formatIncorrect = !image.RawFormat.Equals(ImageFormat.Png) &&
                !image.RawFormat.Equals(ImageFormat.Jpeg) &&
                !image.RawFormat.Equals(ImageFormat.Gif) &&
                !image.RawFormat.Equals(ImageFormat.MemoryBmp);

            bool sizeIncorrect = size > 1048576L;

            var errors = new List<string>();
            if (sizeIncorrect)
            {
                errors.Add("Maximum file size is 1MB");
            }

            if (formatIncorrect)
            {
                errors.Add("Supported formats: png, jpg, gif");
            }

            if (errors.Any())
            {
                control.ShowImageError(string.Join("\n", errors));
                return false;
            }

            return true;
        }

        public void TagNameChanged(AppearanceViewModel tag, string name)
        {
            // Copying settings is enabled only while the name being edited is non-empty.
            bool enabled = !string.IsNullOrEmpty(name);
            menu.CopySettingsEnabled = enabled;
        }

        public void TagsSelectionChanged()
        {
            var tags = control.GetSelectedTags();

            int rowCount = tags.Count;
            bool enabled = rowCount > 0;
            menu.DeleteRowsEnabled = enabled;

            menu.OpenIconEnabled = enabled;
            menu.PasteIconEnabled = enabled;
            // The && stops before First() is called when nothing is selected. With several rows
            // selected, clearing is always offered; with one row, only if that row has an icon.
            menu.ClearIconEnabled = enabled && (rowCount > 1 || tags.First().HasIcon());

            // A single row can copy settings only once it has a name; any larger selection can
            // always copy.
            if (rowCount == 1)
            {
                enabled = !string.IsNullOrEmpty(tags.First().Tag);
                menu.CopySettingsEnabled = enabled;
            }
            else
            {
                enabled = rowCount > 0;
                menu.CopySettingsEnabled = enabled;
            }
        }

        #endregion GameClientsTagsMenu functional


        #region GameClientsTagsControl functional

        /// <summary>
        /// Offers the predefined names of the selected row's type that no row of that type uses
        /// yet, while keeping the row's own name. Example: predefined A, B and C with rows named A
        /// and B, and row A selected, gives A and C.
        /// </summary>
        public List<string> GetAvailableTags(AppearanceViewModel selected)
        {
            TagType tagType = selected.Type;

            if (!predefinedTags.ContainsKey(tagType))
                return new List<string>();

            var selectedTags = tags
                    .Where(tag => tag.Type == tagType)
                    .Select(tag => tag.Tag)
                    .ToList();

            return predefinedTags[tagType]
                .Where(tag => tag == selected.Tag || !selectedTags.Contains(tag))
                .ToList();
        }

        /// <summary>
        /// Returns an empty string when the tag is valid. A duplicate is another object in source
        /// with the same type and name; the row itself is skipped by reference.
        /// </summary>
        public string ValidateTags(AppearanceViewModel tagAppearance, ICollection source)
        {
            if (string.IsNullOrEmpty(tagAppearance.Tag))
                return "Name can't be empty";

            if (source.Cast<AppearanceViewModel>().Any(tag => tag != tagAppearance && tag.Type == tagAppearance.Type && tag.Tag == tagAppearance.Tag))
            {
                return "Name '" + tagAppearance.Tag +"' already exist";
            }

            return string.Empty;
        }

        /// <summary>
        /// Switches the open, clear and paste icon buttons together.
        /// </summary>
        public void ImageActionMenuEnable(bool enabled)
        {
            menu.OpenIconEnabled = enabled;
            menu.ClearIconEnabled = enabled;
            menu.PasteIconEnabled = enabled;
        }

        public Image ConvertByteArrayToImage(byte[] byteArray)
        {
            return Image.FromStream(new MemoryStream(byteArray));
        }

        #endregion GameClientsTagsControl functional
    }
}
