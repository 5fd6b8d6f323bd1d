/*
 * Converts images to PNG bytes for storage and back. Both directions return null for null input,
 * and reading also returns null for an empty array.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TrackControl.General
{
    /// <summary>
    /// Преобразование изображений в массив байт (для хранения в базе) и обратно
    /// </summary>
    public static class ImageConvert
    {
        public static byte[] imageToByteArray(Image image)
        {
            if (image == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static Image byteArrayToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                // The decoded image is copied into a new Bitmap so that it no longer depends on
                // the stream, which is disposed when the using block ends.
                return new Bitmap(Image.FromStream(ms));
            }
        }
    }
}
