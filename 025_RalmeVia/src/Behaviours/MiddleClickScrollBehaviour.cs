using System; 
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Interactivity; 
using System.Windows.Input; 
using System.Windows.Media; 
using System.Windows.Threading;

namespace RalmeVia.Behaviours
{
    /// <summary>
    /// Lets the user hold the middle button over a ScrollViewer inside the associated element and
    /// scroll it vertically. The speed comes from how far the cursor is above or below the press
    /// point. Scrolling continues while the button stays down, even when the mouse is still.
    /// </summary>
    public class MiddleClickScrollBehaviour : Behavior<FrameworkElement> 
    { 
        /// <summary> 
        /// The ScrollViewer in which the behavior operates. 
        /// </summary> 
        ScrollViewer scrollViewer; 

        //The start position of the Mouse Cursor 
        Point ScrollStartPoint; 
        DispatcherTimer timer;

        #region Overrides

        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        /// <remarks>Override this to hook up functionality to the AssociatedObject.</remarks>
        protected override void OnAttached()
        {
            // Preview (tunnelling) events are used so these handlers see the middle button before
            // a child control, such as a list, can mark it handled.
            this.AssociatedObject.PreviewMouseDown += new MouseButtonEventHandler(AssociatedObject_PreviewMouseDown);
            this.AssociatedObject.PreviewMouseUp += new MouseButtonEventHandler(AssociatedObject_PreviewMouseUp);
            this.AssociatedObject.PreviewMouseMove += new MouseEventHandler(AssociatedObject_PreviewMouseMove);
            base.OnAttached(); 
        }
        #endregion

        #region Event Handlers

        void AssociatedObject_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The move event does not say which button changed, so the button state is read
            // directly. A null scrollViewer means scroll mode is not active.
            if ((Mouse.MiddleButton == MouseButtonState.Pressed) && (scrollViewer != null))
            {
                Scroll();
            }
        }
        /// <summary>
        /// Event triggered when Middle Mouse Button is released. 
        /// It will stop the scrolling mode. 
        /// </summary>
        void AssociatedObject_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if ((e.ChangedButton == MouseButton.Middle) && (scrollViewer != null))
            {  
                this.AssociatedObject.Cursor = Cursors.Arrow; 
                scrollViewer.ReleaseMouseCapture(); 
                // Clearing the field ends scroll mode. While it is null, the move handler and
                // Scroll do nothing.
                scrollViewer = null;
                if (timer != null)
                    timer.Stop(); 
            } 
        } 

        /// <summary> 
        /// Event triggered when mouse is clicked. It will first identify 
        /// whether any ScrollViewer is in context. 
        /// </summary> 
        void AssociatedObject_PreviewMouseDown(object sender, MouseButtonEventArgs e) 
        {  
            if (e.ChangedButton == MouseButton.Middle)
            { 
                //Here the Mouse will do a HitTest on its underlying control for identifying 
                //the ScrollViewer 
                EllipseGeometry _HitTestArea = new EllipseGeometry(Mouse.GetPosition(this.AssociatedObject), 1.0, 1.0);

                //The callback function is called at the end of the HitTest 
                VisualTreeHelper.HitTest((Visual)this.AssociatedObject, null, new HitTestResultCallback(HitTestCallback), new GeometryHitTestParameters(_HitTestArea));

                // HitTestCallback runs inside HitTest before it returns. So scrollViewer is
                // already set here if a ScrollViewer was found within the 1 pixel circle at the
                // cursor.
                if (scrollViewer != null) 
                { 
                    this.AssociatedObject.Cursor = Cursors.ScrollNS;
                    
                    //The start position is assigned when first MouseButton is pressed.The start position is used to calculate the 
                    //offset to determine the ScrollSpeed 
                    ScrollStartPoint = e.GetPosition(this.AssociatedObject); 
                    // Capture keeps moves and the release arriving after the cursor leaves the
                    // control. The ScrollViewer lies inside the associated element, so the
                    // tunnelling preview events still pass through these handlers.
                    scrollViewer.CaptureMouse();

                    // This constructor starts the timer at once. Scroll then runs on the
                    // dispatcher at a 1 ms interval until the release stops it.
                    timer = new DispatcherTimer(TimeSpan.FromMilliseconds(1), DispatcherPriority.Normal, new EventHandler(TimerCallback), this.AssociatedObject.Dispatcher);
                } 
            }
        }
        #endregion

        #region Callback Methods

        /// <summary>
        /// Callback method is called at end of Hit Test.
        /// It checks the hit visual and its parents to select the ScrollViewer.
        /// </summary>
        public HitTestResultBehavior HitTestCallback(HitTestResult htrResult)
        {
            DependencyObject dpHit = htrResult.VisualHit;
            ScrollViewer parentScrollViewer = GetVisualParent<ScrollViewer>(dpHit);
            // A ScrollViewer whose vertical bar is not set to Visible is still stored. Continue
            // lets a later hit result replace it.
            if (dpHit is ScrollViewer)
                scrollViewer = (ScrollViewer)dpHit;
            else if (parentScrollViewer != null)
                scrollViewer = parentScrollViewer;

            // if `scrollViewer` is still null, then it means that the Control that has been clicked by the 
            // Middle Mouse Button does not have a ScrollViewer as either itself or parent 
            // In this case the behavior should `Continue` with the Hit Test 
            // `Continue` -> Continue with Hit Test 
            // `Stop`     -> Stops with Hit Test 
            if ((scrollViewer == null) || (scrollViewer.VerticalScrollBarVisibility != ScrollBarVisibility.Visible))
                return HitTestResultBehavior.Continue; 
            
            //If a suitable `ScrollViewer` is found the it is stored in context and the Hit Test is stopped 
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        ///Finds a Parent of a Given item on the visual tree.
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="childObject">
        /// The item whose visual parents are queried.
        ///  </param>
        /// <returns>
        /// The first parent item that matches the submitted type parameter.
        /// If not matching item can be found,
        /// a null parent is being returned.
        /// </returns>
        public static T GetVisualParent<T>(object childObject) where T : Visual
        {
            // The walk starts with the item itself, so a T passed in is returned as is. Input that
            // is not a DependencyObject gives null.
            DependencyObject depObj = childObject as DependencyObject;
            while ((depObj != null) && !(depObj is T))
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }
            return depObj as T;
        }

        #endregion

        /// <summary>
        /// The timer keeps scrolling while the cursor rests away from the press point and no move
        /// events arrive.
        /// </summary>
        public void TimerCallback(object sender, EventArgs e)
        { 
            if ((Mouse.MiddleButton != MouseButtonState.Pressed) && (scrollViewer != null))
            {
                this.AssociatedObject.Cursor = Cursors.Arrow;
                scrollViewer.ReleaseMouseCapture();
                scrollViewer = null;
                if (timer != null)
                    timer.Stop();
                return;
            }
            Scroll();
        }

        private void Scroll()
        { 
            if (scrollViewer != null)
            {
                Point _CurrentPosition = Mouse.GetPosition(this.AssociatedObject);

                //The assumption is made that the user would scroll by few pixel by varying the moving the MouseButton only by a 
                //few millimeter. Therefore, a Scroll Factor is being used.
                double _ScrollFactor = 10;

                //Depending upon the offset between the last position of Mouse Cursor and the first position when 
                //middle Mouse Button Was pressed would Scroll the content in either of the directions. 
                if (_CurrentPosition.Y < ScrollStartPoint.Y) 
                    this.AssociatedObject.Cursor = Cursors.ScrollN;
                else if (_CurrentPosition.Y == ScrollStartPoint.Y)
                    this.AssociatedObject.Cursor = Cursors.ScrollNS; 
                else if (_CurrentPosition.Y > ScrollStartPoint.Y)
                    this.AssociatedObject.Cursor = Cursors.ScrollS;

                // Distance from the press point sets the speed. Start Y 100 and current Y 150 add
                // 5 to the offset on every move or tick; above the start point the sign flips.
                double delta = (_CurrentPosition.Y - ScrollStartPoint.Y) / _ScrollFactor;

                //Based on the offset, scroll the content on Y axis. 
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + delta);
            }
        }
    }
}
