/*
 * Defines the shared base for the chuck, vice and custom fixture kinds, covering their serialized
 * fields, change notification, database access and conversion to unmanaged structures for
 * graphics. Setters raise PropertyChanged through OnPropertyChanged, which turns the reflected
 * accessor name back into the property name. The static members gather fixtures from the three
 * subclasses, filter them for the current part, load one by type and build unique copy names.
 * GetPointerToInteropGraphicsStruct reads the concrete subclass, fills a fixed-size struct and
 * writes it into unmanaged memory, and it hands that block to the caller.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using MidaTra.Graphics;
using ValriRix;
using PDINet;

using point = PDINet.point;

#endregion

namespace MidaTra
{
    /// <summary>
    /// The KnownType attributes let DataContractSerializer write and read Chuck, Custom and Vice
    /// instances where the declared type is the abstract Fixture.
    /// </summary>
    [DataContract]
    [KnownType(typeof (Chuck))]
    [KnownType(typeof (Custom))]
    [KnownType(typeof (Vice))]
    public abstract class Fixture : INotifyPropertyChanged, IDrawable
    {

        #region Properties

        /// <summary>
        /// The backing field carries DataMember, not the property, so the serializer reads and
        /// writes the field directly and skips the setter. A new fixture starts as ChuckCollet
        /// until something assigns it.
        /// </summary>
        [DataMember]
        protected FixtureType _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.ChuckCollet);

        public FixtureType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Copy resets this to 0 on the duplicate it returns.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        private string _Description = "";

        /// <summary>
        /// The getter turns a null or whitespace-only backing value into "", so callers such as
        /// MakeCopyName can call string methods on it.
        /// </summary>
        public string Description
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Description))
                {
                    return "";
                }
                return _Description;
            }
            set
            {
                _Description = value;
                // Inside a setter, GetCurrentMethod().Name is the accessor name "set_Description",
                // and OnPropertyChanged removes the "set_" prefix before raising the event.
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        [DataMember]
        private string _ModelPath = "";

        public string ModelPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ModelPath))
                {
                    return "";
                }
                return _ModelPath;
            }
            set
            {
                _ModelPath = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        [DataMember]
        private string _ModelUnit = "";

        public string ModelUnit
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ModelUnit))
                {
                    return "";
                }
                return _ModelUnit;
            }
            set
            {
                _ModelUnit = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns "" for an empty unit without calling DimensionUnitsHandler. Otherwise it returns
        /// the InterfaceUnit of the unit type resolved from ModelUnit.
        /// </summary>
        public string ModelUnitInterface
        {
            get
            {
                if (string.IsNullOrEmpty(ModelUnit))
                {
                    return "";
                }
                return DimensionUnitsHandler.GetUnitType(ModelUnit, true).InterfaceUnit;
            }
        }

        /// <summary>
        /// The mate points are created non-null, so code that reads their coordinates, such as the
        /// vice branch of GetPointerToInteropGraphicsStruct, does not need a null check on the
        /// point itself.
        /// </summary>
        [DataMember]
        private Point3D _MachineMatePoint = new Point3D();

        public Point3D MachineMatePoint
        {
            get { return _MachineMatePoint; }
            set
            {
                _MachineMatePoint = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        [DataMember]
        private Point3D _ComponentMatePoint = new Point3D();

        public Point3D ComponentMatePoint
        {
            get { return _ComponentMatePoint; }
            set
            {
                _ComponentMatePoint = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Both timestamps are nullable and stay null until assigned. Nothing in this class sets
        /// them.
        /// </summary>
        [DataMember]
        private DateTime? _CreatedIn = null;

        public DateTime? CreatedIn
        {
            get { return _CreatedIn; }
            set
            {
                _CreatedIn = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        [DataMember]
        private DateTime? _LastModifiedIn = null;

        public DateTime? LastModifiedIn
        {
            get { return _LastModifiedIn; }
            set
            {
                _LastModifiedIn = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// This field has no DataMember, so it is not serialized with the fixture.
        /// </summary>
        private Int16 _RecommendationIndex = 0;

        public Int16 RecommendationIndex
        {
            get { return _RecommendationIndex; }

            set
            {
                _RecommendationIndex = value;
                // This setter passes the name as a literal rather than through reflection. The
                // literal must stay in step with the property name.
                OnPropertyChanged("RecommendationIndex");
            }
        }



        public string RecommendationLabel
        {
            get
            {

                // 1 maps to the valid label and 2 to the invalid label. Any other value, including
                // the default 0, gives an empty label.
                switch (RecommendationIndex)
                {
                    case 1: return Properties.Resources.FIXTURE_RECOMMENDATION_VALID;
                    case 2: return Properties.Resources.FIXTURE_RECOMMENDATION_INVALID;
                    default:
                        return "";
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The connection is cached per instance. It is not a DataMember, so it is not serialized.
        /// </summary>
        protected WMTEntities _cn = null;

        protected WMTEntities GetConnection()
        {
            if (_cn == null)
            {
                // The connection is created only on the first call, while _cn is null. Later calls
                // reuse the same object.
                WMTDatabase.CreateMidaniaConnection(out _cn);
            }
            return _cn;
        }

        public abstract Fixture GetFixtureById(int FixtureID);

        public abstract bool Save(out string ErrorMessage);

        public abstract bool Delete(out string ErrorMessage);

        /// <summary>
        /// The duplicate gets ID 0 and a description from MakeCopyName. That name is computed from
        /// this instance and scans every stored fixture through GetAllFixtures.
        /// </summary>
        public virtual Fixture Copy()
        {
            Fixture fixture = this.Clone();
            fixture.ID = 0;
            fixture.Description = MakeCopyName(this);
            return fixture;
        }


        /// <summary>
        /// Only the raw description field is tested, with null treated as "". Overrides can widen
        /// the match to other properties.
        /// </summary>
        public virtual bool IsMatchinAllProperties(Regex Regex)
        {
            return Regex.IsMatch(_Description ?? "");
        }
        #endregion

        #region Static

        /// <summary>
        /// The result lists vices first, then chucks, then customs, each group in the order its
        /// subclass returns.
        /// </summary>
        public static Fixture[] GetAllFixtures()
        {
            List<Fixture> allFixtures = new List<Fixture>();

            allFixtures.AddRange(Vice.GetAllVices());

            allFixtures.AddRange(Chuck.GetAllChucks());

            allFixtures.AddRange(Custom.GetAllCustoms());

            return allFixtures.ToArray();
        }

        /// <summary>
        /// The output is regrouped by kind, whatever the input order. Vices and chucks pass through
        /// their own filters, and ViceOrientation reaches only the vice filter. Custom fixtures are
        /// all kept without filtering. An element of any other subclass is dropped.
        /// </summary>
        public static Fixture[] FilterByFixturesCanGrabCurrentPart(Fixture[] Fixtures, int ViceOrientation)
        {
            List<Fixture> filteredFixtures = new List<Fixture>();

            //Filter all Vices that grab current Part
            List<Vice> vicesToGetFiltered = new List<Vice>();
            // Where keeps only Vice instances, so the cast in the foreach variable cannot fail.
            foreach (Vice vice in Fixtures.Where(fixture => fixture is Vice).ToArray())
            {
                vicesToGetFiltered.Add(vice);
            }
            filteredFixtures.AddRange(Vice.FilterByVicesCanGrabCurrentPart(vicesToGetFiltered.ToArray(), ViceOrientation));

            //Filter all Chucks that grab current Part
            List<Chuck> chucksToGetFiltered = new List<Chuck>();
            foreach (Chuck chuck in Fixtures.Where(fixture => fixture is Chuck).ToArray())
            {
                chucksToGetFiltered.Add(chuck);
            }
            filteredFixtures.AddRange(Chuck.FilterByChucksCanGrabCurrentPart(chucksToGetFiltered.ToArray()));

            //Add all Customs fixtures -- Added in the default order
            foreach (Custom custom in Fixtures.Where(fixture => fixture is Custom).ToArray())
            {
                filteredFixtures.Add(custom);
            }

            return filteredFixtures.ToArray();
        }


        /// <summary>
        /// ChuckJaws and ChuckCollet both load a Chuck. An empty instance of the right subclass is
        /// created only to call its instance lookup. Any other type ID throws.
        /// </summary>
        public static Fixture GetFixtureByIdAndType(int FixtureID, FixtureType FixtureType)
        {
            switch (FixtureType.ID)
            {
                case (int)FixtureType.enFixtureType.ChuckJaws:
                case (int)FixtureType.enFixtureType.ChuckCollet:
                    return new Chuck().GetFixtureById(FixtureID);
                case (int)FixtureType.enFixtureType.ViceMultipleJaws:
                    return new Vice().GetFixtureById(FixtureID);
                case (int)FixtureType.enFixtureType.Custom:
                    return new Custom().GetFixtureById(FixtureID);
                default:
                    throw new Exception("Invalid Fixture Type Object");
            }
        }

        /// <summary>
        /// Matches are case-insensitive prefix matches. If exactly one fixture matches, usually the
        /// original itself, the result is Description plus the COPY resource. Otherwise suffixes
        /// ".1", ".2" and so on are tried. For example, if the matches hold the original and
        /// Description+COPY+".1", index 1 is taken and ".2" is returned. A match such as a longer
        /// name sharing the prefix also makes the count greater than 1, so the result gets a
        /// numeric suffix even when no copy exists.
        /// </summary>
        private static String MakeCopyName(Fixture objToCopy)
        {
            Fixture[] similarNames = GetAllFixtures().Where(s => s.Description.ToLower().StartsWith(objToCopy.Description.ToLower())).ToArray();

            // Return name if it does not exist
            if (similarNames.Length == 1)
            {
                return objToCopy.Description + Properties.Resources.COPY;
            }

            // Find a valid index after copy key
            int index = 1;
            // Each candidate is compared in lowercase against the names already found. The loop
            // stops at the first free index.
            while (similarNames.Where(s => s.Description.ToLower() == (objToCopy.Description + Properties.Resources.COPY + "." + index).ToLower()).Count() > 0)
            {
                index++;
            }

            return objToCopy.Description + Properties.Resources.COPY + "." + index;
        }

        /// <summary>
        /// ConsiderStock is passed straight to the interop call, and the two returned corners
        /// become the BoundingBox.
        /// </summary>
        public static BoundingBox GetBoxToGrabFromCurrentPart(bool ConsiderStock = true)
        {
            point minPoint, maxPoint;
            // The out arguments write straight into the fields of the two point structs, which
            // fully assigns them before they are used.
            IntfaceInterop.GetPartBoundingBox(out minPoint.x, out minPoint.y, out minPoint.z, out maxPoint.x, out maxPoint.y, out maxPoint.z, ConsiderStock);
            return new BoundingBox(minPoint, maxPoint);
        }

        /// <summary>
        /// The switch uses Type.ID, and each branch casts this to the matching subclass. If Type
        /// does not match the runtime class, the cast throws InvalidCastException. A type with no
        /// case returns IntPtr.Zero.
        /// </summary>
        public IntPtr GetPointerToInteropGraphicsStruct()
        {
            IntPtr ptr = IntPtr.Zero;
            List<JawStepData> Steps = new List<JawStepData>();
            switch ((FixtureType.enFixtureType)Type.ID)
            {
                case FixtureType.enFixtureType.ChuckJaws:
                case FixtureType.enFixtureType.ChuckCollet:
                    {
                        Chuck Chuck = (Chuck)this;
                        // The type expression collapses the value to ChuckCollet or ChuckJaws.
                        // Lengths are converted to millimetres, and model paths are resolved to
                        // physical paths.
                        MidaTra.ChuckData chuckData = new MidaTra.ChuckData
                        {
                            type = this.Type.ID == (int)FixtureType.enFixtureType.ChuckCollet ? (int)MidaTra.FixtureType.enFixtureType.ChuckCollet : (int)MidaTra.FixtureType.enFixtureType.ChuckJaws,
                            SolidFile = TsInterop.GetPhysicalPath(Chuck.ModelPath),
                            solidUnit = DimensionUnitsHandler.GetUnitType(Chuck.ModelUnit, true).ECUnit,
                            equalSteps = Chuck.EqualSteps,
                            jawReversed = Chuck.JawReversed,
                            numberJaws = Chuck.NumberJaws,
                            numberSteps = Chuck.NumberSteps,
                            baseLength = Chuck.BaseLength.ValueInMillimetres,
                            baseDiameter = Chuck.BaseDiameter.ValueInMillimetres,
                            boreDiameter = Chuck.BoreDiameter.ValueInMillimetres,
                            firstJawAngle = Chuck.FirstJawAngle,
                            jawProtrusion = Chuck.JawProtrusion.ValueInMillimetres,
                            jawDiameter = Chuck.JawDiameter.ValueInMillimetres,
                            jawLength = Chuck.JawLength.ValueInMillimetres,
                            jawHeight = Chuck.JawHeight.ValueInMillimetres,
                            jawWidth = Chuck.JawWidth.ValueInMillimetres,
                            jawSolidFile = TsInterop.GetPhysicalPath(Chuck.JawModelPath)
                        };

                        // Each step is copied with its length and height in millimetres.
                        Steps = new List<JawStepData>();
                        foreach (JawStep step in Chuck.Steps)
                        {
                            Steps.Add(new JawStepData { chamfered = step.Chamfered, index = step.Index, length = step.Length.ValueInMillimetres, height = step.Height.ValueInMillimetres });
                        }
                        //Pad Missing rows with invalid steps
                        for (int i = Steps.Count; i < 10; i++)
                        {
                            // Padding fills the list to exactly ten entries, marking unused rows
                            // with index -1. For example, 3 real steps get 7 padding entries. With
                            // ten or more steps, no padding is added.
                            Steps.Add(new JawStepData { index = -1 });
                        }
                        chuckData.steps = Steps.ToArray();

                        // The block is sized for the whole struct and allocated with AllocHGlobal.
                        // Ownership of that memory passes to the caller along with the returned
                        // pointer.
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MidaTra.ChuckData)));
                        Marshal.StructureToPtr(chuckData, ptr, true);
                        break;
                    }
                case FixtureType.enFixtureType.ViceMultipleJaws:
                    {
                        Vice Vice = (Vice)this;
                        // bUseMate is 1 when any MachineMatePoint coordinate is set, and null
                        // coordinates are sent as 0. For example, X = 5 with Y and Z null gives
                        // bUseMate 1 and a mate of (5, 0, 0). bSelfCentering is also sent as 1 or
                        // 0 rather than as a bool.
                        ViceData viceData = new ViceData(){
                            type = Type.ID,
                            SolidFile = TsInterop.GetPhysicalPath(Vice.ModelPath),
                            solidUnit = DimensionUnitsHandler.GetUnitType(Vice.ModelUnit, true).ECUnit,
                            baseLength = Vice.BaseLength.ValueInMillimetres,
                            baseHeight = Vice.BaseHeight.ValueInMillimetres,
                            baseWidth = Vice.BaseWidth.ValueInMillimetres,
                            numberJaws                            = Vice.Jaws.Length,
                            viceOrientation                       = Vice.ViceOrientation,
                            bSelfCentering                        = Vice.ViceType == ViceType.SelfCentering ? 1 : 0,
                            bUseMate                              = Vice.MachineMatePoint.X != null || Vice.MachineMatePoint.Y != null || Vice.MachineMatePoint.Z != null ?  1 : 0,
                            mateX = Vice.MachineMatePoint.X != null ?  (double)Vice.MachineMatePoint.X : 0,
                            mateY = Vice.MachineMatePoint.Y != null ? (double)Vice.MachineMatePoint.Y : 0,
                            mateZ = Vice.MachineMatePoint.Z != null ?(double)Vice.MachineMatePoint.Z : 0,

                        };

                        List<ViceJawData> jaws = new List<ViceJawData>();
                        List<MidaTra.ViceJaw> viceJawDataList = new List<ViceJaw>(Vice.Jaws);
                        foreach (ViceJaw viceJaw in viceJawDataList)
                        {
                            // Steps is rebuilt for each jaw, so each jaw gets its own padded array
                            // of ten step records.
                            Steps = new List<JawStepData>();
                            foreach (JawStep step in viceJaw.Steps)
                            {
                                Steps.Add(new JawStepData { chamfered = step.Chamfered, index = step.Index, length = step.Length.ValueInMillimetres, height = step.Height.ValueInMillimetres });
                            }
                            //Pad Missing rows with invalid steps
                            for (int i = Steps.Count; i < 10; i++)
                            {
                                Steps.Add(new JawStepData { index = -1 });
                            }

                            // Each jaw carries its own fixed flag, offset, steps and model file,
                            // converted the same way as the base values.
                            jaws.Add(new ViceJawData { equalSteps = viceJaw.EqualSteps, isFixed = viceJaw.Fixed, index = viceJaw.Index, numberSteps = viceJaw.NumberSteps, length = viceJaw.Length.ValueInMillimetres, height = viceJaw.Height.ValueInMillimetres, xOffset = viceJaw.XOffset.ValueInMillimetres, steps = Steps.ToArray(), SolidFile = TsInterop.GetPhysicalPath(viceJaw.ModelPath) });
                        }

                        //Pad Missing rows with invalid jaws
                        for (int i = jaws.Count; i < 10; i++)
                        {
                            // The jaw list is padded to ten entries in the same way as the steps,
                            // with index -1 marking unused slots.
                            jaws.Add(new ViceJawData { index = -1 });
                        }
                        viceData.jaws = jaws.ToArray();

                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MidaTra.ViceData)));
                        Marshal.StructureToPtr(viceData, ptr, true);
                        break;
                    }
                case FixtureType.enFixtureType.Custom:
                    {
                        Custom custom = (Custom)this;
                        // A custom fixture sends only its type, model file and unit, because its
                        // geometry comes entirely from the model.
                        MidaTra.FixtureData fixtureData = new MidaTra.FixtureData()
                        {
                            type = this.Type.ID,
                            SolidFile = TsInterop.GetPhysicalPath(custom.ModelPath),
                            solidUnit = DimensionUnitsHandler.GetUnitType(custom.ModelUnit, true).ECUnit,
                        };

                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MidaTra.FixtureData)));
                        Marshal.StructureToPtr(fixtureData, ptr, true);
                        break;
                    }
            }

            // This pointer is IntPtr.Zero unless one of the cases matched.
            return ptr;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nothing is raised when there are no subscribers. A name starting with "set_" loses that
        /// prefix, so both reflected accessor names and literal property names work.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                // For example, "set_ModelPath" becomes "ModelPath", while "RecommendationIndex"
                // passes through unchanged.
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName.StartsWith("set_") ? PropertyName.Substring(4) : PropertyName));
            }
        }

        #endregion
    }
}
