/*
 * Hosts a draggable side panel with two frames: one shows an info page and the other shows a
 * rotate/pan page, which is a turning or milling variant depending on the UI configuration. The
 * window is the DataContext of both pages and raises property-change notifications for them.
 * MeasureComponents reads the selected solid, the stock collections and the fixture, sequence and
 * feature state from the document, and UpdateRotationPositionDatumMoves turns that state into the
 * four Enable*Moves flags. The host's change notifications (stock, environment, fixture, sequence)
 * lead into UpdatePartDimensionInformation, which does nothing until Window_Loaded has created the
 * info page. The panel can also collapse to a 32-pixel strip and expand again with animations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using PDINet;
using RalmeVia;
using MidaTra;
using ValriRix;

namespace ECWidgets {
    public partial class InfoPanelWindow : Window, INotifyPropertyChanged, WPFLoader.IObtavexDialog {
        public delegate void MaterialChanged(string MaterialName);

        /// <summary>
        /// Height the window returns to on expand; CollapseWindow saves the pre-collapse height
        /// here and Window_Loaded sets the first value.
        /// </summary>
        private double _LastHeight;
        /// <summary>
        /// MinHeight from before any collapse, restored once an expand finishes, because
        /// CollapseWindow lowers MinHeight to 32.
        /// </summary>
        private double _OriginalMinHeight;
        private bool _HasStock;
        private bool _HasFixture;
        private bool _HasSequence;
        private bool _HasFeatures;
        private IRotatePan LoadedRotatePanPage;
        private InfoPage LoadedInfoPage;
        private int _MillisecondsCollapseExpandAnimation = 600;
        private bool _Expanded = true;
        private bool _EnablePartMoves = true;
        private bool _EnableDatumMoves = true;
        private bool _EnablePositionMoves = true;
        private bool _EnableRotationMoves = true;
        private BoundingBox _SolidDimensions = new BoundingBox();
        private BoundingBox _SolidStockDimensions = new BoundingBox();
        /// <summary>
        /// When true, the next StockChanged call switches to the datum/position tab;
        /// EnvironmentChanged sets it back to true.
        /// </summary>
        private bool FirstStock = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public event MaterialChanged MaterialChangedEvent;

        public bool HasStock {
            get { return _HasStock; }
            set {
                _HasStock = value;
                RaisePropertyChanged("HasStock");
            }
        }

        public bool HasFixture {
            get { return _HasFixture; }
            set {
                _HasFixture = value;
                RaisePropertyChanged("HasFixture");
            }
        }

        public bool HasSequence {
            get { return _HasSequence; }
            set {
                _HasSequence = value;
                RaisePropertyChanged("HasSequence");
            }
        }

        public bool HasFeatures {
            get { return _HasFeatures; }
            set {
                _HasFeatures = value;
                RaisePropertyChanged("HasFeatures");
            }
        }

        public bool EnablePartMoves {
            get { return _EnablePartMoves; }
            set {
                _EnablePartMoves = value;
                RaisePropertyChanged("EnablePartMoves");
            }
        }

        public bool EnableDatumMoves {
            get { return _EnableDatumMoves; }
            set {
                _EnableDatumMoves = value;
                RaisePropertyChanged("EnableDatumMoves");
            }
        }

        public bool EnablePositionMoves {
            get { return _EnablePositionMoves; }
            set {
                _EnablePositionMoves = value;
                RaisePropertyChanged("EnablePositionMoves");
            }
        }

        public bool EnableRotationMoves {
            get { return _EnableRotationMoves; }
            set {
                _EnableRotationMoves = value;
                RaisePropertyChanged("EnableRotationMoves");
            }
        }

        public BoundingBox SolidDimensions {
            get { return _SolidDimensions; }
            set {
                _SolidDimensions = value;
                RaisePropertyChanged("SolidDimensions");
            }
        }

        public BoundingBox SolidStockDimensions {
            get { return _SolidStockDimensions; }
            set {
                _SolidStockDimensions = value;
                RaisePropertyChanged("SolidStockDimensions");
            }
        }

        public bool ObtavexChild { get; set; }

        /// <summary>
        /// Static, so there is no instance to test; a throwaway Button is used for the design-mode
        /// check, and the designer gets an empty string instead of a call to the host for the part
        /// unit.
        /// </summary>
        public static string DisplayUnit {
            get {
                Button designCheck = new Button();
                if (DesignerProperties.GetIsInDesignMode(designCheck)) {
                    return "";
                }
                return DALNETRA.Methods.GetPartUnitAbbrevInterface();
            }
        }

        private void RaisePropertyChanged(string property) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public InfoPanelWindow() {
            InitializeComponent();
        }

        public bool InitDialog() {
            return true;
        }

        /// <summary>
        /// Reuses an existing info page but always builds a new rotate/pan page for the current
        /// discipline, then measures the document before it captures the heights used by
        /// collapse/expand.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            WindowsHelper.PutWindowAtObtavexLeft(this);
            if (LoadedInfoPage != null) {
                LoadedInfoPage.DataContext = this;
            } else {
                LoadedInfoPage = new InfoPage();
                LoadedInfoPage.DataContext = this;
                frmWidget.Navigate(LoadedInfoPage);
            }
            if (DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.TURN) {
                TurnRotatePanPage turnPage = new TurnRotatePanPage();
                turnPage.DataContext = this;
                LoadedRotatePanPage = turnPage;
            } else {
                RotatePanPage millPage = new RotatePanPage();
                millPage.DataContext = this;
                LoadedRotatePanPage = millPage;
            }
            frmWidget2.Navigate(LoadedRotatePanPage);
            MeasureComponents();
            OnSequenceCreatedDeleted();
            HasFeatures = IntfaceInterop.HasFeatures();
            UpdateRotationPositionDatumMoves();
            _LastHeight = this.Height;
            _OriginalMinHeight = this.MinHeight;
            // Fires when grdGeneral's ActualHeight changes but compares the window's own
            // ActualHeight: the tab strip shows only above 32 plus its own height (for example 62
            // if grdTabs.Height is 30), so it hides when collapsed to 32. The canvas row gets star
            // height only above 232 and is set to zero pixels otherwise.
            DependencyPropertyDescriptor heightDescriptor = DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, typeof(Window));
            heightDescriptor.AddValueChanged(grdGeneral, (sender2, e2) => {
                if (this.ActualHeight > 32d + grdTabs.Height) {
                    grdTabs.Visibility = Visibility.Visible;
                } else {
                    grdTabs.Visibility = Visibility.Collapsed;
                }
                if (this.ActualHeight > 232d) {
                    canvTabs.Visibility = Visibility.Visible;
                    rDefCanvas.Height = new GridLength(1d, GridUnitType.Star);
                    return;
                }
                canvTabs.Visibility = Visibility.Collapsed;
                rDefCanvas.Height = new GridLength(0d, GridUnitType.Pixel);
            });
        }

        /// <summary>
        /// Returns null when no embedded resource has that name. Freezing the image makes it
        /// read-only and usable from other threads.
        /// </summary>
        internal static BitmapImage GetImageFromResources(string path) {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
            if (stream == null) {
                return null;
            }
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = stream;
            image.EndInit();
            image.Freeze();
            return image;
        }

        /// <summary>
        /// Replaces the rotate/pan page only when its type doesn't match the current discipline, so
        /// an unchanged environment keeps the existing page and its state.
        /// </summary>
        public void UpdatePages() {
            if (LoadedInfoPage != null) {
                LoadedInfoPage.SetEnvironment();
            }
            if (DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.TURN) {
                if (!(LoadedRotatePanPage is TurnRotatePanPage)) {
                    TurnRotatePanPage turnPage = new TurnRotatePanPage();
                    turnPage.DataContext = this;
                    frmWidget2.Navigate(turnPage);
                    LoadedRotatePanPage = turnPage;
                }
            } else if (!(LoadedRotatePanPage is RotatePanPage)) {
                RotatePanPage millPage = new RotatePanPage();
                millPage.DataContext = this;
                frmWidget2.Navigate(millPage);
                LoadedRotatePanPage = millPage;
            }
            UpdatePartDimensionInformation();
            HasSequence = MidaTra.Obtavex.MachiningSequence.HasActiveSequence();
            HasFeatures = IntfaceInterop.HasFeatures();
            UpdateRotationPositionDatumMoves();
        }

        public void UpdatePartDimensionInformation() {
            if (LoadedInfoPage == null) {
                return;
            }
            LoadedInfoPage.UpdateMachiningInformation();
            MeasureComponents();
        }

        /// <summary>
        /// Tag 0 shows only the info frame, Tag 1 shows only the rotate/pan frame, and any other
        /// value hides both.
        /// </summary>
        private void TabRadiobutton_Click(object sender, RoutedEventArgs e) {
            frmWidget.Visibility = Convert.ToInt32(((ucRadioButton)sender).Tag) == 0 ? Visibility.Visible : Visibility.Collapsed;
            frmWidget2.Visibility = Convert.ToInt32(((ucRadioButton)sender).Tag) == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            DragMove();
        }

        private void btnExpandCollapse_Click(object sender, RoutedEventArgs e) {
            // Installs a new RotateTransform centred on the arrow rectangle, so the angle
            // animations below turn it about its middle.
            if (rectExpandCollapse.RenderTransform != null) {
                rectExpandCollapse.RenderTransform = new RotateTransform();
                ((RotateTransform)rectExpandCollapse.RenderTransform).CenterX = rectExpandCollapse.ActualWidth / 2d;
                ((RotateTransform)rectExpandCollapse.RenderTransform).CenterY = rectExpandCollapse.ActualHeight / 2d;
            }
            if (_Expanded) {
                CollapseWindow();
                return;
            }
            ExpandWindow();
        }

        /// <summary>
        /// Lifts the MaxHeight cap set by CollapseWindow so the height animation can grow past the
        /// collapsed size, then animates back to _LastHeight.
        /// </summary>
        private void ExpandWindow() {
            this.MaxHeight = double.PositiveInfinity;
            DoubleAnimation heightAnimation = new DoubleAnimation(this.ActualHeight, _LastHeight, new Duration(TimeSpan.FromMilliseconds(_MillisecondsCollapseExpandAnimation)));
            heightAnimation.AccelerationRatio = 0.4;
            heightAnimation.DecelerationRatio = 0.4;
            DoubleAnimation angleAnimation = new DoubleAnimation(-180d, 0d, new Duration(TimeSpan.FromMilliseconds(_MillisecondsCollapseExpandAnimation)));
            angleAnimation.AccelerationRatio = 0.4;
            angleAnimation.DecelerationRatio = 0.4;
            System.Windows.Forms.Screen screen = WindowsHelper.GetScreen(this);
            DoubleAnimation topAnimation = null;
            System.Drawing.Rectangle screenBounds = screen.Bounds;
            // Moves the window up when the saved height would not fit below Top on the screen's
            // full bounds. Example: a bounds height of 1080, Top 800 and _LastHeight 400 leave
            // 280, which is less than 400, so Top animates to 1080 - 400 - 10 = 670.
            if (screenBounds.Height - Top < _LastHeight) {
                topAnimation = new DoubleAnimation(Top, screen.Bounds.Height - _LastHeight - 10d, new Duration(TimeSpan.FromMilliseconds(_MillisecondsCollapseExpandAnimation)));
                topAnimation.AccelerationRatio = 0.4;
                topAnimation.DecelerationRatio = 0.4;
                // Removing the animation lets Top go back to being set normally, so the window can
                // still be dragged; the final value is read first and set again as a local value
                // so the window stays where the animation left it.
                topAnimation.Completed += (sender, e) => {
                    double finalTop = this.Top;
                    this.BeginAnimation(Window.TopProperty, null);
                    this.Top = finalTop;
                };
            }
            // _Expanded and MinHeight change only when the animation ends, so a click during the
            // animation still sees the old state.
            heightAnimation.Completed += (sender, e) => {
                _Expanded = true;
                this.MinHeight = _OriginalMinHeight;
                btnExpandCollapse.ToolTip = ECWidgets.Properties.Resources.INFO_PANEL_COLLAPSE_TOOLTIP;
            };
            if (topAnimation != null) {
                this.BeginAnimation(Window.TopProperty, topAnimation);
            }
            this.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);
            ((RotateTransform)rectExpandCollapse.RenderTransform).BeginAnimation(RotateTransform.AngleProperty, angleAnimation);
        }

        /// <summary>
        /// MinHeight must drop to 32 before the animation, or the window could not shrink below its
        /// original minimum. The current height is saved so that ExpandWindow returns to it.
        /// </summary>
        private void CollapseWindow() {
            this.MinHeight = 32d;
            _LastHeight = this.ActualHeight;
            DoubleAnimation heightAnimation = new DoubleAnimation(this.ActualHeight, this.MinHeight, new Duration(TimeSpan.FromMilliseconds(_MillisecondsCollapseExpandAnimation)));
            heightAnimation.AccelerationRatio = 0.4;
            heightAnimation.DecelerationRatio = 0.4;
            DoubleAnimation angleAnimation = new DoubleAnimation(0d, -180d, new Duration(TimeSpan.FromMilliseconds(_MillisecondsCollapseExpandAnimation)));
            angleAnimation.AccelerationRatio = 0.4;
            angleAnimation.DecelerationRatio = 0.4;
            // Pinning MaxHeight to the collapsed height stops the user from resizing the window
            // larger while it is collapsed.
            heightAnimation.Completed += (sender, e) => {
                _Expanded = false;
                this.MaxHeight = this.ActualHeight;
                btnExpandCollapse.ToolTip = ECWidgets.Properties.Resources.INFO_PANEL_EXPAND_TOOLTIP;
            };
            this.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);
            ((RotateTransform)rectExpandCollapse.RenderTransform).BeginAnimation(RotateTransform.AngleProperty, angleAnimation);
        }

        /// <summary>
        /// Starts with all four moves allowed and turns them off by precedence. A fixture blocks
        /// rotation; an active sequence also blocks datum moves but ignores features; without a
        /// sequence, features block all four. For example, fixture and sequence set gives rotation
        /// and datum off, with position and part on.
        /// </summary>
        public void UpdateRotationPositionDatumMoves() {
            bool rotation = true;
            bool position = true;
            bool datum = true;
            bool part = true;
            if (HasFixture) {
                rotation = false;
            }
            if (HasSequence) {
                rotation = false;
                datum = false;
            } else if (HasFeatures) {
                rotation = false;
                position = false;
                datum = false;
                part = false;
            }
            EnableRotationMoves = rotation;
            EnablePositionMoves = position;
            EnableDatumMoves = datum;
            EnablePartMoves = part;
        }

        /// <summary>
        /// Setting IsChecked in code does not raise Click, so the handler is called directly to
        /// show the matching frame. This happens only for the first stock change after load or
        /// after an environment change.
        /// </summary>
        public void StockChanged() {
            if (FirstStock) {
                rdbDatumPosition.IsChecked = true;
                TabRadiobutton_Click(rdbDatumPosition, null);
                FirstStock = false;
            }
            UpdatePartDimensionInformation();
        }

        /// <summary>
        /// Re-arms the first-stock tab switch before refreshing the pages for the new environment.
        /// </summary>
        public void EnvironmentChanged() {
            FirstStock = true;
            UpdatePages();
        }

        public void OnMaterialChanged(string MaterialName) {
            if (MaterialChangedEvent != null) {
                MaterialChangedEvent(MaterialName);
            }
        }

        /// <summary>
        /// The value set here holds only until UpdatePartDimensionInformation reaches
        /// MeasureComponents, which sets HasFixture again from the document. That call is skipped
        /// while no info page is loaded.
        /// </summary>
        public void OnFixtureChanged(bool AllFixturesDeleted) {
            HasFixture = !AllFixturesDeleted;
            UpdatePartDimensionInformation();
        }

        public void OnSequenceCreatedDeleted() {
            HasSequence = MidaTra.Obtavex.MachiningSequence.HasActiveSequence();
            UpdatePartDimensionInformation();
        }

        /// <summary>
        /// Scales and places the window before the base template is applied.
        /// </summary>
        public override void OnApplyTemplate() {
            WindowsHelper.ScaleElement(this, true);
            WindowsHelper.PutWindowAtObtavexLeft(this);
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Recomputes both bounding boxes and all the state flags, then recalculates which moves
        /// are allowed.
        /// </summary>
        public void MeasureComponents() {
            int solidNumber = DALNETRA.Methods.GetSelectedSolidNumber();
            double cplValue = 0d;
            // The CPL entity's matrix is passed to the solid's bounding box, so the box is
            // measured in that plane's coordinates.
            int cplEntity = PDI.Get_CPL_Info(ref cplValue);
            ehead cplHeader;
            PDI.Get_Header(cplEntity, out cplHeader);
            matrix cplMatrix = default(matrix);
            PDI.Get_Matrix(cplHeader, ref cplMatrix);
            // If no solid is selected (number 0 or less), SolidDimensions keeps its previous
            // value.
            if (solidNumber > 0) {
                SolidDimensions = new BoundingBox(solidNumber, cplMatrix, DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.TURN);
                if (DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.TURN) {
                    // In turning, only Max.x is doubled (for example 25 becomes 50) and Min is
                    // left as it is. Max is assigned on the existing box, so the SolidDimensions
                    // setter does not run and no change notification is raised for this step.
                    SolidDimensions.Max = new point { x = SolidDimensions.Max.x * 2d, y = SolidDimensions.Max.y, z = SolidDimensions.Max.z };
                }
            }
            int entityCount = PDI.Get_Num_Ents(Entities.ALL);
            List<BoundingBox> stockBoxes = new List<BoundingBox>();
            // HasStock is reset before the scan, so it ends up true only if this pass finds a
            // qualifying collection.
            HasStock = false;
            HasFixture = IntfaceInterop.FindIfDocumentHasFixtures();
            // Entity numbers run from 1 to the count inclusive. Collections whose flags have bit
            // 2048 set, and that pass the deleted check, count as stock, and each gets its own
            // box.
            for (int entity = 1; entity <= entityCount; entity++) {
                ehead header;
                PDI.Get_Header(entity, out header);
                if (header.etype == (int)Entities.COLLECTION && (header.flags & 2048) > 0 && !IntfaceInterop.IsDeletedEntity(header.etype)) {
                    HasStock = true;
                    stockBoxes.Add(new BoundingBox(entity, false));
                }
            }
            // The flags are refreshed before the move permissions are recalculated, because
            // UpdateRotationPositionDatumMoves reads HasFixture, HasSequence and HasFeatures.
            HasSequence = MidaTra.Obtavex.MachiningSequence.HasActiveSequence();
            UpdateRotationPositionDatumMoves();
            // Combines the boxes of every stock collection found into one overall min/max box.
            SolidStockDimensions = BoundingBox.MinAndMaxFromList(stockBoxes);
        }
    }
}
