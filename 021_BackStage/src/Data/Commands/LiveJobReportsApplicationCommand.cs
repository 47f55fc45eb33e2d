/*
 * A launcher tile command for Live Job Reports: on click it asks the application to load its
 * context menu, then either starts the program through a new ECApplication tile's own command or
 * opens the menu so the user can choose.
 */
using System;
using System.Windows.Input;

namespace BackStage.Data.Commands
{
    public class LiveJobReportsApplicationCommand : ICommand
    {
        private LiveJobReportsApplication _Application;
        public LiveJobReportsApplication Application
        {
            get { return _Application; }
        }

        public LiveJobReportsApplicationCommand(LiveJobReportsApplication Application)
        {
            _Application = Application;
            // Puts the application in the menu's Tag, which makes it reachable from the menu
            // itself.
            Application.ContextMenu.Tag = Application;
        }

        /// <summary>
        /// <see cref="ICommand" />. Always returns true.
        /// </summary>
        public bool CanExecute(object parameter) { return true; }

        /// <summary>
        /// <see cref="ICommand"/>.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(object parameter)
        {
            // A result of 1 means launch directly; any other value shows the menu instead.
            int Result = Application.LoadContextMenu();
            if (Result == 1)
            {
                var launcher = new ECApplication(Properties.Resources.LIVE_JOB_REPORTS, ECApplication.ECApplications.LiveJobReports);
                // The cast holds because the ECApplication constructor always sets
                // TileClickedCommand to an ECApplicationCommand for that tile.
                ECApplicationCommand command = (ECApplicationCommand)launcher.TileClickedCommand;
                command.Execute(null);
            }
            else
            {
                Application.ContextMenu.IsOpen = true;
            }
        }

    }
}
