// Stand-in for FluidKit.Controls.ElementFlow: a panel that shows its items as tiles in a 3D row
// centred on the selected one, the selected tile popped out towards the viewer and the others
// tilted back at its sides. Each tile is a ModelUIElement3D painted with its item, so clicks and
// moves over a tile come from that 3D element; a click selects the tile.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    /// <summary>How the items of an ElementFlow are laid out.</summary>
    public abstract class ViewStateBase
    {
    }

    /// <summary>The cover-flow row: selected item in front, the others tilted at its sides.</summary>
    public class CoverFlow : ViewStateBase
    {
    }

    public class ElementFlow : Panel
    {
        private readonly Viewport3D _Viewport = new Viewport3D();
        private readonly ContainerUIElement3D _Tiles = new ContainerUIElement3D();
        private readonly PerspectiveCamera _Camera = new PerspectiveCamera { LookDirection = new Vector3D(0, 0, -1), UpDirection = new Vector3D(0, 1, 0), FieldOfView = 45 };
        private int _SelectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public ElementFlow()
        {
            Background = Brushes.Transparent;
            ClipToBounds = true;
            _Viewport.Camera = _Camera;
            _Viewport.Children.Add(new ModelVisual3D { Content = new AmbientLight(Colors.White) });
            _Viewport.Children.Add(_Tiles);
            AddVisualChild(_Viewport);
        }

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            set
            {
                if (_SelectedIndex == value) return;
                _SelectedIndex = value;
                InvalidateArrange();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ViewStateBase CurrentView { get; set; } = new CoverFlow();

        /// <summary>Distance between neighbouring side tiles, in tile widths.</summary>
        public double ItemGap { get; set; } = 0.65;

        /// <summary>Angle in degrees the side tiles are turned by.</summary>
        public double TiltAngle { get; set; } = 45.0;

        /// <summary>Distance between the front tile and its neighbours, in tile widths.</summary>
        public double FrontItemGap { get; set; } = 0.65;

        /// <summary>How far the front tile stands out towards the viewer, in tile widths.</summary>
        public double PopoutDistance { get; set; } = 1.0;

        protected override int VisualChildrenCount
        {
            get { return base.VisualChildrenCount + 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return index == base.VisualChildrenCount ? _Viewport : base.GetVisualChild(index);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double height = double.IsInfinity(availableSize.Height) ? 200 : availableSize.Height;
            foreach (UIElement child in InternalChildren)
                child.Measure(new Size(height, height));
            _Viewport.Measure(availableSize);
            return new Size(double.IsInfinity(availableSize.Width) ? height * 3 : availableSize.Width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The items are laid out out of sight and only drawn through their tiles.
            double size = finalSize.Height;
            foreach (UIElement child in InternalChildren)
                child.Arrange(new Rect(-size * 4, 0, size, size));
            _Viewport.Arrange(new Rect(finalSize));
            _Camera.Position = new Point3D(0, 0, PopoutDistance + 2);
            BuildTiles();
            return finalSize;
        }

        private void BuildTiles()
        {
            _Tiles.Children.Clear();
            int selected = Math.Max(0, SelectedIndex);
            for (int i = 0; i < InternalChildren.Count; i++)
            {
                int offset = i - selected;
                Transform3DGroup place = new Transform3DGroup();
                if (offset == 0)
                {
                    place.Children.Add(new TranslateTransform3D(0, 0, PopoutDistance));
                }
                else
                {
                    int side = Math.Sign(offset);
                    place.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), -side * TiltAngle)));
                    place.Children.Add(new TranslateTransform3D(side * (0.5 + FrontItemGap + (Math.Abs(offset) - 1) * ItemGap), 0, 0));
                }

                Material face = new DiffuseMaterial(new VisualBrush(InternalChildren[i]));
                ModelUIElement3D tile = new ModelUIElement3D
                {
                    Model = new GeometryModel3D(Quad(), face) { BackMaterial = face },
                    Transform = place
                };
                int index = i;
                tile.MouseLeftButtonDown += (s, e) => SelectedIndex = index;
                _Tiles.Children.Add(tile);
            }
        }

        private static MeshGeometry3D Quad()
        {
            return new MeshGeometry3D
            {
                Positions = new Point3DCollection { new Point3D(-0.5, -0.5, 0), new Point3D(0.5, -0.5, 0), new Point3D(0.5, 0.5, 0), new Point3D(-0.5, 0.5, 0) },
                TextureCoordinates = new PointCollection { new Point(0, 1), new Point(1, 1), new Point(1, 0), new Point(0, 0) },
                TriangleIndices = new Int32Collection { 0, 1, 2, 0, 2, 3 }
            };
        }
    }
}
