/*
 * Pairs each avatar's decoded image with a file name unique among names already used. The name
 * comes from the avatar's FileName, or from its Id plus an extension from the image format when
 * FileName is empty. Clashes get " (2)", " (3)" and so on. existedFiles grows with every name
 * handed out, and UnifyFileNames is lazy, so names are assigned only as the result is enumerated.
 */
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarImageExporter
    {
        private readonly List<string> existedFiles;
        
        public AvatarImageExporter()
        {
            this.existedFiles = new();
        }

        public AvatarImageExporter(IEnumerable<string> existedFiles)
        {
            this.existedFiles = existedFiles.ToList();
        }

        public IEnumerable<(Image Image, string FileName)> UnifyFileNames(IEnumerable<AvatarContent> avatars)
        {
            return avatars.Select(UnifyFileName);
        }

        private (Image Image, string FileName) UnifyFileName(AvatarContent avatar)
        {
            var image = ImageUtils.ToImage(avatar.Image);
            string nameWithoutExtension;
            string extension;
            if (string.IsNullOrEmpty(avatar.FileName))
            {
                nameWithoutExtension = avatar.Id.ToString();
                // The extension comes from the image's raw format, for example Png gives ".png".
                extension = "." + new ImageFormatConverter().ConvertToString(image.RawFormat)?.ToLower();
            }
            else
            {
                nameWithoutExtension = Path.GetFileNameWithoutExtension(avatar.FileName);
                extension = Path.GetExtension(avatar.FileName);
            }

            var counter = 1;
            var fileName = nameWithoutExtension + extension;
            // Counter starts at 1 and is incremented before use, so with "a.png" taken the next
            // name is "a (2).png", then "a (3).png"; List.Contains is case-sensitive.
            while (existedFiles.Contains(fileName))
            {
                counter++;
                fileName = $"{nameWithoutExtension} ({counter}){extension}";
            }

            // Recording the name here keeps later avatars in the same export from reusing it.
            existedFiles.Add(fileName);
            return (image, fileName);
        }
    }
}
