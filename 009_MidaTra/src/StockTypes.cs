namespace MidaTra
{
    /// <summary>
    /// The STOCK_TYPE_ID values, as listed in StockType.Types.
    /// </summary>
    public enum StockTypes
    {
        Cylinder = 1,
        Tube = 2,
        Block = 3,
        Polygon = 4,
        SolidModel = 5
    }

    /// <summary>
    /// What the stored diameter of a polygon stock (DiameterType) measures: the corner circle, the
    /// across-flats circle or one side.
    /// </summary>
    public enum PolygonExternalDiameterTypes
    {
        ExternalDiameter = 1,
        InternalDiameter = 2,
        SideSize = 3
    }

    /// <summary>
    /// How well a stock fits the current part (Stock.RecommendationIndex); 0 is no ranking.
    /// </summary>
    public enum EntityRecommendation : short
    {
        EntityValid = 1,
        EntityConflicting = 2,
        EntityInvalid = 3,
        EntitySolid = 4
    }
}
