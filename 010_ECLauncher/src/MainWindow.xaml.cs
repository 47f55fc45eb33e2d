/*
 * Runs the launcher's main window: a horizontal carousel of pages inside wrpScroller on MyCanvas,
 * moved by buttons, arrow keys, the mouse wheel, touch drags and clicks on an off-centre page.
 * MovePages is the shared step. It rotates the children of wrpScroller so the carousel wraps
 * around, and animates Canvas.Left by one page width, which is the canvas width times
 * PageWidthConverter.PageWidthPercentage. The constructor picks a high- or low-resolution layout
 * that decides which pages exist and which control serves as toolsPage. On load it fills the help
 * menu, title and icon, and starts recent-file watchers that the Closed handler releases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using MahApps.Metro.Controls;
using System.Windows.Media.Animation;
using BackStage;
using RalmeVia;
using ValriRix;
using BackStage.Data;
using ECLauncher.Converters;

namespace ECLauncher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        public MainWindow()
        {
            LanguageUtils.ConfigureLanguage();

            // CheckScreenResolution and the toolsPage hookup below both use named elements created
            // here, so they must follow this call. The hookup must also follow
            // CheckScreenResolution, which is what sets toolsPage.
            InitializeComponent();

            // First throws if no accent named Lantario is registered.
            MahApps.Metro.ThemeManager.ChangeTheme(this, MahApps.Metro.ThemeManager.DefaultAccents.First(a => a.Name == "Lantario"), MahApps.Metro.Theme.BaseDark);

            // if it is a low res screen, use the appropriate style file:
            CheckScreenResolution();

            // The tools page reports its selection so the delete flyout can open.
            toolsPage.CustomToolSelected = ObtavexPage_CustomToolSelected;
        }

        /// <summary>
        /// Center animates Canvas.Left back to zero with no reordering, which lets a short touch
        /// drag snap back.
        /// </summary>
        private enum Direction
        {
            Left,
            Right,
            Center,
        };

        private void MovePages(Direction dir)
        {
            // NaN means Left was never set, so it is treated as zero.
            double lft = Canvas.GetLeft(wrpScroller);
            if (Double.IsNaN(lft))
                lft = 0;
            double val = 0;
            // Example with a 1000-wide canvas at 0.9: the last page moves to the front, Left is
            // set to lft minus 900, and the animation runs from there to 0. The new page slides in
            // with no gap.
            if (dir == Direction.Left)
            {
                // if it is going to the left side, will need to change the 
                // positions before animating, or we'll end up with a 
                // gap at the beginning of the animation

                val = MyCanvas.ActualWidth * PageWidthConverter.PageWidthPercentage;
                UIElement itmRemove = wrpScroller.Children[wrpScroller.Children.Count - 1];
                wrpScroller.Children.Remove(itmRemove);
                wrpScroller.Children.Insert(0, itmRemove);

                Canvas.SetLeft(wrpScroller, lft - val);

                lft -= val;

                val = 0;
            }
            else if (dir == Direction.Right)
            {
                // Right animates to minus one page width; the reordering waits until the animation
                // completes.
                val = -MyCanvas.ActualWidth * PageWidthConverter.PageWidthPercentage;
            }
            
            Duration duration = new Duration(TimeSpan.FromMilliseconds(175));
            DoubleAnimation doubleanimation = new DoubleAnimation(lft, val, duration);
            // Stop releases Canvas.Left when the animation ends, so Completed sets it to 0
            // explicitly. For Right, moving the first child to the end at that moment keeps the
            // same page on screen.
            doubleanimation.FillBehavior = FillBehavior.Stop;
            doubleanimation.Completed += new EventHandler((object sender, EventArgs e) => { 
                    Canvas.SetLeft(wrpScroller, 0);
                    if (dir == Direction.Right)
                    {
                        UIElement itmMoved = wrpScroller.Children[0];
                        wrpScroller.Children.Remove(itmMoved);
                        wrpScroller.Children.Add(itmMoved);
                    }
                });

            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(doubleanimation, wrpScroller);
            Storyboard.SetTargetProperty(doubleanimation, new PropertyPath(Canvas.LeftProperty));

            storyboard.Children.Add(doubleanimation);
            storyboard.Begin();
        }

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            MovePages(Direction.Left);
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            MovePages(Direction.Right);
        }

        /// <summary>
        /// Marks the tile's mouse input as handled when its pin checkbox is pressed; a DataContext
        /// that is not an IPanoramaTile is ignored.
        /// </summary>
        private void chkPin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(((CheckBox)sender).DataContext is IPanoramaTile))
                return;

            var tile = (IPanoramaTile) ((CheckBox)sender).DataContext;
            if (tile != null)
                tile.MouseHandled = true;
        }

        /// <summary>
        /// Opens the first flyout while the tools page reports custom tools selected, and closes it
        /// otherwise.
        /// </summary>
        private void ObtavexPage_CustomToolSelected()
        {
            this.Flyouts[0].IsOpen = toolsPage.CustomToolsSelected;
        }

        private void btnDeleteCustonTools_Click(object sender, RoutedEventArgs e)
        {
            toolsPage.DeleteCustomTools();
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // A positive wheel delta moves left and any other delta moves right, one page per
            // event; the base handler still runs afterwards.
            MovePages(e.Delta > 0 ? Direction.Left : Direction.Right);
            base.OnPreviewMouseWheel(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Only the Left and Right arrow keys move pages; every key still reaches the base
            // handler.
            if (e.Key == Key.Left)
                MovePages(Direction.Left);
            else if (e.Key == Key.Right)
                MovePages(Direction.Right);
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Touch start point and the Left offset at touch start; TouchMove positions wrpScroller
        /// relative to both, and TouchLeave snaps by comparing against CanvasPosition.
        /// </summary>
        TouchPoint ptLastTouch;
        double CanvasPosition;
        IToolsPage toolsPage;

        private void MyCanvas_TouchMove(object sender, TouchEventArgs e)
        {
            TouchPoint ptCurTouch = e.GetTouchPoint(this);
            if (Double.IsNaN(CanvasPosition))
                CanvasPosition = 0;
            // Left follows the finger: the start offset plus the horizontal distance from the
            // start point. For example, a start of -900 and a finger moved 200 right gives -700.
            Canvas.SetLeft(wrpScroller, CanvasPosition + ptCurTouch.Position.X - ptLastTouch.Position.X);
        }

        /// <summary>
        /// Rotates the last page to the front and shifts Left by minus one page width, so a page
        /// lies on each side of the visible one while dragging; TouchLeave reverses both.
        /// </summary>
        private void MyCanvas_TouchEnter(object sender, TouchEventArgs e)
        {
            ptLastTouch = e.GetTouchPoint(this);
            CanvasPosition = Canvas.GetLeft(wrpScroller);
            double val = MyCanvas.ActualWidth * PageWidthConverter.PageWidthPercentage;
            UIElement itmRemove = wrpScroller.Children[wrpScroller.Children.Count - 1];
            wrpScroller.Children.Remove(itmRemove);
            wrpScroller.Children.Insert(0, itmRemove);

            Canvas.SetLeft(wrpScroller, -val);

            CanvasPosition = -val;
        }

        /// <summary>
        /// Undoes TouchEnter's rotation and offset, then snaps by the drag distance lft minus
        /// CanvasPosition. Under half a page returns to centre, a rightward drag moves Left and a
        /// leftward one moves Right. Example with width 900 and start -900: lft -500 gives 400,
        /// which is under 450, so the result is Center.
        /// </summary>
        private void MyCanvas_TouchLeave(object sender, TouchEventArgs e)
        {
            UIElement itmMoved = wrpScroller.Children[0];
            wrpScroller.Children.Remove(itmMoved);
            wrpScroller.Children.Add(itmMoved);

            double width = MyCanvas.ActualWidth * PageWidthConverter.PageWidthPercentage;

            double lft = Canvas.GetLeft(wrpScroller);
            if (Double.IsNaN(lft))
                lft = 0;
            Canvas.SetLeft(wrpScroller, lft + width);

            // snap to closest position:
            if (Math.Abs(lft - CanvasPosition) < width / 2)
                MovePages(Direction.Center);
            else if (lft - CanvasPosition > 0)
                MovePages(Direction.Left);
            else
                MovePages(Direction.Right);
        }

        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A press on any page but the first, while the carousel rests at Left 0, moves one
            // page right and is marked handled so it goes no further.
            if (wrpScroller.Children.IndexOf((UIElement)sender) != 0 && Canvas.GetLeft(wrpScroller) == 0)
            {
                MovePages(Direction.Right);
                e.Handled = true;
            }
        }

        private void app_Loaded(object sender, RoutedEventArgs e)
        {
            if (BackStageConfig.FirstRun)
            {
                BackStageConfig.ConfigRegistryForFirstRun();
            }

            // The help button's template is built before SetHelpItems assigns its MenuItems.
            btnHelp.ApplyTemplate();

            SetHelpItems();

            this.Title = string.Format(Properties.Resources.LAUNCHER_TITLE, ValriRix.Registry.GetProductLongName(), ValriRix.Registry.GetDisplayVersionString());
            // The icon is a pack resource in the Launcher assembly's images folder, named after
            // the product name with an .ico extension.
            string sUri = "pack://application:,,,/Launcher;component/images/";
            sUri += ValriRix.Registry.GetProductName() + ".ico";
            Uri uriIconSource = new Uri(sUri, UriKind.Absolute);
            this.Icon = BitmapFrame.Create(uriIconSource);

            // The recent-files update watcher always starts, while the MRU source watchers start
            // only when UpdateRecentFileList is set; app_Closed releases them under the same test.
            PanoramaData.WatchIfUpdateRecentFiles();
            if (ValriRix.Configurations.UpdateRecentFileList)
            {
                // watch for changes in the MRU data sources
                PanoramaData.WatchMRUDataSources();
            }
            
            this.MidaNiaPanorama.ItemsSource = PanoramaData.GetMidaniaSource();
        }

        private void app_Closed(object sender, EventArgs e)
        { 
            // Release any data source watchers
            if (ValriRix.Configurations.UpdateRecentFileList)
                BackStage.PanoramaData.ReleaseMRUDataSourceWatchers();
            // Released unconditionally, matching its unconditional start in app_Loaded.
            BackStage.PanoramaData.ReleaseIfUpdateRecentFilesWatcher();
        }

        public override void OnApplyTemplate()
        {
            // scale the form relative to the main screen's dpi
            WindowsHelper.ScaleElement(this, true);

            base.OnApplyTemplate();
        }

        private void SetHelpItems()
        {
            // Menu order is five fixed entries, then two PartModeler entries only when that
            // application's folder is non-empty, then licensing last. Only the launcher entry
            // carries a help context and opens as children.
            List<HelpMenuItem> items = new List<HelpMenuItem>(new HelpMenuItem[]{
                new HelpMenuItem () {Header = Properties.Resources.HELP_WHATS_NEW, HelpFile = HelpUtils.WhatsNewFile , OpenAsChildren = false},
                new HelpMenuItem () {Header = Properties.Resources.HELP_OBTAVEX_TUTORIAL, HelpFile = HelpUtils.ObtavexTutorials , OpenAsChildren = false},
                new HelpMenuItem () {Header = Properties.Resources.HELP_OBTAVEX, HelpFile = HelpUtils.ObtavexUserGuide , OpenAsChildren = false},
                new HelpMenuItem () {Header = Properties.Resources.HELP_LAUNCHER, HelpFile = HelpUtils.LauncherFile , Context = HelpContexts.Launcher, OpenAsChildren = true}

                ,new HelpMenuItem () {Header = Properties.Resources.HELP_INSTALLATION, HelpFile = HelpUtils.InstallationFile , OpenAsChildren = false}

            });

            if (!String.IsNullOrEmpty(ValriRix.Configurations.GetApplicationFolder(ValriRix.Application.PartModeler)))
            {
                items.AddRange(new HelpMenuItem[]{
                new HelpMenuItem () {Header = Properties.Resources.HELP_PARTMODELER_TUTORIAL, HelpFile = HelpUtils.PartModelerTutorialFile , OpenAsChildren = false},
                new HelpMenuItem () {Header = Properties.Resources.HELP_PARTMODELER, HelpFile = HelpUtils.PartModelerFile, OpenAsChildren = false}
                }
                );
            }

            items.Add(new HelpMenuItem() { Header = Properties.Resources.HELP_LICENSING, HelpFile = HelpUtils.LicensingFile, OpenAsChildren = false });

            this.btnHelp.MenuItems = items.ToArray();
        }

        /// <summary>
        /// Each MRU handler reads the RecentFile from the clicked menu item's DataContext.
        /// </summary>
        private void MRUFile_OpenFileLocation(object sender, RoutedEventArgs e)
        {
            //open the file in explorer
            RecentFile itm = (RecentFile)((MenuItem)sender).DataContext;
            itm.OpenFileLocation();
        }

        private void MRUFile_ContextDelete(object sender, RoutedEventArgs e)
        {
            //delete the file from history
            RecentFile itm = (RecentFile)((MenuItem)sender).DataContext;
            itm.Delete();
            // Refreshes the MRU sources after the delete so the panorama list drops the entry.
            PanoramaData.RefreshMRUDataSources(sender, e);
        }

        private void MRUFile_ContextCopyPath(object sender, RoutedEventArgs e)
        {
            RecentFile itm = (RecentFile)((MenuItem)sender).DataContext;
            itm.CopyFullPathToClipboard();
        }

        private void MRUFile_ContextCopyFile(object sender, RoutedEventArgs e)
        {
            RecentFile itm = (RecentFile)((MenuItem)sender).DataContext;
            itm.CopyFileNameToClipboard();
        }
        /// <summary>
        /// Checks the screen resolution and load the appropriate style
        /// This also inits some global variables that the style uses
        /// </summary>
        private void CheckScreenResolution()
        {
            // Each branch removes the other layout's controls from wrpScroller, so only one set
            // takes part in the carousel rotation.
            if (!ValriRix.Configurations.IsLowResolution)
            {
                this.Resources.MergedDictionaries.Add(new ResourceDictionary()
                {
                    Source = new Uri("Styles\\HighRes.xaml", UriKind.Relative)
                });

                this.toolsPage = ObtavexPage;

                this.wrpScroller.Children.Remove(this.ucLowResObtavex);
                this.wrpScroller.Children.Remove(this.ucLowResTools);
                this.wrpScroller.Children.Remove(this.ucLowResPartModeler);
                this.wrpScroller.Children.Remove(this.ucLowResStrategyManager);
                this.wrpScroller.Children.Remove(this.ucLowResEditor);
                this.wrpScroller.Children.Remove(this.ucLowResCodeWizard);
                this.wrpScroller.Children.Remove(this.ucLowResComms);
            }
            else
            {
                this.Resources.MergedDictionaries.Add(new ResourceDictionary()
                {
                    Source = new Uri("Styles\\LowRes.xaml", UriKind.Relative)
                });

                // This value is static, so lowering it to 0.8 changes the converter's page widths
                // and every offset that MovePages and the touch handlers compute.
                PageWidthConverter.PageWidthPercentage = 0.8;

                this.toolsPage = this.ucLowResTools;

                this.wrpScroller.Children.Remove(this.ObtavexPage);
                this.wrpScroller.Children.Remove(this.grdHighResPartModStrategyMan);
                this.wrpScroller.Children.Remove(this.grdHighResEditorCodeWizard);
                this.wrpScroller.Children.Remove(this.grdHighResComms);

                //set window width and height
                this.Width = 900;
                // The low-resolution layout sets the window to 900 by 550 and forbids shrinking
                // below that.
                this.MinWidth = 900;
                this.Height = 550;
                this.MinHeight = 550;
            }

        }

        private void ECApplicationTile_Click(object sender, RoutedEventArgs e)
        { 
            var app = (ECApplication)((MahApps.Metro.Controls.Tile)sender).DataContext;
            // Only the MidaNia tile opens the popup, anchored to the clicked tile; other tiles do
            // nothing here.
            if (app.Application == ECApplication.ECApplications.MidaNia)
            {
                this.midaNiaPopup.PlacementTarget = (UIElement)sender;
                this.midaNiaPopup.IsOpen = true;
            }
        }
    }
}
