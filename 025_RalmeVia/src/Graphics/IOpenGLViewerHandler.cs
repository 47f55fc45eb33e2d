using System;
using MidaTra.Graphics;

namespace RalmeVia.Graphics
{
    /// <summary>
    /// What OpenGLControlUtil and GLViewerWindow drive: a renderer bound to a window handle, fed
    /// with an element to draw and with the view's mouse, pan, zoom and size changes. The bool
    /// results tell whether the view changed and must be redrawn.
    /// </summary>
    public interface IOpenGLViewerHandler : IDisposable
    {
        unsafe void SetWindowHandler(void* win);
        void GenerateGraphics(IDrawable element);
        void Render();
        void Zoom(double size);
        void ZoomLimits();
        void MouseDown(int X, int Y);
        bool MouseMove(int X, int Y);
        bool MouseUp(int X, int Y);
        void MouseWheel(int X);
        void StartPan(int X, int Y);
        bool Pan(int X, int Y);
        bool EndPan(int X, int Y);
        void Resize(int Width, int Height);
    }
}
