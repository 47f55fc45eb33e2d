/*
 * Loads chucks from the TS_FIXTURES_CHUCKS table into Chuck objects, writes them back, and builds
 * the PDI command that puts a chuck into the model. GetFixtureById and GetAllChucks map rows to
 * objects, and ToDBChuck maps an object back onto a row. Save and Delete each open a fresh
 * connection through GetConnection and commit one row. Most measures are stored three ways: as a
 * millimetre value, as the text typed in, and as a unit. Jaw steps are stored as serialized XML.
 * The stick-out helpers, ValidateSteps and CreateInEC read the same step array and measures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValriRix;
using DALNETRA;
using PDINet;
using System.Text.RegularExpressions;

namespace MidaTra
{
    public partial class Chuck
    {
        #region Construction and Destruction

        /// <summary>
        ///     Initializes a new instance of the <see cref="Chuck"/> class.
        /// </summary>
        public Chuck() { }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Chuck"/> class with a fixture type.
        /// </summary>
        /// <param name="Type">The fixture type.</param>
        public Chuck(FixtureType.enFixtureType Type)
        {
            // The constructor only resolves the fixture type; every measure keeps its field
            // default of an empty Description.
            this._Type = FixtureType.GetFixtureType(Type);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns a chuck using a fixture id.
        /// </summary>
        /// <param name="FixtureID">The fixture id.</param>
        /// <returns>A chuck with the given id</returns>
        public override Fixture GetFixtureById(int FixtureID)
        {
            // Stays null when no row has this ID, so callers get null for an unknown ID but a
            // blank Chuck when the connection cannot be created.
            Chuck chuck = null;

            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Chuck();

            using (cn)
            {
                // FirstOrDefault yields null rather than throwing when the ID is absent, which the
                // check below relies on.
                TS_FIXTURES_CHUCKS ch = cn.TS_FIXTURES_CHUCKS.Where(chuck1 => chuck1.CHK_CHK_ID == FixtureID).FirstOrDefault();
                if (ch != null)
                {
                    chuck = new Chuck();
                    chuck.ID = ch.CHK_CHK_ID;
                    // Only the collet type ID maps to ChuckCollet; any other stored type ID,
                    // including unknown ones, becomes ChuckJaws.
                    chuck._Type = (ch.CHK_TYPE_ID == FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckCollet).ID ? FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckCollet) : FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckJaws));
                    chuck.Description = ch.CHK_DESCRIPTION;
                    chuck.ModelPath = ch.CHK_MODEL_PATH;
                    chuck.ModelUnit = ch.CHK_MODEL_UNIT;
                    chuck.CreatedIn = ch.CHK_CREATED;
                    chuck.LastModifiedIn = ch.CHK_MODIFIED;
                    chuck.MachineMatePoint = new Point3D(ch.CHK_MACHINE_MATEPOINT_X, ch.CHK_MACHINE_MATEPOINT_Y, ch.CHK_MACHINE_MATEPOINT_Z);
                    chuck.ComponentMatePoint = new Point3D(ch.CHK_COMPONENT_MATEPOINT_X, ch.CHK_COMPONENT_MATEPOINT_Y, ch.CHK_COMPONENT_MATEPOINT_Z);

                    // Each Measure is rebuilt from the stored text and unit columns only; the
                    // millimetre column written by ToDBChuck is not read back, so the value comes
                    // from Description.
                    chuck.BaseLength = new Measure() { Unit = ch.CHK_BASE_LENGTH_UNIT, Description = ch.CHK_BASE_LENGTH_INT };
                    chuck.BaseDiameter = new Measure() { Unit = ch.CHK_BASE_DIAMETER_UNIT, Description = ch.CHK_BASE_DIAMETER_INT };
                    chuck.BoreDiameter = new Measure() { Unit = ch.CHK_BORE_DIAMETER_UNIT, Description = ch.CHK_BORE_DIAMETER_INT };
                    chuck.JawLength = new Measure() { Unit = ch.CHK_JAW_LENGTH_UNIT, Description = ch.CHK_JAW_LENGTH_INT };
                    chuck.JawWidth = new Measure() { Unit = ch.CHK_JAW_WIDTH_UNIT, Description = ch.CHK_JAW_WIDTH_INT };
                    chuck.JawHeight = new Measure() { Unit = ch.CHK_JAW_HEIGHT_UNIT, Description = ch.CHK_JAW_HEIGHT_INT };
                    chuck.MaximumGrippingDistance = new Measure() { Unit = ch.CHK_MAXGRIPDISTANCE_UNIT, Description = ch.CHK_MAXGRIPDISTANCE_INT };
                    chuck.JawModelPath = ch.CHK_JAW_MODEL_PATH;
                    chuck.EqualSteps = ch.CHK_EQUALSTEPS;
                    chuck.JawReversed = ch.CHK_JAWREVERSED;
                    // Nullable columns fall back to 0 here; FirstJawAngle, NumberJaws and
                    // NumberSteps use this fallback.
                    chuck.FirstJawAngle = ch.CHK_FIRSTJAW_ANGLE ?? 0;

                    chuck.JawDiameter = new Measure() { Unit = ch.CHK_JAW_DIAMETER_UNIT, Description = ch.CHK_JAW_DIAMETER_INT };
                    chuck.JawProtrusion = new Measure() { Unit = ch.CHK_JAW_PROTRUSION_UNIT, Description = ch.CHK_JAW_PROTRUSION_INT };
                    chuck.NumberJaws = ch.CHK_NUMBERJAWS ?? 0;
                    // When EqualSteps is false, the NumberSteps getter later replaces this stored
                    // count with the length of Steps, so the value read back can differ from the
                    // column.
                    chuck.NumberSteps = ch.CHK_NUMBERSTEPS ?? 0;

                    // Steps is restored from the XML written by ToDBChuck; the Steps setter turns
                    // a null result into an empty array.
                    chuck.Steps = ch.CHK_STEPS.GetObjectXml<JawStep[]>();
                }
            }

            return chuck;
        }

        /// <summary>
        /// Gets all the chucks.
        /// </summary>
        /// <returns></returns>
        public static Chuck[] GetAllChucks()
        {
            // Same row-to-object mapping as GetFixtureById, repeated here for every row in the
            // table.
            List<Chuck> chucks = new List<Chuck>();

            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Chuck[0];

            // All rows are read, with no filter; an empty table gives an empty array.
            foreach (TS_FIXTURES_CHUCKS ch in cn.TS_FIXTURES_CHUCKS)
            {
                Chuck chuck = new Chuck();
                chuck.ID = ch.CHK_CHK_ID;
                chuck._Type = (ch.CHK_TYPE_ID == FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckCollet).ID ? FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckCollet) : FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckJaws));
                chuck.Description = ch.CHK_DESCRIPTION;
                chuck.ModelPath = ch.CHK_MODEL_PATH;
                chuck.ModelUnit = ch.CHK_MODEL_UNIT;
                chuck.CreatedIn = ch.CHK_CREATED;
                chuck.LastModifiedIn = ch.CHK_MODIFIED;
                chuck.MachineMatePoint = new Point3D(ch.CHK_MACHINE_MATEPOINT_X, ch.CHK_MACHINE_MATEPOINT_Y, ch.CHK_MACHINE_MATEPOINT_Z);
                chuck.ComponentMatePoint = new Point3D(ch.CHK_COMPONENT_MATEPOINT_X, ch.CHK_COMPONENT_MATEPOINT_Y, ch.CHK_COMPONENT_MATEPOINT_Z);

                chuck.BaseLength = new Measure() { Unit = ch.CHK_BASE_LENGTH_UNIT, Description = ch.CHK_BASE_LENGTH_INT };
                chuck.BaseDiameter = new Measure() { Unit = ch.CHK_BASE_DIAMETER_UNIT, Description = ch.CHK_BASE_DIAMETER_INT };
                chuck.BoreDiameter = new Measure() { Unit = ch.CHK_BORE_DIAMETER_UNIT, Description = ch.CHK_BORE_DIAMETER_INT };
                chuck.JawLength = new Measure() { Unit = ch.CHK_JAW_LENGTH_UNIT, Description = ch.CHK_JAW_LENGTH_INT };
                chuck.JawWidth = new Measure() { Unit = ch.CHK_JAW_WIDTH_UNIT, Description = ch.CHK_JAW_WIDTH_INT };
                chuck.JawHeight = new Measure() { Unit = ch.CHK_JAW_HEIGHT_UNIT, Description = ch.CHK_JAW_HEIGHT_INT };
                chuck.JawModelPath = ch.CHK_JAW_MODEL_PATH;
                chuck.EqualSteps = ch.CHK_EQUALSTEPS;
                chuck.JawReversed = ch.CHK_JAWREVERSED;
                chuck.FirstJawAngle = ch.CHK_FIRSTJAW_ANGLE ?? 0;

                chuck.JawDiameter = new Measure() { Unit = ch.CHK_JAW_DIAMETER_UNIT, Description = ch.CHK_JAW_DIAMETER_INT };
                chuck.JawProtrusion = new Measure() { Unit = ch.CHK_JAW_PROTRUSION_UNIT, Description = ch.CHK_JAW_PROTRUSION_INT };
                chuck.MaximumGrippingDistance = new Measure() { Unit = ch.CHK_MAXGRIPDISTANCE_UNIT, Description = ch.CHK_MAXGRIPDISTANCE_INT };
                chuck.NumberJaws = ch.CHK_NUMBERJAWS ?? 0;
                chuck.NumberSteps = ch.CHK_NUMBERSTEPS ?? 0;

                // Each chuck's steps are deserialized separately, so a large table costs one XML
                // parse per row.
                chuck.Steps = ch.CHK_STEPS.GetObjectXml<JawStep[]>();

                chucks.Add(chuck);
            }

            return chucks.ToArray();
        }

        /// <summary>
        /// Filters the chucks by the ones that can grab the current part.
        /// </summary>
        /// <param name="Chucks">The chucks.</param>
        /// <returns>The chucks that can grab the current part.</returns>
        public static Chuck[] FilterByChucksCanGrabCurrentPart(Chuck[] Chucks)
        {
            // The grab box is computed once and shared by every chuck in the filter.
            BoundingBox boxToGrab = Fixture.GetBoxToGrabFromCurrentPart(true);
            // A chuck with no MaximumGrippingDistance text is always kept. Otherwise it is kept
            // when the box length fits: with a box length of 40, a limit of 50 keeps the chuck and
            // a limit of 30 drops it. A null array makes Where throw.
            return Chucks.Where(chuck => (String.IsNullOrEmpty(chuck.MaximumGrippingDistance.Description) ? true : (!String.IsNullOrEmpty(chuck.MaximumGrippingDistance.Description) && boxToGrab.Length <= chuck.MaximumGrippingDistance.ValueInCurrentPartUnit))).ToArray();
        }

        /// <summary>
        /// Returns a copy of the fixture.
        /// </summary>
        /// <returns></returns>
        public override Fixture Copy()
        {
            return base.Copy();
        }

        /// <summary>
        /// To the DB chuck.
        /// </summary>
        /// <param name="chuck">The chuck.</param>
        public void ToDBChuck(TS_FIXTURES_CHUCKS chuck)
        {
            // Text columns are trimmed before storage, so surrounding spaces never reach the row.
            chuck.CHK_DESCRIPTION = this.Description.TrimIfNotNull();

            chuck.CHK_TYPE_ID = this.Type.ID;
            
            chuck.CHK_MACHINE_MATEPOINT_X = MachineMatePoint.X;
            chuck.CHK_MACHINE_MATEPOINT_Y = MachineMatePoint.Y;
            chuck.CHK_MACHINE_MATEPOINT_Z = MachineMatePoint.Z;
            chuck.CHK_COMPONENT_MATEPOINT_X = ComponentMatePoint.X;
            chuck.CHK_COMPONENT_MATEPOINT_Y = ComponentMatePoint.Y;
            chuck.CHK_COMPONENT_MATEPOINT_Z = ComponentMatePoint.Z;
            chuck.CHK_MODEL_PATH = this.ModelPath.TrimIfNotNull();
            chuck.CHK_MODEL_UNIT = this.ModelUnit.TrimIfNotNull();

            chuck.CHK_JAW_MODEL_PATH = this.JawModelPath.TrimIfNotNull();

            // Measures are written as millimetre value, text and unit, so the row keeps both a
            // number for queries and the text for reloading.
            chuck.CHK_BASE_LENGTH = BaseLength.ValueInMillimetres;
            chuck.CHK_BASE_LENGTH_INT = BaseLength.Description;
            chuck.CHK_BASE_LENGTH_UNIT = BaseLength.Unit;
            chuck.CHK_BASE_DIAMETER = BaseDiameter.ValueInMillimetres;
            chuck.CHK_BASE_DIAMETER_INT = BaseDiameter.Description;
            chuck.CHK_BASE_DIAMETER_UNIT = BaseDiameter.Unit;
            chuck.CHK_BORE_DIAMETER = BoreDiameter.ValueInMillimetres;
            chuck.CHK_BORE_DIAMETER_INT = BoreDiameter.Description;
            chuck.CHK_BORE_DIAMETER_UNIT = BoreDiameter.Unit;
            chuck.CHK_JAW_DIAMETER = JawDiameter.ValueInMillimetres;
            chuck.CHK_JAW_DIAMETER_INT = JawDiameter.Description;
            chuck.CHK_JAW_DIAMETER_UNIT = JawDiameter.Unit;
            chuck.CHK_JAW_PROTRUSION = JawProtrusion.ValueInMillimetres;
            chuck.CHK_JAW_PROTRUSION_INT = JawProtrusion.Description;
            chuck.CHK_JAW_PROTRUSION_UNIT = JawProtrusion.Unit;
            chuck.CHK_JAW_LENGTH = JawLength.ValueInMillimetres;
            chuck.CHK_JAW_LENGTH_INT = JawLength.Description;
            chuck.CHK_JAW_LENGTH_UNIT = JawLength.Unit;
            chuck.CHK_JAW_WIDTH = JawWidth.ValueInMillimetres;
            chuck.CHK_JAW_WIDTH_INT = JawWidth.Description;
            chuck.CHK_JAW_WIDTH_UNIT = JawWidth.Unit;
            chuck.CHK_JAW_HEIGHT = JawHeight.ValueInMillimetres;
            chuck.CHK_JAW_HEIGHT_INT = JawHeight.Description;
            chuck.CHK_JAW_HEIGHT_UNIT = JawHeight.Unit;
            // Only the text and unit are written for the gripping distance; no millimetre column
            // is set.
            chuck.CHK_MAXGRIPDISTANCE_INT = MaximumGrippingDistance.Description;
            chuck.CHK_MAXGRIPDISTANCE_UNIT = MaximumGrippingDistance.Unit;

            chuck.CHK_EQUALSTEPS = EqualSteps;
            chuck.CHK_JAWREVERSED = JawReversed;
            chuck.CHK_NUMBERJAWS = NumberJaws;
            // Reading NumberSteps here goes through its getter, so with unequal steps the count
            // stored is the length of Steps.
            chuck.CHK_NUMBERSTEPS = NumberSteps;
            chuck.CHK_FIRSTJAW_ANGLE = FirstJawAngle;

            // With equal steps, the stored steps are regenerated from JawLength and JawHeight, and
            // this chuck's own Steps is replaced as a side effect.
            if (this.EqualSteps)
            {
                List<JawStep> stepsList = new List<JawStep>(this.Steps);
                stepsList.Clear();
                // The jaw length in mm is handed to DivideEquallyBy with NumberSteps and 2. Each
                // entry of the result becomes one new step, with its array position as Index and
                // the unit fixed to mm.
                double[] lengths = this.JawLength.ValueInMillimetres.DivideEquallyBy(this.NumberSteps, 2);
                for (Int16 Index = 0; Index < lengths.Length; Index++)
                {
                    stepsList.Add(new JawStep() { Length = new Measure() { Description = Convert.ToString(lengths[Index]), Unit = "mm" }, Index = Index });
                }
                // Each height is attached to the step at the same index created by the length
                // loop, so the two arrays are paired position by position.
                double[] heights = this.JawHeight.ValueInMillimetres.DivideEquallyBy(this.NumberSteps, 2);
                for (Int32 Index = 0; Index < heights.Length; Index++)
                {
                    stepsList[Index].Height = new Measure() { Description = Convert.ToString(heights[Index]), Unit = "mm" };
                }
                // The new JawStep objects carry only Length, Height and Index, so any other data
                // on the previous steps, such as Chamfered, is not kept.
                this.Steps = stepsList.ToArray();
            }
            // The XML is written after any regeneration, so with equal steps the row holds the
            // freshly computed steps.
            chuck.CHK_STEPS = this.Steps.GetXml();
        }

        private Boolean CheckUniqueness(WMTEntities cn, out String errorMessage, Boolean checkID = false)
        {
            // Names are compared trimmed and lower-cased, so " Chuck A" and "chuck a " count as
            // duplicates. With checkID set, the chuck's own row is excluded so an update can keep
            // its name.
            if (cn.TS_FIXTURES_CHUCKS.Where(c => c.CHK_DESCRIPTION.Trim().ToLower() == this.Description.Trim().ToLower() && (!checkID || (checkID && c.CHK_CHK_ID != this.ID))).Count() > 0)
            {
                errorMessage = Properties.Resources.FIXTURE_DUPLICATEDNAME_ERROR;
                return false;
            }

            errorMessage = "";
            return true;
        }

        /// <summary>
        /// Saves the entity to the DB.
        /// </summary>
        /// <param name="ErrorMessage">The Error Message</param>
        /// <returns>Boolean if it worked.</returns>
        public override Boolean Save(out String ErrorMessage)
        {
            // Every failure inside, including a missing row or a database error, is reported only
            // as FIXTURE_SAVE_ERROR by the catch below.
            try
            {
                // The connection of an earlier call was disposed with it, so a new one is opened.
                this._cn = null;
                WMTEntities cn = GetConnection();
                if (cn == null)
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                using (cn)
                {
                    TS_FIXTURES_CHUCKS chuck = new TS_FIXTURES_CHUCKS();
                    // A positive ID means the row exists and is updated; First throws when it has
                    // gone, and that lands in the catch.
                    if (this.ID > 0)
                    {
                        chuck = cn.TS_FIXTURES_CHUCKS.Where(c => c.CHK_CHK_ID == this.ID).First();
                    }
                    // Uniqueness is checked before any field is copied, so a duplicate name leaves
                    // the row untouched and returns CheckUniqueness's message.
                    if (!CheckUniqueness(cn, out ErrorMessage, (ID > 0)))
                    {
                        return false;
                    }
                    // ToDBChuck may regenerate Steps on this object before the row is added or
                    // saved.
                    ToDBChuck(chuck);
                    // Only rows with no ID yet are added to the context; existing rows were loaded
                    // from it and are tracked already.
                    if (this.ID <= 0)
                    {
                        cn.AddToTS_FIXTURES_CHUCKS(chuck);
                    }
                    cn.SaveChanges();
                    // The row's key is copied back after SaveChanges, so a later Save on this
                    // object updates the row instead of inserting a new one.
                    ID = chuck.CHK_CHK_ID;
                }
            }
            catch
            {
                ErrorMessage = MidaTra.Properties.Resources.FIXTURE_SAVE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Deletes the entity from the DB.
        /// </summary>
        /// <param name="ErrorMessage">The Error Message</param>
        /// <returns>Boolean if it worked.</returns>
        public override Boolean Delete(out String ErrorMessage)
        {
            try
            {
                // The connection of an earlier call was disposed with it, so a new one is opened.
                this._cn = null;
                WMTEntities cn = GetConnection();
                if (cn == null)
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                using (cn)
                {
                    // First throws when no row has this ID, so deleting a chuck that is not stored
                    // reports FIXTURE_DELETE_ERROR.
                    TS_FIXTURES_CHUCKS chuck = cn.TS_FIXTURES_CHUCKS.Where(c => (c.CHK_CHK_ID == this.ID)).First();
                    cn.TS_FIXTURES_CHUCKS.DeleteObject(chuck);
                    cn.SaveChanges();
                }
            }
            catch
            {
                ErrorMessage = MidaTra.Properties.Resources.FIXTURE_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Determines whether [is matchin all properties] [the specified regex].
        /// </summary>
        /// <param name="Regex">The regex.</param>
        /// <returns>
        ///   <c>true</c> if [is matchin all properties] [the specified regex]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsMatchinAllProperties(Regex Regex)
        {
            return base.IsMatchinAllProperties(Regex);
        }

        /// <summary>
        /// Validates the steps.
        /// </summary>
        /// <param name="Error">The error.</param>
        /// <returns>Boolean if validated the steps.</returns>
        public Boolean ValidateSteps(out String Error)
        {
            StringBuilder builder = new StringBuilder();

            // Unequal steps must add up to the jaw dimensions; equal steps are skipped because
            // ToDBChuck rebuilds them from those dimensions anyway.
            if (!this.EqualSteps)
            {
                // Sums are rounded to 5 decimals before comparing to absorb floating error:
                // heights 10 and 15 against a jaw height of 25 pass, while 10 and 14 add the
                // height error.
                Double total = Steps.Sum(step => step.Height.ValueInMillimetres);
                if (Math.Round(total, 5) != Math.Round(this.JawHeight.ValueInMillimetres, 5))
                    builder.AppendLineIfNotEmpty(String.Format(Properties.Resources.FIXTURE_STEP_HEIGHT_ERROR, this.JawHeight.Interface));

                total = Steps.Sum(step => step.Length.ValueInMillimetres);
                if (Math.Round(total, 5) != Math.Round(this.JawLength.ValueInMillimetres, 5))
                    builder.AppendLineIfNotEmpty(String.Format(Properties.Resources.FIXTURE_STEP_LENGTH_ERROR, this.JawLength.Interface));
            }

            Error = builder.ToString();
            // Both errors can be collected at once, and an empty text means the steps are valid.
            return (Error.Length == 0);
        }

        public static Double CalculateDefaultPartStickOut(Boolean bSubSpindle)
        {
            Double defaultPartStickOut = 0.0;
            // Returns whatever the interop call writes for the main or sub spindle, as chosen by
            // bSubSpindle.
            IntfaceInterop.GetDefaultPartStickOut(out defaultPartStickOut, bSubSpindle);
            return defaultPartStickOut;
        }

        public Double CalculatePartStickOut(Int32 StepIndexToGrip)
        {
            Double originalPartStickOut = 0.0;
            IntfaceInterop.GetPartStickOut(out originalPartStickOut);
            Double totalLength = 0;
            // Steps 0 through StepIndexToGrip inclusive are summed: with a stick-out of 50 and
            // step lengths 10 and 12, index 1 gives 50 - 22 = 28. An index at or past Steps.Length
            // throws IndexOutOfRangeException.
            for (int index = 0; index <= StepIndexToGrip; index++)	
            {		 
                totalLength += this.Steps[index].Length.ValueInCurrentPartUnit;
            }

            return originalPartStickOut - totalLength;
        }

        public static Double CalculateDefaultComponentGripDiameter()
        {
            Double defaultGripDiameter = 0.0;
            // Returns the part's grip diameter as written by the interop call.
            IntfaceInterop.GetDefaultPartGripDiameter(out defaultGripDiameter);
            return defaultGripDiameter;
        }

        #region EndCodes

        /// <summary>
        /// Creates the Chuck with the given EndCodes.
        /// </summary>
        /// <param name="JawGripFace">The jaw grip face.</param>
        /// <param name="ComponentGripDiameterInmm">The component grip diameter inmm.</param>
        /// <param name="PartStickOutInmm">The part stick out inmm.</param>
        /// <param name="Angle">The angle.</param>
        /// <param name="centreLoading">if set to <c>true</c> [centre loading].</param>
        /// <returns></returns>
        public PDINet.EndCode CreateInEC(Int32 JawGripFace, Double ComponentGripDiameterInmm, Double PartStickOutInmm, Double Angle, Boolean centreLoading = false)
        {
            // Every length is stored in millimetres and converted with GetValueInCurrentUnit
            // before it is set as a modifier text; angles and counts are passed as they are.
            PDICommand command = new PDICommand(2, 91);
            command.SetModifierValue(213, this.ModelPath);
            command.SetModifierValue(210, this.JawModelPath);
            // An empty ModelUnit is replaced on the chuck itself, so the default persists on the
            // object after this call.
            if (String.IsNullOrEmpty(this.ModelUnit))
            {
                this.ModelUnit = Configurations.DefaultUnit;
            }
            command.SetModifierValue(168, DimensionUnitsHandler.GetUnitType(this.ModelUnit).ECUnit.ToString());
            command.SetModifierValue(100, "1");
            command.SetModifierValue(118, this.Description);
            // The flag is 1 only when the type ID is 1.
            command.SetModifierValue(101, (this.Type.ID == 1 ? "1" : "0"));
            command.SetModifierValue(125, "");
            command.SetModifierValue(118, (0).ToString());
            command.SetModifierValue(102, Methods.GetValueInCurrentUnit(this.BaseDiameter.ValueInMillimetres).ToString());
            command.SetModifierValue(104, Methods.GetValueInCurrentUnit(this.BaseLength.ValueInMillimetres).ToString());
            command.SetModifierValue(105, Methods.GetValueInCurrentUnit(this.BoreDiameter.ValueInMillimetres).ToString());
            
            command.SetModifierValue(119, this.NumberJaws.ToString());
            command.SetModifierValue(106, Methods.GetValueInCurrentUnit(this.JawProtrusion.ValueInMillimetres).ToString());
            command.SetModifierValue(108, Methods.GetValueInCurrentUnit(this.JawWidth.ValueInMillimetres).ToString());
            command.SetModifierValue(120, Methods.GetValueInCurrentUnit(this.JawLength.ValueInMillimetres).ToString());
            command.SetModifierValue(121, Methods.GetValueInCurrentUnit(this.JawHeight.ValueInMillimetres).ToString());
            command.SetModifierValue(219, this.FirstJawAngle.ToString());

	        command.SetModifierValue(117, this.NumberSteps.ToString());
            command.SetModifierValue(250, this.JawReversed ? "1" : "0");
	        command.SetModifierValue(110, (this.EqualSteps ? "1" : "0"));
            // At most the first four steps are sent, each with its length, height and Chamfered
            // value; steps beyond the fourth are not passed, and modifiers for missing steps are
            // left unset.
            if (this.Steps.Length >= 1)
            {
                command.SetModifierValue(111, Methods.GetValueInCurrentUnit(this.Steps[0].Length.ValueInMillimetres).ToString());
                command.SetModifierValue(112, Methods.GetValueInCurrentUnit(this.Steps[0].Height.ValueInMillimetres).ToString());
                command.SetModifierValue(201, this.Steps[0].Chamfered);
            }
            if (this.Steps.Length >= 2)
            {
                command.SetModifierValue(113, Methods.GetValueInCurrentUnit(this.Steps[1].Length.ValueInMillimetres).ToString());
                command.SetModifierValue(114, Methods.GetValueInCurrentUnit(this.Steps[1].Height.ValueInMillimetres).ToString());
                command.SetModifierValue(202, this.Steps[1].Chamfered);
            }
            if (this.Steps.Length >= 3)
            {
                command.SetModifierValue(115, Methods.GetValueInCurrentUnit(this.Steps[2].Length.ValueInMillimetres).ToString());
                command.SetModifierValue(116, Methods.GetValueInCurrentUnit(this.Steps[2].Height.ValueInMillimetres).ToString());
                command.SetModifierValue(203, this.Steps[2].Chamfered);
            }
            if (this.Steps.Length >= 4)
            {
                command.SetModifierValue(122, Methods.GetValueInCurrentUnit(this.Steps[3].Length.ValueInMillimetres).ToString());
                command.SetModifierValue(123, Methods.GetValueInCurrentUnit(this.Steps[3].Height.ValueInMillimetres).ToString());
                command.SetModifierValue(204, this.Steps[3].Chamfered);
            }
            // The grip face, grip diameter, stick-out and angle are caller values; the two
            // millimetre arguments are converted like the stored measures.
            command.SetModifierValue(214, JawGripFace.ToString());
            command.SetModifierValue(215, Methods.GetValueInCurrentUnit(ComponentGripDiameterInmm).ToString());
            command.SetModifierValue(207, Methods.GetValueInCurrentUnit(PartStickOutInmm).ToString());
            command.SetModifierValue(209, Angle.ToString());
            
            // Unless centre loading, ask the user where to grip on the part. Geometry or distance
            if (!centreLoading && Methods.GetUIConfig() == PDINet.DisciplineEnvironment.TURN)
            {
                // Default point.
                PDINet.point measPoint = new PDINet.point() { x = 0, y = 0, z = 0 };

                // Prompt for graphics window.
                PDI.Help(Properties.Resources.POINT_CENTRECHUCK_PROMPT);

                // Create digitise instance.
                PDI.Create_GD();

                // Create digitise generic point attributes.
                PDI.Set_Gd_Type(PDINet.DigitiseType.ENT);

                // Define allowable entity types.
                PDI.Set_Gd_Ent(false, "-255");
                PDI.Set_Gd_Ent(true, "162");

                PDI.Set_Gd_Submods(false, SubMods_Control.ALL);
                PDI.Set_Gd_Submods(true, SubMods_Control.ENTTYPE);

                PDINet.point tmp_point;
                Int32 mod_no, ent_no, sub_ent;
                Int16 mod_type, subent_type;

                // The digitise result decides the branch below, and the outputs describe whatever
                // the user picked.
                EndCode ecRet = (EndCode)PDI.Get_Dig_Info(out tmp_point, out mod_no, out ent_no, out mod_type, out subent_type, out sub_ent);

                // On redo or abort the digitise instance and prompt are cleared before returning
                // the code, and no command is executed.
                if (ecRet == PDINet.EndCode.REDO || ecRet == PDINet.EndCode.ABORT)
                {
                    PDI.Destroy_GD();
                    PDI.Help("");
                    return ecRet;
                }

                // A DONE code takes the bounding-box branch; any other code reads the picked data.
                if (ecRet != PDINet.EndCode.DONE)
                {
                    // A zero model number means a free point was picked, and it is used as it is.
                    if (mod_no == 0)
                    {
                        measPoint = tmp_point;
                    }
                    else
                    {
                        // Check we have a cylinder selected!
                        ehead etrans;
                        PDINet.PDI.Get_Header(mod_no, out etrans);
                        // Only BREP entities are inspected; any other pick, or a BREP geometry
                        // that is neither conic nor arc, leaves the point at the origin.
                        if (etrans.etype == (short)PDINet.Entities.BREP)
                        {
                            Int32 Gtype = PDI.Get_Geometry_Type(mod_no, ent_no);
                            if (Gtype == (int)PDINet.Geometry.CONIC)
                            {
                                PDINet.point Apex, Axis;
                                double SemiAngle, Radius;
                                PDI.Get_Geometry_Conic(mod_no, ent_no, out Apex, out Axis, out SemiAngle, out Radius);
                                // For a conic face the apex is used as the grip point.
                                measPoint = Apex;
                            }
                            if (Gtype == (int)PDINet.Geometry.ARC)
                            {
                                PDINet.point cen, norm, endpt;
                                PDI.Get_Geometry_Arc(mod_no, ent_no, out cen, out norm, out endpt);
                                // For an arc the centre is used.
                                measPoint = cen;
                            }
                        }
                    }
                }
                else
                {
                    // use the box to grab
                    BoundingBox box = Fixture.GetBoxToGrabFromCurrentPart(true);
                    // This is the centre of the box, midway between its Min and Max corners, so it
                    // follows the box's position as well as its size.
                    measPoint.x = (box.Max.x + box.Min.x) / 2.0;
                    // Only x and y are taken from the box; z is always sent as 0 below.
                    measPoint.y = (box.Max.y + box.Min.y) / 2.0;
                }
                
                // The digitise instance and prompt are cleared on every path that reaches here,
                // before the grip point is set.
                PDI.Destroy_GD();
                PDI.Help("");
                // The grip point modifiers are set only inside this branch, so with centre loading
                // or a non-TURN environment they are left unset.
                command.SetModifierValue(216, measPoint.x.ToString());
                command.SetModifierValue(217, measPoint.y.ToString());
                command.SetModifierValue(218, 0.ToString());
            }

            // The command runs once all modifiers are set.
            command.Execute();

            // DONE is returned whatever Execute does, so only a redo or abort during digitising
            // reaches the caller as another code.
            return EndCode.DONE;
        }
        #endregion

        #endregion
    }
}
