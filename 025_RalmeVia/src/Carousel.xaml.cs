/*
 * Shows a collection of image paths as a 3D cover-flow carousel and passes selection changes and
 * fast repeated clicks out as its own events. LoadControl binds the paths, finds the ElementFlow
 * panel in the visual tree, sets up its layout and hooks its mouse and selection events. It must
 * run before SelectedImageIndex, MoveLeft or MoveRight are used, because they all go through the
 * panel it stores.
 */
using System;
using System.Windows.Controls;
using FluidKit.Showcase.ElementFlow;
using FluidKit.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Media;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for Carousel.xaml
    /// </summary>
    public partial class Carousel : UserControl
    {
        #region Attributs

        private StringCollection _dataSource;
        private ElementFlow _elementFlow;
        private Random _randomizer = new Random();
        private bool FirstTime = true;

        #endregion

        #region Properties

        public int SelectedImageIndex
        {
            get { return _elementFlow.SelectedIndex; }
            set { _elementFlow.SelectedIndex = value; }
        }

        #endregion

        #region Constructor

        public Carousel()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void LoadControl(StringCollection PathImages)
        {
            _itemsControl.ItemsSource = PathImages;

            // Walks down through the first child at each level until it reaches the ElementFlow,
            // so the items control's template must already be built and the panel must sit on that
            // first-child chain.
            DependencyObject _dependencyObject = VisualTreeHelper.GetChild(_itemsControl, 0);
            while (!(_dependencyObject is ElementFlow))
            {
                _dependencyObject = VisualTreeHelper.GetChild(_dependencyObject, 0);
            }

            _elementFlow = _dependencyObject as ElementFlow;
            // The handler is attached before the starting index is set, so a change raised by that
            // setting is the one the FirstTime flag swallows.
            _elementFlow.SelectedIndexChanged += EFSelectedIndexChanged;

            _elementFlow.SelectedIndex = 2;
            _elementFlow.CurrentView = new CoverFlow();
            _elementFlow.ItemGap = 0.75;
            _elementFlow.TiltAngle = 40.0;
            _elementFlow.FrontItemGap = 0.5;
            _elementFlow.PopoutDistance = 3.5;

            _elementFlow.MouseLeftButtonDown += new MouseButtonEventHandler(_elementFlow_MouseLeftButtonDown);
            _elementFlow.MouseMove += new MouseEventHandler(_elementFlow_MouseMove);

            _dataSource = PathImages;
        }

        private void _elementFlow_MouseMove(object sender, MouseEventArgs e)
        {
            ModelUIElement3D modelUIElement3D = e.Source as ModelUIElement3D;

            // Shows a hand cursor only while the pointer is over a 3D item.
            this.Cursor = modelUIElement3D == null ? System.Windows.Input.Cursors.Arrow : System.Windows.Input.Cursors.Hand;
        }
        DateTime LastTimeMouseDown = DateTime.Now;
        public delegate void onSelectedIndexChanged();
        public delegate void onDoubleClick();
        public event onSelectedIndexChanged SelectedIndexChanged;
        public event onDoubleClick DoubleClick;

        private void _elementFlow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ModelUIElement3D modelUIElement3D = e.Source as ModelUIElement3D;

            if (modelUIElement3D == null)
            {
                return;
            }
            // Two presses on items within 250 ms raise DoubleClick: presses at 0 and 200 ms raise
            // it, while 0 and 300 ms do not. Presses on empty space return early and leave the
            // timestamp unchanged.
            if ((DateTime.Now - LastTimeMouseDown).TotalMilliseconds <= 250)
            {
                if (DoubleClick != null)
                    DoubleClick();
            }
            LastTimeMouseDown = DateTime.Now;
        }

        private void EFSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first change notification is dropped; every later one is forwarded.
            if (!FirstTime)
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged();
                }
            }
            else
            {
                FirstTime = false;
            }
        }

        public void MoveLeft()
        {
            if (_elementFlow.SelectedIndex > 0)
            {
                _elementFlow.SelectedIndex--;
            }
        }

        public void MoveRight()
        {
            // Keeps the index within 0 to Count - 1, so with 5 paths, moving right stops at index
            // 4.
            if (_elementFlow.SelectedIndex < _dataSource.Count - 1)
            {
                _elementFlow.SelectedIndex++;
            }
        }

        #endregion
    }
}
