/*
 * Supplies the StrategyManager tile: RBMLaunchItems returns a single tile whose click runs a
 * LaunchCommand that starts rbm.exe.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    /// <summary>
    /// Tile that starts the StrategyManager application with no file.
    /// </summary>
    public class RBMLaunch : Tile
    {
        /// <summary>
        /// The command is stored as given, so any ICommand, such as NewRBMFileCommand, can back the
        /// tile.
        /// </summary>
        public RBMLaunch(string title, ICommand command)
        {
            Title = title;
            TileClickedCommand = command;
        }

        public static RBMLaunch[] RBMLaunchItems
        {
            get
            {
                return new List<RBMLaunch>()
                {
                    new RBMLaunch(Properties.Resources.STRATEGY_MANAGER, new LaunchCommand(ValriRix.Application.StrategyManager))
                }.ToArray();
            }
        }
    }
}
