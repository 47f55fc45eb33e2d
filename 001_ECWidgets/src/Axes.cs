namespace ECWidgets
{
    /// <summary>
    /// Axis of a step of ucTranslateButton; NONE when the pointer is over no arrow.
    /// </summary>
    public enum TranslationAxis
    {
        X,
        Y,
        Z,
        NONE
    }

    /// <summary>
    /// Axis of a step of ucRotateButton: A turns about X, B about Y and C about Z.
    /// </summary>
    public enum RotationAxis
    {
        A,
        B,
        C,
        NONE
    }

    /// <summary>
    /// Axis picked from the pattern image of a WidgetButton (red X, green Y, blue Z).
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        Z,
        NONE
    }

    /// <summary>
    /// Colour of the pattern image under the pointer in ucTranslateButton; the values are those of
    /// the constants in TranslateImagePosition.
    /// </summary>
    public enum AxisColours : short
    {
        RED = 1,
        GREEN = 2,
        BLUE = 3,
        TRANSPARENT = 4
    }
}
