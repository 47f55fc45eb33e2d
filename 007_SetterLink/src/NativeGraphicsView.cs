// Plain stand-in for the host's native OpenGL viewer that the C++/CLI wrapper was built over
// (CGraphicsView, the geometry structs it reads and the native module functions it calls). The
// renderer is the host's and is not rebuilt here: this one keeps the view's state (window, size,
// zoom, pan, whether geometry was given) and captures a blank white bitmap of the asked size.
using System;
using System.Runtime.InteropServices;

namespace SetterLink
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct CGraphicsView
    {
        /// <summary>
        /// SetWindow stores this and nothing in this class reads it back.
        /// </summary>
        public IntPtr Window;
        public int Width;
        public int Height;
        /// <summary>
        /// Zoom multiplies this and ZoomLimits resets it to 1.0; a view not passed through
        /// ConstructView starts at 0 and stays 0 under Zoom.
        /// </summary>
        public double Scale;
        public int PanX;
        public int PanY;
        /// <summary>
        /// Rotation and panning share this last point: MouseDown and StartPan both overwrite it, so
        /// the two drags track from whichever started last.
        /// </summary>
        public int LastX;
        public int LastY;
        /// <summary>
        /// Rotating and Panning are 0/1 flags set by MouseDown and StartPan and cleared by MouseUp
        /// and EndPan; the move calls return false while their flag is 0.
        /// </summary>
        public int Rotating;
        public int Panning;
        public int HasGeometry;
        /// <summary>
        /// The one bitmap this view owns from CaptureBitmap, or IntPtr.Zero; the next capture or
        /// FreeCapture releases it.
        /// </summary>
        public IntPtr LastCapture;
    }

    /// <summary>The native side only copies from these during the call; their layout is the caller's.</summary>
    internal struct FixtureData { }

    internal struct StockData { }

    internal static unsafe class NativeGraphicsView
    {
        /// <summary>
        /// Zero-fills every byte so a struct placed there starts with all fields 0 or null; the
        /// block must be released with delete.
        /// </summary>
        internal static void* @new(uint size)
        {
            IntPtr block = Marshal.AllocHGlobal((int)size);
            byte* bytes = (byte*)block;
            for (uint i = 0; i < size; i++) bytes[i] = 0;
            return block.ToPointer();
        }

        /// <summary>
        /// Null is ignored. Only the block itself is released, and a capture still held in
        /// LastCapture is a separate allocation that FreeCapture releases.
        /// </summary>
        internal static void delete(void* block)
        {
            if (block != null) Marshal.FreeHGlobal((IntPtr)block);
        }

        /// <summary>Constructor of the view.</summary>
        internal static CGraphicsView* ConstructView(CGraphicsView* view)
        {
            // The other fields are already zero when the block came from @new; the same pointer is
            // returned to the caller.
            view->Scale = 1.0;
            return view;
        }

        internal static void SetFixtureData(CGraphicsView* view, FixtureData* data)
        {
            // The data is never read, only whether the pointer is null. Fixture and stock share
            // one flag, so SetFixtureData(v, f) followed by SetStockData(v, null) leaves
            // HasGeometry at 0.
            if (view != null) view->HasGeometry = data != null ? 1 : 0;
        }

        internal static void SetStockData(CGraphicsView* view, StockData* data)
        {
            if (view != null) view->HasGeometry = data != null ? 1 : 0;
        }

        /// <summary>Captures the view as a 24-bit bottom-up BMP file in memory; Free releases it.</summary>
        internal static byte* CaptureBitmap(CGraphicsView* view, int cx, int cy, int* size, int flags)
        {
            // The early return writes 0 through size and keeps any earlier capture, so size must
            // point at writable memory even on this path.
            if (view == null || cx <= 0 || cy <= 0) { *size = 0; return null; }
            // The previous capture is released first, so a pointer returned by an earlier call is
            // no longer valid after this one.
            FreeCapture(view);
            // BMP rows are padded to a multiple of 4 bytes: with cx = 5, 15 bytes round up to 16.
            int stride = (cx * 3 + 3) & ~3;
            // 54 is the 14-byte file header plus the 40-byte info header; cx = 5 and cy = 2 give
            // 54 + 16 × 2 = 86 bytes.
            int total = 54 + stride * cy;
            byte* bmp = (byte*)Marshal.AllocHGlobal(total);
            // Filling with 0xFF makes every pixel white; the header bytes are then overwritten.
            for (int i = 0; i < total; i++) bmp[i] = 0xFF;
            // A positive height marks rows as stored bottom-up; 1 plane, 24 bits per pixel, no
            // compression, and 2835 pixels per metre on both axes.
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
            *(int*)(bmp + 2) = total; *(int*)(bmp + 6) = 0; *(int*)(bmp + 10) = 54;
            *(int*)(bmp + 14) = 40; *(int*)(bmp + 18) = cx; *(int*)(bmp + 22) = cy;
            *(short*)(bmp + 26) = 1; *(short*)(bmp + 28) = 24; *(int*)(bmp + 30) = 0;
            *(int*)(bmp + 34) = stride * cy; *(int*)(bmp + 38) = 2835; *(int*)(bmp + 42) = 2835;
            *(int*)(bmp + 46) = 0; *(int*)(bmp + 50) = 0;
            // The view keeps ownership, so the caller releases the bitmap through FreeCapture and
            // not by freeing the returned pointer.
            view->LastCapture = (IntPtr)bmp;
            *size = total;
            return bmp;
        }

        internal static void FreeCapture(CGraphicsView* view)
        {
            // The pointer is cleared after freeing, so a second call returns here and does
            // nothing.
            if (view == null || view->LastCapture == IntPtr.Zero) return;
            Marshal.FreeHGlobal(view->LastCapture);
            view->LastCapture = IntPtr.Zero;
        }

        internal static void SetWindow(CGraphicsView* view, void* window)
        {
            if (view != null) view->Window = (IntPtr)window;
        }

        internal static void Resize(CGraphicsView* view, int width, int height)
        {
            if (view == null) return;
            view->Width = width;
            view->Height = height;
        }

        /// <summary>
        /// Factors of zero or less are ignored, which keeps Scale positive; 2.0 followed by 0.5
        /// returns to the starting scale.
        /// </summary>
        internal static void Zoom(CGraphicsView* view, double factor)
        {
            if (view != null && factor > 0) view->Scale *= factor;
        }

        /// <summary>
        /// Only zoom and pan are reset; the drag flags and the last point stay as they were.
        /// </summary>
        internal static void ZoomLimits(CGraphicsView* view)
        {
            if (view == null) return;
            view->Scale = 1.0;
            view->PanX = view->PanY = 0;
        }

        internal static void MouseDown(CGraphicsView* view, int x, int y)
        {
            if (view == null) return;
            // Panning is not cleared, so both flags can be 1 at once.
            view->Rotating = 1;
            view->LastX = x; view->LastY = y;
        }

        /// <summary>True when the view changed, so the caller redraws.</summary>
        internal static bool MouseMove(CGraphicsView* view, int x, int y)
        {
            if (view == null || view->Rotating == 0) return false;
            // Only whether the point changed is reported; no rotation amount is kept.
            bool moved = x != view->LastX || y != view->LastY;
            view->LastX = x; view->LastY = y;
            return moved;
        }

        internal static bool MouseUp(CGraphicsView* view, int x, int y)
        {
            // The release point is ignored; true means a rotation was in progress and has now
            // ended.
            if (view == null || view->Rotating == 0) return false;
            view->Rotating = 0;
            return true;
        }

        internal static void StartPan(CGraphicsView* view, int x, int y)
        {
            if (view == null) return;
            view->Panning = 1;
            view->LastX = x; view->LastY = y;
        }

        internal static bool Pan(CGraphicsView* view, int x, int y)
        {
            if (view == null || view->Panning == 0) return false;
            // The offset grows by the step since the last point: StartPan at (10,10) then Pan to
            // (15,8) adds (5,-2).
            view->PanX += x - view->LastX; view->PanY += y - view->LastY;
            bool moved = x != view->LastX || y != view->LastY;
            view->LastX = x; view->LastY = y;
            return moved;
        }

        internal static bool EndPan(CGraphicsView* view, int x, int y)
        {
            if (view == null || view->Panning == 0) return false;
            // The final step is applied before the flag is cleared, since Pan does nothing once
            // Panning is 0; Pan's result is discarded, so EndPan returns true for any active pan.
            Pan(view, x, y);
            view->Panning = 0;
            return true;
        }
    }
}
