namespace ToolkitManager
{
    /// <summary>
    /// How ucToolkitList shows its jobs: Job lists the machine's top parent jobs flat; Family
    /// groups every job of the machine under its family.
    /// </summary>
    public enum HierarchyTypes
    {
        Job,
        Family
    }
}
