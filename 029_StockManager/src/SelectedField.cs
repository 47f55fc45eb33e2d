namespace StockManager
{
    /// <summary>
    /// The stock dimension whose box has focus; any value but NOTHING names the picture
    /// StockType_{type}_{n}.png that shows it.
    /// </summary>
    public enum SelectedField
    {
        NOTHING,
        LENGTH,
        WIDTH,
        HEIGHT,
        INDIAMETER,
        OUTDIAMETER,
        SIDESIZE
    }
}
