/*
 * Supplies the backstage's PartModeler tile: PartModelerLaunchItems returns a single tile whose
 * click runs a LaunchCommand that starts EdgeCAD.exe.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    /// <summary>
    /// Tile that starts the PartModeler application with no file.
    /// </summary>
    public class PartModelerLaunch : Tile
    {
        public PartModelerLaunch(string title, ICommand command)
        {
            Title = title;
            TileClickedCommand = command;
        }

        public static PartModelerLaunch[] PartModelerLaunchItems
        {
            get
            {
                // A new array, tile and command are built on every read, so callers never share
                // one instance.
                return new List<PartModelerLaunch>()
                {
                    new PartModelerLaunch(Properties.Resources.PART_MODELER, new LaunchCommand(ValriRix.Application.PartModeler))
                }.ToArray();
            }
        }
    }
}
