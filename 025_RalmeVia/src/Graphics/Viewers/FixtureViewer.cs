/*
 * Bridges fixture data to an OpenGL view held by the GraphicsViewCLI base. GenerateGraphics asks a
 * Fixture for an unmanaged struct pointer, passes it to the base class and frees the block, but
 * only when the static flag and two per-user registry settings allow previews. The
 * IOpenGLViewerHandler members are explicit interface implementations, so a host holding only the
 * interface still drives the same base view.
 */
using System;
using System.Runtime.InteropServices;
using SetterLink;
using DALNETRA;
using MidaTra;
using MidaTra.Graphics;
using ValriRix;

namespace RalmeVia.Graphics.Viewers
{
    public class FixtureViewer : GraphicsViewCLI, IOpenGLViewerHandler
    {
        /// <summary>
        /// Process-wide switch checked by IsToShowGraphics; clearing it suppresses every preview
        /// whatever the registry holds.
        /// </summary>
        public static bool bShowPreview = true;

        public FixtureViewer() : base() { }
        /// <summary>
        /// Creates the Graphics of the project.
        /// </summary>
        /// <param name="element"></param>
        unsafe public void GenerateGraphics(MidaTra.Graphics.IDrawable element)
        {
            // Any other drawable is ignored silently, before the registry is read.
            if (!(element is Fixture)) return;

            if (!IsToShowGraphics()) return;

            System.IntPtr MemoryPointer = IntPtr.Zero;
            // Convert the Managed class type to memory pointer
            // to be sent to the Interop WMT
            MemoryPointer = element.GetPointerToInteropGraphicsStruct();

            // if the memory pointer is valid
            if (MemoryPointer != IntPtr.Zero)
            {
                // call the interop to generate graphics
                base.GenerateGraphicFromFixtureData(MemoryPointer.ToPointer());

                // free up memory
                Marshal.FreeHGlobal(MemoryPointer);
            }

        }

        /// <summary>
        /// Returns true only when bShowPreview is set and both registry values allow it. A value
        /// counts as on only when it equals "1", and any other stored string turns it off. A failed
        /// lookup leaves that setting at its default of true. Example: ShowPreviewWindow missing
        /// and ShowFixturePreviewWindow "0" gives false.
        /// </summary>
        public static bool IsToShowGraphics()
        {
            bool bPan = true;
            bool bFixturePreview = true;

            string strValue = "";
            // strValue is reused for the second lookup, so each result is tested straight after
            // its own read.
            bool bFilter = Registry.GetRegistryInt(HKey.HKEY_CURRENT_USER, "MidaNia", "Settings", "ShowPreviewWindow", out strValue);

            if (bFilter)
            {
                if (strValue == "1") bPan = true;
                else bPan = false;
            }

            bFilter = Registry.GetRegistryInt(HKey.HKEY_CURRENT_USER, "MidaNia", "Settings", "ShowFixturePreviewWindow", out strValue);

            if (bFilter)
            {
                if (strValue == "1") bFixturePreview = true;
                else bFixturePreview = false;
            }

            if (bShowPreview)
            {
                if (bPan && bFixturePreview)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Each member below forwards to the base method of the same name, passing arguments and
        /// return values through unchanged.
        /// </summary>
        unsafe void IOpenGLViewerHandler.SetWindowHandler(void* win)
        {
            base.SetWindowHandler(win);
        }

        void IOpenGLViewerHandler.Render()
        {
            base.Render();
        }

        void IOpenGLViewerHandler.Zoom(double size)
        {
            base.Zoom(size);
        }

        void IOpenGLViewerHandler.ZoomLimits()
        {
            base.ZoomLimits();
        }

        void IOpenGLViewerHandler.MouseDown(int X, int Y)
        {
            base.MouseDown(X, Y);
        }

        bool IOpenGLViewerHandler.MouseMove(int X, int Y)
        {
            return base.MouseMove(X, Y);
        }

        bool IOpenGLViewerHandler.MouseUp(int X, int Y)
        {
            return base.MouseUp(X, Y);
        }

        void IOpenGLViewerHandler.MouseWheel(int X)
        {
            base.MouseWheel(X);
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

        void IOpenGLViewerHandler.Resize(int Width, int Height)
        {
            base.Resize(Width, Height);
        }
    }
}
