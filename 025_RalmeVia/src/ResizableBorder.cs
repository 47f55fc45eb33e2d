/*
 * Lets a Border act as the resize frame of its window. As the mouse moves, it checks whether the
 * pointer lies within the BorderThickness strips, sets a matching sizing cursor and records the
 * edge or corner. A left-button press then hands that edge to the native window resize through
 * SendMessage. The press relies on the last MouseMove having set the cursor and direction.
 */
using System; 
using System.Windows.Controls; 
using System.Windows.Input; 
using System.Windows.Interop; 
using System.Windows;

namespace RalmeVia
{
    public class ResizableBorder : Border
    {
        //For resize of the Border of the window 
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Set to true by the constructor; when false, MouseMove returns early and a press starts
        /// no resize.
        /// </summary>
        public bool CanResize
        {
            get;
            set;
        }

        /// <summary>
        /// The values equal the Win32 sizing edge codes added to SC_SIZE, so SouthEast (8) yields
        /// 0xF008.
        /// </summary>
        private enum SizingAction
        {
            West = 1,
            East = 2,
            North = 3,
            NorthWest = 4,
            NorthEast = 5,
            South = 6,
            SouthWest = 7,
            SouthEast = 8
        }

        /// <summary>
        /// Keeps the last edge found by MouseMove. The interior branch leaves it unchanged, but the
        /// Arrow cursor then blocks its use.
        /// </summary>
        private SizingAction SelectedSizeDirection = SizingAction.North; 
        private bool _IsMouseCaptured; 

        public ResizableBorder() 
        { 
            this.CanResize = true; 
            this.MouseMove += new MouseEventHandler(ResizableBorder_MouseMove); 
            this.MouseLeftButtonDown += new MouseButtonEventHandler(ResizableBorder_MouseLeftButtonDown); 
            this.MouseLeftButtonUp += new MouseButtonEventHandler(ResizableBorder_MouseLeftButtonUp); 
        } 

        void ResizableBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) 
        {  
            _IsMouseCaptured = false; 
        } 

        void ResizableBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) 
        { 
            _IsMouseCaptured = true; 
            // A non-Arrow cursor is the sign that MouseMove found the pointer on an edge.
            if (this.CanResize && this.Cursor != Cursors.Arrow) 
            { 
                // SendMessage is synchronous, so this override holds the sizing cursor app-wide
                // for the whole resize and is cleared once the call returns.
                Mouse.OverrideCursor = this.Cursor; 
                WindowInteropHelper helper = new WindowInteropHelper(Window.GetWindow(this)); 
                // 0x112 is WM_SYSCOMMAND, and the wParam is SC_SIZE plus the edge code.
                SendMessage(helper.Handle, 0x112u, (IntPtr)(0xF000 + (int)SelectedSizeDirection), IntPtr.Zero); 
                Mouse.OverrideCursor = null;
            } 
        } 

        private void ResizableBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.CanResize || !this.IsMouseOver)
                return;

            Border border = (Border)sender;

            Point MousePoint = e.GetPosition(border);

            // Corners are tested before single edges, so a point inside two strips gets a
            // diagonal. With thickness 5 and ActualWidth 200, X=198 and Y=2 give NorthEast.
            if (MousePoint.X < border.BorderThickness.Left && MousePoint.Y < border.BorderThickness.Top)
            {
                this.Cursor = Cursors.SizeNWSE;
                SelectedSizeDirection = SizingAction.NorthWest;
            }
            else if (MousePoint.X < border.BorderThickness.Left && MousePoint.Y > border.ActualHeight - border.BorderThickness.Bottom)
            {
                this.Cursor = Cursors.SizeNESW;
                SelectedSizeDirection = SizingAction.SouthWest;
            }
            else if (MousePoint.X > border.ActualWidth - border.BorderThickness.Right && MousePoint.Y < border.BorderThickness.Top)
            {
                this.Cursor = Cursors.SizeNESW;
                SelectedSizeDirection = SizingAction.NorthEast;
            }
            else if (MousePoint.X > border.ActualWidth - border.BorderThickness.Right && MousePoint.Y > border.ActualHeight - border.BorderThickness.Bottom)
            {
                this.Cursor = Cursors.SizeNWSE;
                SelectedSizeDirection = SizingAction.SouthEast;
            }
            else if (MousePoint.X < border.BorderThickness.Left)
            {
                this.Cursor = Cursors.SizeWE;
                SelectedSizeDirection = SizingAction.West;
            }
            else if (MousePoint.X > border.ActualWidth - border.BorderThickness.Right)
            {
                this.Cursor = Cursors.SizeWE;
                SelectedSizeDirection = SizingAction.East;
            }
            else if (MousePoint.Y < border.BorderThickness.Top)
            {
                this.Cursor = Cursors.SizeNS;
                SelectedSizeDirection = SizingAction.North;
            }
            else if (MousePoint.Y > border.ActualHeight - border.BorderThickness.Bottom)
            {
                this.Cursor = Cursors.SizeNS;
                SelectedSizeDirection = SizingAction.South;
            }
            else
            {
                // The comparisons are strict, so with Left thickness 5 a point at X=5 counts as
                // interior.
                this.Cursor = Cursors.Arrow;
            }

        }
    }
}
