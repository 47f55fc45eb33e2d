using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using BackStage.Data.Commands;
using System.Windows.Input;

namespace BackStage.Data
{
    /// <summary>
    /// Class for handling Part Modeler launches.
    /// </summary>
    public class NewPartModelerFile : Tile
    {
        /// <summary>
        /// Enum for the create file types of Part Modeler
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Create a Component.
            /// </summary>
            Component,
            /// <summary>
            /// Create a Drawing file.
            /// </summary>
            Drawing
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewPartModelerFile"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="image">The image.</param>
        /// <param name="command">The command.</param>
        public NewPartModelerFile(string title, ImageSource image, ICommand command)
        {
            Title = title;
            Image = image;
            TileClickedCommand = command;
            // The tile is disabled when no Part Modeler path is configured, which stops new files
            // from being created without it.
            IsEnabled = !string.IsNullOrWhiteSpace(BackStageConfig.PartModelerPath);
            string strBackground = RecentFile.GetLauncherTileRegistryValue("BackgroundColour", ValriRix.Application.PartModeler);
            if (!string.IsNullOrEmpty(strBackground))
            {
                // The background is drawn at 80% opacity, unlike the other tiles, which use the
                // registry colour unchanged.
                BackgroundColor = new SolidColorBrush(
                    (Color)ColorConverter.ConvertFromString(strBackground))
                {
                    Opacity = 0.8
                };
            }

            strBackground = RecentFile.GetLauncherTileRegistryValue("ForegroundColour", ValriRix.Application.PartModeler);
            if (!string.IsNullOrEmpty(strBackground))
            {
                ForegroundColor = new SolidColorBrush(
                    (Color)ColorConverter.ConvertFromString(strBackground));
            }
        }

        /// <summary>
        /// Gets the new file items for Part Modeler.
        /// </summary>
        public static NewPartModelerFile[] NewFileItems
        {
            get
            {
                return new List<NewPartModelerFile>()
                {
                    new NewPartModelerFile(Properties.Resources.PART_MODELER_COMPONENT, null, new NewPartModelerFileCommand(FileType.Component)),
                    new NewPartModelerFile(Properties.Resources.PART_MODELER_DRAWING, null, new NewPartModelerFileCommand(FileType.Drawing))
                }.ToArray();
            }
        }

    }
}
