/*
 * Obtavex plugin that registers with the host through PDI, shows the DALNETRA settings dialog
 * modally, and then reports completion.
 */
namespace DALNETRA
{
    using System.Windows.Forms;
    using PDINet;
    using ObtavexPluginFramework;

    /// <summary>
    /// Obtavex plugin that opens the DALNETRA settings dialog.
    /// </summary>
    public class SettingsPlugin : ObtavexPlugin
    {
       #region Overrides

        public override string Name
        {
            get { return "DALNETRA Settings"; }
        }

        public override bool Start()
        {
            PDI.Valid_Plugin(this.Name);

            frmConfigDialog ConfigDialog = new frmConfigDialog();
            ConfigDialog.ShowDialog();

            // Reached only after the modal dialog closes; DONE is reported however the dialog was
            // dismissed.
            PDI.End(EndCode.DONE);
            return true;
        }

        #endregion
    }
}
