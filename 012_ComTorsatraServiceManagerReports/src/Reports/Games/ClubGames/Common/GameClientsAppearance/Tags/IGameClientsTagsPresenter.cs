/*
 * Presenter contract for the game client tags editor: it handles adding a tag by TagType, copying
 * the tag list or default settings, deleting tags, and loading, pasting or clearing an image. It
 * also validates images and tags, lists the tags available for a given tag, toggles the image
 * action menu and converts a byte array to an Image.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    internal interface IGameClientsTagsPresenter
    {
        void AddTag(TagType type);

        void CopyTagsList();

        void CopyDefaultSettings();

        void DeleteTags();

        void LoadImage();

        void PasteImage();

        void ClearImage();

        bool ValidateImage(Image image);

        void TagsSelectionChanged();

        void TagNameChanged(AppearanceViewModel tag, string name);

        List<string> GetAvailableTags(AppearanceViewModel tag);

        string ValidateTags(AppearanceViewModel tagAppearance, ICollection source);

        void ImageActionMenuEnable(bool enabled);

        Image ConvertByteArrayToImage(byte[] byteArray);
    }
}
