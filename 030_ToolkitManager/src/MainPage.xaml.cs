/*
 * Places four data-grid frames side by side in a panel on a canvas, and slides that panel left so
 * that the frame at a chosen index sits at the canvas's left edge. The frames are stored in
 * arFrames in left-to-right order, and their pages are created and attached once the page has
 * loaded. Maximize events from any frame, and arrow clicks on the inserts and tools frames, all
 * end in FocusPage. FocusPage computes the panel's offset from the index and the current grid
 * width. A canvas resize re-lays out every frame and snaps back to the stored SelectedIndex
 * without animation. Two public methods fade a semi-transparent overlay grid in and out.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ToolkitManager.Properties;

namespace ToolkitManager
{
    public partial class MainPage : Page
    {
        /// <summary>
        /// Each constant is an index passed to FocusPage and stored in SelectedIndex. An index of n
        /// shifts the panel left by n frame slots.
        /// </summary>
        public const int MATERIALS_INSERTS = 0;
        public const int INSERTS_TOOLS = 1;
        public const int TOOLS_TOOLKITS = 2;

        #region fields
        MaterialsPage materials;
        InsertsPage inserts;
        ToolsPage tools;
        ToolkitsPage toolkits;
        /// <summary>
        /// The position of a frame in this array is its slot index. Datagrid_Maximize looks the
        /// sender up here to find which slot to focus.
        /// </summary>
        ucDatagridMaximizer[] arFrames;
        /// <summary>
        /// Only the arrow-click handlers update this value, so maximizing a frame does not change
        /// it. ResizePages re-applies it after each resize.
        /// </summary>
        int SelectedIndex;
        #endregion

        #region properties
        private bool IsShowingMaximized
        {
            get
            {
                return arFrames.Where(f => f.IsMaximized).Count() > 0;
            }
        }

        private double DatagridWidth
        {
            get
            {
                return ucDatagridMaximizer.CalculateWidth(MyCanvas.ActualWidth);
            }
        }

        private double DatagridMaximizedWidth
        {
            get
            {
                return ucDatagridMaximizer.CalculateMaximizedWidth(MyCanvas.ActualWidth);
            }
        }
        #endregion

        public MainPage()
        {
            InitializeComponent();

            arFrames = new ucDatagridMaximizer[] { frmMaterials, frmInserts, frmTools, frmToolkits };

            HookPagesEvents();
        }

        #region events
        /// <summary>
        /// A frame that has just been maximized is focused at its own slot. A frame that has just
        /// been restored returns the view to SelectedIndex. For example, maximizing frmTools gives
        /// index 2. The arrows are hidden while a frame is maximized.
        /// </summary>
        void Datagrid_Maximize(ucDatagridMaximizer sender)
        {
            int newIndex = this.SelectedIndex;
            if(sender.IsMaximized)
            {
                newIndex = arFrames.ToList().IndexOf(sender);
            }
            
            FocusPage(newIndex);
            sender.ArrowVisibility = sender.IsMaximized ? Visibility.Hidden : Visibility.Visible;
        }

        private void CreatePagesInstances()
        {
            materials = new MaterialsPage();
            inserts = new InsertsPage();
            tools = new ToolsPage();
            toolkits = new ToolkitsPage();

            // The tools page is the only page given a reference back to this page.
            tools.ParentPage = this;

            frmMaterials.SourcePage = materials;
            frmInserts.SourcePage = inserts;
            frmTools.SourcePage = tools;
            frmToolkits.SourcePage = toolkits;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            CreatePagesInstances();
        }

        private void MyCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ResizePages();
        }

        private void ResizePages()
        {
            foreach (ucDatagridMaximizer frame in arFrames)
            {
                frame.Resize(MyCanvas.ActualWidth, MyCanvas.ActualHeight);
            }

            // Resizing the frames changes DatagridWidth, so the offset is recomputed. Passing
            // false makes the panel jump straight to its new position instead of animating.
            FocusPage(SelectedIndex,false);
        }

        private void AnimateCanvas(double from, double to)
        {
            DoubleAnimation panelAnimation = new DoubleAnimation(from, to, new Duration(TimeSpan.FromMilliseconds(175)));
            panelAnimation.FillBehavior = FillBehavior.Stop;
            panelAnimation.Completed += new EventHandler(
                (sender, e) =>
                {
                    Canvas.SetLeft(this.wrpScroller, to);
                }
            );
            Storyboard sb = new Storyboard();
            Storyboard.SetTarget(panelAnimation, this.wrpScroller);
            Storyboard.SetTargetProperty(panelAnimation, new PropertyPath(Canvas.LeftProperty));
            sb.Children.Add(panelAnimation);
            sb.Begin();
        }

        private void FocusPage(int index, bool animate = true)
        {
            // Canvas.Left reads as NaN until it has been set. Treating NaN as 0 gives the first
            // animation a valid starting value.
            double WrapPanelLeft = Canvas.GetLeft(wrpScroller);
            if (double.IsNaN(WrapPanelLeft))
            {
                WrapPanelLeft = 0;
            }
            // Each slot is one grid width plus a 20-unit gap. With a width of 400, index 2 gives
            // an offset of -(420 × 2) = -840.
            double NewPosition = -((DatagridWidth + 20) * index);
            if (animate)
            {
                DoubleAnimation panelAnimation = new DoubleAnimation(WrapPanelLeft, NewPosition, new Duration(TimeSpan.FromMilliseconds(175)));
                // FillBehavior.Stop releases the animated value once the animation ends. The
                // Completed handler therefore writes NewPosition as the local Left value,
                // otherwise the panel would jump back to where it started.
                panelAnimation.FillBehavior = FillBehavior.Stop;
                panelAnimation.Completed += new EventHandler(
                    (sender, e) =>
                    {
                        Canvas.SetLeft(this.wrpScroller, NewPosition);
                    }
                );
                Storyboard sb = new Storyboard();
                Storyboard.SetTarget(panelAnimation, this.wrpScroller);
                Storyboard.SetTargetProperty(panelAnimation, new PropertyPath(Canvas.LeftProperty));
                sb.Children.Add(panelAnimation);
                sb.Begin();
            }
            else
            {
                Canvas.SetLeft(wrpScroller, NewPosition);
            }
        }

        private void HookPagesEvents()
        {
            frmMaterials.Maximize += new ucDatagridMaximizer.OnMaximize(Datagrid_Maximize);
            frmInserts.Maximize += new ucDatagridMaximizer.OnMaximize(Datagrid_Maximize);
            frmTools.Maximize += new ucDatagridMaximizer.OnMaximize(Datagrid_Maximize);
            frmToolkits.Maximize += new ucDatagridMaximizer.OnMaximize(Datagrid_Maximize);
        }
        #endregion

        public void ShowOverlayGrid()
        {
            // This animation has only a target value, so it fades from the current opacity up to
            // 0.5 over 200 ms.
            DoubleAnimation doubleanimation = new DoubleAnimation(0.5, new Duration(TimeSpan.FromMilliseconds(200)));

            // The grid must be visible before the fade starts, or the fade-in could not be seen.
            grdOverlay.Visibility = Visibility.Visible;

            grdOverlay.BeginAnimation(
                Grid.OpacityProperty,
                doubleanimation);
        }

        public void HideOverlayGrid()
        {
            DoubleAnimation doubleanimation = new DoubleAnimation(0, new Duration(TimeSpan.FromMilliseconds(200)));
            // Visibility is set to Hidden only after the opacity reaches 0, so the fade-out plays
            // in full first.
            doubleanimation.Completed += new EventHandler(
                (sender, e) =>
                {
                    grdOverlay.Visibility = Visibility.Hidden;
                }
            );


            grdOverlay.BeginAnimation(
                Grid.OpacityProperty,
                doubleanimation);
        }

        /// <summary>
        /// A left click focuses slot 0 and a right click focuses slot 1. Each branch stores the
        /// slot in SelectedIndex, sets a new arrow title and sets PageSide to the side opposite the
        /// one clicked.
        /// </summary>
        private void frmInserts_ArrowClick(ucDatagridMaximizer.Side side)
        {
            if(side == ucDatagridMaximizer.Side.Left)
            {
                frmInserts.ArrowTitle = ToolkitManager.Properties.Resources.MATERIALS_TITLE;
                FocusPage(MATERIALS_INSERTS);
                SelectedIndex = MATERIALS_INSERTS;
                frmInserts.PageSide = ucDatagridMaximizer.Side.Right;
            }
            else if(side == ucDatagridMaximizer.Side.Right)
            {
                frmInserts.ArrowTitle = ToolkitManager.Properties.Resources.TOOLS_TITLE;
                FocusPage(INSERTS_TOOLS);
                SelectedIndex = INSERTS_TOOLS;
                frmInserts.PageSide = ucDatagridMaximizer.Side.Left;
            }
        }

        /// <summary>
        /// Works the same way as the inserts handler, but over slots 1 and 2. A left click focuses
        /// INSERTS_TOOLS and a right click focuses TOOLS_TOOLKITS.
        /// </summary>
        private void frmTools_ArrowClick(ucDatagridMaximizer.Side side)
        {
            if (side == ucDatagridMaximizer.Side.Left)
            {
                frmTools.ArrowTitle = ToolkitManager.Properties.Resources.TOOLKITS_TITLE;
                FocusPage(INSERTS_TOOLS);
                SelectedIndex = INSERTS_TOOLS;
                frmTools.PageSide = ucDatagridMaximizer.Side.Right;
            }
            else if (side == ucDatagridMaximizer.Side.Right)
            {
                frmTools.ArrowTitle = ToolkitManager.Properties.Resources.INSERTS_TITLE;
                FocusPage(TOOLS_TOOLKITS);
                SelectedIndex = TOOLS_TOOLKITS;
                frmTools.PageSide = ucDatagridMaximizer.Side.Left;
            }
        }
    }
}
