/*
 * Defines the new-part tiles, each holding a title, description, image and click command. The
 * static NewPartItems property builds one tile for each PartType value, pairing resource strings
 * with a pack-URI image and a NewPartCommand carrying that type. The array is rebuilt on every
 * read.
 */
using BackStage.Data.Commands;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace BackStage.Data {
    public class NewPart : Tile {
        public NewPart(string title, string description, System.Windows.Media.ImageSource image, ICommand command) {
            this.Title = title;
            this.Description = description;
            this.Image = image;
            this.TileClickedCommand = command;
        }

        /// <summary>
        /// Each value reaches a NewPartCommand only through its matching tile below, so a new value
        /// gets no tile unless an entry is added to NewPartItems.
        /// </summary>
        public enum PartType {
            Mill,
            Turn,
            Wire
        };

        public static NewPart[] NewPartItems {
            get {

                // List order is the order of the returned array: Mill, Turn, Wire.
                List<NewPart> newPartItems = new List<NewPart>

                  {
                    new NewPart( BackStage.Properties.Resources.NEW_MILLING_PART,
                                 BackStage.Properties.Resources.NEW_MILL_PART_DESCRIPTION,
                                 new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/WPFBackstage;component/Images/NewPart/Mill.png",UriKind.Absolute)),
                                 new NewPartCommand(PartType.Mill) ),
                    new NewPart( BackStage.Properties.Resources.NEW_TURNING_PART,
                                 BackStage.Properties.Resources.NEW_TURN_PART_DESCRIPTION,
                                 new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/WPFBackstage;component/Images/NewPart/Turn.png",UriKind.Absolute)),
                                 new NewPartCommand(PartType.Turn) ),
                    new NewPart( BackStage.Properties.Resources.NEW_WIRE_PART,
                                 BackStage.Properties.Resources.NEW_WIRE_PART_DESCRIPTION,
                                 new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/WPFBackstage;component/Images/NewPart/Wire.png",UriKind.Absolute)),
                                 new NewPartCommand(PartType.Wire))

                };

                // ToArray copies the list, so each caller gets its own three-element array.
                return newPartItems.ToArray();
            }
        }
    }
}
