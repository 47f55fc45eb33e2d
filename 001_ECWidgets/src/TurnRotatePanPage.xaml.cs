/*
 * A WPF page that moves the lathe part, stock and fixtures along or about the turning axis. Each
 * action starts a Simple_transforms command, builds a rotation or translation matrix, applies it
 * to the entities that RotatePanPage.GetEntitiesToMove returns for the check-box choices, and then
 * finishes the command with ABORT. The datum radio buttons shift everything so that the front
 * (lowest Z) or back (highest Z) of a chosen entity, measured in the current construction plane,
 * lands on that plane's origin. The check boxes also constrain each other when checked.
 */
using System.Windows;
using System.Windows.Controls;
using RalmeVia;
using ValriRix;
using DALNETRA;
using PDINet;
using MidaTra.Obtavex;

namespace ECWidgets
{
    /// <summary>
    /// Interaction logic for TurnRotatePanPage.xaml
    /// </summary>
    public partial class TurnRotatePanPage : Page, IRotatePan
    {
        public bool RelativeToStock
        {
            // An indeterminate (null) IsChecked compares unequal to true, so it counts as false
            // here and in the properties below.
            get { return rdbRelativeStock.IsChecked == true; }
        }

        public bool MoveAboutPart
        {
            get { return chkMoveAboutPart.IsChecked == true; }
        }

        public bool MoveAboutStock
        {
            get { return chkMoveAboutStock.IsChecked == true; }
        }

        public bool MoveAboutFixture
        {
            get { return chkMoveAboutFixture.IsChecked == true; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnRotatePanPage"/> class.
        /// </summary>
        public TurnRotatePanPage()
        {
            InitializeComponent();
            // The increment label shows the part's unit abbreviation, formatted into a resource
            // string.
            lblZStepPosition.Text = string.Format(Properties.Resources.INFO_PANEL_ADJUST_INCREMENT, Methods.GetPartUnitAbbrevInterface());
        }

        /// <summary>
        /// Handles the Click event of the ucTurnPanRotateButton1 control.
        /// </summary>
        /// <param name="position">The position.</param>
        private void ucTurnPanRotateButton1_Click(ImagePosition position)
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.Simple_transforms);

            matrix mat = new matrix();
            if (position.Axis == Axis.Z)
            {
                // A Z-axis click rotates about world Z through the origin by the typed angle.
                // YPositive flips the sign, so a typed 90 becomes -90.
                double rot = this.txtRotationZ.Text.ToDouble() * (position.YPositive ? -1 : 1);
                mat = MathUtils.GetRotationMatrix(new point() { x = 0.0, y = 0.0, z = 0.0 }, 0, 0, rot);
                foreach (int entityNumber in RotatePanPage.GetEntitiesToMove(MoveAboutPart, MoveAboutStock, MoveAboutFixture))
                {
                    IntfaceInterop.Transform(entityNumber, ref mat);
                }
            }
            else if (position.Axis == Axis.X)
            {
                // An X-axis click translates along Z by the typed distance, keeping its sign only
                // when XPositive is set: a typed 5 gives 5, otherwise -5. For any other axis, mat
                // stays a default-constructed matrix.
                double dist = this.txtPositionZ.Text.ToDouble() * (position.XPositive ? 1 : -1);
                point at = new point() { x = 0.0, y = 0.0, z = 0.0 };
                point vector = new point() { x = 0, y = 0, z = dist };

                mat = MathUtils.GetTranslationMatrix(at, vector);
                // While a machining sequence is active, nothing is transformed; the part's
                // stick-out is changed by the same distance instead.
                if (!MachiningSequence.HasActiveSequence())
                {
                    foreach (int entityNumber in RotatePanPage.GetEntitiesToMove(MoveAboutPart, MoveAboutStock, MoveAboutFixture))
                    {
                        IntfaceInterop.Transform(entityNumber, ref mat);
                    }
                }
                else
                {
                    IntfaceInterop.UpdateLathePartStickOut(dist);
                }
            }
            if (MoveAboutFixture)
            {
                // Only the translation components of mat are passed, so fixtures receive no
                // rotation through this call.
                IntfaceInterop.TranslateFixtures(mat.tx, mat.ty, mat.tz);
            }
            // The cast assumes the page is hosted in an InfoPanelWindow, whose part dimensions are
            // refreshed after every move.
            var infoWindow = (InfoPanelWindow)Window.GetWindow(this);
            infoWindow.UpdatePartDimensionInformation();
            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        private void Datum_Checked(object sender, RoutedEventArgs e)
        {
            // Skips Checked events raised before the page has loaded, such as when XAML applies
            // the initial IsChecked values, so no geometry moves during construction.
            if (!IsLoaded)
                return;
            UpdateDatumPosition(rdbDatum_Front.IsChecked == true);
        }

        /// <summary>
        /// In component mode this returns the selected solid. Otherwise it scans entity indexes
        /// from 1 upward and returns the first non-deleted BREP carrying the STOCK_ENT flag,
        /// falling back to the selected solid. Callers treat a value below 1 as no entity.
        /// </summary>
        private int GetEntityForDatumPosition()
        {
            if (rdbRelativeComponent.IsChecked == true)
                return Methods.GetSelectedSolidNumber();

            int numEnts = PDI.Get_Num_Ents(Entities.ALL);
            for(int idx = 1; idx <= numEnts; idx++)
            {
                ehead eheadInfo;
                PDI.Get_Header(idx, out eheadInfo);
                if (IntfaceInterop.IsDeletedEntity(eheadInfo.etype))
                    continue;
                if (eheadInfo.etype != (int)Entities.BREP)
                    continue;
                if ((eheadInfo.flags & Methods.STOCK_ENT) > 0)
                    return idx;
            }
            return Methods.GetSelectedSolidNumber();
        }

        private void UpdateDatumPosition(bool Front)
        {
            // Returning before CommandStartup means no command is left open when a sequence is
            // active.
            if (MachiningSequence.HasActiveSequence())
                return;

            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.Simple_transforms);

            int entity = GetEntityForDatumPosition();
            if (entity > 0)
            {
                int coordSys = -1;
                PDI.Get_Part_Info(Part_Information.CURRENT_CPL, out coordSys);
                matrix mat = new matrix();
                point min;
                point max;
                min.x = min.y = min.z = double.PositiveInfinity;
                max.x = max.y = max.z = double.NegativeInfinity;
                matrix workCoordTransform = new matrix();
                // Passing the world-to-plane matrix makes the bounding box come back in
                // construction-plane coordinates.
                PDI.Get_CPL_Mat(MatrixConversion.WORLD_CPL, out workCoordTransform, coordSys);
                ehead eheadInfo;
                PDI.Get_Header(entity, out eheadInfo);
                if (IntfaceInterop.GetEntityBoundingBox(entity, out min, out max, ref workCoordTransform))
                {
                    // Picks the point on the plane's Z axis at the front (min.z) or back (max.z),
                    // converts it to world coordinates, and then translates it onto the plane
                    // origin. With Front false and max.z = 40, plane point (0,0,40) is moved onto
                    // the origin.
                    point distToTransform = new point() { x = 0.0, y = 0.0, z = Front ? min.z : max.z };
                    PDI.Get_CPL_Mat(MatrixConversion.CPL_WORLD, out workCoordTransform, coordSys);
                    PDI.Transform(ref distToTransform, workCoordTransform);
                    point distZ = new point() { x = workCoordTransform.tx, y = workCoordTransform.ty, z = workCoordTransform.tz };
                    mat = MathUtils.GetTranslationMatrix(distToTransform, distZ);
                }
                else
                {
                    // When no bounding box is available, the entity is moved to the world origin
                    // and rotated into the plane's orientation, then measured. The rotation and
                    // translation are then applied again in reverse order, and the front or back
                    // point is carried through the same matrices into world coordinates.
                    max.x = max.y = max.z = double.PositiveInfinity;
                    min.x = min.y = min.z = double.NegativeInfinity;

                    PDI.Get_CPL_Mat(MatrixConversion.CPL_WORLD, out workCoordTransform, coordSys);
                    point dist = new point() { x = workCoordTransform.tx, y = workCoordTransform.ty, z = workCoordTransform.tz };
                    point zero = new point() { x = 0.0, y = 0.0, z = 0.0 };
                    matrix trans = MathUtils.GetTranslationMatrix(dist, zero);
                    IntfaceInterop.Transform(entity, ref trans);

                    PDI.Get_CPL_Mat(MatrixConversion.WORLD_CPL, out workCoordTransform, coordSys);

                    matrix newTrans = workCoordTransform;
                    newTrans.tx = newTrans.ty = newTrans.tz = 0.0;
                    IntfaceInterop.Transform(entity, ref newTrans);
                    PDI.Measure_Entity(entity, out max, out min);

                    point pointToMove = new point() { x = 0.0, y = 0.0, z = Front ? min.z : max.z };
                    PDI.Inv_Matrix(out newTrans);
                    newTrans.tx = newTrans.ty = newTrans.tz = 0;
                    IntfaceInterop.Transform(entity, ref newTrans);
                    PDI.Transform(ref pointToMove, newTrans);

                    matrix transToMove = MathUtils.GetTranslationMatrix(zero, dist);
                    IntfaceInterop.Transform(entity, ref transToMove);
                    PDI.Transform(ref pointToMove, transToMove);

                    mat = MathUtils.GetTranslationMatrix(pointToMove, dist);
                }

                // The datum move always includes part, stock and fixtures, ignoring the check
                // boxes.
                foreach (int entityNumber in RotatePanPage.GetEntitiesToMove(true, true, true))
                {
                    IntfaceInterop.Transform(entityNumber, ref mat);
                }
                if (IntfaceInterop.FindIfDocumentHasFixtures())
                    IntfaceInterop.TranslateFixtures(mat.tx, mat.ty, mat.tz);
            }
            // The zoom runs even when no entity was found.
            IntfaceInterop.ZoomExtents();
            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        private void ucImageButton1_Click()
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.Simple_transforms);

            int entity = GetEntityForDatumPosition();
            if (entity < 1)
            {
                IntfaceInterop.CommandFinish(EndCode.ABORT);
                return;
            }
            point min;
            point max;
            min.x = min.y = min.z = double.PositiveInfinity;
            max.x = max.y = max.z = double.NegativeInfinity;
            PDI.Measure_Entity(entity, out min, out max);
            point pnt = new point();
            pnt.x = pnt.y = 0.0;
            // The pivot lies at the entity's mid-height in Z: with min.z = 10 and max.z = 30,
            // pnt.z = 20. A 180-degree turn about the X axis through that point flips the
            // selection end for end.
            pnt.z = (max.z - min.z) / 2.0 + min.z;
            Methods.RotateAroundXAxis(180, RotatePanPage.GetEntitiesToMove(MoveAboutPart, MoveAboutStock, MoveAboutFixture), pnt);
            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        public void RefreshDatumPosition()
        {
            // Reapplies whichever datum is currently selected; it is public, so it can be called
            // from outside the page.
            UpdateDatumPosition(this.rdbDatum_Front.IsChecked == true);
        }

        private void imbPickCFace_Click()
        {
            IntfaceInterop.PickCOrientation();
        }

        private void Checkbox_Checked(object sender, RoutedEventArgs e)
        {
            // Checking stock also checks part, while checking fixture clears both part and stock.
            // Unchecking a box has no effect on the others here.
            if (sender == chkMoveAboutStock)
            {
                chkMoveAboutPart.IsChecked = true;
                return;
            }
            if (sender == chkMoveAboutFixture)
            {
                chkMoveAboutPart.IsChecked = false;
                chkMoveAboutStock.IsChecked = false;
                return;
            }
        }

    }
}
