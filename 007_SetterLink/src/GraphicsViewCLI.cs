/*
 * Wraps a native graphics view: the constructor allocates and constructs it, fixture or stock data
 * reaches it through raw pointers, and Capture renders a bitmap of a requested size, with Free
 * calling into the view's capture release.
 */
using System;

namespace SetterLink
{
    public partial class GraphicsViewCLI : IDisposable
    {
        private unsafe CGraphicsView* mGraphicsView;
        private unsafe FixtureData* data;
        public int width;
        public int height;

        public unsafe GraphicsViewCLI()
        {
            CGraphicsView* allocated = (CGraphicsView*)NativeGraphicsView.@new(8280u);
            bool constructed = false;
            CGraphicsView* view;
            try
            {
                view = allocated != null ? NativeGraphicsView.ConstructView(allocated) : null;
                constructed = true;
            }
            finally
            {
                // If ConstructView throws, constructed stays false and the raw allocation is
                // deleted before the exception propagates; a null allocation just leaves the view
                // null.
                if (!constructed)
                {
                    NativeGraphicsView.delete(allocated);
                }
            }
            mGraphicsView = view;
            height = 0;
            width = 0;
        }

        public unsafe void GenerateGraphicFromFixtureData(void* data)
        {
            NativeGraphicsView.SetFixtureData(mGraphicsView, (FixtureData*)data);
        }

        public unsafe void GenerateGraphicFromStockData(void* data)
        {
            NativeGraphicsView.SetStockData(mGraphicsView, (StockData*)data);
        }

        public unsafe byte* Capture(int cx, int cy, int* ArraySize)
        {
            // ArraySize is passed straight to the native call, along with a trailing 0.
            return NativeGraphicsView.CaptureBitmap(mGraphicsView, cx, cy, ArraySize, 0);
        }

        public unsafe void Free()
        {
            NativeGraphicsView.FreeCapture(mGraphicsView);
        }

        public void Dispose()
        {
            Dispose(true);
            // After Dispose(true) runs, finalization is suppressed for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
