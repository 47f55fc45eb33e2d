/*
 * Shows an OpenTK GL scene inside a WPF window by copying each rendered frame into a WPF Image,
 * and sends that image's mouse input to an IOpenGLViewerHandler. One shared instance lives in a
 * static field. Initialize3DViewerWindow must run first to create it, show it and hide its border.
 * Open3DViewerWindow then binds the image and a drawable and shows the border. UpdatePreview
 * regenerates graphics when given an element, redraws, and copies the image source into the bound
 * image; size listeners and mouse handlers call it after each change. The close button hides the
 * border rather than closing the window and fires a one-shot callback.
 */
using System;
 using System.Windows;
 using System.ComponentModel;
 using System.Windows.Controls;
 using System.Windows.Input;
 using System.Windows.Media;
 using System.Windows.Interop;
 using MidaTra.Graphics;
 
 namespace RalmeVia.Graphics
 {
     /// <summary>
     /// Interaction logic for GLViewerWindow.xaml
     /// </summary>
     public partial class GLViewerWindow : Window
     {
         /// <summary>
         /// The getter casts the WindowsFormsHost child, so the host must already hold a GLControl
         /// when this is read.
         /// </summary>
         private OpenTK.GLControl GLViewer
         {
             get { return (OpenTK.GLControl)windowsFormsHost1.Child; }
             set { windowsFormsHost1.Child = (System.Windows.Forms.Control)value; }
         }
 
         // Objects for the GLViewer
         public OpenGLControlUtil OpenGlControlHandle;
 
         // Close Button
         private bool _ClosePressed;
 
         /// <summary>
         /// Shared instance used by every static method; it stays null until
         /// Initialize3DViewerWindow runs, and each call to that method replaces it.
         /// </summary>
         public static GLViewerWindow _OpenGLViewerWindow;
         public IOpenGLViewerHandler Handler;
 
         // To Restore previous window
         private EventHandler _LastWindowClosedCallback;
 
         /// <summary>
         /// Reflects only the border's visibility; the Window itself stays shown while the border
         /// is hidden.
         /// </summary>
         public bool IsOpen
         {
             get { return winBorder.Visibility == System.Windows.Visibility.Visible; }
         }
 
 
         public GLViewerWindow()
         {
             InitializeComponent();
         }
 
         private System.Windows.Controls.Image _CurrentImage;
         private EventHandler _ActualHeightChanged;
         private EventHandler _ActualWidthChanged;
 
         private bool _MouseLeftButtonPressed;
         private bool _MouseMiddleButtonPressed;
         private bool _MouseRightButtonPressed;
 
         /// <summary>
         /// Open3DViewerWindow defers binding an image until this is true.
         /// </summary>
         private bool _WindowLoadedOnce = false;
 
         private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
         {
             // In design mode the flag stays false, so Open3DViewerWindow never binds an image
             // there.
             if (DesignerProperties.GetIsInDesignMode(this)) return;
             _WindowLoadedOnce = true;
         }
 
         /// <summary>
         /// The callback here is attached to the real Closed event, unlike
         /// _LastWindowClosedCallback, which fires on a close-button release. The window is shown
         /// so it loads, then its border is hidden so nothing is visible yet.
         /// </summary>
         public static void Initialize3DViewerWindow(Window ParentWindow, IOpenGLViewerHandler handler, System.EventHandler WindowClosedCallback = null)
         {
             _OpenGLViewerWindow = new GLViewerWindow();
             if (WindowClosedCallback != null) _OpenGLViewerWindow.Closed += WindowClosedCallback;
             _OpenGLViewerWindow.Owner = ParentWindow;
 
             _OpenGLViewerWindow.glViewerPopup.IsOpen = false;
             _OpenGLViewerWindow.Handler = handler;
             _OpenGLViewerWindow.OpenGlControlHandle = new OpenGLControlUtil(_OpenGLViewerWindow.GLViewer, _OpenGLViewerWindow.Handler, false);
 
             _OpenGLViewerWindow.Show();
             _OpenGLViewerWindow.winBorder.Visibility = Visibility.Hidden;
         }
 
         /// <summary>
         /// Requires Initialize3DViewerWindow to have run, since the static instance is used
         /// without a null check.
         /// </summary>
         public static void Open3DViewerWindow(IDrawable elementToPreview, EventHandler WindowClosedCallback = null)
         {
             // A null argument keeps any callback stored earlier.
             if (WindowClosedCallback != null) _OpenGLViewerWindow._LastWindowClosedCallback = WindowClosedCallback;
             // Before the first load this only shows the window and returns without binding the
             // element, so a later call is needed to preview it.
             if (!_OpenGLViewerWindow._WindowLoadedOnce)
             {
                 _OpenGLViewerWindow.ShowInTaskbar = true;
                 _OpenGLViewerWindow.Show();
                 return;
             }
             _OpenGLViewerWindow.SetImageAsViewer(_OpenGLViewerWindow.img3Dviewer, elementToPreview);
             _OpenGLViewerWindow.winBorder.Visibility = Visibility.Visible;
         }
 
         /// <summary>
         /// A null element skips regeneration and only redraws what the handler already holds.
         /// </summary>
         public static void UpdatePreview(IDrawable elementToPreview = null)
         {
             if (!Viewers.FixtureViewer.IsToShowGraphics()) return;
             if (_OpenGLViewerWindow == null) return;
             if (elementToPreview != null)
                 _OpenGLViewerWindow.Handler.GenerateGraphics(elementToPreview);
             _OpenGLViewerWindow.OpenGlControlHandle.DrawScene();
 
             // The frame is copied out only when an image has been bound by SetImageAsViewer.
             if (_OpenGLViewerWindow._CurrentImage != null)
             {
                 _OpenGLViewerWindow._CurrentImage.Source = (System.Windows.Media.ImageSource)_OpenGLViewerWindow.OpenGlControlHandle.GetImageSource();
                 _OpenGLViewerWindow.Refresh();
             }
         }
 
         public void SetImageAsViewer(System.Windows.Controls.Image image, IDrawable elementToPreview)
         {
             // Mouse handlers and size listeners are detached from the previous image first;
             // otherwise the old image would keep resizing and redrawing the scene, and the
             // handlers would stack.
             CleanMouseEvents();
             if (_CurrentImage != null)
             {
                 DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, typeof(Image)).RemoveValueChanged(_CurrentImage, _ActualHeightChanged);
                 DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualWidthProperty, _CurrentImage.GetType()).RemoveValueChanged(_CurrentImage, _ActualWidthChanged);
             }
             _CurrentImage = image;
             System.ComponentModel.DependencyPropertyDescriptor descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, typeof(Image));
             // Each dimension change sets one side of the GL control, then resizes the handler
             // using both current actual sizes rounded by Convert.ToInt32, where 200.5 becomes 200
             // and 201.5 becomes 202, and then redraws.
             _ActualHeightChanged = delegate(object sender, EventArgs e)
             {
                 OpenGlControlHandle.Height = image.ActualHeight;
                 Handler.Resize(Convert.ToInt32(image.ActualWidth), Convert.ToInt32(image.ActualHeight));
                 UpdatePreview();
             };
             descriptor.AddValueChanged(image, _ActualHeightChanged);
 
             DependencyPropertyDescriptor dd = DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualWidthProperty, image.GetType());
             _ActualWidthChanged = (sender, e) =>
             {
                 OpenGlControlHandle.Width = image.ActualWidth;
                 Handler.Resize(Convert.ToInt32(image.ActualWidth), Convert.ToInt32(image.ActualHeight));
                 UpdatePreview();
             };
             dd.AddValueChanged(image, _ActualWidthChanged);
 
             SetMouseEvents();
             // The initial size comes from the image's Width and Height; later actual-size changes
             // pass through the listeners above.
             OpenGlControlHandle.Width = image.Width;
             OpenGlControlHandle.Height = image.Height;
 
             // The element is passed on so its graphics are generated for the new image.
             UpdatePreview(elementToPreview);
         }
 
         private void SetMouseEvents()
         {
             // Mouse events
             _CurrentImage.MouseDown += img3Dviewer_MouseDown;
             _CurrentImage.MouseMove += img3Dviewer_MouseMove;
             _CurrentImage.MouseUp += img3Dviewer_MouseUp;
             _CurrentImage.PreviewMouseWheel += img3Dviewer_MouseWheel;
         }
 
         private void _CurrentImage_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
         {
             e.Handled = false;
         }
 
         private void CleanMouseEvents()
         {
             // Nothing to detach before the first image is bound.
             if (_CurrentImage == null) return;
             // Mouse events
             _CurrentImage.MouseDown -= img3Dviewer_MouseDown;
             _CurrentImage.MouseMove -= img3Dviewer_MouseMove;
             _CurrentImage.MouseUp -= img3Dviewer_MouseUp;
             _CurrentImage.PreviewMouseWheel -= img3Dviewer_MouseWheel;
         }
 
         /// <summary>
         /// After zooming by the wheel delta, a pan is started, moved one pixel diagonally, moved
         /// back and ended at the cursor, with a redraw after each step, so the net pan offset is
         /// zero.
         /// </summary>
         private void img3Dviewer_MouseWheel(object sender, MouseWheelEventArgs e)
         {
             Handler.MouseWheel(e.Delta);
             Point currentPoint = e.GetPosition((IInputElement)e.Source);
             int x = Convert.ToInt32(currentPoint.X);
             int y = Convert.ToInt32(currentPoint.Y);
 
             Handler.StartPan(x, y);
             UpdatePreview();
             Handler.Pan(x + 1, y + 1);
             UpdatePreview();
             Handler.Pan(x, y);
             UpdatePreview();
             Handler.EndPan(x, y);
             UpdatePreview();
 
             Window.GetWindow((FrameworkElement)sender).Focus();
             // Marking the tunnelling event handled also stops the bubbling MouseWheel from
             // reaching parent elements.
             e.Handled = true;
         }
 
         private void img3Dviewer_MouseUp(object sender, MouseButtonEventArgs e)
         {
             Point currentPoint = e.GetPosition((IInputElement)e.Source);
             int x = Convert.ToInt32(currentPoint.X);
             int y = Convert.ToInt32(currentPoint.Y);
             // The flags are re-read after this release; the drag or pan to end is chosen by the
             // flags from before it.
             bool wasLeftOrRightPressed = _MouseLeftButtonPressed || _MouseRightButtonPressed;
             bool wasMiddlePressed = _MouseMiddleButtonPressed;
             _MouseLeftButtonPressed = e.LeftButton == MouseButtonState.Pressed;
             _MouseRightButtonPressed = e.RightButton == MouseButtonState.Pressed;
             _MouseMiddleButtonPressed = e.MiddleButton == MouseButtonState.Pressed;
             bool needsRefresh = false;
             // Left or right takes precedence, so when middle was also held only the handler's
             // MouseUp is sent; a redraw happens only when the handler reports a change.
             if (wasLeftOrRightPressed)
             {
                 if (Handler.MouseUp(x, y))
                 {
                     needsRefresh = true;                    
                 }
             }
             else if(wasMiddlePressed)
             {
                 if (Handler.EndPan(x, y))
                 {
                     needsRefresh = true;
                 }
             }
             if (needsRefresh)
                 UpdatePreview();
             ((FrameworkElement)sender).ReleaseMouseCapture();
             Window.GetWindow((FrameworkElement)sender).Focus();
         }
 
         private void img3Dviewer_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
         {
             Point currentPoint = e.GetPosition((IInputElement)e.Source);
             int x = Convert.ToInt32(currentPoint.X);
             int y = Convert.ToInt32(currentPoint.Y);
             bool needsRefresh = false;
             // The flags come from the last press or release; a left or right drag wins over a
             // middle-button pan, and with no flag set a move does nothing.
             if (_MouseLeftButtonPressed || _MouseRightButtonPressed)
             {
                 if (Handler.MouseMove(x, y))
                 {
                     needsRefresh = true;                    
                 }
             }
             else if (_MouseMiddleButtonPressed) // Panning
             {
                 if (Handler.Pan(x, y))
                 {
                     needsRefresh = true;
                 }
             }
             if (needsRefresh)
                 UpdatePreview();
         }
 
         private void img3Dviewer_MouseDown(object sender, MouseButtonEventArgs e)
         {
             // Any earlier capture is dropped before the flags are re-read; the capture taken at
             // the end keeps moves and releases outside the image flowing to these handlers.
             if (((FrameworkElement)sender).IsMouseCaptured) ((FrameworkElement)sender).ReleaseMouseCapture();
             Point currentPoint = e.GetPosition((IInputElement)e.Source);
             int x = Convert.ToInt32(currentPoint.X);
             int y = Convert.ToInt32(currentPoint.Y);
             // Each flag reflects every button held at this press, not only the one that changed.
             _MouseLeftButtonPressed = e.LeftButton == MouseButtonState.Pressed;
             _MouseRightButtonPressed = e.RightButton == MouseButtonState.Pressed;
             _MouseMiddleButtonPressed = e.MiddleButton == MouseButtonState.Pressed;
             if (_MouseLeftButtonPressed || _MouseRightButtonPressed)
             {
                 Handler.MouseDown(x, y);
             }
             else if (_MouseMiddleButtonPressed)
             {
                 Handler.StartPan(x, y);
             }
             ((FrameworkElement)sender).CaptureMouse();
         }
 
         private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             // Dragging is skipped while a press on the close button is pending.
             if (!_ClosePressed)
                 this.DragMove();
         }
 
         private void btnClose_MouseEnter(object sender, MouseEventArgs e)
         {
             btnClose.Fill = System.Windows.SystemColors.ControlLightBrush;
         }
 
         private void btnClose_MouseLeave(object sender, MouseEventArgs e)
         {
             btnClose.Fill = System.Windows.SystemColors.ControlDarkBrush;
         }
 
         private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             // The flag stays true until a left release over the close button clears it.
             _ClosePressed = true;
         }
 
         private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
         {
             // Closing acts only on a press followed by a release on the button, and the stored
             // callback is invoked once with a null sender and then dropped.
             if (_ClosePressed)
             {
                 _ClosePressed = false;
                 winBorder.Visibility = System.Windows.Visibility.Hidden;
                 if (_LastWindowClosedCallback != null)
                 {
                     _LastWindowClosedCallback.Invoke(null, EventArgs.Empty);
                     _LastWindowClosedCallback = null;
                 }
             }
         }
     }    
}
