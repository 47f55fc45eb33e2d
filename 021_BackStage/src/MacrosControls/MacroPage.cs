using System.Windows.Controls;

namespace BackStage.MacrosControls
{
    /// <summary>
    /// A page of the macros backstage page; it reports each command it starts so the backstage can
    /// close.
    /// </summary>
    public abstract class MacroPage : Page
    {
        public delegate void OnCommandExecuted();

        public event OnCommandExecuted CommandExecuted;

        public void RaiseCommandExecuted()
        {
            if (CommandExecuted != null)
            {
                CommandExecuted();
            }
        }
    }
}
