/*
 * Supplies the backstage's CodeWizard tile: NewLaunchCodeWizItems returns a single tile whose
 * click runs a LaunchCommand that starts CodeWiz.exe.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BackStage.Data.Commands;

namespace BackStage.Data
{
    /// <summary>
    /// Tile that starts the CodeWizard application with no file.
    /// </summary>
    public class CodeWizardLaunch : Tile
    {
        public CodeWizardLaunch(string title, ICommand command)
        {
            Title = title;
            TileClickedCommand = command;
        }

        public static CodeWizardLaunch[] NewLaunchCodeWizItems
        {
            get
            {
                // Every read builds a new one-item array with a fresh tile and command, so callers
                // never share an instance.
                return new List<CodeWizardLaunch>()
                {
                    new CodeWizardLaunch(Properties.Resources.CODE_WIZARD, new LaunchCommand(ValriRix.Application.CodeWizard))
                }.ToArray();
            }
        }
    }
}
