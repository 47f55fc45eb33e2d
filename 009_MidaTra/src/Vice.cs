/*
 * Models a multi-jaw vice fixture that is serialized as a data contract, stored as one
 * TS_FIXTURES_VICES row plus one TS_FIXTURES_VICES_JAWS row per jaw, and turned into a PDICommand.
 * The loaders map vice rows to Vice objects without their jaws. The Jaws getter loads the jaws on
 * first read for any vice with an ID, and Save relies on that read happening before it deletes and
 * re-inserts the jaw rows inside one transaction. The z-offset and stock stick-out helpers read
 * the part unit through PDI, take the lowest jaw and the current part's grab box, and convert
 * between the two values in that unit. CreateInEC fills command modifiers for up to three jaws
 * with up to three steps each. It then takes clamp points from user prompts, or computes them with
 * GetGrabPoints2JawVice when the answer is CONTINUE or centre loading is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using PDINet;
using MidaTra.Properties;
using ValriRix;

namespace MidaTra
{
    /// <summary>
    /// Only the [DataMember] fields below are serialized, so TotalHeightInterface and NumberJaws
    /// are recomputed from them after deserialization. Each property setter stores the value and
    /// passes MethodBase.GetCurrentMethod().Name to OnPropertyChanged; inside a setter that is the
    /// accessor name, such as set_BaseLength.
    /// </summary>
    [DataContract]
    public class Vice : Fixture
    {
        /// <summary>
        /// Base dimensions start as Measures with an empty Description. ToDBVice writes both the
        /// millimetre value and the entered text and unit, but loading rebuilds each Measure from
        /// the text and unit only.
        /// </summary>
        [DataMember]
        private ValriRix.Measure _BaseLength = new ValriRix.Measure() { Description = "" };
        public ValriRix.Measure BaseLength { get => this._BaseLength; set { this._BaseLength = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }

        [DataMember]
        private ValriRix.Measure _BaseHeight = new ValriRix.Measure() { Description = "" };
        public ValriRix.Measure BaseHeight { get => this._BaseHeight; set { this._BaseHeight = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }

        [DataMember]
        private ValriRix.Measure _BaseWidth = new ValriRix.Measure() { Description = "" };
        public ValriRix.Measure BaseWidth { get => this._BaseWidth; set { this._BaseWidth = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }

        /// <summary>
        /// An empty Description here means no gripping limit, so FilterByVicesCanGrabCurrentPart
        /// keeps such vices whatever the part size. ToDBVice stores only this measure's text and
        /// unit.
        /// </summary>
        [DataMember]
        private ValriRix.Measure _MaximumGrippingDistance = new ValriRix.Measure() { Description = "" };
        public ValriRix.Measure MaximumGrippingDistance { get => this._MaximumGrippingDistance; set { this._MaximumGrippingDistance = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }

        /// <summary>
        /// Stored as a short in VICE_TYPE_ID, and a null column loads as (ViceType)0. The
        /// SelfCentering value switches the point prompts and the self-centering modifier in
        /// CreateInEC.
        /// </summary>
        [DataMember]
        private ViceType _ViceType;
        public ViceType ViceType { get => this._ViceType; set { this._ViceType = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }

        /// <summary>
        /// Text of the base height plus the tallest jaw's height, both taken in millimetres.
        /// Example: a 50 mm base with jaws of 20 mm and 25 mm gives 75 mm. With no jaws, Max throws
        /// InvalidOperationException.
        /// </summary>
        public string TotalHeightInterface
        {
            get
            {                
                var maxJawHeightInMm = Jaws.Max(p => p.Height.ValueInMillimetres);
                var totalHeight = BaseHeight.ValueInMillimetres + maxJawHeightInMm;

                var rv = "";
                // When PDI.IsActive() is true, the millimetre total is converted to the current
                // unit, rounded to four decimals with banker's rounding and suffixed with the unit
                // abbreviation.
                if (PDI.IsActive())
                {
                    rv = Math.Round(DALNETRA.Methods.GetValueInCurrentUnit(totalHeight), 4, MidpointRounding.ToEven) + DALNETRA.Methods.GetPartUnitAbbrevInterface();
                }
                else
                {
                    // Otherwise the vice's own base measures decide the unit. The result stays in
                    // millimetres unless at least two of length, width and height are entered in
                    // "in" (compared trimmed and lower-cased), the same two-of-three rule
                    // GetUnitBeingUsedtoScale uses.
                    var measures = new[] { BaseHeight, BaseLength, BaseWidth };
                    var totalHeightMeasureInMm = new Measure() { Description = totalHeight.ToString(), Unit = "mm" };
                    rv = totalHeightMeasureInMm.Interface;

                    var amountOfMeasuresInInches = measures.Count(measure => measure.Unit.Trim().ToLower() == "in");
                    if (amountOfMeasuresInInches > 1)
                    {
                        rv = totalHeightMeasureInMm.ValueInInches + "in";
                    }
                }
                return rv;
            }
        }
        
        /// <summary>
        /// Reading this goes through the Jaws getter, so it can trigger the database load of the
        /// jaws.
        /// </summary>
        public short NumberJaws { get { return (short)this.Jaws.Length; } }

        /// <summary>
        /// Serialized orientation value. CreateInEC and FilterByVicesCanGrabCurrentPart take the
        /// orientation as a parameter instead, and the grab-point code handles only 0, 90, 180 and
        /// 270.
        /// </summary>
        [DataMember]
        private int _ViceOrientation;
        public int ViceOrientation { get => this._ViceOrientation; set { this._ViceOrientation = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); } }
        
        /// <summary>
        /// Cached jaw array, empty by default. An empty array is also the getter's signal to load
        /// the jaws from the database.
        /// </summary>
        [DataMember]
        private ViceJaw[] _Jaws = new ViceJaw[0];
        public ViceJaw[] Jaws
        {
            get
            {
                // Lazy load: only a vice that already has a positive ID and no cached jaws queries
                // TS_FIXTURES_VICES_JAWS. A stored vice with no jaw rows therefore queries again
                // on every read, and a vice with ID 0 never loads.
                if (this.ID > 0 && this._Jaws.Count() == 0)
                {
                    var jaws = new List<ViceJaw>();

                    var cn = this.GetConnection();
                    {
                        // Each row becomes a ViceJaw. Measures are rebuilt from the stored text
                        // and unit columns, NumberSteps reads the nullable column's Value, and
                        // Steps is deserialized from XML text into a JawStep array. CreateInEC
                        // treats array positions 0, 1 and 2 as jaws 1, 2 and 3, in the order the
                        // query returns the rows.
                        foreach (var row in cn.TS_FIXTURES_VICES_JAWS.Where(row => row.VICEJAW_VICE_ID == this.ID))
                        {
                            jaws.Add(new ViceJaw
                            {
                                ModelPath = row.VICEJAW_MODEL_PATH,
                                Index = row.VICEJAW_INDEX,
                                Fixed = row.VICEJAW_FIXED,
                                EqualSteps = row.VICEJAW_EQUALSTEPS,
                                NumberSteps = row.VICEJAW_NUMBERSTEPS.Value,
                                Length = new Measure() { Description = row.VICEJAW_LENGTH_INT, Unit = row.VICEJAW_LENGTH_UNIT },
                                Height = new Measure() { Description = row.VICEJAW_HEIGHT_INT, Unit = row.VICEJAW_HEIGHT_UNIT },
                                XOffset = new Measure() { Description = row.VICEJAW_XOFFSET_INT, Unit = row.VICEJAW_XOFFSET_UNIT },
                                Steps = row.VICEJAW_STEPS.GetObjectXml<JawStep[]>()
                            });
                        }
                    }
                    // Cached, so later reads, Save and CreateInEC all work on the same jaw
                    // instances.
                    this._Jaws = jaws.ToArray();
                }
                return this._Jaws;
            }
            // Setting the array skips loading. Assigning an empty array to a stored vice makes the
            // next read load from the database again.
            set { this._Jaws = value; this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name); }
        }

        /// <summary>
        /// Every Vice is typed as ViceMultipleJaws, including those built by the loaders below,
        /// which set the same type again.
        /// </summary>
        public Vice() : base()
        {
            this._Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.ViceMultipleJaws);
        }

        /// <summary>
        /// Returns an empty new Vice when no connection can be created, and null when no row has
        /// the given ID. Jaws are not read here; because ID is set, they load on the first access
        /// of Jaws.
        /// </summary>
        public override Fixture GetFixtureById(int FixtureID)
        {
            Vice rv = null;

            WMTEntities cn; if (!WMTDatabase.CreateMidaniaConnection(out cn)) return new Vice();
            using (cn)
            {
                var instance = cn.TS_FIXTURES_VICES.Where(vice => vice.VICE_VICE_ID == FixtureID).FirstOrDefault();
                if (instance != null)
                {
                    // Measures are rebuilt from the *_INT text and *_UNIT columns, not from the
                    // millimetre columns that ToDBVice also fills.
                    rv = new Vice()
                    {
                        ID = instance.VICE_VICE_ID,
                        _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.ViceMultipleJaws),
                        ViceType = (ViceType)(instance.VICE_TYPE_ID ?? 0),
                        Description = instance.VICE_DESCRIPTION,
                        ModelPath = instance.VICE_MODEL_PATH,
                        ModelUnit = instance.VICE_MODEL_UNIT,
                        CreatedIn = instance.VICE_CREATED,
                        LastModifiedIn = instance.VICE_MODIFIED,


                        MachineMatePoint = new Point3D(instance.VICE_MACHINE_MATEPOINT_X, instance.VICE_MACHINE_MATEPOINT_Y, instance.VICE_MACHINE_MATEPOINT_Z),
                        ComponentMatePoint = new Point3D(instance.VICE_COMPONENT_MATEPOINT_X, instance.VICE_COMPONENT_MATEPOINT_Y, instance.VICE_COMPONENT_MATEPOINT_Z),

                        BaseLength = new Measure() { Unit = instance.VICE_BASE_LENGTH_UNIT, Description = instance.VICE_BASE_LENGTH_INT },
                        BaseWidth = new Measure() { Unit = instance.VICE_BASE_WIDTH_UNIT, Description = instance.VICE_BASE_WIDTH_INT },
                        BaseHeight = new Measure() { Unit = instance.VICE_BASE_HEIGHT_UNIT, Description = instance.VICE_BASE_HEIGHT_INT },
                        MaximumGrippingDistance = new Measure() { Unit = instance.VICE_MAXGRIPDISTANCE_UNIT, Description = instance.VICE_MAXGRIPDISTANCE_INT }
                    };
                }
            }
            return rv;
        }

        /// <summary>
        /// Applies the same row-to-Vice mapping as GetFixtureById to every vice row, and returns an
        /// empty array when no connection can be created. Each vice's jaws stay unloaded until its
        /// Jaws property is read.
        /// </summary>
        public static Vice[] GetAllVices()
        {
            var list = new List<Vice>();

            WMTEntities cn; if (!WMTDatabase.CreateMidaniaConnection(out cn)) return new Vice[0];
            using (cn)
            {
                foreach (var instance in cn.TS_FIXTURES_VICES)
                {
                    list.Add(new Vice()
                    {
                        ID = instance.VICE_VICE_ID,
                        _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.ViceMultipleJaws),
                        ViceType = (ViceType)(instance.VICE_TYPE_ID ?? 0),
                        Description = instance.VICE_DESCRIPTION,
                        ModelPath = instance.VICE_MODEL_PATH,
                        ModelUnit = instance.VICE_MODEL_UNIT,
                        CreatedIn = instance.VICE_CREATED,
                        LastModifiedIn = instance.VICE_MODIFIED,
                        MachineMatePoint = new Point3D(instance.VICE_MACHINE_MATEPOINT_X, instance.VICE_MACHINE_MATEPOINT_Y, instance.VICE_MACHINE_MATEPOINT_Z),
                        ComponentMatePoint = new Point3D(instance.VICE_COMPONENT_MATEPOINT_X, instance.VICE_COMPONENT_MATEPOINT_Y, instance.VICE_COMPONENT_MATEPOINT_Z),
                        BaseLength = new Measure() { Unit = instance.VICE_BASE_LENGTH_UNIT, Description = instance.VICE_BASE_LENGTH_INT },
                        BaseWidth = new Measure() { Unit = instance.VICE_BASE_WIDTH_UNIT, Description = instance.VICE_BASE_WIDTH_INT },
                        BaseHeight = new Measure() { Unit = instance.VICE_BASE_HEIGHT_UNIT, Description = instance.VICE_BASE_HEIGHT_INT },
                        MaximumGrippingDistance = new Measure() { Unit = instance.VICE_MAXGRIPDISTANCE_UNIT, Description = instance.VICE_MAXGRIPDISTANCE_INT }
                    });
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Reading Jaws first loads a stored vice's jaws into _Jaws, so base.Copy works from a vice
        /// whose jaws are already present rather than from the empty default array.
        /// </summary>
        public override Fixture Copy()
        {
            var jaws = this.Jaws;
            return base.Copy();
        }

        /// <summary>
        /// Copies this vice's fields into a new or tracked row without saving anything. Text fields
        /// are trimmed through TrimIfNotNull. Base length, width and height are written both as
        /// millimetre values and as their entered text and unit, and the gripping distance as text
        /// and unit. The ID column is not written here.
        /// </summary>
        public void ToDBVice(TS_FIXTURES_VICES vice)
        {
            vice.VICE_DESCRIPTION = this.Description.TrimIfNotNull();
            vice.VICE_MODEL_PATH = this.ModelPath.TrimIfNotNull();
            vice.VICE_MODEL_UNIT = this.ModelUnit.TrimIfNotNull();
            vice.VICE_MACHINE_MATEPOINT_X = this.MachineMatePoint.X;
            vice.VICE_MACHINE_MATEPOINT_Y = this.MachineMatePoint.Y;
            vice.VICE_MACHINE_MATEPOINT_Z = this.MachineMatePoint.Z;
            vice.VICE_COMPONENT_MATEPOINT_X = this.ComponentMatePoint.X;
            vice.VICE_COMPONENT_MATEPOINT_Y = this.ComponentMatePoint.Y;
            vice.VICE_COMPONENT_MATEPOINT_Z = this.ComponentMatePoint.Z;

            vice.VICE_TYPE_ID = (short)this.ViceType;

            vice.VICE_BASE_LENGTH = this.BaseLength.ValueInMillimetres;
            vice.VICE_BASE_LENGTH_INT = this.BaseLength.Description;
            vice.VICE_BASE_LENGTH_UNIT = this.BaseLength.Unit;

            vice.VICE_BASE_WIDTH = this.BaseWidth.ValueInMillimetres;
            vice.VICE_BASE_WIDTH_INT = this.BaseWidth.Description;
            vice.VICE_BASE_WIDTH_UNIT = this.BaseWidth.Unit;

            vice.VICE_BASE_HEIGHT = this.BaseHeight.ValueInMillimetres;
            vice.VICE_BASE_HEIGHT_INT = this.BaseHeight.Description;
            vice.VICE_BASE_HEIGHT_UNIT = this.BaseHeight.Unit;

            vice.VICE_MAXGRIPDISTANCE_INT = this.MaximumGrippingDistance.Description;
            vice.VICE_MAXGRIPDISTANCE_UNIT = this.MaximumGrippingDistance.Unit;
        }

        /// <summary>
        /// Returns false with the duplicate-name message when any vice row has the same description
        /// after trimming and lower-casing; for example, "Vice A " matches "vice a". With checkID
        /// true, the row carrying this vice's own ID is excluded, so an existing vice can be saved
        /// under its unchanged name.
        /// </summary>
        private bool CheckUniqueness(WMTEntities cn, out string errorMessage, bool checkID = false)
        {
            if (cn.TS_FIXTURES_VICES.Count(v => 
                        v.VICE_DESCRIPTION.Trim().ToLower() == this.Description.Trim().ToLower() 
                        && (checkID == false || (checkID && v.VICE_VICE_ID != this.ID))
            ) > 0)
            {
                errorMessage = Resources.FIXTURE_DUPLICATEDNAME_ERROR;
                return false;
            }
            errorMessage = "";
            return true;
        }

        /// <summary>
        /// Saves the vice row and rewrites all of its jaw rows. Any exception is caught and
        /// reported as FIXTURE_SAVE_ERROR with a false result, including a missing row for a
        /// positive ID and a failed SaveChanges.
        /// </summary>
        public override bool Save(out string ErrorMessage)
        {
            try
            {
                // Clears the inherited _cn before GetConnection is asked for a connection. The cn
                // it returns is disposed when the using block ends.
                this._cn = null;

                var cn = this.GetConnection();
                if (cn == null) { ErrorMessage = Resources.INVALID_CONNECTION; return false; }
                using (cn)
                {
                    TS_FIXTURES_VICES instance = new TS_FIXTURES_VICES();
                    // A positive ID means update: the tracked row is fetched and changed in place.
                    // Otherwise a fresh row is filled and added below. First throws if the row no
                    // longer exists, which ends in the catch.
                    if (this.ID > 0)
                    {
                        instance = cn.TS_FIXTURES_VICES.Where(vice => vice.VICE_VICE_ID == this.ID).First();
                    }

                    // Runs before anything is written, so a duplicate name leaves the database
                    // unchanged.
                    if (!this.CheckUniqueness(cn, out ErrorMessage, this.ID > 0))
                    {
                        return false;
                    }

                    ToDBVice(instance);

                    if (this.ID <= 0)
                    {
                        cn.AddToTS_FIXTURES_VICES(instance);
                    }

                    // Everything from here commits together only when scope.Complete runs. An
                    // exception before that leaves the scope uncompleted.
                    using (var scope = new System.Transactions.TransactionScope())
                    {
                        // This first SaveChanges writes the vice row, so instance.VICE_VICE_ID can
                        // serve both as the jaws' foreign key and as this vice's ID.
                        cn.SaveChanges();

                        if (this.ID > 0)
                        {
                            // Loads the jaws into _Jaws before their rows are deleted. Without
                            // this read, a vice whose jaws were never accessed would find no rows
                            // after the deletion and would be saved with no jaws.
                            var jaws = this.Jaws;
                            // Old jaw rows are deleted one at a time, each followed by its own
                            // SaveChanges, before the current jaws are inserted afresh.
                            foreach (var jaw in cn.TS_FIXTURES_VICES_JAWS.Where(row => row.VICEJAW_VICE_ID == this.ID))
                            {
                                cn.TS_FIXTURES_VICES_JAWS.DeleteObject(jaw);
                                cn.SaveChanges();
                            }
                        }

                        // Every jaw is written as a new row. EqualSteps and NumberSteps are set to
                        // true and 1 on the in-memory jaw before ToDBViceJaw copies it, so the
                        // caller's jaw objects change as well.
                        foreach (var jaw in this.Jaws)
                        {
                            var dbJaw = new TS_FIXTURES_VICES_JAWS();
                            jaw.EqualSteps = true;
                            jaw.NumberSteps = 1;
                            jaw.ToDBViceJaw(instance.VICE_VICE_ID, dbJaw);
                            cn.AddToTS_FIXTURES_VICES_JAWS(dbJaw);
                        }

                        cn.SaveChanges();

                        // ID is assigned only after the jaw rows are saved, so for a new vice the
                        // ID > 0 branch above does not run during its first save.
                        this.ID = instance.VICE_VICE_ID;
                        scope.Complete();
                    }
                }
            }
            catch
            {
                ErrorMessage = Resources.FIXTURE_SAVE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }
        
        /// <summary>
        /// Removes the vice row with this ID. A missing row makes First throw, and the catch then
        /// returns false with FIXTURE_DELETE_ERROR.
        /// </summary>
        public override bool Delete(out string ErrorMessage)
        {
            try
            {
                var cn = this.GetConnection();
                if (cn == null) { ErrorMessage = Resources.INVALID_CONNECTION; return false; }
                using (cn)
                {
                    // Get the Fixture
                    var instance = cn.TS_FIXTURES_VICES.Where(vice => vice.VICE_VICE_ID == this.ID).First();
                    cn.TS_FIXTURES_VICES.DeleteObject(instance);
                    cn.SaveChanges();
                }
            }
            catch
            {
                ErrorMessage = Resources.FIXTURE_DELETE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        public override bool IsMatchinAllProperties(Regex Regex)
        {
            // Delegates unchanged to the Fixture implementation.
            return base.IsMatchinAllProperties(Regex);
        }

        #region Public Methods

        /// <summary>
        /// Keeps the vices whose maximum gripping distance fits the current part's grab box in the
        /// given orientation. Vices with an empty gripping-distance Description are always kept.
        /// </summary>
        public static Vice[] FilterByVicesCanGrabCurrentPart(Vice[] Vices, int ViceOrientation)
        {
            var boxToGrab = GetBoxToGrabFromCurrentPart(true);

            return Vices.Where(vice =>
                {
                    // At 0 or 180 the box width is compared, and at 90 or 270 its length, both
                    // against the distance in the current part unit. Any other orientation matches
                    // neither branch, so vices with a set distance are dropped. Example: a width
                    // of 80 and a distance of 100 at 0 keeps the vice, but at 45 it is removed.
                    return !string.IsNullOrEmpty(vice.MaximumGrippingDistance.Description) ? 
                            (ViceOrientation == 0 || ViceOrientation == 180) && boxToGrab.Width <= vice.MaximumGrippingDistance.ValueInCurrentPartUnit
                            || (ViceOrientation == 90 || ViceOrientation == 270) && boxToGrab.Length <= vice.MaximumGrippingDistance.ValueInCurrentPartUnit 
                            : true;
                }).ToArray();
        }

        #endregion

        /// <summary>
        /// Picks two clamp points on the bottom face of the box (z = Min.z), on opposite sides
        /// through the box centre. An empty box, meaning null or length + width + height equal to
        /// 0, yields two origin points, and the angle is not checked in that case.
        /// </summary>
        public static point[] GetGrabPoints2JawVice(BoundingBox SolidToGrab, int RotationAngle)
        {
            if (SolidToGrab == null || SolidToGrab.Length + SolidToGrab.Width + SolidToGrab.Height == 0)
            {
                return new point[] { new point() { x = 0, y = 0, z = 0 }, new point() { x = 0, y = 0, z = 0 } };
            }
            
            var faceMaxPoint = new point() { x = 0, y = 0, z = 0 };
            var faceMinPoint = new point() { x = 0, y = 0, z = 0 };
            var oppositeSidesPoint1 = new point() { x = 0, y = 0, z = 0 };
            var oppositeSidesPoint2 = new point() { x = 0, y = 0, z = 0 };

            // Builds four candidate points: the midpoints of the Max.y and Min.y edges share the
            // centre x, and the midpoints of the Min.x and Max.x edges share the centre y.
            faceMaxPoint.x = oppositeSidesPoint1.x = SolidToGrab.Min.x + (SolidToGrab.Max.x - SolidToGrab.Min.x) / 2;
            faceMinPoint.y = oppositeSidesPoint2.y = SolidToGrab.Min.y + (SolidToGrab.Max.y - SolidToGrab.Min.y) / 2;

            faceMaxPoint.z = faceMinPoint.z = oppositeSidesPoint1.z = oppositeSidesPoint2.z = SolidToGrab.Min.z;
            faceMaxPoint.y = SolidToGrab.Max.y;
            faceMinPoint.x = SolidToGrab.Min.x;
            oppositeSidesPoint1.y = SolidToGrab.Min.y;
            oppositeSidesPoint2.x = SolidToGrab.Max.x;

            point p1, p2;
            // At 0 the vice clamps across y, from Max.y to Min.y; at 90 it clamps across x, from
            // Min.x to Max.x. 180 and 270 give the same pairs in reverse order. Example: Min
            // (0,0,0) and Max (100,40,20) at 0 give (50,40,0) then (50,0,0). Any other angle
            // throws.
            switch (RotationAngle)
            {
                case 0:
                    p1 = faceMaxPoint;
                    p2 = oppositeSidesPoint1;
                    break;
                case 90:
                    p1 = faceMinPoint;
                    p2 = oppositeSidesPoint2;
                    break;
                case 180:
                    p1 = oppositeSidesPoint1;
                    p2 = faceMaxPoint;
                    break;
                case 270:
                    p1 = oppositeSidesPoint2;
                    p2 = faceMinPoint;
                    break;
                default:
                    throw new Exception("The Rotation Angle just accept 0, 90, 180 and 270 values");
            }
            return new point[] { p1, p2 };
        }

        /// <summary>
        /// Suggests a z-offset from the lowest jaw and the part height. The part unit comes from
        /// PDI: 0 is handled as inches and 1 as millimetres. The jaw height is converted to that
        /// unit and compared directly with the bounding-box heights.
        /// </summary>
        public Measure GetDefaultZOffset()
        {
            short partUnit;
            PDI.Get_Part_Info(Part_Information.PART_UNITS, out partUnit);

            var minimumJawHeight = Jaws.Min(jaw => jaw.Height.ValueInMillimetres);
            if (partUnit == 0) minimumJawHeight = minimumJawHeight.FromMmToInches();

            var ModelBoundingBox = GetBoxToGrabFromCurrentPart(true);
            var viceBoundingBox = GetBoxToGrabFromCurrentPart(false);
            // Combined box running from the part's minimum corner to the vice's maximum corner;
            // its height is what the stick-out rule below works on.
            var partAndViceBoundingBox = new BoundingBox(ModelBoundingBox.Min, viceBoundingBox.Max);
            double newZOffset = 0;

            var partAndViceHeight = partAndViceBoundingBox.Height;

            // The stick-out target is 20% of that height, capped at 5 mm or its inch equivalent.
            var defaultPartStickOutToConsider = (partUnit == 1) ? 5 : 5d.FromMmToInches();

            var partStickOutToConsider = Math.Min(0.2 * partAndViceHeight, defaultPartStickOutToConsider);

            var jawHeightGrabbingBehind = minimumJawHeight;
            var partHeightGrabbingBehind = partAndViceHeight;

            // The offset is raised only when the combined height exceeds the jaw height by less
            // than the target; otherwise it stays 0. Example in mm: jaw 30 and height 32 give a
            // target of min(6.4, 5) = 5. Since 32 - 30 = 2 is below 5, the offset is 30 - 32 + 5 =
            // 3.
            if (partHeightGrabbingBehind - jawHeightGrabbingBehind < partStickOutToConsider)
            {
                newZOffset = jawHeightGrabbingBehind - partHeightGrabbingBehind + partStickOutToConsider;
            }

            // Rounded with banker's rounding, to 3 decimals for inches and 4 for millimetres. The
            // returned Measure carries the value as text with the matching unit.
            if (partUnit == 0) newZOffset = Math.Round(newZOffset, 3, MidpointRounding.ToEven);
            else newZOffset = Math.Round(newZOffset, 4, MidpointRounding.ToEven);

            return new Measure() { Description = newZOffset.ToString(), Unit = partUnit == 0 ? "in" : "mm" };
        }

        /// <summary>
        /// Computes the offset as lowest jaw height + stick-out - model height, clamped at 0.
        /// Example in mm: jaw 30, stick-out 10 and model 25 give 15. A 50 model gives -10, which is
        /// returned as 0.
        /// </summary>
        public Measure GetZOffsetFromStockStickOut(Measure StockStickOut)
        {
            short partUnit;
            PDI.Get_Part_Info(Part_Information.PART_UNITS, out partUnit);

            var minimumJawHeight = Jaws.Min(jaw => jaw.Height.ValueInMillimetres);
            if (partUnit == 0) minimumJawHeight = minimumJawHeight.FromMmToInches();

            var ModelBoundingBox = GetBoxToGrabFromCurrentPart(true);
            double newZOffset = 0;

            var modelHeight = ModelBoundingBox.Height;

            // The stick-out is taken in the part's unit, through either its millimetre or its inch
            // value.
            var defaultPartStickOutToConsider = (partUnit == 1) ? StockStickOut.ValueInMillimetres : StockStickOut.ValueInInches;

            newZOffset = (minimumJawHeight + defaultPartStickOutToConsider) - modelHeight;

            if (newZOffset < 0) newZOffset = 0;

            if (partUnit == 0) newZOffset = Math.Round(newZOffset, 3, MidpointRounding.ToEven);
            else newZOffset = Math.Round(newZOffset, 4, MidpointRounding.ToEven);

            return new Measure() { Description = newZOffset.ToString(), Unit = partUnit == 0 ? "in" : "mm" };
        }

        /// <summary>
        /// Inverse of GetZOffsetFromStockStickOut: stick-out = z-offset + model height - lowest jaw
        /// height, with no clamping, so the result can be negative. Example in mm: z-offset 15,
        /// model 25 and jaw 30 give 10. A z-offset of 0 with a 20 model gives -10.
        /// </summary>
        public Measure GetStockStickOutFromZOffset(Measure ZOffset)
        {
            short partUnit;
            PDI.Get_Part_Info(Part_Information.PART_UNITS, out partUnit);

            var minimumJawHeight = Jaws.Min(jaw => jaw.Height.ValueInMillimetres);
            var currentZOffset = ZOffset.ValueInMillimetres;

            // Jaw height and z-offset both start in millimetres and are converted together for
            // inch parts, so the sum stays in one unit.
            if (partUnit == 0)
            {
                minimumJawHeight = minimumJawHeight.FromMmToInches();
                currentZOffset = currentZOffset.FromMmToInches();
            }

            var ModelBoundingBox = GetBoxToGrabFromCurrentPart(true);
            double newStockStickOut = 0;

            var modelHeight = ModelBoundingBox.Height;

            newStockStickOut = ((currentZOffset + modelHeight) - minimumJawHeight);

            if (partUnit == 0) newStockStickOut = Math.Round(newStockStickOut, 3, MidpointRounding.ToEven);
            else newStockStickOut = Math.Round(newStockStickOut, 4, MidpointRounding.ToEven);

            return new Measure() { Description = newStockStickOut.ToString(), Unit = partUnit == 0 ? "in" : "mm" };
        }

        /// <summary>
        /// Returns 0 (inches) when at least two of base length, width and height have the unit
        /// "in", lower-cased but not trimmed; otherwise it returns 1 (millimetres). Example: length
        /// and width in inches with height in mm give 0.
        /// </summary>
        public short GetUnitBeingUsedtoScale()
        {
            short unit = 1;
            var measures = new List<Measure>() { this.BaseLength, this.BaseWidth, this.BaseHeight };
            if (measures.Where(measure => measure.Unit.ToLower() == "in").Count() > 1)
            {
                unit = 0;
            }
            return unit;
        }

        /// <summary>
        /// Builds the vice command and fills its modifiers from the vice and its jaws, in the unit
        /// from GetUnitBeingUsedtoScale. It then gets the clamp points, executes the command and
        /// returns DONE. It returns early, without executing, when the user aborts or redoes at a
        /// point prompt.
        /// </summary>
        public EndCode CreateInEC(int ViceOrientation, double ZOffsetInmm, bool centreLoading = false)
        {
            var ec = new DALNETRA.PDICommand(28, 715, true, true);
            var unit = this.GetUnitBeingUsedtoScale();

            ec.SetModifierValue((short)ViceModifiers.VICE_MODEL_PATH, ModelPath, true);
            // An empty ModelUnit is filled in on the vice itself with the same majority unit,
            // raising its change notification, before the unit is converted for the modifier.
            if (string.IsNullOrEmpty(this.ModelUnit))
            {
                ModelUnit = (unit == 0) ? "in" : "mm";
            }
            ec.SetModifierValue((short)ViceModifiers.VICE_MODEL_UNIT, ValriRix.DimensionUnitsHandler.GetUnitType(this.ModelUnit, true).ECUnit.ToString(), true);

            ec.SetModifierValue((short)ViceModifiers.VICE_BASE_LENGTH, (unit == 1 ? this.BaseLength.ValueInMillimetres : this.BaseLength.ValueInInches).ToString(), true);
            ec.SetModifierValue((short)ViceModifiers.VICE_BASE_WIDTH, (unit == 1 ? this.BaseWidth.ValueInMillimetres : this.BaseWidth.ValueInInches).ToString(), true);
            ec.SetModifierValue((short)ViceModifiers.VICE_BASE_HEIGHT, (unit == 1 ? this.BaseHeight.ValueInMillimetres : this.BaseHeight.ValueInInches).ToString(), true);

            ec.SetModifierValue((short)ViceModifiers.VICE_NUMBER_JAWS, Jaws.Length.ToString(), true);

            ec.SetModifierValue((short)ViceModifiers.VICE_ORIENTATION, ViceOrientation.ToString(), true);
            
            // ZOffsetInmm must be in millimetres; it is converted only when the command unit is
            // inches. Example: 25.4 becomes 1 for an inch vice.
            ec.SetModifierValue((short)ViceModifiers.VICE_ZOFFSET, (unit == 1 ? ZOffsetInmm : ZOffsetInmm.FromMmToInches()).ToString(), true);

            // Boolean flags are sent as "1" or "0" through Convert.ToByte.
            ec.SetModifierValue((short)ViceModifiers.VICE_IS_SELF_CENTERING, Convert.ToByte(ViceType == ViceType.SelfCentering).ToString(), true);

            // Mate-point coordinates are sent as stored, with no unit conversion.
            ec.SetModifierValue((short)ViceModifiers.VICE_MACHINE_MATEPOINT_X, this.MachineMatePoint.X.ToString(), true);
            ec.SetModifierValue((short)ViceModifiers.VICE_MACHINE_MATEPOINT_Y, this.MachineMatePoint.Y.ToString(), true);
            ec.SetModifierValue((short)ViceModifiers.VICE_MACHINE_MATEPOINT_Z, this.MachineMatePoint.Z.ToString(), true);

            //Vice_Jaw1
            if (Jaws.Length >= 1)
            {
                ec.SetModifierValue((short)ViceModifiers.VICE_MODEL_PATH_JAW1, Jaws[0].ModelPath, true);

                // Each jaw block sends the vice's BaseWidth as that jaw's base width. Jaws after
                // the third, and steps after the third on any jaw, are not sent, and modifiers for
                // absent jaws or steps are not set here.
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_BASE_WIDTH, (unit == 1 ? this.BaseWidth.ValueInMillimetres : this.BaseWidth.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_LENGTH, (unit == 1 ? Jaws[0].Length.ValueInMillimetres : Jaws[0].Length.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_HEIGHT, (unit == 1 ? Jaws[0].Height.ValueInMillimetres : Jaws[0].Height.ValueInInches).ToString(), true);

                ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_NUMBER_OF_STEPS, Jaws[0].NumberSteps.ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_STEPS_ARE_EQUAL, Convert.ToByte(Jaws[0].EqualSteps).ToString(), true);

                // Step modifiers are set only for steps that exist, so a jaw with one step sets
                // only the S1 values.
                if (Jaws[0].Steps.Length >= 1)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S1_LENGTH, (unit == 1 ? Jaws[0].Steps[0].Length.ValueInMillimetres : Jaws[0].Steps[0].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S1_HEIGHT, (unit == 1 ? Jaws[0].Steps[0].Height.ValueInMillimetres : Jaws[0].Steps[0].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S1_ISCHAMFERED, Convert.ToByte(Jaws[0].Steps[0].Chamfered).ToString(), true);
                }

                if (Jaws[0].Steps.Length >= 2)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S2_LENGTH, (unit == 1 ? Jaws[0].Steps[1].Length.ValueInMillimetres : Jaws[0].Steps[1].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S2_HEIGHT, (unit == 1 ? Jaws[0].Steps[1].Height.ValueInMillimetres : Jaws[0].Steps[1].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S2_ISCHAMFERED, Convert.ToByte(Jaws[0].Steps[1].Chamfered).ToString(), true);
                }
                if (Jaws[0].Steps.Length >= 3)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S3_LENGTH, (unit == 1 ? Jaws[0].Steps[2].Length.ValueInMillimetres : Jaws[0].Steps[2].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S3_HEIGHT, (unit == 1 ? Jaws[0].Steps[2].Height.ValueInMillimetres : Jaws[0].Steps[2].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW1_S3_ISCHAMFERED, Convert.ToByte(Jaws[0].Steps[2].Chamfered).ToString(), true);
                }
            }

            if (Jaws.Length >= 2)
            {
                ec.SetModifierValue((short)ViceModifiers.VICE_MODEL_PATH_JAW2, Jaws[1].ModelPath, true);

                ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_BASE_WIDTH, (unit == 1 ? this.BaseWidth.ValueInMillimetres : this.BaseWidth.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_LENGTH, (unit == 1 ? Jaws[1].Length.ValueInMillimetres : Jaws[1].Length.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_HEIGHT, (unit == 1 ? Jaws[1].Height.ValueInMillimetres : Jaws[1].Height.ValueInInches).ToString(), true);

                ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_NUMBER_OF_STEPS, Jaws[1].NumberSteps.ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_STEPS_ARE_EQUAL, Convert.ToByte(Jaws[1].EqualSteps).ToString(), true);

                if (Jaws[1].Steps.Length >= 1)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S1_LENGTH, (unit == 1 ? Jaws[1].Steps[0].Length.ValueInMillimetres : Jaws[1].Steps[0].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S1_HEIGHT, (unit == 1 ? Jaws[1].Steps[0].Height.ValueInMillimetres : Jaws[1].Steps[0].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S1_ISCHAMFERED, Convert.ToByte(Jaws[1].Steps[0].Chamfered).ToString(), true);
                }

                if (Jaws[1].Steps.Length >= 2)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S2_LENGTH, (unit == 1 ? Jaws[1].Steps[1].Length.ValueInMillimetres : Jaws[1].Steps[1].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S2_HEIGHT, (unit == 1 ? Jaws[1].Steps[1].Height.ValueInMillimetres : Jaws[1].Steps[1].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S2_ISCHAMFERED, Convert.ToByte(Jaws[1].Steps[1].Chamfered).ToString(), true);
                }
                if (Jaws[1].Steps.Length >= 3)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S3_LENGTH, (unit == 1 ? Jaws[1].Steps[2].Length.ValueInMillimetres : Jaws[1].Steps[2].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S3_HEIGHT, (unit == 1 ? Jaws[1].Steps[2].Height.ValueInMillimetres : Jaws[1].Steps[2].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW2_S3_ISCHAMFERED, Convert.ToByte(Jaws[1].Steps[2].Chamfered).ToString(), true);
                }
            }

            // The third jaw block is filled only on vices with three or more jaws; these are also
            // the vices that get a third clamp-point prompt below.
            if (Jaws.Length >= 3)
            {
                ec.SetModifierValue((short)ViceModifiers.VICE_MODEL_PATH_JAW3, Jaws[2].ModelPath, true);

                ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_BASE_WIDTH, (unit == 1 ? this.BaseWidth.ValueInMillimetres : this.BaseWidth.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_LENGTH, (unit == 1 ? Jaws[2].Length.ValueInMillimetres : Jaws[2].Length.ValueInInches).ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_HEIGHT, (unit == 1 ? Jaws[2].Height.ValueInMillimetres : Jaws[2].Height.ValueInInches).ToString(), true);

                ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_NUMBER_OF_STEPS, Jaws[2].NumberSteps.ToString(), true);
                ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_STEPS_ARE_EQUAL, Convert.ToByte(Jaws[2].EqualSteps).ToString(), true);

                if (Jaws[2].Steps.Length >= 1)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S1_LENGTH, (unit == 1 ? Jaws[2].Steps[0].Length.ValueInMillimetres : Jaws[2].Steps[0].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S1_HEIGHT, (unit == 1 ? Jaws[2].Steps[0].Height.ValueInMillimetres : Jaws[2].Steps[0].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S1_ISCHAMFERED, Convert.ToByte(Jaws[2].Steps[0].Chamfered).ToString(), true);
                }

                if (Jaws[2].Steps.Length >= 2)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S2_LENGTH, (unit == 1 ? Jaws[2].Steps[1].Length.ValueInMillimetres : Jaws[2].Steps[1].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S2_HEIGHT, (unit == 1 ? Jaws[2].Steps[1].Height.ValueInMillimetres : Jaws[2].Steps[1].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S2_ISCHAMFERED, Convert.ToByte(Jaws[2].Steps[1].Chamfered).ToString(), true);
                }
                if (Jaws[2].Steps.Length >= 3)
                {
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S3_LENGTH, (unit == 1 ? Jaws[2].Steps[2].Length.ValueInMillimetres : Jaws[2].Steps[2].Length.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S3_HEIGHT, (unit == 1 ? Jaws[2].Steps[2].Height.ValueInMillimetres : Jaws[2].Steps[2].Height.ValueInInches).ToString(), true);
                    ec.SetModifierValue((short)ViceModifiers.VICE_JAW3_S3_ISCHAMFERED, Convert.ToByte(Jaws[2].Steps[2].Chamfered).ToString(), true);
                }
            }

            // ecResult stays CONTINUE when centreLoading is true, which leads to the computed
            // clamp points below.
            var ecResult = EndCode.CONTINUE;

            if (!centreLoading)
            {
                var ecThirdPoint = EndCode.CONTINUE;
                var backToFirstPoint = true;
                // The outer loop restarts from the first point when the user redoes the second.
                // The inner loop asks the second point again after a redo on the third.
                while (backToFirstPoint)
                {
                    backToFirstPoint = false;
                    var message = Resources.FIRSTPOINT_GRABPART_BYVICE;
                    if (this.ViceType == ViceType.SelfCentering) message = Resources.FIRSTPOINT_GRABPART_BYVICE_SELF_CENTERING;
                    // Only a DONE answer to the first point leads on to the second prompt.
                    ecResult = ec.AskToUserForaPointAndSetModifiersValue(message,
                        (short)MidaTra.ViceModifiers.CLAMP_POINT1_X,
                        (short)MidaTra.ViceModifiers.CLAMP_POINT1_Y,
                        (short)MidaTra.ViceModifiers.CLAMP_POINT1_Z);
                    while (true)
                    {
                        if (ecResult == EndCode.DONE)
                        {
                            message = Resources.SECONDPOINT_GRABPART_BYVICE;
                            if (this.ViceType == ViceType.SelfCentering) message = Resources.SECONDPOINT_GRABPART_BYVICE_SELF_CENTERING;
                            var ecSecondPoint = ec.AskToUserForaPointAndSetModifiersValue(message,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT2_X,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT2_Y,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT2_Z);
                            // REDO on the second point restarts from the first. DONE, CONTINUE or
                            // ABORT replaces ecResult, so CONTINUE on the second point also
                            // switches to computed points.
                            if (ecSecondPoint == EndCode.REDO) { backToFirstPoint = true; break; }
                            if (ecSecondPoint == EndCode.DONE || ecSecondPoint == EndCode.CONTINUE || ecSecondPoint == EndCode.ABORT) ecResult = ecSecondPoint;
                        }
                        // ABORT or REDO from the first or second point returns at once, before
                        // Execute runs.
                        if (ecResult == EndCode.ABORT || ecResult == EndCode.REDO) return ecResult;
                        // Vices with three or more jaws ask for a third point once the first two
                        // are DONE, reusing the first-point message. REDO on it continues the
                        // inner loop with ecResult still DONE, so the second point is asked for
                        // again.
                        if (ecResult != EndCode.CONTINUE && Jaws.Length >= 3 && ecResult == EndCode.DONE)
                        {
                            ecThirdPoint = ec.AskToUserForaPointAndSetModifiersValue(Resources.FIRSTPOINT_GRABPART_BYVICE,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT3_X,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT3_Y,
                                (short)MidaTra.ViceModifiers.CLAMP_POINT3_Z);
                            if (ecThirdPoint == EndCode.REDO) continue;
                        }

                        break;
                    }
                }

                // ABORT on the third point also returns without executing; any other third-point
                // answer falls through.
                if (ecThirdPoint == EndCode.ABORT) return ecThirdPoint;
            }

            // With CONTINUE, whether from centre loading or from a point prompt, both clamp points
            // are computed from the part's grab box by GetGrabPoints2JawVice and overwrite any
            // picked values. An orientation other than 0, 90, 180 or 270 throws there.
            if (ecResult == EndCode.CONTINUE)
            {
                var boundingBox = GetBoxToGrabFromCurrentPart(true);
                var TwoPointBeingUsed = GetGrabPoints2JawVice(boundingBox, ViceOrientation);

                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT1_X, TwoPointBeingUsed[0].x.ToString(), true);
                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT1_Y, TwoPointBeingUsed[0].y.ToString(), true);
                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT1_Z, TwoPointBeingUsed[0].z.ToString(), true);
                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT2_X, TwoPointBeingUsed[1].x.ToString(), true);
                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT2_Y, TwoPointBeingUsed[1].y.ToString(), true);
                ec.SetModifierValue((short)MidaTra.ViceModifiers.CLAMP_POINT2_Z, TwoPointBeingUsed[1].z.ToString(), true);
            }

            // Runs once all modifiers are set. DONE is returned after it on every path that
            // reaches this point.
            ec.Execute();

            return EndCode.DONE;
        }
    }
}
