using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ECWidgets
{
    /// <summary>
    /// Arrows of the turning Position page. The pattern image's red bar (axis X) steps the part
    /// along Z, right half forwards; its blue bar (axis Z) turns it about C, upper half for
    /// YPositive.
    /// </summary>
    public class ucTurnPanRotateButton : WidgetButton
    {
        public delegate void OnClick(ImagePosition position);
        public event OnClick Click;

        private Image imgButton = new Image();

        public ucTurnPanRotateButton()
        {
            Content = imgButton;
            // x offset of each frame in the sprite, for every quadrant of each bar
            foreach (bool other in new[] { true, false })
            {
                dctPosition[new ImagePosition(Axis.X, true, other)] = 80;
                dctPosition[new ImagePosition(Axis.X, false, other)] = 160;
                dctPosition[new ImagePosition(Axis.Z, other, true)] = 240;
                dctPosition[new ImagePosition(Axis.Z, other, false)] = 320;
            }
            SelectedPosition = new ImagePosition(Axis.NONE, true, true);
            Loaded += (sender, e) =>
            {
                LoadImages(InfoPanelWindow.GetImageFromResources("ECWidgets.Images.TurnPanRotate.turnpanrotate.png"), InfoPanelWindow.GetImageFromResources("ECWidgets.Images.TurnPanRotate.TurnPanRotatePattern.png"));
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
            // Only a press over a bar is a step.
            if (Click != null && dctPosition.ContainsKey(SelectedPosition))
                Click(SelectedPosition);
        }
    }
}
