/*
 * Builds tile objects for the backstage view. EdgeCommLaunch pairs a title and a fixed image with
 * a caller-supplied command, and its static property returns a one-element array holding a new
 * launch tile on every read. ECCommand stores an ID and wraps that ID, together with an optional
 * action, in an ECCommandCommand that becomes its click command.
 */
using BackStage.Data.Commands;
using System.Collections.Generic;
using System.Windows.Input;

namespace BackStage.Data {
    public class EdgeCommLaunch : Tile {
        public EdgeCommLaunch(string title, ICommand command) {
            this.Title = title;
            this.Image = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/WPFBackstage;component/Images/Launch/Comms.png", System.UriKind.Relative));
            this.TileClickedCommand = command;
        }
        
        #region Launch EC

        /// <summary>
        /// Each get builds new tiles, commands and images, so two reads return distinct arrays.
        /// </summary>
        public static EdgeCommLaunch[] NewLaunchEdgeCommItems {
            get {

                List<EdgeCommLaunch> newLaunchEdgeCommItems = new List<EdgeCommLaunch>
                    {
                        new EdgeCommLaunch(BackStage.Properties.Resources.EDGE_COMM, new LaunchCommand( ValriRix.Application.EdgeComm) )
                      
                    };                     
                return newLaunchEdgeCommItems.ToArray();
            }
        }
        #endregion
    }
    /// <summary>
    /// an object so we can bind to  thiscontroll that launches our EdgeComm dropdowns
    /// each object has an id to point at a control
    /// </summary>
    public class ECCommand : Tile {
        public uint ID { get; set; }
        public ECCommand(string title, string description, uint id, System.Action command = null, bool enabled = true)
        {
            Title = title;
            Description = description;
            ID = id;
            // The command gets the constructor's id, so setting ID later does not change the id
            // the command holds.
            TileClickedCommand = new ECCommandCommand(id,command);
            IsEnabled = enabled;
        }
        
    }
}
