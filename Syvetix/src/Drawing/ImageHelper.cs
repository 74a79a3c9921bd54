/*
 * Handles profile pictures: shrinking uploads to fit a square bound, saving them as PNG on the
 * configured CDN share, and mapping a CDN URL back to a file path on that share.
 * SaveProfilePictureThumbnail resizes to 100 pixels and writes a file named from workspace,
 * employee and local time. It returns the public URL, or a placeholder URL when there is nothing
 * to save or any step throws. GetProfilePicturePathFromCDNUrl does the reverse mapping and returns
 * null for URLs that resolve outside the picture folder.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Syvetix.Abstractions;
using Syvetix.Abstractions.Logging;

namespace Syvetix.Drawing
{
    public class ImageHelper
    {
        /// <summary>
        /// Used both to recognize URLs and to build the URL after saving, so any change affects
        /// both directions.
        /// </summary>
        private static readonly string PROFILE_PICTURE_CDN_URL_PREFIX = "https://cdn.example/images/profilepictures/";

        public static string GetProfilePicturePathFromCDNUrl(string path)
        {
            if (String.IsNullOrWhiteSpace(path) ||
                path.StartsWith(PROFILE_PICTURE_CDN_URL_PREFIX) == false)
            {
                return null;
            }

            // When the CDN_Path setting is missing, a fixed share path is used instead.
            var basePath = GlobalSyvetixModule.Configuration["CDN_Path"] ?? @"\\fileserver.example\shares\cdn";
            var finalPath = $"{basePath}\\images\\profilepictures";

            var filePath = finalPath + "\\" + path.Substring(PROFILE_PICTURE_CDN_URL_PREFIX.Length);

            // Both paths are normalized by GetFullPath, so ".." segments are resolved before the
            // comparison. The trailing separator on the base stops a sibling folder whose name
            // merely starts with "profilepictures" from matching.
            var fullBase = Path.GetFullPath(finalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullFilePath = Path.GetFullPath(filePath);
            if (!fullFilePath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            // Returns the path as built, not its normalized form.
            return filePath;
        }

        public static byte[] ResizeImage(byte[] thisfile, int size)
        {
            using (MemoryStream ms = new MemoryStream(thisfile))
            {
                using (Image image = Image.FromStream(ms))
                {
                    // When the image already fits, the original bytes are returned unchanged, in
                    // their original format rather than PNG.
                    if (image.Size.Height <= size && image.Size.Width <= size)
                    {
                        // Do not scale UP if it's small.
                        return thisfile;
                    }

                    int destImageWidth = 0;
                    int destImageHeight = 0;
                    if (image.Size.Width > image.Size.Height)
                    {
                        destImageWidth = size;
                        // Example: 300x100 at size 200 gives 200 by 66, because integer division
                        // truncates. A very thin image can yield 0 here, and a zero dimension
                        // makes the Bitmap constructor throw.
                        destImageHeight = ((image.Size.Height * size) / image.Size.Width);
                    }
                    else
                    {
                        if (image.Size.Height > image.Size.Width)
                        {
                            destImageWidth = ((image.Size.Width * size) / image.Size.Height);
                            destImageHeight = size;
                        }
                        else
                        {
                            // Square images are scaled to size by size.
                            destImageWidth = size;
                            destImageHeight = size;
                        }
                    }

                    using (Bitmap tmpbit = new Bitmap(destImageWidth, destImageHeight))
                    {

                        using (Graphics tmpgrp = Graphics.FromImage(tmpbit))
                        {
                            tmpgrp.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            tmpgrp.SmoothingMode = SmoothingMode.HighQuality;
                            tmpgrp.DrawImage(image, 0, 0, destImageWidth, destImageHeight);
                            tmpgrp.Dispose();
                        }

                        using (MemoryStream outStream = new MemoryStream())
                        {
                            // Resized output is always PNG, whatever the input format.
                            tmpbit.Save(outStream, ImageFormat.Png);
                            return outStream.ToArray();
                        }
                    }
                }
            }
        }

        public static string SaveProfilePictureThumbnail(int WorkspaceID, int EmployeeID, byte[] uploadedFile, ILogger logger = null)
        {
            string path = "https://cdn.example/nopicture.gif";

            try
            {

                byte[] resizedValue = null;
                if (uploadedFile != null && uploadedFile.Length > 0)
                {
                    // A null or empty upload skips resizing. resizedValue stays null and the
                    // placeholder URL is returned.
                    resizedValue = ResizeImage(uploadedFile, 100);
                }

                if (resizedValue != null)
                {
                    using (MemoryStream ms = new MemoryStream(resizedValue))
                    {
                        // Example: workspace 12 and employee 345 give "12-345-" followed by month,
                        // day, year, 24-hour time to the second, then ".png". Two saves for the
                        // same pair within one second produce the same name.
                        string fileName = WorkspaceID + "-" + EmployeeID + "-" + DateTime.Now.ToString("MMddyyyyHHmmss") + ".png";

                        var basePath = GlobalSyvetixModule.Configuration["CDN_Path"] ?? @"\\fileserver.example\shares\cdn";
                        var finalPath = $"{basePath}\\images\\profilepictures";

                        // The resized PNG bytes are decoded again so the Image can be saved
                        // straight to the share path.
                        using (Image image = Image.FromStream(ms))
                        {
                            image.Save(finalPath + "\\" + fileName, ImageFormat.Png);
                        }
                        path = PROFILE_PICTURE_CDN_URL_PREFIX + fileName;
                    }
                }


            }
            catch (Exception ex)
            {
                // The logger defaults to null, so the failure is not logged when none is given.
                logger?.WithTitle(typeof(ImageHelper).FullName + "." + nameof(SaveProfilePictureThumbnail)).WithException(ex);
            }

            return path;
        }

    }
}
