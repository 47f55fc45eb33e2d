namespace RalmeVia
{
    /// <summary>How the job and machine lists show their items.</summary>
    public enum ViewMode
    {
        Normal
    }
}
