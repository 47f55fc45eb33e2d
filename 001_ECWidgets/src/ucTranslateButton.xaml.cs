/*
 * Implements a 3D translate (pan) button whose hover image and click result depend on which
 * coloured axis region of a hidden pattern image lies under the mouse. On load, the visible strip
 * image and the pattern image are read from resources, and the pattern's pixels are copied once
 * into a jagged array. Each mouse move reads the pattern pixel under the cursor, turns it into a
 * colour plus a half of the control, and keeps that as SelectedPosition. It also swaps in the
 * matching 79×79 frame of the strip. Releasing the left button raises Click with the axis and
 * direction derived from SelectedPosition.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using MidaTra;
using System.Windows.Interop;

namespace ECWidgets
{
    /// <summary>
    /// Interaction logic for ucTranslateButton.xaml
    /// </summary>
    public partial class ucTranslateButton : UserControl
    {
        /// <summary>
        /// The direction passed to handlers is 1 or -1, taken from
        /// TranslateImagePosition.Direction.
        /// </summary>
        public delegate void OnClick(TranslationAxis axis, short direction);
        public event OnClick Click;

        // x offset of each image within the horizontal strip
        Dictionary<TranslateImagePosition, int> dctPosition = new Dictionary<TranslateImagePosition,int>
        {
            { new TranslateImagePosition { Colour = AxisColours.RED, XPositive = true, YPositive = true }, 0},
            { new TranslateImagePosition { Colour = AxisColours.RED, XPositive = false, YPositive = true }, 160},
            { new TranslateImagePosition { Colour = AxisColours.RED, XPositive = true, YPositive = false }, 80},
            { new TranslateImagePosition { Colour = AxisColours.RED, XPositive = false, YPositive = false }, 0},
            { new TranslateImagePosition { Colour = AxisColours.GREEN, XPositive = true, YPositive = true }, 240},
            { new TranslateImagePosition { Colour = AxisColours.GREEN, XPositive = false, YPositive = true }, 0},
            { new TranslateImagePosition { Colour = AxisColours.GREEN, XPositive = true, YPositive = false }, 0},
            { new TranslateImagePosition { Colour = AxisColours.GREEN, XPositive = false, YPositive = false }, 320},
            { new TranslateImagePosition { Colour = AxisColours.BLUE, XPositive = true, YPositive = true }, 400},
            { new TranslateImagePosition { Colour = AxisColours.BLUE, XPositive = false, YPositive = true }, 400},
            { new TranslateImagePosition { Colour = AxisColours.BLUE, XPositive = true, YPositive = false }, 480},
            { new TranslateImagePosition { Colour = AxisColours.BLUE, XPositive = false, YPositive = false }, 480},
            { new TranslateImagePosition { Colour = AxisColours.TRANSPARENT, XPositive = true, YPositive = true }, 0},
            { new TranslateImagePosition { Colour = AxisColours.TRANSPARENT, XPositive = false, YPositive = true }, 0},
            { new TranslateImagePosition { Colour = AxisColours.TRANSPARENT, XPositive = true, YPositive = false }, 0},
            { new TranslateImagePosition { Colour = AxisColours.TRANSPARENT, XPositive = false, YPositive = false }, 0},
        };

        /// <summary>
        /// bmpTranslate is the horizontal strip that frames are cropped from; bmpTranslatePattern
        /// is the hit-test map and is never shown.
        /// </summary>
        BitmapImage bmpTranslate;
        BitmapImage bmpTranslatePattern;

        /// <summary>
        /// Written by MouseMove and MouseLeave and read on left button up, so a click reports
        /// whatever region was last hovered.
        /// </summary>
        TranslateImagePosition SelectedPosition;

        // for each Y coord: a collection of pixels. 0=B,1=G,2=R,3=A.
        byte[][][] arPixels;

        public ucTranslateButton()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Both images must be loaded here before any mouse event runs, since MouseMove reads
            // bmpTranslatePattern and arPixels without null checks.
            bmpTranslate = InfoPanelWindow.GetImageFromResources("ECWidgets.Images.Pan.pan.png");
            bmpTranslatePattern = InfoPanelWindow.GetImageFromResources("ECWidgets.Images.Pan.PanPattern.png");

            // set the base image
            CroppedBitmap cb = new CroppedBitmap(bmpTranslate, new Int32Rect(0, 0, 79, 79));
            // The frame at x offset 0 is the neutral image; every TRANSPARENT key in dctPosition
            // also maps to 0.
            imgButton.Source = cb;

            // store the pattern image pixels for mousemove (better doing it once)

            int stride = (bmpTranslatePattern.PixelWidth * bmpTranslatePattern.Format.BitsPerPixel + 7) / 8;
            // Integer division assumes whole-byte pixels; for a 32-bit format this gives 4
            // channels per pixel.
            int bytesPerPixel = bmpTranslatePattern.Format.BitsPerPixel / 8;

            byte[] pixelBuffer = new byte[stride * bmpTranslatePattern.PixelHeight];

            bmpTranslatePattern.CopyPixels(pixelBuffer, stride, 0);

            // convert a one-dimensional array of vals into a 2d array
            arPixels = new byte[bmpTranslatePattern.PixelHeight][][];
            
            for (int y = 0; y < arPixels.Length; y++)
            {
                arPixels[y] = new byte[bmpTranslatePattern.PixelWidth][];
                for (int x = 0; x < arPixels[y].Length; x++)
                {
                    arPixels[y][x] = new byte[bytesPerPixel];
                    for (int chan = 0; chan < bytesPerPixel; chan++)
                    {
                        // The flat buffer index is (row * width + column) * bytesPerPixel +
                        // channel; for example, y=2, x=3, width 80 and 4 bytes per pixel gives
                        // (2*80+3)*4 = 652.
                        arPixels[y][x][chan] = pixelBuffer[(y * bmpTranslatePattern.PixelWidth + x) * bytesPerPixel + chan];
                    }
                }
            }
        }

        /// <summary>
        /// Needed to create opacity on hover behaviour.  The WPF Grid/Image won't act as transparent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgButton_MouseMove(object sender, MouseEventArgs e)
        {
            // The position is relative to the image, so it matches the pattern's pixel grid when
            // both are drawn at the same size.
            Point pt = e.GetPosition(imgButton);
            
            // exit out if image is out of bounds
            if (pt.X < 0 || pt.X >= bmpTranslatePattern.Width || pt.Y < 0 || pt.Y >= bmpTranslatePattern.Height)
            {
                // Leaves SelectedPosition and the displayed frame as they were.
                return;
            }

            // work out what RGB combination the colour is and hence which axis we're hovering over
            int blue = arPixels[(int)pt.Y][(int)pt.X][0];
            int green = arPixels[(int)pt.Y][(int)pt.X][1];
            int red = arPixels[(int)pt.Y][(int)pt.X][2];

            // A pixel counts as an axis only when one channel is strictly the largest. Ties such
            // as red equal to green, or a black pixel, stay TRANSPARENT. For example, B=10, G=200,
            // R=30 gives GREEN.
            AxisColours axis = AxisColours.TRANSPARENT;

            if (red > green && red > blue)
            {
                axis = AxisColours.RED;
            }
            else if (green > red && green > blue)
            {
                axis = AxisColours.GREEN;
            }
            else if (blue > red && blue > green)
            {
                axis = AxisColours.BLUE;
            }

            // work out the axis positivity: horiz, x+ is +; vert, y+ is +
            bool xPos = pt.X > imgButton.ActualWidth / 2;
            bool yPos = pt.Y < imgButton.ActualHeight / 2;    // yes, it's the reverse, as 0,0 is at top-left

            // TranslateImagePosition is a struct, so the dictionary compares keys field by field.
            // All 16 colour and half combinations are present, so this lookup always finds a key.
            TranslateImagePosition position = new TranslateImagePosition
            {
                Colour = axis,
                XPositive = xPos,
                YPositive = yPos
            };

            // store the position obj for later checking on click
            SelectedPosition = position;

            // Continuing the example, a green pixel at (60,20) in a 79-wide image has xPos true
            // (60 > 39.5) and yPos true (20 < 39.5). That is the key GREEN/true/true, whose offset
            // 240 selects the frame starting at x=240.
            CroppedBitmap cb = new CroppedBitmap(bmpTranslate, new Int32Rect(dctPosition[position], 0, 79, 79));
            imgButton.Source = cb;
        }

        /// <summary>
        /// Resets to the TRANSPARENT key so the neutral frame is shown and a later click reports
        /// TranslationAxis.NONE.
        /// </summary>
        private void imgButton_MouseLeave(object sender, MouseEventArgs e)
        {
            TranslateImagePosition position = new TranslateImagePosition
            {
                Colour = AxisColours.TRANSPARENT,
                XPositive = true,
                YPositive = true
            };

            // store the position obj for later checking on click
            SelectedPosition = position;

            CroppedBitmap cb = new CroppedBitmap(bmpTranslate, new Int32Rect(dctPosition[position], 0, 79, 79));
            imgButton.Source = cb;
        }


        private void imgButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void imgButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Click is null when no handler is attached, so the check avoids a
            // NullReferenceException.
            if (Click != null)
            {
                Click(SelectedPosition.Axis, SelectedPosition.Direction);
            }
        }
    }

    /// <summary>
    /// Value type used both as the dictionary key for strip offsets and as the source of the axis
    /// and direction that Click reports.
    /// </summary>
    struct TranslateImagePosition
    {
        private const short RED = 1;
        private const short GREEN = 2;
        private const short BLUE = 3;
        private const short TRANSPARENT = 4;

        public AxisColours Colour;
        public bool XPositive;
        public bool YPositive;

        /// <summary>
        /// Maps the hovered colour to an axis: red to X, green to Y, blue to Z, anything else to
        /// NONE.
        /// </summary>
        public TranslationAxis Axis
        {
            get
            {
                switch (Colour)
                {
                    case AxisColours.RED:
                        return TranslationAxis.X;
                    case AxisColours.GREEN:
                        return TranslationAxis.Y;
                    case AxisColours.BLUE:
                        return TranslationAxis.Z;
                    default:
                        return TranslationAxis.NONE;
                }
            }
        }

        /// <summary>
        /// X and Y take their sign from the horizontal half, and Z from the vertical half. NONE
        /// yields 1. For example, GREEN with XPositive false gives -1.
        /// </summary>
        public short Direction
        {
            get
            {
                switch (this.Axis)
                {
                    case TranslationAxis.X:
                        return (XPositive) ? (short)1 : (short)-1;
                    case TranslationAxis.Y:
                        return (XPositive) ? (short)1 : (short)-1;
                    case TranslationAxis.Z:
                        return (YPositive) ? (short)1 : (short)-1;
                    default:
                        return 1;
                }
            }
        }
    }  
}
