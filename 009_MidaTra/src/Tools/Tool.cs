using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;

using ValriRix;
using ValriRix.Attributes;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    /// <summary>
    /// Represents a tool that can be placed into a mounting.
    /// </summary>
    [DataContract]
    public partial class Tool : INotifyPropertyChanged
    {
        /// <summary>Smallest unit due to floating accuracy errors in mathematical operations</summary>
        public const double MathTolerance = 1E-09;

        // Data members for WCF DataContract Serialization...
        [DataMember]
        private int _ID;
        /// <summary>
        /// Fields, not properties, carry [DataMember], so DataContractSerializer writes and
        /// restores these values directly. The setters do not run on deserialization and no
        /// PropertyChanged is raised. The serialized names come from the field names, so renaming a
        /// field changes the serialized form.
        /// </summary>
        [DataMember]
        private string _Description = "";
        [DataMember]
        private string _InsertDescription = "";
        [DataMember]
        private ToolTypes _CategoryID;
        [DataMember]
        private ToolSubTypes? _MillTypeID = null;
        [DataMember]
        private ToolSubTypes? _TurnTypeID = null;
        [DataMember]
        private ToolSubTypes? _HoleTypeID = null;
        [DataMember]
        private string _StandardCode = "";
        //TSTeeth TINYINT,
        [DataMember]
        private short? _Teeth = null;
        [DataMember]
        private UnitID? _UnitsID = null;
        [DataMember]
        private ToolHand? _HandOfToolID = null;
        [DataMember]
        private double? _Diameter = null;
        [DataMember]
        private double? _SmallDiameter = null;
        //TSTaper FLOAT,
        [DataMember]
        private short? _TaperParamDerivedID = null;
        [DataMember]
        private double? _CornerRadius = null;
        [DataMember]
        private double? _FluteLength = null;
        [DataMember]
        private double? _Thread = null;
        [DataMember]
        private double? _ThreadTPI = null;
        [DataMember]
        private double? _ThreadPitch = null;
        [DataMember]
        private ThreadStoredIds? _ThreadStoredID = null;
        //TSHand NVARCHAR(50), - UI ONLY
        [DataMember]
        private ToolHand? _ThreadHandID = null;
        [DataMember]
        private double? _TipAngle = null;
        //TSTurnAngle NVARCHAR(50), - UI ONLY
        //TSTurnLength NVARCHAR(50), - UI ONLY
        [DataMember]
        private ToolInsertSymbols? _Symbol = null;
        //TSSymbol NVARCHAR(50), - UI ONLY
        [DataMember]
        private double? _IncludedAngle = null;
        [DataMember]
        private double? _Angle = null;
        [DataMember]
        private short? _AngleStoredID = null;
        [DataMember]
        private double? _ClearanceAngle = null;
        [DataMember]
        private double? _InsertSize = null;
        [DataMember]
        private InsertSizeStoredIds? _InsertSizeStoredID = null;
        [DataMember]
        private ToolStyleIds? _StyleID = null;
        [DataMember]
        private double? _Width = null;
        [DataMember]
        private double? _Reach = null;
        [DataMember]
        private double? _EdgeAngle = null;
        [DataMember]
        private double? _ShankLength = null;
        [DataMember]
        private double? _ShankWidth = null;
        [DataMember]
        private double? _ShankDepth = null;
        /// <summary>
        /// The true initializer applies only to objects built through a constructor.
        /// DataContractSerializer creates instances without running constructors or field
        /// initializers, so a payload that lacks this member yields false.
        /// </summary>
        [DataMember]
        private bool _ShankVisible = true;
        [DataMember]
        private bool _Visible;
        [DataMember]
        private ToolLocationIds? _LocationID = null;
        [DataMember]
        private string _Machine = "";
        [DataMember]
        private double? _InsertThickness = null;
        [DataMember]
        private string _GraphicFile = "";
        [DataMember]
        private bool _CentreCutting;
        [DataMember]
        private double? _MaxPlungeDepth = null;
        [DataMember]
        private double? _RampAngle = null;
        [DataMember]
        private short? _SortPriority = null;
        [DataMember]
        private ToolThroughCoolant? _ThroughCoolant = null;
        [DataMember]
        private string _User1 = "";
        [DataMember]
        private string _User2 = "";
        [DataMember]
        private double? _User3 = null;
        [DataMember]
        private double? _User4 = null;
        [DataMember]
        private double? _UndercutDistance = null;
        [DataMember]
        private double? _EndClearanceAngle = null;
        [DataMember]
        private short? _PRCFeedNonWiper = null;
        [DataMember]
        private ToolWiperStyles? _WiperStyleID = null;
        public double _FDistance;
        [DataMember]
        private ToolBackBoreInsertTypes? _InsertGeometryType = null;
        [DataMember]
        private bool? _BackBoringRetractableInsert = null;
        [DataMember]
        private double? _MinHoleDiameter = null;
        [DataMember]
        private double? _ShankInsertOffset = null;
        [DataMember]
        private ToolSubTypes? _ProbeTypeID = null;
        [DataMember]
        private double? _ShankFParam = null;
        [DataMember]
        private double? _DepthOfThread = null;
        [DataMember]
        private int? _NumberOfThreadTeeth = null;
        [DataMember]
        private string _ThreadStandards = "";
        [DataMember]
        private ToolTapTypes? _TapType = null;
        [DataMember]
        private double? _RakeAngle = null;
        [DataMember]
        private double? _InclinationAngle = null;

        /// <summary>
        /// Initializes the tool to all default values.
        /// </summary>
        public Tool()
        {
        }

        /// <summary>
        /// Initializes a tool with the default values for the given tool type.
        /// </summary>
        /// <param name="ToolType">The tool type category to construct a default tool object from.</param>
        public Tool(ToolTypes ToolType)
        {
            // Only the category is set here, and the four sub-type fields stay null. ToDBTool
            // reads .Value on all four, so each must be assigned before this tool is written back.
            CategoryID = ToolType;
        }

        /// <summary>
        /// Constructs a Tool object from a Midania "TS_TOOL" table row.
        /// </summary>
        /// <param name="objTool">A row from the "TS_TOOL" table.</param>
        public Tool(TS_TOOL objTool, WMTEntities cn = null)
        {
            // A null row leaves every member at its initializer value. The assignments below go
            // through the setters. PropertyChanged has no subscribers yet, so raising it here does
            // nothing.
            if (objTool != null)
            {
                this.Angle = objTool.TL_ANGLE;
                this.AngleStoredID = objTool.TL_ANGLE_STORED_ID;
                this.BackBoringRetractableInsert = objTool.TL_BACK_BORING_RETRACTABLE_INSERT;
                this.CentreCutting = objTool.TL_CENTRE_CUTTING;
                this.ClearanceAngle = objTool.TL_CLEARANCE_ANGLE;
                this.CornerRadius = objTool.TL_CORNER_RADIUS;
                this.DepthOfThread = objTool.TL_DEPTH_OF_THREAD;
                this.Diameter = objTool.TL_DIAMETER;
                this.EdgeAngle = objTool.TL_EDGE_ANGLE;
                this.EndClearanceAngle = objTool.TL_END_CLEARANCE_ANGLE;
                this.FluteLength = objTool.TL_FLUTE_LENGTH;
                // Nullable columns map to nullable enums. Null stays null, and any other number is
                // cast without checking that the enum defines it. The other enum columns below
                // follow the same rule.
                this.ThreadHandID = objTool.TL_HAND_OF_THREAD_ID.HasValue ? (ToolHand?)objTool.TL_HAND_OF_THREAD_ID.GetValueOrDefault() : null;
                this.HandOfToolID = objTool.TL_HAND_OF_TOOL_ID.HasValue ? (ToolHand?)objTool.TL_HAND_OF_TOOL_ID.GetValueOrDefault() : null;
                this.IncludedAngle = objTool.TL_INCLUDED_ANGLE;
                this.InsertDescription = TsInterop.HandleDatabaseChar(objTool.TL_INSERT_DESC);
                this.InsertSize = objTool.TL_INSERT_SIZE;
                this.InsertSizeStoredID = objTool.TL_INSERT_SIZE_STORED_ID.HasValue ? (InsertSizeStoredIds?)objTool.TL_INSERT_SIZE_STORED_ID.GetValueOrDefault() : null;
                this.InsertThickness = objTool.TL_INSERT_THICKNESS;
                this.Machine = objTool.TL_MACHINE;
                this.MaxPlungeDepth = objTool.TL_MAX_PLUNGE_DEPTH;
                this.MinHoleDiameter = objTool.TL_MIN_HOLE_DIAMETER;
                this.NumberOfThreadTeeth = objTool.TL_NUMBER_OF_THREAD_TEETH;
                this.PRCFeedNonWiper = objTool.TL_PRC_FEED_NON_WIPER;
                this.RakeAngle = objTool.TL_RAKE_ANGLE;
                this.InclinationAngle = objTool.TL_INCLINATION_ANGLE;
                this.RampAngle = objTool.TL_RAMP_ANGLE;
                this.Reach = objTool.TL_REACH;
                this.ShankDepth = objTool.TL_SHANK_DEPTH;
                this.ShankFParam = objTool.TL_SHANK_F_PARAM;
                this.ShankInsertOffset = objTool.TL_SHANK_INSERT_OFFSET;
                this.ShankLength = objTool.TL_SHANK_LENGTH;
                this.ShankWidth = objTool.TL_SHANK_WIDTH;
                this.ShankVisible = objTool.TL_SHANK_VISIBILITY;
                this.SmallDiameter = objTool.TL_SMALL_DIAMETER;
                this.StandardCode = objTool.TL_STANDARD_CODE;
                this.StyleID = objTool.TL_STYLE_ID.HasValue ? (ToolStyleIds?)objTool.TL_STYLE_ID.GetValueOrDefault() : null;
                this.Symbol = objTool.TL_SYMBOL_ID.HasValue ? (ToolInsertSymbols?)objTool.TL_SYMBOL_ID.GetValueOrDefault() : null;
                this.TaperParamDerivedID = objTool.TL_TAPER_PARAM_DERIVED_ID;
                this.Teeth = objTool.TL_TEETH;
                this.Thread = objTool.TL_THREAD;
                this.ThreadStandards = objTool.TL_THREAD_STANDARDS;
                this.ThreadStoredID = objTool.TL_THREAD_STORED_ID.HasValue ? (ThreadStoredIds?)objTool.TL_THREAD_STORED_ID.GetValueOrDefault() : null;
                this.ThroughCoolant = objTool.TL_THROUGH_COOLANT.HasValue ? (ToolThroughCoolant?)objTool.TL_THROUGH_COOLANT.GetValueOrDefault() : null;
                this.TipAngle = objTool.TL_TIP_ANGLE;
                // The category cast is unchecked. A number that ToolTypes does not name still
                // loads. ToolSubType then falls back to Endmill, and ToDBTool writes the same
                // number back.
                this.CategoryID = (ToolTypes)objTool.TL_TOOL_CATEGORY_ID;
                this.Description = TsInterop.HandleDatabaseChar(objTool.TL_TOOL_DESCRIPTION);
                this.GraphicFile = objTool.TL_TOOL_GRAPHIC_FILE;
                this.ID = objTool.TL_TOOL_ID;
                this.LocationID = objTool.TL_TOOL_LOCATION_ID.HasValue ? (ToolLocationIds?)objTool.TL_TOOL_LOCATION_ID.GetValueOrDefault() : null;
                this.SortPriority = objTool.TL_TOOL_SORT_PRIORITY;

                // Each sub-type column is read into its own field whatever the category, so a
                // loaded tool has all four set. A null column counts as 0 and gives Drill. Codes 0
                // to 7 follow the order of the hole list in GetListToolSubTypes, and any other
                // code leaves HoleTypeID null.
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 0)
                {
                    this.HoleTypeID = ToolSubTypes.Drill;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 1)
                {
                    this.HoleTypeID = ToolSubTypes.Ream;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 2)
                {
                    this.HoleTypeID = ToolSubTypes.Tap;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 3)
                {
                    this.HoleTypeID = ToolSubTypes.HoleBore;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 4)
                {
                    this.HoleTypeID = ToolSubTypes.Countersink;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 5)
                {
                    this.HoleTypeID = ToolSubTypes.CentreDrill;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 6)
                {
                    this.HoleTypeID = ToolSubTypes.SpotDrill;
                }
                if (objTool.TL_TOOL_TYPE_HOLE_ID.GetValueOrDefault(0) == 7)
                {
                    this.HoleTypeID = ToolSubTypes.BackBore;
                }

                // Mill codes 0 to 8 follow the mill list in GetListToolSubTypes. A null column
                // reads as 0 and gives Endmill, and any other code leaves MillTypeID null.
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 0)
                {
                    this.MillTypeID = ToolSubTypes.Endmill;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 1)
                {
                    this.MillTypeID = ToolSubTypes.Bullnose;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 2)
                {
                    this.MillTypeID = ToolSubTypes.Ballnose;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 3)
                {
                    this.MillTypeID = ToolSubTypes.SlotDrill;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 4)
                {
                    this.MillTypeID = ToolSubTypes.Taper;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 5)
                {
                    this.MillTypeID = ToolSubTypes.Facemill;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 6)
                {
                    this.MillTypeID = ToolSubTypes.TSlot;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 7)
                {
                    this.MillTypeID = ToolSubTypes.Lollipop;
                }
                if (objTool.TL_TOOL_TYPE_MILL_ID.GetValueOrDefault(0) == 8)
                {
                    this.MillTypeID = ToolSubTypes.Threadmill;
                }

                // Only code 0 is known. A null column also gives Probe, and any other code leaves
                // ProbeTypeID null.
                if (objTool.TL_TOOL_TYPE_PROBE_ID.GetValueOrDefault(0) == 0)
                {
                    this.ProbeTypeID = ToolSubTypes.Probe;
                }

                // Turn codes 0 to 7 follow the turn list in GetListToolSubTypes. A null column
                // gives Turn, and other codes leave TurnTypeID null.
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 0)
                {
                    this.TurnTypeID = ToolSubTypes.Turn;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 1)
                {
                    this.TurnTypeID = ToolSubTypes.TurnBore;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 2)
                {
                    this.TurnTypeID = ToolSubTypes.IntGroove;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 3)
                {
                    this.TurnTypeID = ToolSubTypes.ExtGroove;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 4)
                {
                    this.TurnTypeID = ToolSubTypes.IntParting;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 5)
                {
                    this.TurnTypeID = ToolSubTypes.ExtParting;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 6)
                {
                    this.TurnTypeID = ToolSubTypes.IntThread;
                }
                if (objTool.TL_TOOL_TYPE_TURN_ID.GetValueOrDefault(0) == 7)
                {
                    this.TurnTypeID = ToolSubTypes.ExtThread;
                }

                this.UndercutDistance = objTool.TL_UNDERCUT_DISTANCE;
                this.UnitsID = objTool.TL_UNITS_ID.HasValue ? (UnitID?)objTool.TL_UNITS_ID.GetValueOrDefault() : null;
                this.User1 = objTool.TL_USER1;
                this.User2 = objTool.TL_USER2;
                this.User3 = objTool.TL_USER3;
                this.User4 = objTool.TL_USER4;
                this.Visible = objTool.TL_VISIBILITY;
                this.Width = objTool.TL_WIDTH;
                
                // Null reads as 0 and gives None, and codes 1 to 6 follow GetListToolWiperStyles.
                // A null wiper column therefore does not stay null, so saving writes the value of
                // None where the row had null.
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 0)
                {
                    this.WiperStyleID = ToolWiperStyles.None;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 1)
                {
                    this.WiperStyleID = ToolWiperStyles.AWG;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 2)
                {
                    this.WiperStyleID = ToolWiperStyles.WG;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 3)
                {
                    this.WiperStyleID = ToolWiperStyles.WF;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 4)
                {
                    this.WiperStyleID = ToolWiperStyles.WM;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 5)
                {
                    this.WiperStyleID = ToolWiperStyles.WR;
                }
                if (objTool.TL_WIPER_STYLE_ID.GetValueOrDefault(0) == 6)
                {
                    this.WiperStyleID = ToolWiperStyles.WK;
                }

                // Null reads as 0 and gives Undefined, and codes 1 and 2 follow
                // GetListToolTapTypes. Any other code leaves TapType null.
                if (objTool.TL_TAP_TYPE.GetValueOrDefault(0) == 0)
                {
                    this.TapType = ToolTapTypes.Undefined;
                }
                if (objTool.TL_TAP_TYPE.GetValueOrDefault(0) == 1)
                {
                    this.TapType = ToolTapTypes.Rigid;
                }
                if (objTool.TL_TAP_TYPE.GetValueOrDefault(0) == 2)
                {
                    this.TapType = ToolTapTypes.Floating;
                }

                // Null reads as 0 and gives Backbore, so every loaded tool has an insert geometry
                // type even when it is not a back-bore tool. Other codes leave it null.
                if (objTool.TL_INSERT_GEOMETRY_TYPE.GetValueOrDefault(0) == 0)
                {
                    this.InsertGeometryType = ToolBackBoreInsertTypes.Backbore;
                }
                if (objTool.TL_INSERT_GEOMETRY_TYPE.GetValueOrDefault(0) == 1)
                {
                    this.InsertGeometryType = ToolBackBoreInsertTypes.Backfacing;
                }

                // Mountings are built here from the row's own collection, so the Mountings getter
                // does not load them again for tools read from the database. A row with no
                // mountings gets an empty array, not null.
                List<Mounting> mountings = new List<Mounting>();

                foreach (TS_MOUNTING collMounting in objTool.TS_MOUNTING)
                {
                    mountings.Add(new Mounting(collMounting, null));
                }

                _Mountings = mountings.ToArray();

                // The insert is looked up only when a context is supplied. Without one, _Insert
                // stays null and the Insert getter loads it on first read.
                if (cn != null)
                {
                    // Descriptions are compared without regard to case, through ToLower on both
                    // sides. When several rows match, the first one returned wins. When none
                    // matches, the Insert constructor receives null.
                    _Insert = new Inserts.Insert(cn.TS_INSERT.Where(i => i.INS_INSERT_DESCRIPTION.ToLower() == this.InsertDescription.ToLower()).FirstOrDefault(), cn);
                }
            }
        }

        /// <summary>
        /// Converts the properties of the tool to a Midania <c>TS_TOOL</c> entity type.
        /// </summary>
        /// <param name="objTool">The entity bound object to copy the tool's properties to.</param>
        public void ToDBTool(ref TS_TOOL objTool)
        {
            // A null target is ignored and nothing is written. The ref is never reassigned; only
            // members of the passed entity change.
            if (objTool != null)
            {
                objTool.TL_ANGLE = this.Angle;
                objTool.TL_ANGLE_STORED_ID = this.AngleStoredID;
                objTool.TL_BACK_BORING_RETRACTABLE_INSERT = this.BackBoringRetractableInsert;
                objTool.TL_CENTRE_CUTTING = this.CentreCutting;
                objTool.TL_CLEARANCE_ANGLE = this.ClearanceAngle;
                objTool.TL_CORNER_RADIUS = this.CornerRadius;
                objTool.TL_DEPTH_OF_THREAD = this.DepthOfThread;
                objTool.TL_DIAMETER = this.Diameter;
                objTool.TL_EDGE_ANGLE = this.EdgeAngle;
                objTool.TL_END_CLEARANCE_ANGLE = this.EndClearanceAngle;
                objTool.TL_FLUTE_LENGTH = this.FluteLength;
                // Enum values are written back as their numeric value and null stays null,
                // mirroring the casts in the row constructor.
                objTool.TL_HAND_OF_THREAD_ID = this.ThreadHandID.HasValue ? (short?)this.ThreadHandID.GetValueOrDefault() : null;
                objTool.TL_HAND_OF_TOOL_ID = this.HandOfToolID.HasValue ? (short?)this.HandOfToolID.GetValueOrDefault() : null;
                objTool.TL_INCLUDED_ANGLE = this.IncludedAngle;
                // String members are written through their getters, so null or whitespace-only
                // text is stored as an empty string.
                objTool.TL_INSERT_DESC = this.InsertDescription;
                objTool.TL_INSERT_GEOMETRY_TYPE = this.InsertGeometryType.HasValue ? (short?)this.InsertGeometryType.GetValueOrDefault() : null;
                objTool.TL_INSERT_SIZE = this.InsertSize;
                objTool.TL_INSERT_SIZE_STORED_ID = this.InsertSizeStoredID.HasValue ? (short?)this.InsertSizeStoredID.GetValueOrDefault() : null;
                objTool.TL_INSERT_THICKNESS = this.InsertThickness;
                objTool.TL_MACHINE = this.Machine;
                objTool.TL_MAX_PLUNGE_DEPTH = this.MaxPlungeDepth;
                objTool.TL_MIN_HOLE_DIAMETER = this.MinHoleDiameter;
                objTool.TL_NUMBER_OF_THREAD_TEETH = this.NumberOfThreadTeeth;
                objTool.TL_PRC_FEED_NON_WIPER = this.PRCFeedNonWiper;
                objTool.TL_RAKE_ANGLE = this.RakeAngle;
                objTool.TL_INCLINATION_ANGLE = this.InclinationAngle;
                objTool.TL_RAMP_ANGLE = this.RampAngle;
                objTool.TL_REACH = this.Reach;
                objTool.TL_SHANK_DEPTH = this.ShankDepth;
                objTool.TL_SHANK_F_PARAM = this.ShankFParam;
                objTool.TL_SHANK_INSERT_OFFSET = this.ShankInsertOffset;
                objTool.TL_SHANK_LENGTH = this.ShankLength;
                objTool.TL_SHANK_WIDTH = this.ShankWidth;
                objTool.TL_SHANK_VISIBILITY = this.ShankVisible;
                objTool.TL_SMALL_DIAMETER = this.SmallDiameter;
                objTool.TL_STANDARD_CODE = this.StandardCode;
                objTool.TL_STYLE_ID = this.StyleID.HasValue ? (short?)this.StyleID.GetValueOrDefault() : null;
                objTool.TL_SYMBOL_ID = this.Symbol.HasValue ? (short?)this.Symbol.GetValueOrDefault() : null;
                objTool.TL_TAP_TYPE = this.TapType.HasValue ? (short?)this.TapType.GetValueOrDefault() : null;
                objTool.TL_TAPER_PARAM_DERIVED_ID = this.TaperParamDerivedID;
                objTool.TL_TEETH = this.Teeth;
                objTool.TL_THREAD = this.Thread;
                objTool.TL_THREAD_STANDARDS = this.ThreadStandards;
                objTool.TL_THREAD_STORED_ID = this.ThreadStoredID.HasValue ? (short?)this.ThreadStoredID.GetValueOrDefault() : null;
                objTool.TL_THROUGH_COOLANT = this.ThroughCoolant.HasValue ? (short?)this.ThroughCoolant.GetValueOrDefault() : null;
                objTool.TL_TIP_ANGLE = this.TipAngle;
                // The category is always written because it has no null state.
                objTool.TL_TOOL_CATEGORY_ID = (short)this.CategoryID;
                objTool.TL_TOOL_DESCRIPTION = this.Description;
                objTool.TL_TOOL_GRAPHIC_FILE = this.GraphicFile;
                objTool.TL_TOOL_LOCATION_ID = this.LocationID.HasValue ? (short?)this.LocationID.GetValueOrDefault() : null;
                objTool.TL_TOOL_SORT_PRIORITY = this.SortPriority;
                // These four use .Value, so each sub-type must be non-null whatever the category;
                // a null one throws InvalidOperationException here. Tools read through the row
                // constructor meet this rule for every code it maps.
                objTool.TL_TOOL_TYPE_HOLE_ID = (short)this.HoleTypeID.Value;
                objTool.TL_TOOL_TYPE_MILL_ID = (short)this.MillTypeID.Value;
                objTool.TL_TOOL_TYPE_PROBE_ID = (short)this.ProbeTypeID.Value;
                objTool.TL_TOOL_TYPE_TURN_ID = (short)this.TurnTypeID.Value;
                objTool.TL_UNDERCUT_DISTANCE = this.UndercutDistance;
                objTool.TL_UNITS_ID = this.UnitsID.HasValue ? (short?)this.UnitsID.GetValueOrDefault() : null;
                objTool.TL_USER1 = User1;
                objTool.TL_USER2 = User2;
                objTool.TL_USER3 = User3;
                objTool.TL_USER4 = User4;
                objTool.TL_VISIBILITY = this.Visible;
                objTool.TL_WIDTH = this.Width;
                objTool.TL_WIPER_STYLE_ID = this.WiperStyleID.HasValue ? (short?)this.WiperStyleID.GetValueOrDefault() : null;
            }
        }

        /// <summary>
        /// Obtains the entire collection of tools from the current Midania database connection.
        /// </summary>
        /// <returns>An array of tools. Returns an empty array if there is no Midania database connection.</returns>
        public static Tool[] GetTools()
        {
            // Without a Midania connection the result is an empty array, never null.
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return new Tool[0];
            }

            List<Tool> tools = new List<Tool>();

            // Passing cn makes each Tool run its own TS_INSERT query, so loading costs one extra
            // query per tool.
            foreach (TS_TOOL objTools in cn.TS_TOOL)
            {
                tools.Add(new Tool(objTools, cn));
            }

            return tools.ToArray();
        }

        /// <summary>
        /// Returns the tool that matches the mounting ToolID from the current Midania database connection context.
        /// </summary>
        /// <param name="mounting">The mounting to obtain the ToolID and relative parent tool from.</param>
        /// <returns>The tool object that matches the given mounting's ToolID. Returns null if the mounting does not have a database entity.</returns>
        public static Tool GetTool(Mounting mounting)
        {
            // Returns null both when no connection can be made and when no row has the mounting's
            // ToolID.
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return null;
            }

            // The whole table is enumerated and compared in memory, and the first matching row
            // wins. The tool is built without a context, so its insert is left for the Insert
            // getter to load.
            foreach (TS_TOOL objTools in cn.TS_TOOL)
            {
                if (objTools.TL_TOOL_ID == mounting.ToolID)
                {
                    return new Tool(objTools);
                }
            }

            return null;
        }

        /// <summary>Backing value for Insert</summary>
        [DataMember]
        private MidaTra.Inserts.Insert _Insert;

        /// <summary>Backing value for Mountings</summary>
        [DataMember]
        private Mounting[] _Mountings;

        /// <summary>
        /// Gets or sets the tool's database ID.
        /// </summary>
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Every setter raises PropertyChanged even when the value is unchanged, so
                // bindings refresh on each assignment.
                _ID = value;
                RaisePropertyChanged("ID");
            }
        }

        /// <summary>
        /// Gets or sets the tool's description
        /// </summary>
        public string Description
        {
            get
            {
                // The field keeps whatever was assigned, but reads turn null or whitespace-only
                // text into an empty string. The other string properties follow the same rule.
                return string.IsNullOrWhiteSpace(_Description) ? "" : _Description;
            }
            set
            {
                _Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the insert text reference for this tool.
        /// </summary>
        public string InsertDescription
        {
            get
            {
                // The row constructor matches inserts against this text without regard to case, so
                // changing it changes which insert a reloaded tool gets.
                return string.IsNullOrWhiteSpace(_InsertDescription) ? "" : _InsertDescription;
            }
            set
            {
                _InsertDescription = value;
                RaisePropertyChanged("InsertDescription");
            }
        }

        /// <summary>
        /// Gets or sets the category type ID of the tool.
        /// </summary>
        public ToolTypes CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                _CategoryID = value;
                RaisePropertyChanged("CategoryID");
            }
        }

        /// <summary>
        /// The sub type of a mill tool. This should only be a valid value when <see cref="CategoryID"/> is <see cref="ToolTypes.Mill"/>. 
        /// If <c>meaningful</c> data is chosen, <c>MillTypeID</c> will assigned <c>ToolSubTypes.Endmill</c> to be stored in the database.
        /// </summary>
        public ToolSubTypes? MillTypeID
        {
            get
            {
                return _MillTypeID;
            }
            set
            {
                _MillTypeID = value;
                RaisePropertyChanged("MillTypeID");
            }
        }

        /// <summary>
        /// The sub type of a turn tool. This should only be a valid value when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>. 
        /// If <c>meaningful</c> data is chosen, <c>TurnTypeID</c> will assigned <c>ToolSubTypes.Turn</c> to be stored in the database.
        /// </summary>
        public ToolSubTypes? TurnTypeID
        {
            get
            {
                return _TurnTypeID;
            }
            set
            {
                _TurnTypeID = value;
                RaisePropertyChanged("TurnTypeID");
            }
        }

        /// <summary>
        /// The sub type of a hole tool. This should only be a valid value when <see cref="CategoryID"/> is <see cref="ToolTypes.Hole"/>. 
        /// If <c>meaningful</c> data is chosen, <c>HoleTypeID</c> will assigned <c>ToolSubTypes.Drill</c> to be stored in the database.
        /// </summary>
        public ToolSubTypes? HoleTypeID
        {
            get
            {
                return _HoleTypeID;
            }
            set
            {
                _HoleTypeID = value;
                RaisePropertyChanged("HoleTypeID");
            }
        }

        /// <summary>
        /// Gets or sets the standard the tool conforms to, e.g.: ANSI or NMT.
        /// </summary>
        public string StandardCode
        {
            get
            {
                return string.IsNullOrWhiteSpace(_StandardCode) ? "" : _StandardCode;
            }
            set
            {
                _StandardCode = value;
                RaisePropertyChanged("StandardCode");
            }
        }

        /// <summary>
        /// Gets or sets the number of teeth for the tool, e.g.: a Drill or EndMill.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public short? Teeth
        {
            get
            {
                return _Teeth;
            }
            set
            {
                _Teeth = value;
                RaisePropertyChanged("Teeth");
            }
        }

        public UnitID? UnitsID
        {
            get
            {
                return _UnitsID;
            }
            set
            {
                _UnitsID = value;
                RaisePropertyChanged("UnitsID");
            }
        }

        public ToolHand? HandOfToolID
        {
            get
            {
                return _HandOfToolID;
            }
            set
            {
                _HandOfToolID = value;
                RaisePropertyChanged("HandOfToolID");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="HandOfToolID"/> property.
        /// </summary>
        public string HandOfToolUI
        {
            get
            {
                string ret = "";
                // The list items are anonymous types handed out as object, so Value and Display
                // are reached through reflection. All entries share one anonymous type, which is
                // why the PropertyInfo taken from items[0] works for every item.
                List<object> items = new List<object>(GetListToolHands(true));

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                // Each Value is boxed as ToolHand and compared with the boxed HandOfToolID. A null
                // hand matches nothing, and the result is then null, not an empty string.
                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.HandOfToolID)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the tool's overall diameter or equivalent measurement for most tool geometry, 
        /// e.g: [TurnBore: <see cref="Diameter"/> => X-Axis direction and <see cref="Reach"/> => Z-Axis direction]
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? Diameter
        {
            get
            {
                return this._Diameter;
            }
            set
            {
                this._Diameter = value;
                RaisePropertyChanged("Diameter");
            }
        }

        /// <summary>
        /// Gets or sets the tool's "small diameter". Used by tools with conical geometry, 
        /// e.g: Taper Endmill - this value would be the cone's smallest diameter and
        /// <see cref="Diameter"/> would be the large diameter.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? SmallDiameter
        {
            get
            {
                return this._SmallDiameter;
            }
            set
            {
                this._SmallDiameter = value;
                RaisePropertyChanged("SmallDiameter");
            }
        }

        /// <summary>
        /// Gets or sets the taper parameter derived database ID. 
        /// Tells the mounting how to interpret <see cref="Diameter"/> and <see cref="Reach"/>.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public short? TaperParamDerivedID
        {
            get
            {
                return this._TaperParamDerivedID;
            }
            set
            {
                this._TaperParamDerivedID = value;
                RaisePropertyChanged("TaperParamDerivedID");
            }
        }

        /// <summary>
        /// Gets or sets the tool's corner radius.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? CornerRadius
        {
            get
            {
                return this._CornerRadius;
            }
            set
            {
                this._CornerRadius = value;
                RaisePropertyChanged("CornerRadius");
            }
        }

        /// <summary>
        /// Gets or sets the tool's flute length.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? FluteLength
        {
            get
            {
                return this._FluteLength;
            }
            set
            {
                this._FluteLength = value;
                RaisePropertyChanged("FluteLength");
            }
        }

        /// <summary>
        /// Gets or sets the tool's thread pitch or TPI. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Hole"/> or <see cref="ToolTypes.Turn"/> and 
        /// <see cref="ThreadStoredID"/> is <see cref="ThreadStoredIds.Pitch"/> or <see cref="ThreadStoredIds.TPI"/>, respectively.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? Thread
        {
            get
            {
                return this._Thread;
            }
            set
            {
                this._Thread = value;
                RaisePropertyChanged("Thread");
            }
        }

        /// <summary>
        /// Gets or sets the tool's thread TPI. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Hole"/> or <see cref="ToolTypes.Turn"/> and 
        /// <see cref="ThreadStoredID"/> is <see cref="ThreadStoredIds.Pitch"/> or <see cref="ThreadStoredIds.TPI"/>, respectively.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? ThreadTPI
        {
            get
            {
                return this._ThreadTPI;
            }
            set
            {
                this._ThreadTPI = value;
                RaisePropertyChanged("ThreadTPI");
            }
        }

        /// <summary>
        /// Gets or sets the tool's thread pitch. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Hole"/> or <see cref="ToolTypes.Turn"/> and 
        /// <see cref="ThreadStoredID"/> is <see cref="ThreadStoredIds.Pitch"/> or <see cref="ThreadStoredIds.TPI"/>, respectively.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? ThreadPitch
        {
            get
            {
                return this._ThreadPitch;
            }
            set
            {
                this._ThreadPitch = value;
                RaisePropertyChanged("ThreadPitch");
            }
        }

        /// <summary>
        /// Says whether Thread holds a TPI or a pitch. Filter compares Thread against the Pitch or
        /// TPI range only for the kind named here.
        /// </summary>
        public ThreadStoredIds? ThreadStoredID
        {
            get
            {
                return this._ThreadStoredID;
            }
            set
            {
                this._ThreadStoredID = value;
                RaisePropertyChanged("ThreadStoredID");
            }
        }

        /// <summary>
        /// Gets or sets the tool's thread hand of cut.
        /// </summary>
        public ToolHand? ThreadHandID
        {
            get
            {
                return this._ThreadHandID;
            }
            set
            {
                this._ThreadHandID = value;
                RaisePropertyChanged("ThreadHandID");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="ThreadHandID"/> property.
        /// </summary>
        public string ThreadHandUI
        {
            get
            {
                string ret = "";
                List<object> items = new List<object>(GetListToolHands(true));

                // Same lookup as HandOfToolUI, but against ThreadHandID. The Neutral item is
                // included so that a neutral thread hand has a label.
                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.ThreadHandID)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();
                
                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the tool's drill tip angle. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Hole"/> and <see cref="HoleTypeID"/> is <see cref="ToolSubTypes.Drill"/> or <see cref="ToolSubTypes.CentreDrill"/>.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? TipAngle
        {
            get
            {
                return this._TipAngle;
            }
            set
            {
                this._TipAngle = value;
                RaisePropertyChanged("TipAngle");
            }
        }

        /// <summary>Indexable insert's general shape type. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        public ToolInsertSymbols? Symbol
        {
            get
            {
                return this._Symbol;
            }
            set
            {
                this._Symbol = value;
                RaisePropertyChanged("Symbol");
            }
        }

        /// <summary>Indexable insert's user-interface-formatted representation of the <see cref="Symbol"/> property.</summary>
        /// <remarks>Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</remarks>
        public string SymbolUI
        {
            get
            {
                string ret = "";
                // The None item is included, so a Symbol of None shows its label. A null Symbol
                // yields null.
                List<object> items = new List<object>(GetListToolInsertSymbols(true));

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.Symbol)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>Indexable insert's included angle property. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        [ConsiderAsNullValue(0)]
        public double? IncludedAngle
        {
            get
            {
                return this._IncludedAngle;
            }
            set
            {
                this._IncludedAngle = value;
                RaisePropertyChanged("IncludedAngle");
            }
        }

        /// <summary>Indexable insert's calculated side or end angle. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        [ConsiderAsNullValue(0)]
        public double? Angle
        {
            get
            {
                return this._Angle;
            }
            set
            {
                this._Angle = value;
                RaisePropertyChanged("Angle");
            }
        }
        
        /// <summary>Indexable insert's angle storage reference, e.g.: Side or End. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        [ConsiderAsNullValue(0)]
        public short? AngleStoredID
        {
            get
            {
                return this._AngleStoredID;
            }
            set
            {
                this._AngleStoredID = value;
                RaisePropertyChanged("AngleStoredID");
            }
        }

        /// <summary>Clearance angle between the Workpiece surface and the Tool's flank/tailing edge.</summary>
        [ConsiderAsNullValue(0)]
        public double? ClearanceAngle
        {
            get
            {
                return this._ClearanceAngle;
            }
            set
            {
                this._ClearanceAngle = value;
                RaisePropertyChanged("ClearanceAngle");
            }
        }

        /// <summary>The indexable insert size of the tool. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        [ConsiderAsNullValue(0)]
        public double? InsertSize
        {
            get
            {
                return this._InsertSize;
            }
            set
            {
                this._InsertSize = value;
                RaisePropertyChanged("InsertSize");
            }
        }

        /// <summary>The insert size lookup reference ID. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        public InsertSizeStoredIds? InsertSizeStoredID
        {
            get
            {
                return this._InsertSizeStoredID;
            }
            set
            {
                this._InsertSizeStoredID = value;
                RaisePropertyChanged("InsertSizeStoredID");
            }
        }

        /// <summary>Gets or sets the turn style ID. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        public ToolStyleIds? StyleID
        {
            get
            {
                return this._StyleID;
            }
            set
            {
                this._StyleID = value;
                RaisePropertyChanged("StyleID");
            }
        }

        /// <summary>
        /// Gets or sets the tool's width, e.g.:
        /// 
        /// <list type="bullet">
        /// <item><term>Small Hole-Bore</term>              <description><see cref="Width"/> is unused                      </description></item>
        /// <item><term>Large Hole-Bore</term>              <description><see cref="Width"/> is unused                      </description></item>
        /// <item><term>Internal Turn Tool Holder</term>    <description><see cref="Width"/> is bar diameter                 </description></item>
        /// <item><term>External Turn Tool Holder</term>    <description><see cref="Width"/> is toolholder width             </description></item>
        /// <item><term>Internal Parting/Groove Tool</term> <description><see cref="Width"/> is groove width                 </description></item>
        /// <item><term>External Parting/Groove Tool</term> <description><see cref="Width"/> is groove width                 </description></item>
        /// <item><term>Internal Thread Tool</term>         <description><see cref="Width"/> is tool width                   </description></item>
        /// <item><term>External Thread Tool</term>         <description><see cref="Width"/> is tool width                   </description></item>
        /// <item><term>Test Indicator Tool</term>          <description><see cref="Width"/> is unused                      </description></item>
        /// <item><term>Taper Endmill</term>                <description><see cref="Width"/> is unused                      </description></item>
        /// <item><term>Dovetail Cutter</term>              <description><see cref="Width"/> is unused                      </description></item>
        /// <item><term>Fly Cutter</term>                   <description><see cref="Width"/> is unused                      </description></item>
        /// </list>
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                this._Width = value;
                RaisePropertyChanged("Width");
            }
        }

        /// <summary>Gets or sets the tool's reach, e.g.: <see cref="Reach"/> is the extents limit for the tool's X-axis travel.</summary>
        [ConsiderAsNullValue(0)]
        public double? Reach
        {
            get
            {
                return this._Reach;
            }
            set
            {
                this._Reach = value;
                RaisePropertyChanged("Reach");
            }
        }

        /// <summary>Gets or sets the tool's edge angle. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.</summary>
        [ConsiderAsNullValue(0)]
        public double? EdgeAngle
        {
            get
            {
                return this._EdgeAngle;
            }
            set
            {
                this._EdgeAngle = value;
                RaisePropertyChanged("EdgeAngle");
            }
        }

        /// <summary>Gets or sets the tool's shank length. Used when <see cref="ShankVisible"/> is <c>true</c>.</summary>
        /// <remarks>The turn tool's tip offset distance from the shank's edge is determined by this parameter</remarks>
        [ConsiderAsNullValue(0)]
        public double? ShankLength
        {
            get
            {
                return this._ShankLength;
            }
            set
            {
                this._ShankLength = value;
                RaisePropertyChanged("ShankLength");
            }
        }


        /// <summary>Gets or sets the tool's shank width. Used when <see cref="ShankVisible"/> is <c>true</c>.</summary>
        [ConsiderAsNullValue(0)]
        public double? ShankWidth
        {
            get
            {
                return this._ShankWidth;
            }
            set
            {
                this._ShankWidth = value;
                RaisePropertyChanged("ShankWidth");
            }
        }

        /// <summary>Gets or sets the tool's shank height. Used when <see cref="ShankVisible"/> is <c>true</c>.</summary>
        /// <remarks>TLShankDepth NUMERIC,</remarks>
        [ConsiderAsNullValue(0)]
        public double? ShankDepth
        {
            get
            {
                return this._ShankDepth;
            }
            set
            {
                this._ShankDepth = value;
                RaisePropertyChanged("ShankDepth");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the tool's shank is visible.
        /// </summary>
        /// <remarks>TLShankVisibility BIT NOT NULL CONSTRAINT DF_TS_TOOL_TLShankVisibility DEFAULT (1),</remarks>
        public bool ShankVisible
        {
            get
            {
                return this._ShankVisible;
            }
            set
            {
                this._ShankVisible = value;
                RaisePropertyChanged("ShankVisible");
            }
        }

        /// <summary>Gets or sets a value indicating if the tool speed/feed/coolant data is available.</summary>
        public bool Visible
        {
            get
            {
                return this._Visible;
            }
            set
            {
                this._Visible = value;
                RaisePropertyChanged("Visible");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="Visible"/> property.
        /// </summary>
        public string VisibleUI
        {
            get
            {
                string ret = "";
                // Must be called without the Any item. That item's Value is a string, which makes
                // it a different anonymous type, and the PropertyInfo from items[0] would then not
                // fit the other entries.
                List<object> items = new List<object>(GetListToolVisibility());

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.Visible)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        public ToolLocationIds? LocationID
        {
            get
            {
                return this._LocationID;
            }
            set
            {
                this._LocationID = value;
                RaisePropertyChanged("LocationID");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="LocationID"/> property.
        /// </summary>
        public string LocationUI
        {
            get
            {
                string ret = "";
                // The assignment list has no empty item, so a null LocationID yields null.
                List<object> items = new List<object>(GetListToolAssignments());

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.LocationID)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the tool's shown machine centerline.
        /// </summary>
        public string Machine
        {
            get
            {
                return string.IsNullOrWhiteSpace(_Machine) ? "" : _Machine;
            }
            set
            {
                this._Machine = value;
                RaisePropertyChanged("Machine");
            }
        }

        /// <summary>
        /// Gets or sets the tool's indexable insert thickness.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? InsertThickness
        {
            get
            {
                return this._InsertThickness;
            }
            set
            {
                this._InsertThickness = value;
                RaisePropertyChanged("InsertThickness");
            }
        }

        /// <summary>
        /// Gets or sets the database ID of the last tool drawing used.
        /// </summary>
        public string GraphicFile
        {
            get
            {
                return string.IsNullOrWhiteSpace(this._GraphicFile) ? "" : this._GraphicFile;
            }
            set
            {
                this._GraphicFile = value;
                RaisePropertyChanged("GraphicFile");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the tool is center cutting. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Mill"/>.
        /// </summary>
        public bool CentreCutting
        {
            get
            {
                return this._CentreCutting;
            }
            set
            {
                this._CentreCutting = value;
                RaisePropertyChanged("CentreCutting");
            }
        }
        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="CentreCutting"/> property.
        /// </summary>
        public string CentreCuttingUI
        {
            get
            {
                string ret = "";
                // Must be called without the All item. Its string Value makes it a different
                // anonymous type from the true and false entries.
                List<object> items = new List<object>(GetListToolCentreCutting());
                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.CentreCutting)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the tool's maximum plunge depth.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? MaxPlungeDepth
        {
            get
            {
                return _MaxPlungeDepth;
            }
            set
            {
                _MaxPlungeDepth = value;
                RaisePropertyChanged("MaxPlungeDepth");
            }
        }

        /// <summary>
        /// Gets or sets the tool's ramp angle. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Mill"/>.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? RampAngle
        {
            get
            {
                return _RampAngle;
            }
            set
            {
                _RampAngle = value;
                RaisePropertyChanged("RampAngle");
            }
        }

        /// <summary>
        /// Gets or sets the tool's sorting order priority number.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public short? SortPriority
        {
            get
            {
                return _SortPriority;
            }
            set
            {
                _SortPriority = value;
                RaisePropertyChanged("SortPriority");
            }
        }

        public ToolThroughCoolant? ThroughCoolant
        {
            get
            {
                return _ThroughCoolant;
            }
            set
            {
                _ThroughCoolant = value;
                RaisePropertyChanged("ThroughCoolant");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="ThroughCoolant"/> property.
        /// </summary>
        public string ThroughCoolantUI
        {
            get
            {
                string ret = "";
                // A null ThroughCoolant matches none of the three items and yields null.
                List<object> items = new List<object>(GetListToolThroughCoolant());

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.ThroughCoolant)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the tool's first empty user data slot.
        /// </summary>
        public string User1
        {
            get
            {
                return string.IsNullOrWhiteSpace(_User1) ? "" : _User1;
            }
            set
            {
                this._User1 = value;
                RaisePropertyChanged("User1");
            }
        }

        /// <summary>
        /// Gets or sets the tool's second empty user data slot.
        /// </summary>
        public string User2
        {
            get
            {
                return string.IsNullOrWhiteSpace(_User2) ? "" : _User2;
            }
            set
            {
                this._User2 = value;
                RaisePropertyChanged("User2");
            }
        }

        /// <summary>
        /// Gets or sets the tool's third empty user data slot.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? User3
        {
            get
            {
                return this._User3;
            }
            set
            {
                this._User3 = value;
                RaisePropertyChanged("User3");
            }
        }

        /// <summary>
        /// Gets or sets the tool's fourth empty user data slot.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? User4
        {
            get
            {
                return this._User4;
            }
            set
            {
                this._User4 = value;
                RaisePropertyChanged("User4");
            }
        }

        /// <summary>
        /// Gets or sets the tool's undercut distance. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? UndercutDistance
        {
            get
            {
                return this._UndercutDistance;
            }
            set
            {
                this._UndercutDistance = value;
                RaisePropertyChanged("UndercutDistance");
            }
        }

        /// <summary>
        /// Gets or sets the tool's end clearance angle. Used when <see cref="CategoryID"/> is <see cref="ToolTypes.Turn"/>.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? EndClearanceAngle
        {
            get
            {
                return this._EndClearanceAngle;
            }
            set
            {
                this._EndClearanceAngle = value;
                RaisePropertyChanged("EndClearanceAngle");
            }
        }

        /// <summary>
        /// Gets or sets the example feed rate to be used when the tool is in Peel Turning wiper mode.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public short? PRCFeedNonWiper
        {
            get
            {
                return this._PRCFeedNonWiper;
            }
            set
            {
                this._PRCFeedNonWiper = value;
                RaisePropertyChanged("PRCFeedNonWiper");
            }
        }

        /// <summary>
        /// Gets or sets the type of wiper blade on the turned end of the insert.
        /// </summary>
        public ToolWiperStyles? WiperStyleID
        {
            get
            {
                return this._WiperStyleID;
            }
            set
            {
                this._WiperStyleID = value;
                RaisePropertyChanged("WiperStyleID");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="WiperStyleID"/> property.
        /// </summary>
        public string WiperStyleUI
        {
            get
            {
                string ret = "";
                // Called with the None item so that a wiper style of None shows a label.
                List<object> items = new List<object>(GetListToolWiperStyles(true));

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.WiperStyleID)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets type of insert, a Backbore or Backfacing insert.
        /// </summary>
        public ToolBackBoreInsertTypes? InsertGeometryType
        {
            get
            {
                return this._InsertGeometryType;
            }
            set
            {
                this._InsertGeometryType = value;
                RaisePropertyChanged("InsertGeometryType");
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating if the insert is retractable
        /// </summary>
        public bool? BackBoringRetractableInsert
        {
            get
            {
                return this._BackBoringRetractableInsert;
            }
            set
            {
                this._BackBoringRetractableInsert = value;
                RaisePropertyChanged("BackBoringRetractableInsert");
            }
        }

        /// <summary>
        /// Gets or sets the distance from the nose to the shank's centerline.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? MinHoleDiameter
        {
            get
            {
                return this._MinHoleDiameter;
            }
            set
            {
                this._MinHoleDiameter = value;
                RaisePropertyChanged("MinHoleDiameter");
            }
        }

        /// <summary>
        /// Gets or sets the distance from the insert to the shank's edge.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? ShankInsertOffset
        {
            get
            {
                return _ShankInsertOffset;
            }
            set
            {
                _ShankInsertOffset = value;
                RaisePropertyChanged("ShankInsertOffset");
            }
        }

        public ToolSubTypes? ProbeTypeID
        {
            get
            {
                return this._ProbeTypeID;
            }
            set
            {
                this._ProbeTypeID = value;
                RaisePropertyChanged("ProbeTypeID");
            }
        }

        /// <summary>
        /// Gets or sets the shank F parameter.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? ShankFParam
        {
            get
            {
                return this._ShankFParam;
            }
            set
            {
                this._ShankFParam = value;
                RaisePropertyChanged("ShankFParam");
            }
        }

        /// <summary>
        /// Gets or sets the thread's depth.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? DepthOfThread
        {
            get
            {
                return this._DepthOfThread;
            }
            set
            {
                this._DepthOfThread = value;
                RaisePropertyChanged("DepthOfThread");
            }
        }

        /// <summary>
        /// Gets or sets the number of thread-cutting teeth present on the thread tool insert.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public int? NumberOfThreadTeeth
        {
            get
            {
                return this._NumberOfThreadTeeth;
            }
            set
            {
                this._NumberOfThreadTeeth = value;
                RaisePropertyChanged("NumberOfThreadTeeth");
            }
        }

        /// <summary>
        /// Gets or sets the standards by which the thread pitch is defined.
        /// </summary>
        public string ThreadStandards
        {
            get
            {
                return string.IsNullOrWhiteSpace(_ThreadStandards) ? "" : _ThreadStandards;
            }
            set
            {
                this._ThreadStandards = value;
                RaisePropertyChanged("ThreadStandards");
            }
        }

        /// <summary>
        /// Gets or sets the type of tapping tool: A rigid or floating collet.
        /// </summary>
        public ToolTapTypes? TapType
        {
            get
            {
                return this._TapType;
            }
            set
            {
                this._TapType = value;
                RaisePropertyChanged("TapType");
            }
        }

        /// <summary>
        /// Gets the user-interface-formatted representation of the <see cref="TapType"/> property.
        /// </summary>
        public string TapTypeUI
        {
            get
            {
                string ret = "";
                // A null TapType yields null. Tools read from the database always have a value,
                // because a null column reads as Undefined.
                List<object> items = new List<object>(GetListToolTapTypes());

                PropertyInfo piValue = items[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");

                ret = (string)items.Where(item => piValue.GetValue(item, null).Equals(this.TapType)).Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();

                return ret;
            }
        }


        /// <summary>
        /// Gets or sets the rake angle in degrees.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? RakeAngle
        {
            get
            {
                return _RakeAngle;
            }
            set
            {
                _RakeAngle = value;
                RaisePropertyChanged("RakeAngle");
            }
        }

        /// <summary>
        /// Gets or sets the inclination angle in degrees.
        /// </summary>
        [ConsiderAsNullValue(0)]
        public double? InclinationAngle
        {
            get
            {
                return _InclinationAngle;
            }
            set
            {
                _InclinationAngle = value;
                RaisePropertyChanged("InclinationAngle");
            }
        }

        /// <summary>
        /// Gets or sets the calculated f distance to use for mounting insert position set up.
        /// </summary>
        public double FDistance
        {
            get
            {
                // Stored or directly derived data is tried first. A result within MathTolerance of
                // zero counts as missing, and the value is then computed from the tip geometry, so
                // a ShankFParam stored as 0 is also recomputed. For example, a Turn tool with no
                // ShankFParam gets 0 from GetFDistanceFromData and so always goes through
                // CalculateFDistance_Turn.
                double ret = GetFDistanceFromData();
                if (Math.Abs(ret) < MathTolerance)
                {
                    ret = CalculateFDistance();
                }
                return ret;
            }
            set
            {
                _FDistance = value;
            }
        }

        /// <summary>
        /// Gets or sets the correct sub type setting by fetching data from the correct raw view binding.
        /// </summary>
        public ToolSubTypes ToolSubType
        {
            get
            {
                // A null sub-type falls back to Endmill in every category. A hole, turn or probe
                // tool without a sub-type therefore reports Endmill, and so does any unnamed
                // category.
                switch (this.CategoryID)
                {
                    default: // Unknown category, fall back to Endmill
                        return ToolSubTypes.Endmill;
                    case ToolTypes.Hole:
                        return this.HoleTypeID ?? ToolSubTypes.Endmill;
                    case ToolTypes.Mill:
                        return this.MillTypeID ?? ToolSubTypes.Endmill;
                    case ToolTypes.Turn:
                        return this.TurnTypeID ?? ToolSubTypes.Endmill;
                    case ToolTypes.Probe:
                        return this.ProbeTypeID ?? ToolSubTypes.Endmill;
                }
            }
            set
            {
                // For a category without a sub-type field the value is dropped. Set CategoryID
                // before ToolSubType.
                switch (this.CategoryID)
                {
                    default:
                        return;
                    case ToolTypes.Hole:
                        this.HoleTypeID = value;
                        break;
                    case ToolTypes.Mill:
                        this.MillTypeID = value;
                        break;
                    case ToolTypes.Turn:
                        this.TurnTypeID = value;
                        break;
                    case ToolTypes.Probe:
                        this.ProbeTypeID = value;
                        break;
                }
            }
        }

        /// <summary>Gets or sets the computed inscribed circle size of this tool's indexable insert.</summary>
        [ConsiderAsNullValue(0)]
        public double InscribedCircle
        {
            get
            {
                // InsertSize is used as is unless it is stored as an edge length, in which case it
                // is scaled to an inscribed circle. A null InsertSize gives 0.
                double ret = this.InsertSize.GetValueOrDefault(0);

                if ((this.InsertSizeStoredID.HasValue && this.InsertSizeStoredID == InsertSizeStoredIds.EdgeLength))
                {
                    ret *= EdgeLengthToInscribedCircleScale();
                }

                return ret;
            }
            set
            {
                _InscribedCircle = value;
            }
        }

        public MidaTra.Inserts.Insert Insert
        {
            get
            {
                // Loaded on first read. A null result is not kept, so each later read repeats the
                // lookup until one succeeds.
                if (_Insert == null)
                {
                    _Insert = Inserts.Insert.GetToolInsert(this);
                }
                return _Insert;
            }
        }

        public Mounting[] Mountings
        {
            get
            {
                // Loaded on first read, unless the row constructor has already filled the array.
                if (_Mountings == null)
                {
                    _Mountings = Mounting.GetMountings(this, null);
                }
                return _Mountings;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string property)
        {
            // Nothing is raised when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
