using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common
{
    public static class ImageUtils
    {
        /// <summary>
        /// Konvertuje sliku u niz bajtova
        /// </summary>
        /// <param name="image">Bitmap sliku</param>
        /// <param name="imageFormat">Format slike</param>
        /// <returns>niz bajtova slike u konkretnom formatu</returns>
        public static Byte[] ToByteArray(this Image image, ImageFormat imageFormat)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, imageFormat);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Konvertuje bajove sa niza u odogovarajuci image
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>Vraca image odgovarajuceg tipa prema bajovima</returns>
        public static Image ToImage(byte[] bytes)
        {
            // The stream is left open because GDI+ reads from it for the lifetime of the returned
            // image.
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Izracunava ratio prema parametrima
        /// </summary>
        /// <param name="imageDim">Dimenzija slike oko koje se skalira</param>
        /// <param name="maxDim">Maksimalna dimenzija</param>
        /// <returns>Ratio</returns>
        private static decimal CalcRatio(int imageDim, int maxDim)
        {
            if (imageDim > maxDim)
            {
                // Always below 1 here, e.g. imageDim 800, maxDim 200 gives 0.25.
                return (decimal) maxDim / imageDim;
            }

            // An image that already fits is never enlarged.
            return 1;
        }

        /// <summary>
        /// Skalira sliku prema dimenzijama
        /// </summary>
        /// <param name="image">Slika cije dimenzije treba izmeniti</param>
        /// <param name="width">WIDTH</param>
        /// <param name="height">HEIGHT</param>
        /// <returns>Izmenjena slika prema prosledjenim dimenzijama</returns>
        private static Image ScaleImage(Image image, int width, int height)
        {
            // Keeps the source pixel format, except indexed formats, such as palette images, which
            // become 32bpp ARGB because Graphics.FromImage throws for them.
            var bitmap = new Bitmap(width, height,
                (image.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : image.PixelFormat);
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            // Copies metadata such as EXIF properties to the scaled bitmap.
            foreach (var prop in image.PropertyItems)
            {
                bitmap.SetPropertyItem(prop);
            }

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Transparent);
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                // SourceCopy writes the pixels, alpha included, as they are, so transparency is
                // not blended over the cleared background.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                graphics.DrawImage(image, 0, 0, width, height);
            }

            return bitmap;
        }
        
        /// <summary>
        /// Skalira slike prema odredjenim dimenzijama
        /// </summary>
        /// <param name="image">Slika cije dimenzije treba izmeniti</param>
        /// <param name="maxWidth">maksimalni WIDTH</param>
        /// <param name="maxHeight">maksimalni HEIGHT</param>
        /// <returns>Izmenjena slika prema maksimalnim dimenzijama</returns>
        public static Image Resize(Image image, int maxWidth, int maxHeight)
        {
            decimal widthRatio = CalcRatio(image.Width, maxWidth);
            decimal heightRatio = CalcRatio(image.Height, maxHeight);

            // An image within both limits comes back as the same instance. Disposing the result
            // then also disposes the input.
            if (widthRatio == 1 && heightRatio == 1)
            {
                return image;
            }
            else
            {
                // The smaller ratio keeps the aspect ratio: 800×400 into 200×200 gives ratios 0.25
                // and 0.5, so 0.25 is used and the result is 200×100.
                decimal ratio = Math.Min(widthRatio, heightRatio);
                int width = (int)Math.Round(image.Width * ratio);
                int height = (int)Math.Round(image.Height * ratio);

                return ScaleImage(image, width, height);
            }
        }

        /// <summary>
        /// Open dialog za slike
        /// </summary>
        /// <returns>Vraca Image koji je odabran iz System.Windows.Forms.OpenFileDialog</returns>
        public static Image OpenDialogImage()
        {
            string imageFile = OpenDialogImageFile();
            if (String.IsNullOrEmpty(imageFile))
            {
                return null;
            }
            else
            {
                // Image.FromFile keeps the file locked until the returned image is disposed.
                return Image.FromFile(imageFile);
            }
        }

        /// <summary>
        /// Open dialog za slike
        /// </summary>
        /// <returns>Vraca ime odabranog Image fajla</returns>
        public static string OpenDialogImageFile()
        {
            OpenFileDialog openFile = new OpenFileDialog
            {
                Filter = Resources.IMAGES_DIALOG_FILTER
            };

            // Returns null when the dialog is cancelled.
            return openFile.ShowDialog() != DialogResult.OK ? null : openFile.FileName;
        }

        /// <summary>
        /// Open dialog za slike, dozvoljava selekciju vise fajlova.
        /// </summary>
        /// <returns>Niz odabranih fajlova</returns>
        public static string[] OpenImagesDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog
            {
                Filter = Resources.IMAGES_DIALOG_FILTER,
                Multiselect = true
            };

            // Returns an empty array on cancel, never null.
            return openFile.ShowDialog() != DialogResult.OK ? Array.Empty<string>() : openFile.FileNames;
        }

        public static void SaveDialogImage(Image image, ImageFormat imageFormat, string fileName = null)
        {
            string filter;

            if (imageFormat.Equals(ImageFormat.Jpeg))
            {
                filter = Resources.JPEG_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Png))
            {
                filter = Resources.PNG_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Gif))
            {
                filter = Resources.GIF_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Tiff))
            {
                filter = Resources.TIFF_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Bmp))
            {
                filter = Resources.BMP_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Exif))
            {
                filter = Resources.EXIF_DIALOG_FILTER;
            }
            else if (imageFormat.Equals(ImageFormat.Icon))
            {
                filter = Resources.ICO_DIALOG_FILTER;
            }
            else
            {
                // Any format outside the list above throws before a dialog is shown.
                throw new Exception("Unsupported imageFormat: " + imageFormat);
            }

            SaveFileDialog saveFile = new SaveFileDialog
            {
                FileName = fileName,
                DefaultExt = filter,
                AddExtension = true,
                Filter = filter
            };

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // The imageFormat argument picks the dialog filter and the written format, or PNG
                // when no encoder matches it.
                image.Save(saveFile.FileName, imageFormat);
            }
        }
    }
}
