/*
 * A tile with the toolbars image that runs the command it is given when clicked.
 */
using System;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    public class ObtavexToolbars : Tile
    {
        public ObtavexToolbars(string title, ICommand command)
        {
            Title = title;
            TileClickedCommand = command;      
            Image = new BitmapImage(new Uri("pack://application:,,,/WPFBackstage;component/Images/Workflow Applications/toolbars.png"));
        }        
    }
}
