/*
 * Help context numbers by screen. InsertSTL and InsertPart reuse InsertSolid's 275, so all three
 * map to the same number. Default is 0.
 */
namespace ValriRix
{
    public enum HelpContexts : uint
    {
        StockManager = 668,

        MachineManager = 669,

        FixtureManager = 670,

        ToolkitManager = 671,

        Settings = 672,

        FitStock = 673,

        CreateSequence = 674,

        ReviewToolkit = 675,

        Launcher = 676,

        InsertComponent = 280,

        InsertSolid = 275,

        InsertSTL = InsertSolid,

        InsertPart = InsertSolid,

        RecordMacro = 680,

        RunMacro = 681,

        SaveLimited = 190,

        SaveMEG = 596,

        SaveAs = 683,

        Vault = 682,

        Default = 0
    }
}
