using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using ECProgressWidget;

namespace ECWidgets
{
    public static class StatusMessageWidget
    {
        private static IntPtr ObtavexWindowHandle;

        private static Process StatusMessageProcess;

        public static string ServerPath
        {
            // The server executable must sit in the same folder as this assembly.
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ECProgressWidget.exe"); }
        }

        public static void Init(IntPtr parent)
        {
            try
            {
                StatusMessageProcess = MessageServer.StartServerProcess(ServerPath);
                MessageServer.SetMessageWindowParent(parent);
                // Assigned only after both calls succeed, so a failed restart keeps the earlier
                // handle.
                ObtavexWindowHandle = parent;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void End()
        {
            // Does nothing if the server was never started or has already exited.
            if ((StatusMessageProcess != null) && (!StatusMessageProcess.HasExited))
            {
                StatusMessageProcess.Kill();
            }
        }

        public static void SetMessage(string message)
        {
            try
            {
                // Init swallows its own exceptions, so the server is checked again afterwards; if
                // the restart failed, the message is dropped without an error.
                if (!MessageServer.IsServerRunning())
                {
                    // Restarts under the last handle that Init completed with, which stays
                    // IntPtr.Zero if Init has never succeeded.
                    Init(ObtavexWindowHandle);
                }
                if (MessageServer.IsServerRunning())
                {
                    MessageServer.ShowMessage(message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }

    public class WidgetButton : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Dictionary to store a position number from the sprite for each image position designated by the pattern image.
        /// </summary>
        protected System.Collections.Generic.Dictionary<ImagePosition, int> dctPosition = new System.Collections.Generic.Dictionary<ImagePosition, int>();

        /// <summary>
        /// Current position of the pointer in the button.
        /// </summary>
        protected ImagePosition SelectedPosition;

        /// <summary>
        /// Loaded sprite image
        /// </summary>
        protected System.Windows.Media.Imaging.BitmapImage bmpImages;

        /// <summary>
        /// Loaded pattern image
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage bmpPattern;

        private byte[][][] arPixels;

        /// <summary>
        /// Cache and convert the images for faster display
        /// </summary>
        protected void LoadImages(System.Windows.Media.Imaging.BitmapImage images, System.Windows.Media.Imaging.BitmapImage pattern)
        {
            bmpImages = images;
            bmpPattern = pattern;
            // Rows are rounded up to whole bytes, e.g. 100 pixels at 32 bpp give (3200 + 7) / 8 =
            // 400 bytes.
            int nStride = (bmpPattern.PixelWidth * bmpPattern.Format.BitsPerPixel + 7) / 8;
            int nBytes = bmpPattern.Format.BitsPerPixel / 8;    // Number of bytes in one pixel
            byte[] arPixelsTemp = new byte[nStride * bmpPattern.PixelHeight];
            bmpPattern.CopyPixels(arPixelsTemp, nStride, 0);
            arPixels = new byte[bmpPattern.PixelHeight][][];
            for (int i = 0; i < arPixels.Length; i++)
            {
                arPixels[i] = new byte[bmpPattern.PixelWidth][];
                for (int j = 0; j < arPixels[i].Length; j++)
                {
                    arPixels[i][j] = new byte[nBytes];
                    for (int k = 0; k < nBytes; k++) // Copy each byte of the pixel to the array
                    {
                        arPixels[i][j][k] = arPixelsTemp[(i * bmpPattern.PixelWidth + j) * nBytes + k];
                    }
                }
            }
        }

        /// <summary>
        /// Crop the image from the sprite and return the cropped bitmap
        /// </summary>
        /// <param name="position">
        /// The position of the crop in the dctPosition
        /// </param>
        /// <returns>
        /// Returns the cropped bitmap
        /// </returns>
        protected System.Windows.Media.Imaging.CroppedBitmap GetImage(int position)
        {
            // position is a pixel offset along the top row of the sprite, not an index; every crop
            // is 79 by 79.
            return new System.Windows.Media.Imaging.CroppedBitmap(bmpImages, new Int32Rect(position, 0, 79, 79));
        }

        /// <summary>
        /// Crop the image from the sprite and return the cropped bitmap
        /// </summary>
        /// <param name="ptMousePosition">
        /// Mouse pointer relative position in the pattern image.  It is here that the RGB values are read and the cropped image is obtained from the dctPosition.
        /// </param>
        /// <returns>
        /// Returns the cropped bitmap
        /// </returns>
        protected System.Windows.Media.Imaging.CroppedBitmap GetImage(Point ptMousePosition)
        {
            // Points outside the pattern give null instead of an array index exception.
            if (ptMousePosition.X < 0 || ptMousePosition.X >= bmpPattern.PixelWidth || ptMousePosition.Y < 0 || ptMousePosition.Y >= bmpPattern.PixelHeight)
                return null;
            // Index from the pattern and RGB value from pixel at mouse position
            short R = arPixels[(int)ptMousePosition.Y][(int)ptMousePosition.X][0];
            short G = arPixels[(int)ptMousePosition.Y][(int)ptMousePosition.X][1];
            short B = arPixels[(int)ptMousePosition.Y][(int)ptMousePosition.X][2];
            // A strict comparison, so with an 80-wide pattern X = 40 counts as left; the same
            // colour can map to a different picture in each quadrant.
            bool blnRight = ptMousePosition.X > bmpPattern.Width / 2.0;
            bool blnUp = ptMousePosition.Y < bmpPattern.Height / 2.0;
            // Kept even when no entry matches, so it always reflects the last point inside the
            // pattern.
            SelectedPosition = new ImagePosition(R, G, B, blnRight, blnUp);
            if (!dctPosition.ContainsKey(SelectedPosition))
                return null;
            return GetImage(dctPosition[SelectedPosition]);
        }

    }

}
