/*
 * Adapts the native-backed GraphicsViewCLI to IOpenGLViewerHandler so an OpenGLControlUtil can
 * drive it, and feeds stock geometry to it. Each interface member is an explicit implementation
 * that forwards straight to the base method of the same name. Because of this, those members can
 * be reached only through an IOpenGLViewerHandler reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interactivity;
using MidaTra.Graphics;
using MidaTra;
using System.Windows;
using SetterLink;

namespace RalmeVia.Graphics.Viewers
{
    public class StockViewer : GraphicsViewCLI, IOpenGLViewerHandler
    {
        #region METHODS

        public StockViewer()
            : base() { }

        public unsafe void GenerateGraphics(IDrawable element)
        {
            // Anything that is not a Stock, null included, is ignored without an error.
            if (!(element is Stock)) return;
            var ptr_to_stock = element.GetPointerToInteropGraphicsStruct();
            // A zero pointer means no interop data was produced, so nothing is generated or freed.
            if (ptr_to_stock != IntPtr.Zero)
            {
                // The buffer is freed right after this call, so the native side can use it only
                // while the call runs. It must have been allocated with Marshal.AllocHGlobal.
                this.GenerateGraphicFromStockData(ptr_to_stock.ToPointer());
                //after the passing
                Marshal.FreeHGlobal(ptr_to_stock);
            }
        }

        // Interop Functions
        unsafe void IOpenGLViewerHandler.SetWindowHandler(void* hND)
        {
            base.SetWindowHandler(hND);
        }
        void IOpenGLViewerHandler.Render()
        {
            base.Render();
        }
        void IOpenGLViewerHandler.Zoom(double d)
        {
            base.Zoom(d);
        }
        void IOpenGLViewerHandler.ZoomLimits()
        {
            base.ZoomLimits();
        }
        void IOpenGLViewerHandler.MouseDown(int X, int Y)
        {
            base.MouseDown(X, Y);
        }
        /// <summary>
        /// These bool results tell OpenGLControlUtil whether the view changed and needs a redraw.
        /// </summary>
        bool IOpenGLViewerHandler.MouseMove(int X, int Y)
        {
            return base.MouseMove(X, Y);
        }
        bool IOpenGLViewerHandler.MouseUp(int X, int Y)
        {
            return base.MouseUp(X, Y);
        }
        void IOpenGLViewerHandler.MouseWheel(int Y)
        {
            base.MouseWheel(Y);
        }
        void IOpenGLViewerHandler.StartPan(int X, int Y)
        {
            base.StartPan(X, Y);
        }
        bool IOpenGLViewerHandler.Pan(int X, int Y)
        {
            return base.Pan(X, Y);
        }
        bool IOpenGLViewerHandler.EndPan(int X, int Y)
        {
            return base.EndPan(X, Y);
        }
        void IOpenGLViewerHandler.Resize(int X, int Y)
        {
            base.Resize(X, Y);
        }

        #endregion
    }
}
