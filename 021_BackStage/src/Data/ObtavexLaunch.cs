/*
 * Creates a launch tile from a title, description and click command, with a fixed image loaded
 * from the WPFBackstage assembly resources.
 */
using System;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace BackStage.Data
{
    public class ObtavexLaunch : Tile
    {
        public ObtavexLaunch(string title, string description, ICommand command)
        {
            Title = title;
            Description = description;
            this.TileClickedCommand = command;
            Image = new BitmapImage(new Uri(@"/WPFBackstage;component/Images/Launch/Obtavex.png", UriKind.Relative));
        }
    }
}
