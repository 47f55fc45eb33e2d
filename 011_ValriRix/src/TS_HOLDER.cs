/*
 * Defines an Entity Framework entity for the DALNETRAModel table TS_HOLDER, keyed by the integer
 * HL_HOLDER_ID. It carries two required strings, a required reach, optional dimension values, and
 * creation and modification timestamps. Each setter calls the partial Changing hook, reports the
 * change to the EntityObject tracker, writes the field through StructuralObject.SetValidValue,
 * then reports and hooks the completed change. Only the key setter skips this when the new value
 * equals the old one.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ValriRix
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_HOLDER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_HOLDER : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_HOLDER object.
        /// </summary>
        /// <param name="hL_HOLDER_ID">Initial value of the HL_HOLDER_ID property.
        /// No Metadata Documentation available.</param>
        /// <param name="hL_HOLDER_TYPE">Initial value of the HL_HOLDER_TYPE property.
        /// No Metadata Documentation available.</param>
        /// <param name="hL_GRAPHIC_FILE">Initial value of the HL_GRAPHIC_FILE property.
        /// No Metadata Documentation available.</param>
        /// <param name="hL_REACH">Initial value of the HL_REACH property.
        /// No Metadata Documentation available.</param>
        public static TS_HOLDER CreateTS_HOLDER(global::System.Int32 hL_HOLDER_ID, global::System.String hL_HOLDER_TYPE, global::System.String hL_GRAPHIC_FILE, global::System.Double hL_REACH)
        {
            // Creates a detached holder from the four non-nullable columns through their setters.
            // A null type or graphic file name throws in the setter, before the holder is
            // returned.
            TS_HOLDER tS_HOLDER = new TS_HOLDER();
            // An id of 0 equals the field default, so the guarded key setter does nothing and no
            // change is reported for it.
            tS_HOLDER.HL_HOLDER_ID = hL_HOLDER_ID;
            tS_HOLDER.HL_HOLDER_TYPE = hL_HOLDER_TYPE;
            tS_HOLDER.HL_GRAPHIC_FILE = hL_GRAPHIC_FILE;
            tS_HOLDER.HL_REACH = hL_REACH;
            return tS_HOLDER;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HL_HOLDER_ID
        {
            get
            {
                return _HL_HOLDER_ID;
            }
            set
            {
                // Only a real change to the key reaches the tracker, which refuses to change a key
                // member on an entity it is already tracking.
                if (_HL_HOLDER_ID != value)
                {
                    OnHL_HOLDER_IDChanging(value);
                    // Reported before the field changes so the tracker sees the original value
                    // first.
                    ReportPropertyChanging("HL_HOLDER_ID");
                    _HL_HOLDER_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HL_HOLDER_ID");
                    OnHL_HOLDER_IDChanged();
                }
            }
        }
        private global::System.Int32 _HL_HOLDER_ID;
        partial void OnHL_HOLDER_IDChanging(global::System.Int32 value);
        partial void OnHL_HOLDER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HL_HOLDER_TYPE
        {
            get
            {
                return _HL_HOLDER_TYPE;
            }
            set
            {
                OnHL_HOLDER_TYPEChanging(value);
                ReportPropertyChanging("HL_HOLDER_TYPE");
                // False means null is not accepted: SetValidValue throws a ConstraintException. By
                // then the Changing hook and ReportPropertyChanging have already run, but the
                // field keeps its old value and no Changed report follows.
                _HL_HOLDER_TYPE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HL_HOLDER_TYPE");
                OnHL_HOLDER_TYPEChanged();
            }
        }
        private global::System.String _HL_HOLDER_TYPE;
        partial void OnHL_HOLDER_TYPEChanging(global::System.String value);
        partial void OnHL_HOLDER_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HL_GRAPHIC_FILE
        {
            get
            {
                return _HL_GRAPHIC_FILE;
            }
            set
            {
                OnHL_GRAPHIC_FILEChanging(value);
                ReportPropertyChanging("HL_GRAPHIC_FILE");
                // Same non-null rule as HL_HOLDER_TYPE; an empty string passes, only null is
                // rejected.
                _HL_GRAPHIC_FILE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HL_GRAPHIC_FILE");
                OnHL_GRAPHIC_FILEChanged();
            }
        }
        private global::System.String _HL_GRAPHIC_FILE;
        partial void OnHL_GRAPHIC_FILEChanging(global::System.String value);
        partial void OnHL_GRAPHIC_FILEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double HL_REACH
        {
            get
            {
                return _HL_REACH;
            }
            set
            {
                OnHL_REACHChanging(value);
                ReportPropertyChanging("HL_REACH");
                // Required double stored as given, without a range or sign check; with no guard,
                // each assignment reports a change.
                _HL_REACH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_REACH");
                OnHL_REACHChanged();
            }
        }
        private global::System.Double _HL_REACH;
        partial void OnHL_REACHChanging(global::System.Double value);
        partial void OnHL_REACHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HL_TURN_FACE_A
        {
            get
            {
                return _HL_TURN_FACE_A;
            }
            set
            {
                OnHL_TURN_FACE_AChanging(value);
                ReportPropertyChanging("HL_TURN_FACE_A");
                // One of three optional face values, each its own column; setting one leaves the
                // other two untouched.
                _HL_TURN_FACE_A = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_TURN_FACE_A");
                OnHL_TURN_FACE_AChanged();
            }
        }
        private Nullable<global::System.Double> _HL_TURN_FACE_A;
        partial void OnHL_TURN_FACE_AChanging(Nullable<global::System.Double> value);
        partial void OnHL_TURN_FACE_AChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HL_TURN_FACE_B
        {
            get
            {
                return _HL_TURN_FACE_B;
            }
            set
            {
                OnHL_TURN_FACE_BChanging(value);
                ReportPropertyChanging("HL_TURN_FACE_B");
                // Null clears this face; no code in the class derives it from HL_TURN_FACE_A or
                // HL_TURN_FACE_C.
                _HL_TURN_FACE_B = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_TURN_FACE_B");
                OnHL_TURN_FACE_BChanged();
            }
        }
        private Nullable<global::System.Double> _HL_TURN_FACE_B;
        partial void OnHL_TURN_FACE_BChanging(Nullable<global::System.Double> value);
        partial void OnHL_TURN_FACE_BChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HL_TURN_FACE_C
        {
            get
            {
                return _HL_TURN_FACE_C;
            }
            set
            {
                OnHL_TURN_FACE_CChanging(value);
                ReportPropertyChanging("HL_TURN_FACE_C");
                _HL_TURN_FACE_C = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_TURN_FACE_C");
                OnHL_TURN_FACE_CChanged();
            }
        }
        private Nullable<global::System.Double> _HL_TURN_FACE_C;
        partial void OnHL_TURN_FACE_CChanging(Nullable<global::System.Double> value);
        partial void OnHL_TURN_FACE_CChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HL_MAX_TOOL_GRIP_DEPTH
        {
            get
            {
                return _HL_MAX_TOOL_GRIP_DEPTH;
            }
            set
            {
                OnHL_MAX_TOOL_GRIP_DEPTHChanging(value);
                ReportPropertyChanging("HL_MAX_TOOL_GRIP_DEPTH");
                // Nullable depth accepted without checking it against HL_REACH or any other
                // column.
                _HL_MAX_TOOL_GRIP_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_MAX_TOOL_GRIP_DEPTH");
                OnHL_MAX_TOOL_GRIP_DEPTHChanged();
            }
        }
        private Nullable<global::System.Double> _HL_MAX_TOOL_GRIP_DEPTH;
        partial void OnHL_MAX_TOOL_GRIP_DEPTHChanging(Nullable<global::System.Double> value);
        partial void OnHL_MAX_TOOL_GRIP_DEPTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> HL_CREATED
        {
            get
            {
                return _HL_CREATED;
            }
            set
            {
                OnHL_CREATEDChanging(value);
                ReportPropertyChanging("HL_CREATED");
                // Nothing in this class stamps this value; it is stored exactly as the caller
                // assigns it, including null.
                _HL_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_CREATED");
                OnHL_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _HL_CREATED;
        partial void OnHL_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnHL_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> HL_MODIFIED
        {
            get
            {
                return _HL_MODIFIED;
            }
            set
            {
                OnHL_MODIFIEDChanging(value);
                ReportPropertyChanging("HL_MODIFIED");
                // Changing other properties does not update this timestamp; it changes only when
                // this setter is called.
                _HL_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HL_MODIFIED");
                OnHL_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _HL_MODIFIED;
        partial void OnHL_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnHL_MODIFIEDChanged();

        #endregion

    }

    #endregion

}
