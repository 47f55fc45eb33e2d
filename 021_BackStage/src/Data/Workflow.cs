namespace BackStage.Data
{
    /// <summary>
    /// The workflow applications a WorkflowCommand starts.
    /// </summary>
    public static class Workflow
    {
        public enum WorkflowAplications
        {
            StockManager,
            MachineManager,
            Settings,
            ToolkitManager,
            FixtureManager
        }
    }
}
