/*
 * Hosts a navigable page in a frame, with a title tab, a side arrow and a hover-revealed maximize
 * area. A host calls Resize with its scroller size; this stores the parent width and sets the
 * width to half or full. Clicking the maximize area toggles IsMaximized, animates to the matching
 * width and raises Maximize. PageSide mirrors the layout, and arrow clicks raise ArrowClick with
 * that side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Resources;
using System.Windows.Threading;

namespace ToolkitManager
{
    /// <summary>
    /// Interaction logic for ucDatagridMaximizer.xaml
    /// </summary>
    public partial class ucDatagridMaximizer : UserControl
    {
        #region Variables
        #region constants
        public const double HorizontalMargin = 10;
        public const double VerticalMargin = 10;

        /// <summary>
        /// Title tab outline, 80 wide and 20 high, with a slanted edge on the left. The right-side
        /// version mirrors it as x to 80 - x.
        /// </summary>
        public static PointCollection LeftPageTitlePoints = new PointCollection(new Point[] {
            new Point(0,20),
            new Point(20,0),
            new Point(80,0),
            new Point(80,20)
        });
        public static PointCollection RightPageTitlePoints = new PointCollection(new Point[] {
            new Point(80,20),
            new Point(60,0),
            new Point(0,0),
            new Point(0,20)
        });
        /// <summary>
        /// Arrow outline pointing left, with its tip at (10,15) and a 30-high body. The right-side
        /// version mirrors it about x = 55, so the tip moves to (100,15).
        /// </summary>
        public static PointCollection LeftPageArrowPoints = new PointCollection(new Point[] {
            new Point(10,15),
            new Point(20,0),
            new Point(100,0),
            new Point(100,30),
            new Point(20,30)
        });
        public static PointCollection RightPageArrowPoints = new PointCollection(new Point[] {
            new Point(100,15),
            new Point(90,0),
            new Point(10,0),
            new Point(10,30),
            new Point(90,30)
        });
        #endregion
        #region Delegates
        /// <summary>
        /// Raised after the toggle with this control, so the host can rearrange the other pages.
        /// </summary>
        public delegate void OnMaximize(ucDatagridMaximizer sender);
        public event OnMaximize Maximize;

        public delegate void OnArrowClick(Side side);
        /// <summary>
        /// Carries the current PageSide, so the handler knows which way the arrow points.
        /// </summary>
        public event OnArrowClick ArrowClick;
        #endregion
        #region Properties
        public enum Side { Left, Right }
        Side _PageSide = Side.Left;
        /// <summary>
        /// Each assignment mirrors both grids by reversing their columns and moving both labels to
        /// the other of columns 0 and 1. Alignments and polygon shapes are then taken from the new
        /// value.
        /// </summary>
        public Side PageSide
        {
            get { return this._PageSide; }
            set
            {
                this._PageSide = value;
                this.ReverseColumnDefinitions(this.grdArrow.ColumnDefinitions);
                this.ReverseColumnDefinitions(this.grdTitle.ColumnDefinitions);
                // Assumes two columns: a label in column 0 goes to column 1, and any other index
                // goes to 0.
                Grid.SetColumn(this.lblTitle, Grid.GetColumn(this.lblTitle) == 0 ? 1 : 0);
                Grid.SetColumn(this.lblArrow, Grid.GetColumn(this.lblArrow) == 0 ? 1 : 0);
                if (this._PageSide == Side.Left)
                {
                    this.grdArrow.HorizontalAlignment = HorizontalAlignment.Left;
                    this.grdTitle.HorizontalAlignment = HorizontalAlignment.Right;
                    this.grdMaximize.HorizontalAlignment = HorizontalAlignment.Right;
                    this.polArrow.Points = LeftPageArrowPoints;
                    this.polTitle.Points = LeftPageTitlePoints;
                }
                else if (this._PageSide == Side.Right)
                {
                    this.grdArrow.HorizontalAlignment = HorizontalAlignment.Right;
                    this.grdTitle.HorizontalAlignment = HorizontalAlignment.Left;
                    this.grdMaximize.HorizontalAlignment = HorizontalAlignment.Left;
                    this.polArrow.Points = RightPageArrowPoints;
                    this.polTitle.Points = RightPageTitlePoints;
                }
            }
        }
        /// <summary>
        /// Title displayed
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }
        /// <summary>
        /// the Page displayed Content
        /// </summary>
        public object SourcePage
        {
            get { return this.frmPage.Content; }
            set
            {
                // A string is treated as a relative or absolute URI; values of other types are
                // ignored. Frame navigation is asynchronous, so the getter returns the frame's
                // current Content, which can lag behind a just-assigned value.
                if (value is string)
                {
                    this.frmPage.Navigate(new System.Uri((string)value, UriKind.RelativeOrAbsolute));
                }
                else if (value is Page)
                {
                    this.frmPage.Navigate(value);
                }
            }
        }

        /// <summary>
        /// Arrow Enabled or not
        /// </summary>
        public Visibility ArrowVisibility
        {
            get { return this.grdArrow.Visibility; }
            set
            {
                // While the arrow is disabled, visibility requests are ignored, so it stays Hidden
                // until ArrowEnabled is set true.
                if (!this.grdArrow.IsEnabled)
                {
                    return;
                }
                this.grdArrow.Visibility = value;
            }
        }
        /// <summary>
        /// Arrow Title
        /// </summary>
        public string ArrowTitle
        {
            get { return this.lblArrow.Text; }
            set { this.lblArrow.Text = value; }
        }
        /// <summary>
        /// Enables/Disables the arrow and hides it
        /// </summary>
        public bool ArrowEnabled
        {
            get { return this.grdArrow.IsEnabled; }
            set
            {
                this.grdArrow.IsEnabled = value;
                // Hidden keeps the arrow's layout space, unlike Collapsed.
                this.grdArrow.Visibility = value ? Visibility.Visible : Visibility.Hidden;
            }
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Example: a 1000 x 600 scroller gives a width of 480, or 980 when maximized, and a height
        /// of 580. The stored ParentWidth is later used by the maximize toggle.
        /// </summary>
        public void Resize(double scrollerWidth, double scrollerHeigth)
        {
            this.Width = this.IsMaximized ? CalculateMaximizedWidth(scrollerWidth) : CalculateWidth(scrollerWidth);
            this.Height = scrollerHeigth - 20;
            this.ParentWidth = scrollerWidth;
        }

        public static double CalculateWidth(double scrollerWidth)
        {
            // Half the scroller minus 20, so two pages fit side by side with margins.
            return scrollerWidth / 2 - 20;
        }
        public static double CalculateMaximizedWidth(double scrollerWidth)
        {
            return scrollerWidth - 20;
        }
        #endregion
        public ucDatagridMaximizer()
        {
            InitializeComponent();
        }

        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            this.grdMaximize.Opacity = 1;
        }

        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            this.grdMaximize.Opacity = 0.25;
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            this.grdMaximize.Visibility = System.Windows.Visibility.Visible;
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            this.grdMaximize.Visibility = System.Windows.Visibility.Hidden;
        }

        public bool IsMaximized = false;
        double ParentWidth;
        private void grdMaximize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks are ignored until Resize has supplied a nonzero parent width.
            if (this.ParentWidth == 0)
            {
                return;
            }
            this.IsMaximized = !this.IsMaximized;
            // The flag is flipped first, so the target width is the one for the new state.
            this.AnimateSize(this.IsMaximized ? CalculateMaximizedWidth(this.ParentWidth) : CalculateWidth(this.ParentWidth));
            if (Maximize != null)
            {
                Maximize(this);
            }
        }

        void AnimateSize(double to)
        {
            DoubleAnimation animation = new DoubleAnimation(this.ActualWidth, to, new Duration(TimeSpan.FromMilliseconds(175)));
            // With Stop, the animation releases Width when it ends, and Completed writes the final
            // value as a local value. A held animation would override every later Width set by
            // Resize.
            animation.FillBehavior = FillBehavior.Stop;
            animation.Completed += (object sender, EventArgs e) =>
            {
                this.Width = to;
            };
            // Border.WidthProperty is the inherited FrameworkElement Width property, so this
            // animates the control's own width from ActualWidth over 175 ms.
            this.BeginAnimation(Border.WidthProperty, animation);
        }


        public void ReverseColumnDefinitions(ColumnDefinitionCollection columns)
        {
            // Enumerable.Reverse buffers the items first, so changing the collection inside the
            // loop is allowed. Example: [A,B,C] moves C, then B, then A to the end, giving
            // [A,B,C], then [A,C,B], then [C,B,A].
            foreach (ColumnDefinition column in columns.Reverse())
            {
                columns.Remove(column);
                columns.Add(column);
            }
        }

        private void polArrow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (ArrowClick != null)
            {
                ArrowClick(this.PageSide);
            }
        }
    }
}
