/*
 * Hosts an OpenTK Windows Forms GL control and routes its paint, resize and mouse events to an
 * IOpenGLViewerHandler, which does the drawing and camera work. The constructor builds the control
 * and hands its native window handle to the handler. It then makes the GL context current, sends
 * the first size and sets fixed depth, culling and lighting state. Mouse moves and button releases
 * redraw only when the handler reports a change, while wheel events always redraw. Shutdown
 * disposes the handler and clears the reference to it.
 */
using System;
using OpenTK;
using System.Windows.Media;
using System.Windows;
using MidaTra.Graphics;
using System.Windows.Media.Imaging;
using OpenTK.Graphics.OpenGL;
using SetterLink;

namespace RalmeVia.Graphics
{
    /// <summary>
    /// Used to separate out the host-independent viewer code for use elsewhere
    /// </summary>
    public class OpenGLControlUtil
    {
        private GLControl GLViewer = null;
        private IOpenGLViewerHandler Handler = null;

        #region EVENT
        /// <summary>
        /// One parameterless callback type serves both enter and leave notifications, so
        /// subscribers learn only that the pointer crossed the GL view's edge.
        /// </summary>
        public delegate void OnGLViewMouseEvent();

        public event OnGLViewMouseEvent GLViewMouseEnter;
        public event OnGLViewMouseEvent GLViewMouseLeave;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// The stored sizes start at 150 and reach the control only when the setters run.
        /// GetImageSource reads these stored values, not the control's own size.
        /// </summary>
        private double _Height = 150;
        private double _Width = 150;
        public double Height
        {
            get { return _Height; }
            set
            {
                _Height = value;
                // Convert.ToInt32 rounds halves to even, so 150.5 becomes 150 and 151.5 becomes
                // 152.
                GLViewer.Height = Convert.ToInt32(value);
            }
        }
        public double Width
        {
            get { return _Width; }
            set
            {
                _Width = value;
                GLViewer.Width = Convert.ToInt32(value);
            }
        }
        #endregion

        #region METHODS
        public OpenGLControlUtil(GLControl GLViewer, IOpenGLViewerHandler Handler, bool HandleMouseEvents = true)
        {
            // In software-render mode the context asks for 32-bit colour, 24-bit depth, no stencil
            // and no multisampling at GL version 1.1; otherwise OpenTK's default mode is used.
            if (ValriRix.Configurations.UseSoftwareRender)
                GLViewer = new GLControl(new OpenTK.Graphics.GraphicsMode(32, 24, 0, 0),
                1, 1, OpenTK.Graphics.GraphicsContextFlags.Default);
            else
                GLViewer = new GLControl(OpenTK.Graphics.GraphicsMode.Default);

            this.GLViewer = GLViewer;
            this.Handler = Handler;

            GLViewer.Paint += new System.Windows.Forms.PaintEventHandler(GLControl_Paint);
            GLViewer.Resize += new EventHandler(GLControl_Resize);
            // When this is false the control still paints and resizes, but the handler gets no
            // pointer input.
            if (HandleMouseEvents)
            {
                GLViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(GLControl_MouseDown);
                GLViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(GLControl_MouseMove);
                GLViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(GLControl_MouseUp);
                GLViewer.MouseEnter += new EventHandler(GLControl_MouseEnter);
                GLViewer.MouseLeave += new EventHandler(GLControl_MouseLeave);
                GLViewer.MouseWheel += new System.Windows.Forms.MouseEventHandler(GLControl_MouseWheel);
            }
            
            // Creating the control here makes the native window exist before its handle is passed
            // to the handler and before the GL context is made current.
            GLViewer.CreateControl();

            // Pass the window handle to the scene
            unsafe
            {
                IntPtr hWnd = GLViewer.Handle;
                Handler.SetWindowHandler(hWnd.ToPointer());
            }

            // The context must be current before the resize and the GL state calls below, because
            // those calls act on whichever context is current on this thread.
            GLViewer.MakeCurrent();
            // Sends the initial size to the handler without a real event, so the viewport matches
            // the control before the first paint.
            GLControl_Resize(null, EventArgs.Empty);

            // OpenGL Rendering Options
            GL.ClearColor(System.Drawing.Color.White); // Clear
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.DepthTest);
            // With Lequal, a fragment at the same depth as what is already drawn still passes, so
            // surfaces redrawn at equal depth are not dropped.
            GL.DepthFunc(DepthFunction.Lequal);
            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
        }

        public BitmapImage GetImageSource()
        {
            // The handler must be a GraphicsViewCLI, as StockViewer is. The image size comes from
            // the stored Width and Height.
            return ((GraphicsViewCLI)Handler).GetImageSource(Convert.ToInt32(this.Width), Convert.ToInt32(this.Height));
        }

        #region MOUSE EVENT
        public void DrawScene()
        {
            try
            {
                // The context is made current again before each render so output goes to this
                // control, even if another GL context was made current on the thread in the
                // meantime.
                GLViewer.MakeCurrent();
                Handler.Render();
            }
            catch
            {
                // thrown by DrawScene when things are shutting down
            }
        }

        public void Shutdown()
        {
            // The handler is set to null after disposal, so a second Shutdown call does nothing.
            if (Handler != null)
            {
                Handler.Dispose();
                Handler = null;
            }
        }

        private void GLControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DrawScene();
        }

        public void GLControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left and right buttons share one handler entry point and the middle button starts a
            // pan; any other button is ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left ||
                e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Handler.MouseDown(e.X, e.Y);
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                Handler.StartPan(e.X, e.Y);
            }
        }

        public void GLControl_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Handler.MouseWheel(e.Delta);
            //the  following line are added to refresh the viewport in cad editor when the mouse wheel is used
            GLViewer.Invalidate();
            // Invalidate queues a later Paint, which draws again, while DrawScene draws right
            // away, so a wheel step shows at once.
            DrawScene();
        }

        public void GLControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The view is redrawn only when the handler reports that the drag changed it. A move
            // with no button pressed never reaches the handler.
            bool bInvalidate = false;

            if (e.Button == System.Windows.Forms.MouseButtons.Left ||
                e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (Handler.MouseMove(e.X, e.Y))
                    bInvalidate = true;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                if (Handler.Pan(e.X, e.Y))
                    bInvalidate = true;
            }

            if (bInvalidate)
            {
                GLViewer.Invalidate();
                DrawScene();
            }
        }

        public void GLControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool bInvalidate = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Left ||
                e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (Handler.MouseUp(e.X, e.Y))
                    bInvalidate = true;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                if (Handler.EndPan(e.X, e.Y))
                    bInvalidate = true;
            }

            // Unlike MouseMove, a release that changes the view draws once and does not queue a
            // paint.
            if (bInvalidate)
                DrawScene();
        }

        private void GLControl_Resize(object sender, EventArgs e)
        {
            // Passes the control's pixel size to the handler. The invalidate then makes the next
            // paint use the new size.
            Handler.Resize(GLViewer.Width, GLViewer.Height);
            GLViewer.Invalidate();
        }

        public void GLControl_MouseEnter(object sender, EventArgs e)
        {
            // Focusing on entry lets the control receive mouse wheel messages, which Windows Forms
            // sends to the focused control.
            GLViewer.Focus();
            if (GLViewMouseEnter != null)
                GLViewMouseEnter();
        }

        public void GLControl_MouseLeave(object sender, EventArgs e)
        {
            if (GLViewMouseLeave != null)
                GLViewMouseLeave();
        }
        #endregion
        #endregion
    }
}
