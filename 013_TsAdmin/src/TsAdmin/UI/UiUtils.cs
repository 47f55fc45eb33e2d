/*
 * Static Windows Forms helpers. One builds a greyscale copy of a bitmap pixel by pixel. The other
 * sets a ListView's icon spacing by sending a raw list-view message through a P/Invoke declaration
 * of user32 SendMessage.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;
using MidaNia.Data;

namespace TsAdmin.UI
    {
    public class UiUtils
        {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam,
            IntPtr lParam);

        public static Bitmap ConvertBmpToGreyscale(Bitmap colourBmp)
            {
            // The copy matches the source's size. Pixels are read from the original and written to
            // the copy, so the input bitmap is left unchanged.
            Bitmap greyBmp = new Bitmap(colourBmp);

            for (int r = 0; r < greyBmp.Height; r++)
                {
                for (int c = 0; c < greyBmp.Width; c++)
                    {
                    Color colour = colourBmp.GetPixel(c, r);

                    // The weights add up to 1.0, so results stay within 0 to 255. For example,
                    // pure red (255,0,0) gives 76.5, which the cast truncates to 76. The alpha
                    // value is carried over unchanged.
                    int greyScale = (int)((colour.R * 0.3) + (colour.G * 0.59) +
                        (colour.B * 0.11));

                    greyBmp.SetPixel(c, r, Color.FromArgb(colour.A, greyScale,
                        greyScale, greyScale));
                    }
                }
            return greyBmp;
            }

        private const UInt32 LVM_FIRST = 0x1000;
        private const UInt32 LVM_SETICONSPACING = LVM_FIRST + 53;

        public static void ListViewSetIconSpacing(ListView lstView, int cx, int cy)
            {
            // Packs cx into the low 16 bits and cy into the high 16 bits; for example, cx=80 and
            // cy=60 give 0x003C0050.
            int lParam = ((cy << 16) | (cx & 0xffff));

            // Reading Handle creates the control's window if it does not exist yet.
            HandleRef hWndList = new HandleRef(lstView, lstView.Handle);
            SendMessage(hWndList, LVM_SETICONSPACING, new IntPtr(0), new IntPtr(lParam));
            }
        }
    }
