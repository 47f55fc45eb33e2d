using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using BackStage.MacrosControls;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    /// <summary>
    /// Tile that opens a new document when clicked; the command passed in is what runs on click.
    /// </summary>
    public class NewRBMFile : Tile
    {
        public NewRBMFile(string title, ImageSource image, System.Windows.Input.ICommand command)
        {
            Title = title;
            Image = image;
            TileClickedCommand = command;
        }

        /// <summary>
        /// This property only exists to cut down the amount of code there is being used.
        /// </summary>
        /// <value>The NewRBMFile tiles that will be created when the user clicked on this menu.</value>
        public static NewRBMFile[] NewFileItems
        {
            get
            {
                // Each read of this property builds new tiles and new commands, so callers never
                // share instances between reads.
                return new List<NewRBMFile>(new NewRBMFile[] 
                {
                    new NewRBMFile(Properties.Resources.RBM_NEW, null, new NewRBMFileCommand()),
                    new NewRBMFile(Properties.Resources.RBM_NEW, null, new NewRBMFileCommand())
                }).ToArray();
            }
        }
    }
}
