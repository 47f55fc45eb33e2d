// Stand-in for OpenTK.GLControl: a WinForms control that owns an OpenGL context on its window,
// made from the served OpenTK package once the window exists. Only the members 025 calls.
using System;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private readonly GraphicsMode _Mode;
        private readonly int _Major;
        private readonly int _Minor;
        private readonly GraphicsContextFlags _Flags;
        private IWindowInfo _WindowInfo;
        private IGraphicsContext _Context;

        public GLControl()
            : this(GraphicsMode.Default)
        {
        }

        public GLControl(GraphicsMode mode)
            : this(mode, 1, 0, GraphicsContextFlags.Default)
        {
        }

        public GLControl(GraphicsMode mode, int major, int minor, GraphicsContextFlags flags)
        {
            _Mode = mode;
            _Major = major;
            _Minor = minor;
            _Flags = flags;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // This stub always makes Windows window info; OpenTK's GLControl picks X11 or macOS
            // info elsewhere.
            _WindowInfo = Utilities.CreateWindowsWindowInfo(Handle);
            _Context = new GraphicsContext(_Mode, _WindowInfo, _Major, _Minor, _Flags);
            _Context.MakeCurrent(_WindowInfo);
            ((IGraphicsContextInternal)_Context).LoadAll();
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_Context != null)
            {
                _Context.Dispose();
                _Context = null;
            }
            if (_WindowInfo != null)
            {
                _WindowInfo.Dispose();
                _WindowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>Makes this control's context the current one on the calling thread.</summary>
        public void MakeCurrent()
        {
            // With no context this does nothing; OpenTK's GLControl throws once disposed and
            // creates a missing handle first.
            if (_Context != null) _Context.MakeCurrent(_WindowInfo);
        }
    }
}
