/*
 * Static image helpers: converting to and from PNG bytes, shrinking an image to fit a width and
 * height limit while keeping its aspect ratio, and letting the user save an image and then open
 * its folder. Inscribe returns the same object when the image already fits and a new Bitmap
 * otherwise, so callers cannot assume they own the result. SaveImage interacts with the user
 * through a dialog and a message box and reports nothing back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General.Properties;
using System.Text;
using TrackControl.General.Services;

namespace TrackControl.General
{
    public sealed class ImageService
    {
        #region Conversation

        public static byte[] ToBytes(Image image)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            using (MemoryStream ms = new MemoryStream())
            {
                // Always encodes as PNG, whatever the source format was.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static Image ToImage(byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");

            // The stream is not disposed on success because GDI+ needs the source stream to stay
            // open for the lifetime of an Image created from it.
            MemoryStream ms = new MemoryStream(bytes);
            Image result = null;
            try
            {
                result = System.Drawing.Image.FromStream(ms);
                return result;
            }
            catch (Exception)
            {
                // Undecodable data yields null instead of an exception; only a null array throws.
                return null;
            }
            finally
            {
                if (result == null)
                    ms.Dispose();
            }
        }

        #endregion


        #region Ensure size
        
        public static Image Inscribe(Image image, int widthLimit, int heightLimit)
        {
            if (image == null)
                throw new ArgumentNullException("photo");

            if (widthLimit <= 0)
                throw new ArgumentException("widthLimit must be greater than nil");

            if (heightLimit <= 0)
                throw new ArgumentException("heightLimit must be greater than nil");
            
            #region Размер и формат не преевышает максимально допустимые

            // Already fits, so the same object is returned rather than a copy.
            if (image.Width <= widthLimit && image.Height <= heightLimit)
            {
                return image;
            }

            #endregion

            #region Необходимо уменьшить размер фотографии
            
            #region ширина больше чем допустимая, но высота меньше допустимой

            if (image.Width > widthLimit && image.Height <= heightLimit)
            {
                // Scales by the width ratio: 800x300 into 400x400 gives a height of
                // 300*(400/800)=150, so the result is 400x150.
                int heightNew = Convert.ToInt32(image.Height * (widthLimit * 1.00000f / image.Width));
                return new Bitmap(image, widthLimit, heightNew);
            }
            
            #endregion
            #region высота больше чем допустимая, но ширина меньше

            if (image.Height > heightLimit && image.Width <= widthLimit)
            {
                // Mirror case: 200x900 into 400x300 gives a width of 200*(300/900)≈66.67, rounded
                // to 67, so the result is 67x300.
                int widthNew = Convert.ToInt32(image.Width * (heightLimit * 1.00000f / image.Height));
                return new Bitmap(image, widthNew, heightLimit);
            }

            #endregion

            #region ширина и высота равны между собой

            if (image.Width == image.Height)
            {
                // Both sides exceed their limits here, and a square is shrunk to the smaller
                // limit: 500x500 into 300x200 gives 200x200.
                int size = Math.Min(widthLimit, heightLimit);
                return new Bitmap(image, size, size);
            }
            #endregion

            #region ширина и высота не равны между собой

            // From here both sides exceed their limits and the image is not square, so comparing
            // the image ratio with the limit ratio decides which side is bound.
            double imageFormat = (image.Width * 1.0000) / image.Height;
            double limitFormat = widthLimit * 1.00000 / heightLimit;
            // A landscape image going into a portrait or square box is bound by the width.
            if (imageFormat > 1 && limitFormat <= 1)
            {
                int heightNew = Convert.ToInt32(widthLimit / imageFormat);
                return new Bitmap(image, widthLimit, heightNew);
            }
            if (imageFormat < 1 && limitFormat >= 1)
            {
                int widthNew = Convert.ToInt32(heightLimit * imageFormat);
                return new Bitmap(image, widthNew, heightLimit);
            }
            // When both are landscape, an image at least as wide in ratio is bound by width:
            // 1000x500 (2.0) into 600x400 (1.5) gives 600x300. Otherwise it is bound by height.
            if (imageFormat > 1 && limitFormat > 1)
            {
                if (imageFormat >= limitFormat)
                {
                    int heightNew = Convert.ToInt32(widthLimit / imageFormat);
                    return new Bitmap(image, widthLimit, heightNew);
                }
                if (imageFormat < limitFormat)
                {
                    int widthNew = Convert.ToInt32(heightLimit * imageFormat);
                    return new Bitmap(image, widthNew, heightLimit);
                }
            }

            // When both are portrait, a narrower image is bound by height: 500x1000 (0.5) into
            // 400x600 (about 0.67) gives 300x600.
            if (imageFormat < 1 && limitFormat < 1)
            {
                if (imageFormat < limitFormat)
                {
                    int widthNew = Convert.ToInt32(heightLimit * imageFormat);
                    return new Bitmap(image, widthNew, heightLimit);
                }
                if (imageFormat >= limitFormat)
                {
                    int heightNew = Convert.ToInt32(widthLimit / imageFormat);
                    return new Bitmap(image, widthLimit, heightNew);
                }
            }

            #endregion
            
            #endregion


            // Fallback used when none of the ratio branches matched.
            return new Bitmap(image, 1, 1);
        }

        #endregion

        #region Save

        public static void SaveImage(Image image, string FileName)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            // Every exception in this block, whether from the dialog, the save or starting
            // Explorer, is swallowed by the empty catch, so the caller learns nothing of a
            // failure.
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "PNG (*.png)|*.png";
                    sfd.FileName = FileName;
                    // Cancelling the dialog ends the method with nothing saved.
                    if (sfd.ShowDialog() != DialogResult.OK)
                        return;

                    image.Save(sfd.FileName);

                    string title = Resources.Notification;

                    StringBuilder text = new StringBuilder();
                    text.AppendLine(Resources.ScreenShotSaved);
                    text.AppendLine(sfd.FileName);
                    text.AppendLine();
                    text.AppendLine(Resources.JumpToFolder);
                    // Any answer other than OK stops here, after saving but without opening
                    // Explorer.
                    if (XtraMessageBox.Show(text.ToString(),
                                            title,
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Information) != DialogResult.OK)
                        return;

                    using (System.Diagnostics.Process prcs = new System.Diagnostics.Process())
                    {
                        // Starts Explorer from the WINDIR folder, passing the saved file's
                        // directory as the argument.
                        prcs.StartInfo.FileName = string.Format("{0}{1}explorer.exe", Environment.GetEnvironmentVariable("WINDIR"), Path.DirectorySeparatorChar);
                        prcs.StartInfo.Arguments = Path.GetDirectoryName(sfd.FileName);
                        prcs.Start();
                    }
                }
            }
            catch { }
        }

        #endregion
    }
}
