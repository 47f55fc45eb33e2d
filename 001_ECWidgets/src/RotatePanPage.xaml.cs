/*
 * Moves the part, stock and fixture entities of the open document in three ways: by rotation steps
 * about a picked centre, by translation steps along X, Y or Z, or by carrying a chosen datum of
 * the stock or selected solid to the origin. Each action runs between
 * IntfaceInterop.CommandStartup and CommandFinish(EndCode.ABORT). GetEntitiesToMove chooses which
 * entities move, using flags taken from the three "move about" check boxes. The check box handlers
 * keep those boxes consistent, and the rules differ when a machining sequence is active. The datum
 * choice is kept as three chars in SelectedDatumPosition; the radio buttons or the configured
 * default fill it, and UpdateDatumPosition reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PDINet;
using DALNETRA;
using ValriRix;
using RalmeVia;
using MidaTra.Obtavex;

namespace ECWidgets
{
    /// <summary>
    /// Interaction logic for RotatePanPage.xaml
    /// </summary>
    public partial class RotatePanPage : Page, IRotatePan
    {
        #region Properties
        /// <summary>
        /// A null (indeterminate) IsChecked counts as false here, as it does in the three check box
        /// properties below.
        /// </summary>
        public bool RelativeToStock
        {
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
        #endregion

        #region Private Members
        /// <summary>
        /// The nine XY datum buttons form a 3x3 grid. The two digits after the underscore in each
        /// name become datum chars 1 and 2.
        /// </summary>
        private List<RadioButton> lstXYRadioButtons;

        /// <summary>
        /// The Tag string of each Z datum button supplies datum char 0.
        /// </summary>
        private List<RadioButton> lstZRadioButtons;

        /// <summary>
        /// Index 0 comes from the Z buttons and indexes 1 and 2 from the XY button name. The whole
        /// array goes to Methods.GetDatumPosition.
        /// </summary>
        private char[] SelectedDatumPosition = { '1', '2', '3' };

        /// <summary>
        /// Stays at the origin until btnCentreRotation_Click gets a completed pick.
        /// </summary>
        private point ptRotationCentre = new point { x = 0, y = 0, z = 0 };

        /// <summary>
        /// ucTranslateButton1_Click uses this as the start point of each step translation.
        /// </summary>
        private point ptPositionCentre = new point { x = 0, y = 0, z = 0 };
        #endregion

        #region Constructor

        public RotatePanPage()
        {
            InitializeComponent();

            // Both lists must exist before CheckDatum, which searches them by control name.
            this.lstXYRadioButtons = new List<RadioButton>() { this.rdbXYDatum_11, this.rdbXYDatum_12, 
            this.rdbXYDatum_13, this.rdbXYDatum_21, this.rdbXYDatum_22, this.rdbXYDatum_23, this.rdbXYDatum_31,
            this.rdbXYDatum_32, this.rdbXYDatum_33 };

            this.lstZRadioButtons = new List<RadioButton>() { this.rdbZDatum_1, this.rdbZDatum_1_5, this.rdbZDatum_2 };

            // CheckDatum may set IsChecked before the page is loaded, so rdbDatum_Checked returns
            // early and nothing moves during construction.
            this.CheckDatum();

            this.lblPositionStepSize.Text = String.Format(Properties.Resources.INFO_PANEL_ADJUST_INCREMENT, DALNETRA.Methods.GetPartUnitAbbrevInterface());
        }

        #endregion

        #region Events

        #region Rotate

        /// <summary>
        /// Multiplies the step text by direction (for example, 5 and -1 give -5) and puts that
        /// value on the one chosen axis. It then builds a rotation about ptRotationCentre and
        /// applies it to every entity the check boxes select.
        /// </summary>
        private void ucRotateButton1_Click(RotationAxis axis, short direction)
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ATTRIBUTE);

            double value = txtRotationStepSize.Text.ToDouble() * direction;

            double angleZ = 0, angleY = 0, angleX = 0;
            switch (axis)
            {
                // The A step goes into the first angle argument of GetRotationMatrix and the C
                // step into the third, so A fills angleX and C fills angleZ.
                case RotationAxis.A: angleX = value; break;
                case RotationAxis.B: angleY = value; break;
                case RotationAxis.C: angleZ = value; break;
                case RotationAxis.NONE: return;
            }

            matrix mtx = MathUtils.GetRotationMatrix(this.ptRotationCentre, angleX, angleY, angleZ);

            foreach (int entityNumber in GetEntitiesToMove(this.MoveAboutPart, this.MoveAboutStock, this.MoveAboutFixture))
            {
                IntfaceInterop.Transform(entityNumber, ref mtx);
            }

            // Fixtures receive only the translation part (tx, ty, tz) of the rotation matrix.
            if (this.MoveAboutFixture)
                IntfaceInterop.TranslateFixtures(mtx.tx, mtx.ty, mtx.tz);

            ((InfoPanelWindow)Window.GetWindow(this)).UpdatePartDimensionInformation();

            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        /// <summary>
        /// Does nothing while a machining sequence is active. Otherwise it selects the mill
        /// model-creation CPL, finds the datum entity and takes its bounding box. It turns that box
        /// and SelectedDatumPosition into a point, then translates part, stock and fixtures between
        /// that point and the origin.
        /// </summary>
        private void UpdateDatumPosition()
        {
            if (MachiningSequence.HasActiveSequence())
                return;

            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ATTRIBUTE);
            Methods.SelectCPL(StandardCPL.ModelCreation_Mill);

            int datumEntityNumber = this.GetEntityForDatumPosition();
            // Entity numbers start at 1. When no entity is found, the method only zooms and
            // finishes.
            if (datumEntityNumber > 0)
            {
                point minPoint, maxPoint;
                matrix cplmatrix = new matrix();

                // Stock mode measures with PDI.Measure_Entity. Component mode uses the builder
                // bounding box, whose argument order puts maxPoint before minPoint.
                if (rdbRelativeStock.IsChecked == true)
                    PDI.Measure_Entity(datumEntityNumber, out minPoint, out maxPoint);
                else
                    IntfaceInterop.GetBuilderBoundingBox(datumEntityNumber, out maxPoint, out minPoint, true, ref cplmatrix, false);

                double x, y, z;
                Methods.GetDatumPosition(minPoint, maxPoint, this.SelectedDatumPosition, out x, out y, out z);

                point newDatumpos = new point { x = x, y = y, z = z };
                point oldDatumpos = new point { x = 0, y = 0, z = 0 };

                matrix translation = MathUtils.GetTranslationMatrix(newDatumpos, oldDatumpos);

                // This move ignores the check boxes; every part, stock and fixture entity moves
                // together.
                foreach (int entityNumber in GetEntitiesToMove(true, true, true))
                {
                    IntfaceInterop.Transform(entityNumber, ref translation);
                }

                // Fixtures are translated only when the document has some.
                if (IntfaceInterop.FindIfDocumentHasFixtures())
                    IntfaceInterop.TranslateFixtures(translation.tx, translation.ty, translation.tz);
            }

            IntfaceInterop.ZoomExtents();
            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        /// <summary>
        /// Ignored until the page is loaded. The stock/component buttons keep the current datum
        /// chars but still rerun UpdateDatumPosition, so the new reference entity is measured.
        /// </summary>
        private void rdbDatum_Checked(object sender, RoutedEventArgs e)
        {
            if (!IsLoaded)
                return;

            if (sender != this.rdbRelativeComponent && sender != this.rdbRelativeStock)
            {
                //Selection of datum
                RadioButton checkedZDatum = this.lstZRadioButtons.Where(rdb => rdb.IsChecked == true).FirstOrDefault();
                RadioButton checkedXYDatum = this.lstXYRadioButtons.Where(rdb => rdb.IsChecked == true).FirstOrDefault();

                List<char> checkedValues = new List<char>();

                if (checkedZDatum != null)
                {
                    // The Tag must be a string or this cast throws. A Tag of "2" adds '2'.
                    checkedValues.AddRange(((string)checkedZDatum.Tag).ToCharArray());
                }
                else
                {
                    // Falls back to Z char '1' when no Z button is checked.
                    checkedValues.Add('1');
                }
                if (checkedXYDatum != null)
                {
                    // For example, rdbXYDatum_23 adds '2' and '3', so with Z '1' the array becomes
                    // {'1','2','3'}.
                    checkedValues.AddRange(checkedXYDatum.Name.Split('_')[1].ToCharArray());
                }
                else
                {
                    // Falls back to XY chars "31" when no XY button is checked.
                    checkedValues.Add('3');
                    checkedValues.Add('1');
                }

                SelectedDatumPosition = checkedValues.ToArray();
            }

            UpdateDatumPosition();
        }

        /// <summary>
        /// Runs only when automatic alignment for mill is configured. It takes the default datum
        /// and checks the matching buttons by name suffix: char 0 against the Z names (so '2' finds
        /// rdbZDatum_2 and '5' finds rdbZDatum_1_5), and chars 1 and 2 together against the XY
        /// names. At least three chars are needed.
        /// </summary>
        private void CheckDatum()
        {
            if (!Configurations.IsAutomaticAlignForMill)
                return;

            char[] datumPos = Methods.GetDefaultDatumPosition();
            this.SelectedDatumPosition = datumPos;

            RadioButton rdbZDatum = this.lstZRadioButtons.Where(rdb => rdb.Name.EndsWith(datumPos[0].ToString())).FirstOrDefault();
            if (rdbZDatum != null)
                rdbZDatum.IsChecked = true;

            RadioButton rdbXYDatum = this.lstXYRadioButtons.Where(rdb => rdb.Name.EndsWith(datumPos[1].ToString() + datumPos[2].ToString())).FirstOrDefault();
            if (rdbXYDatum != null)
                rdbXYDatum.IsChecked = true;
        }

        /// <summary>
        /// Component mode returns the selected solid. Otherwise it returns the first non-deleted
        /// BREP flagged STOCK_ENT, scanning numbers 1 to the entity count, and falls back to the
        /// selected solid when none is flagged.
        /// </summary>
        private int GetEntityForDatumPosition()
        {
            if (this.rdbRelativeComponent.IsChecked == true)
            {
                return Methods.GetSelectedSolidNumber();
            }
            else
            {
                int Lastent = PDI.Get_Num_Ents(Entities.ALL);

                for (int ent = 1; ent <= Lastent; ++ent)
                {
                    ehead head;
                    PDI.Get_Header(ent, out head);


                    if (IntfaceInterop.IsDeletedEntity(head.etype))
                        continue; // We don't need to do anything for deleted entities

                    if (head.etype == (int)Entities.BREP)
                    {
                        if ((head.flags & Methods.STOCK_ENT) > 0)
                            return ent;
                    }
                }

                return Methods.GetSelectedSolidNumber();
            }
        }

        /// <summary>
        /// Scans every entity number. A BREP is added when it carries STOCK_ENT and moveStock is
        /// set, or FIXTURE_ENT and moveFixture is set; a BREP with both flags is added once. Only
        /// when movePart is set, the first collection whose bodies carry neither flag is added, and
        /// isModelUpdated then stops any later collection from being added.
        /// </summary>
        internal static int[] GetEntitiesToMove(bool movePart, bool moveStock, bool moveFixture)
        {
            List<int> lstMoveEntityNumer = new List<int>();
            int Lastent = PDI.Get_Num_Ents(Entities.ALL);
            bool isModelUpdated = false;

            for (int ent = 1; ent <= Lastent; ++ent)
            {
                ehead head;
                PDI.Get_Header(ent, out head);

                if (IntfaceInterop.IsDeletedEntity(head.etype))
                    continue; // We don't need to do anything for deleted entities
                bool isBody = false;

                switch ((Entities)head.etype)
                {
                    case Entities.BREP:
                        {
                            if (((head.flags & Methods.STOCK_ENT) > 0) && (moveStock == true))
                                lstMoveEntityNumer.Add(ent);
                            else if (((head.flags & Methods.FIXTURE_ENT) > 0) && (moveFixture == true))
                                lstMoveEntityNumer.Add(ent);
                        }
                        break;
                    case Entities.COLLECTION:
                        {
                            if (isModelUpdated == false)
                            {
                                if (movePart == true)
                                {
                                    isBody = false;
                                    int noOfBodies;

                                    if (IntfaceInterop.IsMultiBodyComponent(ent, out noOfBodies))
                                    {
                                        int[] arrBodies = new int[noOfBodies];
                                        IntfaceInterop.GetBodyCollection(ent, arrBodies);

                                        foreach (int bodyInCompnent in arrBodies)
                                        {
                                            // Overwrites head with each body's header, so the flag
                                            // test covers the bodies. The single-body branch tests
                                            // the collection's own flags.
                                            PDI.Get_Header(bodyInCompnent, out head);
                                            isBody |= ((head.flags & Methods.STOCK_ENT) > 0) || ((head.flags & Methods.FIXTURE_ENT) > 0);
                                        }
                                    }
                                    else
                                    {
                                        isBody |= ((head.flags & Methods.STOCK_ENT) > 0) || ((head.flags & Methods.FIXTURE_ENT) > 0);
                                    }

                                    if (isBody == false)
                                    {
                                        lstMoveEntityNumer.Add(ent);
                                        isModelUpdated = true;
                                    }
                                }
                            }
                        }
                        break;
                }
            }

            return lstMoveEntityNumer.ToArray();
        }

        #endregion

        #region Translate

        /// <summary>
        /// Keeps the picked point only when the pick ends with DONE; any other end code leaves the
        /// previous centre.
        /// </summary>
        private void btnCentreRotation_Click()
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ATTRIBUTE);

            point ptCentre;
            EndCode code = Methods.AskPointInScreen(Properties.Resources.INFO_PANEL_PICK_CENTRE_ROTATION, out ptCentre);
            if (code == EndCode.DONE)
            {
                this.ptRotationCentre = ptCentre;
            }

            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        /// <summary>
        /// Translates between the picked point and the origin, using the same argument order as
        /// UpdateDatumPosition, but only for the entities the check boxes select.
        /// </summary>
        private void btnCentrePosition_Click()
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ATTRIBUTE);

            point newDatumpos = new point();
            point oldDatumpos = new point { x = 0, y = 0, z = 0 };

            EndCode code = Methods.AskPointInScreen(Properties.Resources.INFO_PANEL_PICK_DATUM_POSITION, out newDatumpos);

            if (code == EndCode.DONE)
            {
                matrix translation = MathUtils.GetTranslationMatrix(newDatumpos, oldDatumpos);

                foreach (int entityNumber in GetEntitiesToMove(this.MoveAboutPart, this.MoveAboutStock, this.MoveAboutFixture))
                {
                    IntfaceInterop.Transform(entityNumber, ref translation);
                }

                if (this.MoveAboutFixture)
                    IntfaceInterop.TranslateFixtures(translation.tx, translation.ty, translation.tz);
            }

            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        /// <summary>
        /// Offsets one axis by step times direction. For example, an X step of 2 with direction -1
        /// gives the offset (-2,0,0), built as a translation from ptPositionCentre to the shifted
        /// point.
        /// </summary>
        private void ucTranslateButton1_Click(TranslationAxis axis, short direction)
        {
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ATTRIBUTE);

            double value = txtPositionStepSize.Text.ToDouble() * direction;

            point newDatumPos = new point { x = this.ptPositionCentre.x, y = this.ptPositionCentre.y, z = this.ptPositionCentre.z };

            double x = 0, y = 0, z = 0;
            switch (axis)
            {
                case TranslationAxis.X: newDatumPos.x += value; x = value; break;
                case TranslationAxis.Y: newDatumPos.y += value; y = value; break;
                case TranslationAxis.Z: newDatumPos.z += value; z = value; break;
                case TranslationAxis.NONE: return;
            }

            matrix translation = MathUtils.GetTranslationMatrix(this.ptPositionCentre, newDatumPos);

            // With an active sequence, the machine is translated by the raw offset and the fixture
            // flag. No entity is transformed here.
            if (MachiningSequence.HasActiveSequence())
            {
                short iSeqID;
                // Reads the current sequence id, which is passed on to TranslateMachine.
                PDI.MC_Get_Sequence_Info(SequenceInformation.CUR, 0, out iSeqID);

                IntfaceInterop.TranslateMachine((int)iSeqID, x, y, z, this.MoveAboutFixture);
            }
            else
            {
                // Fixtures take the raw offset directly.
                if (this.MoveAboutFixture && IntfaceInterop.FindIfDocumentHasFixtures())
                    IntfaceInterop.TranslateFixtures(x, y, z);

                if (this.MoveAboutPart || this.MoveAboutStock)
                {
                    // MoveAboutFixture is passed as well, so fixture-flagged BREPs are also
                    // transformed by the matrix.
                    foreach (int entityNumber in GetEntitiesToMove(this.MoveAboutPart, this.MoveAboutStock, this.MoveAboutFixture))
                    {
                        IntfaceInterop.Transform(entityNumber, ref translation);
                    }
                }
            }

            IntfaceInterop.CommandFinish(EndCode.ABORT);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Public entry that reruns the datum update from outside the page.
        /// </summary>
        public void RefreshDatumPosition()
        {
            UpdateDatumPosition();
        }

        /// <summary>
        /// With an active sequence, part and stock are checked together, and checking fixture
        /// forces both on. Without one, checking stock forces part on, and checking fixture clears
        /// part and stock. Setting IsChecked re-enters these handlers for the target box. The null
        /// checks cover calls made while InitializeComponent is still assigning the named fields.
        /// </summary>
        private void Checkbox_Checked(object sender, RoutedEventArgs e)
        {
            if (MachiningSequence.HasActiveSequence())
            {
                if ((sender == this.chkMoveAboutPart) && (this.chkMoveAboutStock != null))
                    this.chkMoveAboutStock.IsChecked = true;

                if ((sender == this.chkMoveAboutStock) && (this.chkMoveAboutPart != null))
                    this.chkMoveAboutPart.IsChecked = true;

                if (sender == this.chkMoveAboutFixture)
                {
                    if (this.chkMoveAboutPart != null)
                        this.chkMoveAboutPart.IsChecked = true;

                    if (this.chkMoveAboutStock != null)
                        this.chkMoveAboutStock.IsChecked = true;
                }
            }
            else
            {
                if (sender == this.chkMoveAboutStock)
                {
                    this.chkMoveAboutPart.IsChecked = true;
                }
                else if (sender == this.chkMoveAboutFixture)
                {
                    this.chkMoveAboutPart.IsChecked = false;
                    this.chkMoveAboutStock.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Acts only with an active sequence: unchecking part or stock clears the other and clears
        /// fixture too. Without a sequence, unchecking changes no other box.
        /// </summary>
        private void Checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (MachiningSequence.HasActiveSequence())
            {
                if (sender == this.chkMoveAboutPart)
                {
                    if (this.chkMoveAboutStock != null)
                        this.chkMoveAboutStock.IsChecked = false;

                    if (this.chkMoveAboutFixture != null)
                        this.chkMoveAboutFixture.IsChecked = false;
                }

                if (sender == this.chkMoveAboutStock)
                {
                    if (this.chkMoveAboutPart != null)
                        this.chkMoveAboutPart.IsChecked = false;

                    if (this.chkMoveAboutFixture != null)
                        this.chkMoveAboutFixture.IsChecked = false;
                }
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Note the parameter order: blue, green, red. The first constructor picks the axis whose
    /// colour channel is strictly largest: red gives X, green gives Y, blue gives Z. A tie for the
    /// top value, such as red 200, green 200, blue 10, gives NONE.
    /// </summary>
    public struct ImagePosition
    {
        public ImagePosition(short blue, short green, short red, bool xPositive, bool yPositive)
        {
            if (red > green && red > blue)
                Axis = Axis.X;
            else if (green > red && green > blue)
                Axis = Axis.Y;
            else if (blue > red && blue > green)
                Axis = Axis.Z;
            else
                Axis = Axis.NONE;

            this.XPositive = xPositive;
            this.YPositive = yPositive;
        }

        public ImagePosition(Axis axis, bool xPositive, bool yPositive)
        {
            this.Axis = axis;
            this.XPositive = xPositive;
            this.YPositive = yPositive;
        }

        public bool XPositive;
        public bool YPositive;
        public ECWidgets.Axis Axis;
    }
}
