/*
 * Defines an Entity Framework entity whose properties hold one row of tool cutting data: a key,
 * text descriptions, an application type, nullable short IDs, nullable double measurements and two
 * nullable timestamps. Each property reads a private backing field, and each setter tells the
 * inherited change tracker before and after it writes, so an attached context can record the
 * original value and mark the property modified. The factory method fills the only two
 * non-nullable columns, and callers set the rest through the properties. Every property is also a
 * data contract member, so serialization covers the same values that the model maps.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ValriRix
{
    /// <summary>
    /// Entity mapped to the TS_TOOL_CUT_DATA type of the DALNETRAModel conceptual model.
    /// IsReference=true makes the data contract serializer write an instance shared by several
    /// objects once and refer back to it, instead of copying it each time.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_TOOL_CUT_DATA")]
    public class TS_TOOL_CUT_DATA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_TOOL_CUT_DATA object.
        /// </summary>
        /// <param name="tCD_TOOL_CUT_DATA_ID">Initial value of the TCD_TOOL_CUT_DATA_ID property.</param>
        /// <param name="tCD_APPLICATION_TYPE_ID">Initial value of the TCD_APPLICATION_TYPE_ID property.</param>
        public static TS_TOOL_CUT_DATA CreateTS_TOOL_CUT_DATA(global::System.Int32 tCD_TOOL_CUT_DATA_ID, global::System.Int16 tCD_APPLICATION_TYPE_ID)
        {
            // The new object is not attached to any context, and the properties the factory leaves
            // unset start at their defaults (null for the nullable ones). For example,
            // CreateTS_TOOL_CUT_DATA(5, 2) has the key setter see 0 != 5, so it reports the change
            // and stores 5; it then has the application type setter store 2 and report
            // unconditionally. Passing 0 as the key stores nothing new and raises no
            // notifications, because the field already holds 0.
            TS_TOOL_CUT_DATA tS_TOOL_CUT_DATA = new TS_TOOL_CUT_DATA();
            tS_TOOL_CUT_DATA.TCD_TOOL_CUT_DATA_ID = tCD_TOOL_CUT_DATA_ID;
            tS_TOOL_CUT_DATA.TCD_APPLICATION_TYPE_ID = tCD_APPLICATION_TYPE_ID;
            return tS_TOOL_CUT_DATA;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes this value the entity's identity within the model, and
        /// IsNullable=false means the model never accepts a missing value here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TCD_TOOL_CUT_DATA_ID
        {
            get
            {
                return _TCD_TOOL_CUT_DATA_ID;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the value it already
                // holds does nothing at all. For example, setting 7 when 7 is stored raises no
                // notifications and leaves the property unmodified.
                if (_TCD_TOOL_CUT_DATA_ID != value)
                {
                    // Changing is reported before the write so the tracker can capture the old
                    // value, and Changed after it so the tracker sees the new one; reversing or
                    // dropping either call would leave the tracker without the original value or
                    // without the modification.
                    ReportPropertyChanging("TCD_TOOL_CUT_DATA_ID");
                    _TCD_TOOL_CUT_DATA_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TCD_TOOL_CUT_DATA_ID");
                }
            }
        }
        /// <summary>
        /// Holds 0 until the factory or a caller assigns a key.
        /// </summary>
        private global::System.Int32 _TCD_TOOL_CUT_DATA_ID;
    
        /// <summary>
        /// A nullable text column; null is a valid stored value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TCD_JOB_DESC
        {
            get
            {
                return _TCD_JOB_DESC;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check, so assigning the same
                // string again still raises both notifications.
                ReportPropertyChanging("TCD_JOB_DESC");
                // The true argument tells SetValidValue that null is allowed, so a null assignment
                // is stored as null rather than rejected.
                _TCD_JOB_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TCD_JOB_DESC");
            }
        }
        private global::System.String _TCD_JOB_DESC;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TCD_TOOL_DESC
        {
            get
            {
                return _TCD_TOOL_DESC;
            }
            set
            {
                ReportPropertyChanging("TCD_TOOL_DESC");
                _TCD_TOOL_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TCD_TOOL_DESC");
            }
        }
        private global::System.String _TCD_TOOL_DESC;
    
        /// <summary>
        /// This is one of the two properties the factory requires, since IsNullable=false and the
        /// CLR type is a plain Int16 that cannot hold null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 TCD_APPLICATION_TYPE_ID
        {
            get
            {
                return _TCD_APPLICATION_TYPE_ID;
            }
            set
            {
                // For a non-nullable value type, SetValidValue passes the value through, and the
                // whole Int16 range from -32768 to 32767 is accepted by this setter.
                ReportPropertyChanging("TCD_APPLICATION_TYPE_ID");
                _TCD_APPLICATION_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_APPLICATION_TYPE_ID");
            }
        }
        /// <summary>
        /// Starts at 0 until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int16 _TCD_APPLICATION_TYPE_ID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TCD_MATERIAL_DESC
        {
            get
            {
                return _TCD_MATERIAL_DESC;
            }
            set
            {
                ReportPropertyChanging("TCD_MATERIAL_DESC");
                _TCD_MATERIAL_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TCD_MATERIAL_DESC");
            }
        }
        private global::System.String _TCD_MATERIAL_DESC;
    
        /// <summary>
        /// The nullable short ID properties from here down share one pattern: null means no value
        /// is set, any Int16 is accepted, and every assignment, including a repeat of the current
        /// value, goes through the changing/changed pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_FEEDRATE_TURN_ID
        {
            get
            {
                return _TCD_FEEDRATE_TURN_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_FEEDRATE_TURN_ID");
                // Null passes through SetValidValue unchanged, so clearing this ID is just
                // assigning null.
                _TCD_FEEDRATE_TURN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_FEEDRATE_TURN_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_FEEDRATE_TURN_ID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_FEEDRATE_MILL_ID
        {
            get
            {
                return _TCD_FEEDRATE_MILL_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_FEEDRATE_MILL_ID");
                _TCD_FEEDRATE_MILL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_FEEDRATE_MILL_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_FEEDRATE_MILL_ID;
    
        /// <summary>
        /// The nullable double properties share the same pattern: null means unset, and this setter
        /// applies no range or sign check, so negative or non-finite doubles are stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_FEEDRATE
        {
            get
            {
                return _TCD_FEEDRATE;
            }
            set
            {
                ReportPropertyChanging("TCD_FEEDRATE");
                _TCD_FEEDRATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_FEEDRATE");
            }
        }
        /// <summary>
        /// Stays null until a caller assigns it, since the factory does not set it.
        /// </summary>
        private Nullable<global::System.Double> _TCD_FEEDRATE;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_PLUNGE_MILL_ID
        {
            get
            {
                return _TCD_PLUNGE_MILL_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_PLUNGE_MILL_ID");
                _TCD_PLUNGE_MILL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_PLUNGE_MILL_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_PLUNGE_MILL_ID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_PLUNGE_HOLE_ID
        {
            get
            {
                return _TCD_PLUNGE_HOLE_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_PLUNGE_HOLE_ID");
                _TCD_PLUNGE_HOLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_PLUNGE_HOLE_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_PLUNGE_HOLE_ID;
    
        /// <summary>
        /// Same nullable double pattern as TCD_FEEDRATE, tracked under its own property name.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_PLUNGE_FEED
        {
            get
            {
                return _TCD_PLUNGE_FEED;
            }
            set
            {
                ReportPropertyChanging("TCD_PLUNGE_FEED");
                _TCD_PLUNGE_FEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_PLUNGE_FEED");
            }
        }
        private Nullable<global::System.Double> _TCD_PLUNGE_FEED;
    
        /// <summary>
        /// The property name string passed to both report calls must match this property's name, or
        /// the tracker will be told about the wrong member.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_SPEED_RPM_ID
        {
            get
            {
                return _TCD_SPEED_RPM_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_SPEED_RPM_ID");
                _TCD_SPEED_RPM_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_SPEED_RPM_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_SPEED_RPM_ID;

		/// <summary>
		/// Same nullable Int16 ID pattern as the other ID properties.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_SPEED_TURN_ID
        {
            get
            {
                return _TCD_SPEED_TURN_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_SPEED_TURN_ID");
                _TCD_SPEED_TURN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_SPEED_TURN_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_SPEED_TURN_ID;
    
        /// <summary>
        /// Nullable double; nothing in this class links it to the ID properties above, so any
        /// consistency between them is up to callers.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_SPEED
        {
            get
            {
                return _TCD_SPEED;
            }
            set
            {
                ReportPropertyChanging("TCD_SPEED");
                _TCD_SPEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_SPEED");
            }
        }
        private Nullable<global::System.Double> _TCD_SPEED;
    
        /// <summary>
        /// Same nullable Int16 ID pattern; each ID property is tracked independently of the others.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_DEPTH_MILL_ID
        {
            get
            {
                return _TCD_DEPTH_MILL_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_DEPTH_MILL_ID");
                _TCD_DEPTH_MILL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_DEPTH_MILL_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_DEPTH_MILL_ID;

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_DEPTH_TURN_ID
        {
            get
            {
                return _TCD_DEPTH_TURN_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_DEPTH_TURN_ID");
                _TCD_DEPTH_TURN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_DEPTH_TURN_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_DEPTH_TURN_ID;

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int16> TCD_DEPTH_HOLE_ID
        {
            get
            {
                return _TCD_DEPTH_HOLE_ID;
            }
            set
            {
                ReportPropertyChanging("TCD_DEPTH_HOLE_ID");
                _TCD_DEPTH_HOLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_DEPTH_HOLE_ID");
            }
        }
        private Nullable<global::System.Int16> _TCD_DEPTH_HOLE_ID;
    
        /// <summary>
        /// Nullable double with no check against TCD_MAX_DEPTH, so a depth larger than the maximum
        /// is stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_DEPTH
        {
            get
            {
                return _TCD_DEPTH;
            }
            set
            {
                ReportPropertyChanging("TCD_DEPTH");
                _TCD_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_DEPTH");
            }
        }
        private Nullable<global::System.Double> _TCD_DEPTH;
    
        /// <summary>
        /// Nullable double stored as given; this class does not compare it with TCD_DEPTH.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_MAX_DEPTH
        {
            get
            {
                return _TCD_MAX_DEPTH;
            }
            set
            {
                ReportPropertyChanging("TCD_MAX_DEPTH");
                _TCD_MAX_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_MAX_DEPTH");
            }
        }
        private Nullable<global::System.Double> _TCD_MAX_DEPTH;

		/// <summary>
		/// Nullable double stored as given, with the same unconditional change reporting as the
		/// other non-key setters.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Double> TCD_STEPOVER
        {
            get
            {
                return _TCD_STEPOVER;
            }
            set
            {
                ReportPropertyChanging("TCD_STEPOVER");
                _TCD_STEPOVER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_STEPOVER");
            }
        }
        private Nullable<global::System.Double> _TCD_STEPOVER;

		/// <summary>
		/// Nullable timestamp that nothing in this class fills in automatically; it holds whatever
		/// a caller assigns, and null if no one assigns it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> TCD_CREATED
        {
            get
            {
                return _TCD_CREATED;
            }
            set
            {
                // Every assignment is reported, so writing the same timestamp again still marks
                // the property as modified.
                ReportPropertyChanging("TCD_CREATED");
                _TCD_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_CREATED");
            }
        }
        private Nullable<global::System.DateTime> _TCD_CREATED;

		/// <summary>
		/// Like TCD_CREATED, this is not updated by any setter in this class, so changing other
		/// properties leaves it as it was.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> TCD_MODIFIED
        {
            get
            {
                return _TCD_MODIFIED;
            }
            set
            {
                ReportPropertyChanging("TCD_MODIFIED");
                _TCD_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCD_MODIFIED");
            }
        }
        /// <summary>
        /// Null until assigned, including on objects created by the factory method.
        /// </summary>
        private Nullable<global::System.DateTime> _TCD_MODIFIED;

        #endregion
    
    }
}
