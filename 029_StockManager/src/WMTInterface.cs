namespace StockManager
{
    /// <summary>
    /// The host's 3D-shape command and the modifiers StockUtils sets on it. Where the fit-stock
    /// pages send the same command with plain numbers (verb 50, noun 200; modifiers 2, 52, 61 and
    /// the excesses 63 to 68) those numbers are used; the host's numbers for the others are not in
    /// the tree, so they are numbered here past the ones the code already sends as plain numbers.
    /// </summary>
    public static class WMTInterface
    {
        public static class CommandIds
        {
            public const short EC_ID_CREATE_3D_SHAPE = 50;
        }

        public static class ShapeType
        {
            public const short StockType = 200;
        }

        public static class Modifiers
        {
            public const short GroupNameID = 2;
            public const short ShapeType = 52;
            public const short ColourLayerMask = 53;
            public const short EntityHandling = 54;
            public const short StockingCode = 55;
            public const short ProgramID = 56;
            public const short DigitiseFileName = 57;
            public const short LayerNameID = 58;
            public const short KeepShapeAfterCompletion = 61;
        }

        public static class Box
        {
            public const short ModifierPosLeftExcess = 63;
            public const short ModifierPosRightExcess = 64;
            public const short ModifierPosFrontExcess = 65;
            public const short ModifierPosBackExcess = 66;
            public const short ModifierPosBottomExcess = 67;
            public const short ModifierPosTopExcess = 68;
        }

        public static class Cylinder
        {
            public static class ModifierLocation
            {
                public const short Z = 71;
            }

            /// <summary>
            /// Takes the radial excess over the part.
            /// </summary>
            public const short ModifierRadius = 72;
        }

        public static class Tube
        {
            public const short ModifierOuterDiameter = 73;
            public const short ModifierInnerDiameter = 74;
        }

        public static class Polygon
        {
            public const short ModifierLength = 70;
            public const short ModifierRadius = 75;
            public const short ModifierSides = 76;
        }

        /// <summary>
        /// The document-link command (verb 28, noun 5) that brings a model file in.
        /// </summary>
        public static class DocumentLinkModifier
        {
            public const short ModFileName = 1;
        }
    }
}
