/*
 * Builds stock entities in the CAD document from a Stock description and the current part, and
 * finds or deletes the stock entities already there. A caller can run CheckExistingStock to
 * collect existing stock entity numbers and ask the user, DeleteExistingStocks to remove them,
 * then CreateStock. CreateStock picks a builder by stock type and, for tube, block and polygon, by
 * whether the part is in the turning environment. Each shape builder creates its own COM command
 * object, fills its modifiers, adds the toolbar colour and layer through
 * SetColourLayerFromECToolbar, executes it and releases the object. Block excesses come from
 * CalculateStockMatingPosition, and milling tubes and polygons are placed at the point from
 * GetSolidCentrePoint.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using PDINet;
using ValriRix;
using StockManager.Properties;
using Obtavex;
using System.Runtime.InteropServices;
using MidaTra;
using DALNETRA;
using MidaTra.Obtavex;

namespace StockManager
{
    /// <summary>
    /// Static helpers with no fields; results live in the CAD document, and several methods refresh
    /// currentPart.BoundingCylinder or BoundingBox before reading them.
    /// </summary>
    public class StockUtils
    {
        /// <summary>
        /// Deletes the given stock entities.
        /// </summary>
        /// <param name="StocksToBeDeleted">The stocks to be deleted.</param>
        public static void DeleteExistingStocks(List<int> StocksToBeDeleted)
        {
            // Each ID goes straight to PDI.Delete_Entity in list order; an empty list deletes
            // nothing.
            foreach (int ID in StocksToBeDeleted)
            {
                //delete the stock entity
                PDI.Delete_Entity(ID);
            }
        }

        /// <summary>
        /// Appends to StocksToBeDeleted the entity number of each stock entity, or only those whose
        /// stock solid equals solidEnt when it is not -1, then asks the user whether to replace
        /// them. Returns true only when at least one was found and the user answered anything other
        /// than Yes, so the caller should stop. Returns false when none were found or the user
        /// agreed, leaving the list ready for DeleteExistingStocks. The list is not cleared first,
        /// so entries from an earlier call stay.
        /// </summary>
        public static bool CheckExistingStock(List<int> StocksToBeDeleted, int solidEnt = -1)
        {
            // The scan runs only when the TEXT entity count is positive; with zero, nothing is
            // added and false is returned.
            int numStocks = PDI.Get_Num_Ents(Entities.TEXT);
            if (numStocks > 0)
            {
                // Entity numbers are scanned from 1 up to the total, inclusive.
                int TotalEntities = PDI.Get_Num_Ents(Entities.ALL);
                //Get all details of the existing stock entity
                for (int i = 1; i <= TotalEntities; i++)
                {
                    ehead header;
                    PDI.Get_Header(i, out header);

                    if (IsStock(header))
                    {
                        // -1 means no filter; with solidEnt 7, a stock whose GetStockSolidEnt
                        // returns 4 is skipped.
                        if (solidEnt == -1 || IntfaceInterop.GetStockSolidEnt(i) == solidEnt)
                        {
                            StocksToBeDeleted.Add(i);
                        }
                    }
                }
                //Display a message asking the user whether it is ok to proceed by deleting the old stock and creating a new stock.
                if (StocksToBeDeleted.Count > 0 && MessageBox.Show(Resources.EXISTING_STOCK_MESSAGE, "", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Both tests must hold: header type 15 and the EC_ANNO_IS_STOCKINFO flag bit set, so a
        /// type-15 entity without the flag is not a stock.
        /// </summary>
        public static bool IsStock(ehead h)
        {
            return h.etype == 15 && ((h.flags & Flgval.EC_ANNO_IS_STOCKINFO) > 0);
        }

        /// <summary>
        /// Builds the stock shape chosen by stock.Type.ID, then selects stock.Material.Name through
        /// EdgeKrnlInterop with 100. matingPosition is used only by the block path in milling.
        /// </summary>
        public static void CreateStock(Stock stock, WMTPart currentPart, Double FrontTopOffSetInmm, Double BackSideOffSetInmm, char[] matingPosition)
        {
            // IDs 1 to 5 map to cylinder, tube, block, polygon and solid model; any other ID
            // builds no shape, but the material selection below still runs.
            switch (stock.Type.ID)
            {
                case 1:
                    Cylinder(stock, currentPart, FrontTopOffSetInmm);
                    break;
                case 2:
                    Tube(stock, currentPart, FrontTopOffSetInmm, BackSideOffSetInmm);
                    break;
                case 3:
                    Block(stock, currentPart, FrontTopOffSetInmm, BackSideOffSetInmm, matingPosition);
                    break;
                case 4:
                    Polygon(stock, currentPart, FrontTopOffSetInmm, BackSideOffSetInmm);
                    break;
                case 5:
                    SolidModel(stock, currentPart, FrontTopOffSetInmm, BackSideOffSetInmm);
                    break;
            }

            // Runs after the shape command, whichever branch ran, including none.
            EdgeKrnlInterop.SelectMidaniaMaterial(stock.Material.Name, 100);
        }

        /// <summary>
        /// Reads the stock colour and layer chosen on the toolbar from two PCI variables and sets
        /// them as modifiers on CommandId. An empty colour yields an empty colour modifier;
        /// otherwise the ID is written twice joined by a bar, so colour "3" becomes "3|3". An empty
        /// layer name falls back to Resources.STOCK_STOCK.
        /// </summary>
        public static void SetColourLayerFromECToolbar(IPCI CreateCommand, long CommandId)
        {
            string ColourId = "";
            string LayerName = "";
            param_var param = new param_var();
            param.name = "!listStockColour";
            PDI.Read_PCI_Variable(ref param);
            // ColourId is taken from param.str here, before the same param_var is renamed and read
            // again for the layer.
            ColourId = string.IsNullOrEmpty(param.str) ? "" : param.str;
            param.name = "$!textStockLayer";
            PDI.Read_PCI_Variable(ref param);
            LayerName = string.IsNullOrEmpty(param.str) ? Resources.STOCK_STOCK : param.str;

            CreateCommand.SetModifier(CommandId, (short)Modifiers.ColourLayerID, string.IsNullOrEmpty(ColourId) ? "" : (ColourId + "|" + ColourId));
            CreateCommand.SetModifier(CommandId, (short)Modifiers.LayerNameID, LayerName);

        }       

        /// <summary>
        /// Builds a cylinder stock around the measured solid. The length modifier is the stock
        /// length minus the converted front offset minus the bounding cylinder length. The radius
        /// modifier is the stock radius minus half the bounding diameter. For example, stock length
        /// 120, offset 5 and cylinder length 100 give 15; stock diameter 60 with bounding diameter
        /// 50 gives 5.
        /// </summary>
        private static void Cylinder(Stock stock, WMTPart currentPart, double FrontFaceOffSetInmm)
        {
            // Each builder creates its own command object from this CLSID and releases it with
            // Marshal.ReleaseComObject at its end; no object is shared between calls.
            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            //BOUNDING CYLINDER...
            currentPart.BoundingCylinder.GetEntityBoundingCylinder(currentPart.MeasuredSolid, true, currentPart.Environment == DisciplineEnvironment.TURN);

            //TOTAL BLOCK LENGTH....
            Double blockLength = (stock.Length.ValueInCurrentPartUnit - DALNETRA.Methods.GetValueInCurrentUnit(FrontFaceOffSetInmm)) - currentPart.BoundingCylinder.Length;

            //DIAMETER...   
            Double stockRadius = stock.ExternalDiameter.ValueInCurrentPartUnit / 2;

            // The bounding cylinder was recomputed above for MeasuredSolid, so both derived values
            // use the current solid. InitCommand returns the handle that every SetModifier and
            // ExecCommand below refers to, and ClearMods empties its modifiers before new ones are
            // set.
            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.KeepShapeAfterCompletion, "<Yes>");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ColourLayerMask, "Stock|1");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "Cylinder|2");
            pci.SetModifier(cmdId, (short)70, blockLength.ToString());//Length
            // The Z location is the converted front offset, the same value subtracted from the
            // length above.
            pci.SetModifier(cmdId, (short)WMTInterface.Cylinder.ModifierLocation.Z, DALNETRA.Methods.GetValueInCurrentUnit(FrontFaceOffSetInmm).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Cylinder.ModifierRadius, (stockRadius - currentPart.BoundingCylinder.Diameter / 2).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "<None>");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.StockingCode, "");
            pci.SetModifier(cmdId, (short)69, "");
            // The toolbar colour and layer are set after the fixed ColourLayerMask, and ProgramID
            // then tags the created stock with stock.ID.
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            //Exec the command
            long digInfoID = -1;
            // A digitisation list naming MeasuredSolid is built only when the document has more
            // than one solid and a measured solid is set; otherwise -1 goes to ExecCommand and no
            // list exists.
            if (DALNETRA.Methods.GetNumberOfSolids() > 1 && currentPart.MeasuredSolid != 0)
            {
                digInfoID = pci.InitDigInfo();
                pci.AddEntnoDig(digInfoID, currentPart.MeasuredSolid, (int)Constants.Append, 0);
                pci.AddFinishDig(digInfoID, (short)Finishes.All);
            }

            pci.ExecCommand(cmdId, digInfoID);

            // Only a list that was actually created is freed, after the command has run.
            if (digInfoID != -1)
            {
                pci.FreeDigInfo(digInfoID);
            }

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Picks the turning or milling tube builder by environment; the back offset is passed only
        /// to milling.
        /// </summary>
        private static void Tube(Stock stock, WMTPart currentPart, Double FrontFaceOffSet, Double BackFaceOffSet)
        {
            if (currentPart.Environment == DisciplineEnvironment.TURN)
            {
                TubeForTurning(stock, currentPart, FrontFaceOffSet);
            }
            else
            {
                TubeForMilling(stock, currentPart, FrontFaceOffSet, BackFaceOffSet);
            }
        }

        /// <summary>
        /// Builds a tube for turning on the LeftTurn CPL from two free digitised points. The first
        /// is X0 with Z at the bounding cylinder top plus the converted front offset; the second is
        /// a Z- entry carrying the converted StockLength. StockLength is the bounding cylinder
        /// Max.z plus the stock length in millimetres minus the front offset.
        /// </summary>
        private static void TubeForTurning(Stock stock, WMTPart currentPart, Double FrontFaceOffSet)
        {
            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            //BOUNDING CYLINDER...
            currentPart.BoundingCylinder.GetEntityBoundingCylinder(currentPart.MeasuredSolid, true, true);

            //TOTAL BLOCK LENGTH....
            Double StockLength = currentPart.BoundingCylinder.Max.z + stock.Length.ValueInMillimetres - FrontFaceOffSet;

            // LeftTurn is selected before the command runs and stays selected afterwards.
            DALNETRA.Methods.SelectCPL(DALNETRA.StandardCPL.LeftTurn);

            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ColourLayerMask, "Stock|1");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "Tube|4");
            // Both diameters are read in millimetres and converted to the current unit.
            pci.SetModifier(cmdId, (short)WMTInterface.Tube.ModifierOuterDiameter, DALNETRA.Methods.GetValueInCurrentUnit(stock.ExternalDiameter.ValueInMillimetres).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Tube.ModifierInnerDiameter, DALNETRA.Methods.GetValueInCurrentUnit(stock.InternalDiameter.ValueInMillimetres).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.EntityHandling, "");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "0|0");
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            //Step 1: Init digitisation info
            var digInfoID = pci.InitDigInfo();
            // Points are passed as text; with Max.z 40 and a converted offset of 2 the first point
            // is "X0Z42". The list is freed right after ExecCommand.
            pci.AddFreeDig(digInfoID, "X0Z" + (currentPart.BoundingCylinder.Max.z + DALNETRA.Methods.GetValueInCurrentUnit(FrontFaceOffSet)).ToString());
            pci.AddFreeDig(digInfoID, "Z-" + DALNETRA.Methods.GetValueInCurrentUnit(StockLength).ToString());

            pci.ExecCommand(cmdId, digInfoID);
            pci.FreeDigInfo(digInfoID);

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Builds a tube for milling over the centre of the measured solid. The first point takes X
        /// and Y from GetSolidCentrePoint and its top Z plus the converted top offset. The second
        /// point is a Z- entry with the converted length, which is the stock length minus the top
        /// offset.
        /// </summary>
        private static void TubeForMilling(Stock stock, WMTPart currentPart, Double TopOffSet, Double SideOffSet)
        {
            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            //TOTAL BLOCK LENGTH....
            Double BlockLength = (stock.Length.ValueInMillimetres - TopOffSet);

            // With no measured solid, GetSolidCentrePoint returns a new point, and the tube is
            // placed from that point's coordinates.
            point bbXYPosition = GetSolidCentrePoint(currentPart);

            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ColourLayerMask, "Stock|1");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "Tube|4");
            pci.SetModifier(cmdId, (short)WMTInterface.Tube.ModifierOuterDiameter, DALNETRA.Methods.GetValueInCurrentUnit(stock.ExternalDiameter.ValueInMillimetres).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Tube.ModifierInnerDiameter, DALNETRA.Methods.GetValueInCurrentUnit(stock.InternalDiameter.ValueInMillimetres).ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.EntityHandling, "");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "0|0");
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            //Step 1: Init digitisation info
            var digInfoID = pci.InitDigInfo();
            // Coordinates are concatenated directly; centre (20, 15, 40) with offset 3 gives
            // "X20Y15Z43".
            pci.AddFreeDig(digInfoID, "X" + bbXYPosition.x + "Y" + bbXYPosition.y + "Z" + (bbXYPosition.z + DALNETRA.Methods.GetValueInCurrentUnit(TopOffSet)));
            pci.AddFreeDig(digInfoID, "Z-" + DALNETRA.Methods.GetValueInCurrentUnit(BlockLength).ToString());

            pci.ExecCommand(cmdId, digInfoID);
            pci.FreeDigInfo(digInfoID);

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Picks the turning or milling block builder by environment; only milling takes the back
        /// offset and mating position.
        /// </summary>
        private static void Block(Stock stock, WMTPart currentPart, Double FrontTopOffSet, Double BackSideOffSet, char[] matingPosition)
        {
            if (currentPart.Environment == DisciplineEnvironment.TURN)
            {
                BlockForTurning(stock, currentPart, FrontTopOffSet);
            }
            else
            {
                BlockForMilling(stock, currentPart, FrontTopOffSet, BackSideOffSet, matingPosition);
            }
        }

        /// <summary>
        /// Builds a turning block by running the milling builder with the Front CPL selected,
        /// centred in both X and Y ('2','2') and with zero side offset. LeftTurn is selected again
        /// afterwards, so the turning CPL is active on return.
        /// </summary>
        private static void BlockForTurning(Stock stock, WMTPart currentPart, Double FrontFaceOffSet)
        {
            DALNETRA.Methods.SelectCPL(StandardCPL.Front);

            BlockForMilling(stock, currentPart, FrontFaceOffSet, 0, new char[] { '2', '2' });

            DALNETRA.Methods.SelectCPL(StandardCPL.LeftTurn);
        }

        /// <summary>
        /// Builds a box stock whose six excess modifiers come from CalculateStockMatingPosition,
        /// each passed through GetValueInCurrentUnit. Row 0 feeds left and right, row 1 front and
        /// back, and row 2 top and bottom. As in Cylinder, the measured solid is digitised only
        /// when more than one solid exists and one is set.
        /// </summary>
        private static void BlockForMilling(Stock stock, WMTPart currentPart, Double TopOffSet, Double SideOffSet, char[] matingPosition)
        {
            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            double[][] stockMatingPosition = CalculateStockMatingPosition(stock, currentPart, TopOffSet, SideOffSet, matingPosition);

            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.KeepShapeAfterCompletion, "<Yes>");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "Box|1");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.EntityHandling, "");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "<None>");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.StockingCode, "");
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosLeftExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[0][0]).ToString());//X
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosRightExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[0][1]).ToString());//X
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosFrontExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[1][0]).ToString());//Y
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosBackExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[1][1]).ToString());//Y
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosTopExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[2][0]).ToString());//Z
            pci.SetModifier(cmdId, (short)WMTInterface.Box.ModifierPosBottomExcess, DALNETRA.Methods.GetValueInCurrentUnit(stockMatingPosition[2][1]).ToString());//Z
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            long digInfoID = -1;
            if (DALNETRA.Methods.GetNumberOfSolids() > 1 && currentPart.MeasuredSolid != 0)
            {
                digInfoID = pci.InitDigInfo();
                pci.AddEntnoDig(digInfoID, currentPart.MeasuredSolid, (int)Constants.Append, 0);
                pci.AddFinishDig(digInfoID, (short)Finishes.All);
            }

            pci.ExecCommand(cmdId, digInfoID);
            // The list is freed only when one was created.
            if (digInfoID != -1)
            {
                pci.FreeDigInfo(digInfoID);
            }

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Returns a 3 by 2 array of excesses: row 0 holds X left and right, row 1 Y front and
        /// back, row 2 Z top and bottom. Each padding is a stock dimension minus the part
        /// dimension, so stock length 100 and part length 80 give paddingInX 20. matingPosition[0]
        /// picks the Y split and matingPosition[1] the X split. '2' centres; '1' and '3' put
        /// sideOffSet on one side and the rest on the other. Any other character leaves that row at
        /// zero. The array needs at least two characters.
        /// </summary>
        private static double[][] CalculateStockMatingPosition(Stock stock, WMTPart currentPart, Double topOffSet, Double sideOffSet, char[] matingPosition)
        {
            double[][] stockMatingPosition = new double[3][];

            stockMatingPosition[0] = new double[2];
            stockMatingPosition[1] = new double[2];
            stockMatingPosition[2] = new double[2];

            Double paddingInX = (stock.Length.ValueInMillimetres - currentPart.Length);
            Double paddingInY = (stock.Width.ValueInMillimetres - currentPart.Width);
            Double paddingInZ = (stock.Height.ValueInMillimetres - currentPart.Height);

            // With paddingInY 20 and sideOffSet 5, '1' gives front 15 and back 5, '3' gives front
            // 5 and back 15, and '2' gives 10 each.
            switch (matingPosition[0])
            {
                case '1':
                    stockMatingPosition[1][0] = paddingInY - sideOffSet;
                    stockMatingPosition[1][1] = sideOffSet;
                    break;
                case '2':
                    stockMatingPosition[1][0] = paddingInY / 2;
                    stockMatingPosition[1][1] = paddingInY / 2;
                    break;
                case '3':
                    stockMatingPosition[1][1] = paddingInY - sideOffSet;
                    stockMatingPosition[1][0] = sideOffSet;
                    break;
            }

            // X is laid out the other way round: with paddingInX 20 and sideOffSet 5, '1' gives
            // left 5 and right 15, while '3' gives left 15 and right 5.
            switch (matingPosition[1])
            {
                case '1':
                    stockMatingPosition[0][1] = paddingInX - sideOffSet;
                    stockMatingPosition[0][0] = sideOffSet;
                    break;
                case '2':
                    stockMatingPosition[0][0] = paddingInX / 2;
                    stockMatingPosition[0][1] = paddingInX / 2;
                    break;
                case '3':
                    stockMatingPosition[0][0] = paddingInX - sideOffSet;
                    stockMatingPosition[0][1] = sideOffSet;
                    break;
            }

            // Z - Top Bottom
            stockMatingPosition[2][0] = topOffSet;
            // With stock height 50, part height 40 and top offset 3, the top excess is 3 and the
            // bottom excess is 7.
            stockMatingPosition[2][1] = paddingInZ - topOffSet;

            return stockMatingPosition;
        }

        /// <summary>
        /// Picks the turning or milling polygon builder by environment; the back offset is passed
        /// only to milling.
        /// </summary>
        private static void Polygon(Stock stock, WMTPart currentPart, Double FrontFaceOffSet, Double BackFaceOffSet)
        {
            if (currentPart.Environment == DisciplineEnvironment.TURN)
            {
                PolygonForTurning(stock, currentPart, FrontFaceOffSet);
            }
            else
            {
                PolygonForMilling(stock, currentPart, FrontFaceOffSet, BackFaceOffSet);
            }
        }

        /// <summary>
        /// Builds a polygon stock for turning with the Front CPL selected, and restores LeftTurn
        /// afterwards. The length modifier is the negated, converted stock length, and
        /// ModifierRadius gets the converted stock.ExternalDiameterInMillimetres. stock.NrSides
        /// sets the side count. A single free point at X0, with Z at the bounding cylinder top plus
        /// the offset, positions the polygon.
        /// </summary>
        private static void PolygonForTurning(Stock stock, WMTPart currentPart, Double FrontFaceOffSet)
        {
            // The bounding cylinder is refreshed first because its Max.z is read for the digitised
            // point below.
            currentPart.BoundingCylinder.GetEntityBoundingCylinder(currentPart.MeasuredSolid, true, true);

            //TOTAL BLOCK LENGTH....
            double OuterDiameter = DALNETRA.Methods.GetValueInCurrentUnit(stock.ExternalDiameterInMillimetres);
            double length = DALNETRA.Methods.GetValueInCurrentUnit(-stock.Length.ValueInMillimetres);
            // The offset parameter is overwritten with its converted value, so the Z sum below
            // uses the converted figure.
            FrontFaceOffSet = DALNETRA.Methods.GetValueInCurrentUnit(FrontFaceOffSet);

            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            DALNETRA.Methods.SelectCPL(StandardCPL.Front);

            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ColourLayerMask, "Stock|1");
            // The shape type is the bare string "7", without the name part the other builders use.
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "7");
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierLength, length.ToString());//Length
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierRadius, OuterDiameter.ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierSides, stock.NrSides.ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "<None>");
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            //Step 1: Init digitisation info
            var digInfoID = pci.InitDigInfo();
            pci.AddFreeDig(digInfoID, "X0Z" + (currentPart.BoundingCylinder.Max.z + FrontFaceOffSet).ToString());

            pci.ExecCommand(cmdId, digInfoID);
            pci.FreeDigInfo(digInfoID);

            DALNETRA.Methods.SelectCPL(StandardCPL.LeftTurn);

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Builds a polygon stock for milling at the centre of the measured solid's bounding box,
        /// with Z at its top plus the converted top offset. Its modifiers match PolygonForTurning,
        /// but no CPL is selected here.
        /// </summary>
        private static void PolygonForMilling(Stock stock, WMTPart currentPart, Double TopOffSet, Double SideOffSet)
        {
            double OuterDiameter = DALNETRA.Methods.GetValueInCurrentUnit(stock.ExternalDiameterInMillimetres);
            double length = DALNETRA.Methods.GetValueInCurrentUnit(-stock.Length.ValueInMillimetres);
            TopOffSet = DALNETRA.Methods.GetValueInCurrentUnit(TopOffSet);

            point bbXYPosition = GetSolidCentrePoint(currentPart);

            IPCI pci = (IPCI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            long cmdId = pci.InitCommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType);
            pci.ClearMods(cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ColourLayerMask, "Stock|1");
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ShapeType, "7");
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierLength, length.ToString());//Length
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierRadius, OuterDiameter.ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Polygon.ModifierSides, stock.NrSides.ToString());
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.GroupNameID, "<None>");
            SetColourLayerFromECToolbar(pci, cmdId);
            pci.SetModifier(cmdId, (short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString());

            //Step 1: Init digitisation info
            var digInfoID = pci.InitDigInfo();
            // Only one point is digitised; the length travels in the Length modifier.
            pci.AddFreeDig(digInfoID, "X" + bbXYPosition.x + "Y" + bbXYPosition.y + "Z" + (bbXYPosition.z + TopOffSet));

            pci.ExecCommand(cmdId, digInfoID);
            pci.FreeDigInfo(digInfoID);

            Marshal.ReleaseComObject(pci);
        }

        /// <summary>
        /// Creates stock from a model file. A .meg file, matched case-insensitively by extension,
        /// is loaded by one command from PhysicalModelPath. Any other file is first linked as a
        /// document from stock.ModelPath; the new link entity is then found, and a stock shape
        /// command is run on it.
        /// </summary>
        private static void SolidModel(Stock stock, WMTPart currentPart, Double FrontFaceOffSet, Double BackFaceOffSet)
        {

            bool IsMeg = new System.IO.FileInfo(stock.PhysicalModelPath).Extension.ToLower() == ".meg";
            PDICommand pdiCommand = null;

            if (IsMeg)
            {
                pdiCommand = new PDICommand(50, 200, true, false);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.DigitiseFileName, stock.PhysicalModelPath, true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.ColourLayerMask, "1", true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString(), true);
                // The .meg branch sets three modifiers and executes once, with no dig buffer.
                pdiCommand.Execute();
            }
            else
            {
                param_var param = new param_var { name = "&NEXTENT" };
                PDI.Read_PCI_Variable(ref param);
                // Convert.ToInt32 returns 0 for a null string and throws on text that is not a
                // whole number. The search below starts at this value plus one.
                int nextEnt = Convert.ToInt32(param.str) + 1;

                pdiCommand = new PDICommand(28, 5, true, false);
                pdiCommand.SetModifierValue((short)WMTInterface.DocumentLinkModifier.ModFileName, stock.ModelPath, true);
                pdiCommand.SetModifierValue((short)0xA6, "1", true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.LayerNameID, Resources.STOCK_STOCK, true);

                // The link command runs before the entity count is read, so the count includes
                // anything it creates.
                pdiCommand.Execute();

                int id = -1;
                int TotalEntities = PDI.Get_Num_Ents(Entities.ALL);
                ehead header;
                // The scan stops at the first DocLink entity from nextEnt up to the total; if none
                // is found, id stays -1 and that value goes into the buffer.
                for (int i = nextEnt; i <= TotalEntities && id == -1; i++)
                {
                    PDI.Get_Header(i, out header);
                    if (header.etype == (short)Entities.DocLink)
                    {
                        id = i;
                    }
                }

                pdiCommand = new PDICommand((short)WMTInterface.CommandIds.EC_ID_CREATE_3D_SHAPE, (short)WMTInterface.ShapeType.StockType, true, false);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.ColourLayerMask, "1", true);
                // ShapeType is 5 in the milling environment and 6 in any other, including turning.
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.ShapeType, String.Format("{0}", currentPart.Environment == DisciplineEnvironment.MILL ? 5 : 6), true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.EntityHandling, "", true);
                pdiCommand.SetModifierValue((short)1, "3", true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.LayerNameID, Resources.STOCK_STOCK, true);
                pdiCommand.SetModifierValue((short)WMTInterface.Modifiers.ProgramID, stock.ID.ToString(), true);

                // The buffer holds the link entity followed by a DONE finish. It is executed
                // against the command's IdCommand, the command is then executed, and the buffer is
                // closed last.
                short digBuffer = PDI.Init_Dig_Buffer();
                PDI.Add_EntNo_Buffer(digBuffer, id, PDINet.Direction.DIR_NONE);
                PDI.Add_Finish_Buffer(digBuffer, EndCode.DONE);

                PDI.Exec_Dig_Buffer_Command(pdiCommand.IdCommand, digBuffer, false);

                pdiCommand.Execute();
                PDI.Close_Dig_Buffer(digBuffer);
            }
        }

        /// <summary>
        /// Returns the X and Y midpoint and the top Z of the measured solid's bounding box,
        /// computed with CurrentMatrix. For Min.x 10 and Max.x 30 the midpoint is (30 - 10) / 2 +
        /// 10 = 20. With MeasuredSolid 0, a new point is returned and no bounding box is computed.
        /// </summary>
        private static point GetSolidCentrePoint(WMTPart currentPart)
        {
            if (currentPart.MeasuredSolid == 0)
            {
                return new point();
            }

            //BOUNDING BOX...
            currentPart.BoundingBox.GetEntityBoundingBox(currentPart.MeasuredSolid, currentPart.CurrentMatrix, currentPart.Environment == DisciplineEnvironment.TURN);

            point bbPosition = new point();

            bbPosition.x = ((currentPart.BoundingBox.Max.x - currentPart.BoundingBox.Min.x) / 2) + currentPart.BoundingBox.Min.x;
            bbPosition.y = ((currentPart.BoundingBox.Max.y - currentPart.BoundingBox.Min.y) / 2) + currentPart.BoundingBox.Min.y;

            bbPosition.z = currentPart.BoundingBox.Max.z;

            return bbPosition;
        }
    }
}
