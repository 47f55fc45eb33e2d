namespace ValriRix
{
    /// <summary>
    /// Numbering starts at 1 and is stored as a short in records 272 to 274, so renumbering breaks
    /// saved settings.
    /// </summary>
    public enum LineStyle
    {
        None = 1,

        Parent = 2,

        Solid = 3,

        Dotted = 4,

        Dashed = 5,

        Chained = 6,

        // Offered by the colours page; the host's font list (PDINet.Font) has no equal for them.
        LONG_DASH = 7,

        DOTTED_DASH = 8
    }
}
