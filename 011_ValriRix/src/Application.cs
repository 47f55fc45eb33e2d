using System.ComponentModel;

namespace ValriRix
{
    /// <summary>
    /// Values are implicit from zero, so reordering members changes their numbers.
    /// </summary>
    public enum Application
    {
        Obtavex,

        ObtavexToolbars,

        StrategyManager,

        CodeWizard,

        PartModeler,

        Editor,

        EdgeComm,

        LiveJobReports,

        Adveon,

        // Used by other parts with no counterpart above; appended so the values above stay.
        // Files opened by the shell with their associated program.
        VISUAL_CAD,

        // The save-as dialog's recent folders.
        eSave_As,

        // The licensing windows service, looked up by its install folder.
        LicensingWindowsService
    }
}
