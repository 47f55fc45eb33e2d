/*
 * A tile that shows the editor image and runs whatever command it is given. NewLaunchEditorItems
 * builds the single such tile, whose command launches the Editor application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    public class NCEditorLaunch : Tile
    {
        public NCEditorLaunch(string title, ICommand command)
        {
            Title = title;
            Image = new BitmapImage(new Uri("/WPFBackstage;component/Images/Launch/ED.png",UriKind.Relative));
            TileClickedCommand = command;      
        }

        /// <summary>
        /// Each read builds a new one-element array with a fresh tile and command.
        /// </summary>
        public static NCEditorLaunch[] NewLaunchEditorItems
        {
            get
            {
                return new List<NCEditorLaunch>()
                {
                    new NCEditorLaunch(Properties.Resources.NCEDITOR, new LaunchCommand(ValriRix.Application.Editor))
                }.ToArray();
            }
        }
    }
}
