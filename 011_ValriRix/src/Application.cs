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

        Adveon
    }
}
