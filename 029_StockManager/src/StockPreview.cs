using System.Collections.Generic;
using MidaTra;
using MidaTra.Obtavex;
using PDINet;
using ValriRix;

namespace StockManager
{
    /// <summary>
    /// Live preview of the stock picked in ucPopupStockPicker: the stock is created in the host as
    /// StockUtils.CreateStock would create it, with PCI recording forced off, and the entities it
    /// adds are deleted again on the next update or on RemovePreview.
    /// </summary>
    public class StockPreview
    {
        private Stock PreviewStock;
        private List<int> PreviewEntities = new List<int>();

        public StockPreview(Stock stock, WMTPart currentPart, double frontTopOffSetInmm, double backSideOffSetInmm, char[] matingPosition)
        {
            PreviewStock = stock;
            Update(currentPart, frontTopOffSetInmm, backSideOffSetInmm, matingPosition);
        }

        public void Update(WMTPart currentPart, double frontTopOffSetInmm, double backSideOffSetInmm, char[] matingPosition)
        {
            RemovePreview();

            // Every entity created after the counter read here is part of this preview, as in
            // StockUtils.SolidModel.
            param_var param = new param_var { name = "&NEXTENT" };
            PDI.Read_PCI_Variable(ref param);
            int firstEntity = System.Convert.ToInt32(param.str) + 1;

            short activeRecordPciOverride = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOff);
            StockUtils.CreateStock(PreviewStock, currentPart, frontTopOffSetInmm, backSideOffSetInmm, matingPosition);
            IntfaceInterop.SetRecordPciOverride(activeRecordPciOverride);

            int totalEntities = PDI.Get_Num_Ents(Entities.ALL);
            for (int i = firstEntity; i <= totalEntities; i++)
            {
                PreviewEntities.Add(i);
            }
        }

        public void RemovePreview()
        {
            StockUtils.DeleteExistingStocks(PreviewEntities);
            PreviewEntities.Clear();
        }
    }
}
