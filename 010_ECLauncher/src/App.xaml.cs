using System.Windows;
using BackStage;

namespace ECLauncher
{
    /// <summary>
    /// The launcher program: it opens MainWindow (App.xaml's StartupUri). It runs outside Obtavex,
    /// so the backstage tiles start programs instead of sending commands to a running host.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            BackStageConfig.IsObtavexActive = false;
            base.OnStartup(e);
        }
    }
}
