using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ECWidgets
{
    /// <summary>
    /// Rotation arrows of the milling Position page. The pattern image's red, green and blue rings
    /// turn about X (A), Y (B) and Z (C); the right half of a ring (the upper half for C) turns the
    /// positive way.
    /// </summary>
    public class ucRotateButton : WidgetButton
    {
        public delegate void OnClick(RotationAxis axis, short direction);
        public event OnClick Click;

        private Image imgButton = new Image();

        public ucRotateButton()
        {
            Content = imgButton;
            // x offset of each frame in the sprite, for every quadrant of each ring
            foreach (bool other in new[] { true, false })
            {
                dctPosition[new ImagePosition(Axis.X, true, other)] = 80;
                dctPosition[new ImagePosition(Axis.X, false, other)] = 160;
                dctPosition[new ImagePosition(Axis.Y, true, other)] = 240;
                dctPosition[new ImagePosition(Axis.Y, false, other)] = 320;
                dctPosition[new ImagePosition(Axis.Z, other, true)] = 400;
                dctPosition[new ImagePosition(Axis.Z, other, false)] = 480;
            }
            SelectedPosition = new ImagePosition(Axis.NONE, true, true);
            Loaded += (sender, e) =>
            {
                LoadImages(InfoPanelWindow.GetImageFromResources("ECWidgets.Images.Rotate.rotate.png"), InfoPanelWindow.GetImageFromResources("ECWidgets.Images.Rotate.RotatePattern.png"));
                imgButton.Source = GetImage(0);
            };
            imgButton.MouseMove += (sender, e) => imgButton.Source = GetImage(e.GetPosition(imgButton)) ?? GetImage(0);
            imgButton.MouseLeave += (sender, e) =>
            {
                SelectedPosition = new ImagePosition(Axis.NONE, true, true);
                imgButton.Source = GetImage(0);
            };
            imgButton.MouseLeftButtonUp += imgButton_MouseLeftButtonUp;
        }

        private void imgButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a press over a ring is a step.
            if (Click == null || !dctPosition.ContainsKey(SelectedPosition))
                return;
            switch (SelectedPosition.Axis)
            {
                case Axis.X:
                    Click(RotationAxis.A, SelectedPosition.XPositive ? (short)1 : (short)-1);
                    break;
                case Axis.Y:
                    Click(RotationAxis.B, SelectedPosition.XPositive ? (short)1 : (short)-1);
                    break;
                case Axis.Z:
                    Click(RotationAxis.C, SelectedPosition.YPositive ? (short)1 : (short)-1);
                    break;
            }
        }
    }
}
