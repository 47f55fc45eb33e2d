using System.Collections.Generic;
using MidaTra.Obtavex;

namespace StockManager.FitStock
{
    /// <summary>
    /// A fit-stock page of PreCutStockWindow (box or cylinder): it is handed the part, its unit,
    /// the picked solid and the stocks to replace, and creates the stock in the host.
    /// </summary>
    public interface IFitStockControl
    {
        WMTPart CurrentPart { get; set; }
        short CurrentUnit { get; set; }
        int SelectedSolidEntity { get; set; }
        List<int> StocksToBeDeleted { get; set; }

        /// <summary>
        /// True when the stock was created.
        /// </summary>
        bool Create();
    }

    /// <summary>
    /// The boxes of the box page; the number names the guide image FitStock_{n}.png.
    /// </summary>
    public enum FitStockField
    {
        Length,
        Width,
        Height,
        LeftOffset,
        RightOffset,
        FrontOffset,
        BackOffset,
        TopOffset,
        BottomOffset
    }

    /// <summary>
    /// The boxes of the cylinder page; the number names the guide image TurnFitStock_{n}.png,
    /// Default being the picture shown before any box has focus.
    /// </summary>
    public enum TurnFitStockField
    {
        Default,
        Length,
        Diameter,
        FrontOffset,
        BackOffset
    }
}
