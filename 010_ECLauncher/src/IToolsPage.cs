namespace ECLauncher
{
    /// <summary>
    /// The page that holds the custom tools (ucObtavexPage, or ucTools at low resolution): the main
    /// window opens its delete flyout while tools are selected and deletes them from there.
    /// </summary>
    public interface IToolsPage
    {
        ucObtavexPage.OnCustomToolSelected CustomToolSelected { get; set; }

        bool CustomToolsSelected { get; }

        void DeleteCustomTools();
    }
}
