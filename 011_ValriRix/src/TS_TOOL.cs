/*
 * Maps one tool record to an Entity Framework entity. Each scalar column is a private backing
 * field behind a public property. Every setter wraps its write between ReportPropertyChanging and
 * ReportPropertyChanged, so a context that tracks the instance can keep the old value and mark the
 * column modified. The static factory fills exactly the six properties whose attributes say
 * IsNullable=false, and every other column stays null until a caller sets it. The mounting
 * collection is not stored in a field: it is read and initialized through the relationship manager
 * that the EntityObject base class supplies.
 */
namespace ValriRix
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Tool data
    /// </summary>
    [EdmEntityType(NamespaceName="DALNETRAModel", Name="TS_TOOL")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class TS_TOOL : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_TOOL object.
        /// </summary>
        /// <param name="tL_TOOL_ID">Initial value of the TL_TOOL_ID property.</param>
        /// <param name="tL_TOOL_DESCRIPTION">Initial value of the TL_TOOL_DESCRIPTION property.</param>
        /// <param name="tL_TOOL_CATEGORY_ID">Initial value of the TL_TOOL_CATEGORY_ID property.</param>
        /// <param name="tL_VISIBILITY">Initial value of the TL_VISIBILITY property.</param>
        /// <param name="tL_CENTRE_CUTTING">Initial value of the TL_CENTRE_CUTTING property.</param>
        /// <param name="tL_SHANK_VISIBILITY">Initial value of the TL_SHANK_VISIBILITY property.</param>
        public static TS_TOOL CreateTS_TOOL(int tL_TOOL_ID, global::System.String tL_TOOL_DESCRIPTION, global::System.Int16 tL_TOOL_CATEGORY_ID, global::System.Boolean tL_VISIBILITY, global::System.Boolean tL_CENTRE_CUTTING, global::System.Boolean tL_SHANK_VISIBILITY)
        {
            // Uses the parameterless constructor, then assigns through the public setters rather
            // than the fields, so the factory's values get the same validation and notifications
            // as later edits. The new object is attached to no context, so nothing is tracked or
            // saved until a caller adds it.
            TS_TOOL tS_TOOL = new TS_TOOL();
            // Because of the key setter's equality check, passing 0 stores nothing and raises no
            // notification, since a new int field already holds 0. Any other id is written and
            // reported.
            tS_TOOL.TL_TOOL_ID = tL_TOOL_ID;
            // The description setter validates with nullability off, so a null argument throws
            // here. The object under construction is then discarded with the exception.
            tS_TOOL.TL_TOOL_DESCRIPTION = tL_TOOL_DESCRIPTION;
            // The category is Int16. An int variable must be cast to short by the caller, and a
            // constant such as 40000 lies outside the -32768 to 32767 range and cannot be passed
            // at all.
            tS_TOOL.TL_TOOL_CATEGORY_ID = tL_TOOL_CATEGORY_ID;
            // The three flags have no nullable form, so the factory takes a definite true or false
            // for each. An instance built without the factory starts all three at false.
            tS_TOOL.TL_VISIBILITY = tL_VISIBILITY;
            tS_TOOL.TL_CENTRE_CUTTING = tL_CENTRE_CUTTING;
            tS_TOOL.TL_SHANK_VISIBILITY = tL_SHANK_VISIBILITY;
            // Only the six required columns have been set at this point. Every string or Nullable
            // column, such as TL_DIAMETER or TL_MACHINE, is still null on return.
            return tS_TOOL;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TL_TOOL_ID
        {
            get
            {
                // Getters return the backing field directly, with no load or tracking call, so
                // reading any scalar property has no side effect on a context.
                return _TL_TOOL_ID;
            }
            set
            {
                // Only the key setter compares before reporting. Reassigning the current id
                // therefore raises no PropertyChanging or PropertyChanged event, while every other
                // setter reports each assignment, even one that leaves the value unchanged.
                if (_TL_TOOL_ID != value)
                {
                    // The change is reported before the field is written so a tracking context
                    // learns the key is about to change. For an entity already tracked, the
                    // framework rejects key edits, so ids belong on the object before it is added
                    // or attached.
                    ReportPropertyChanging("TL_TOOL_ID");
                    // For an int there is no null to reject, and the validated value is stored as
                    // given.
                    _TL_TOOL_ID = StructuralObject.SetValidValue(value);
                    // Raised after the write, so a PropertyChanged handler that reads TL_TOOL_ID
                    // sees the new id.
                    ReportPropertyChanged("TL_TOOL_ID");
                }
            }
        }
        /// <summary>
        /// On a fresh instance this field holds 0, which is the value the key setter's comparison
        /// tests against.
        /// </summary>
        private int _TL_TOOL_ID;
        /// <summary>
        /// The description's backing field sits among the key members. Field order has no effect on
        /// mapping, which follows the property attributes.
        /// </summary>
        private global::System.String _TL_TOOL_DESCRIPTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TL_TOOL_DESCRIPTION
        {
            get
            {
                return _TL_TOOL_DESCRIPTION;
            }
            set
            {
                // There is no equality check, so assigning the same text again still raises both
                // notifications.
                ReportPropertyChanging("TL_TOOL_DESCRIPTION");
                // The false flag makes validation throw on null, matching IsNullable=false on the
                // attribute. The check runs after ReportPropertyChanging, so for a rejected null
                // the changing notification has already gone out while the field keeps its old
                // text and no changed notification follows.
                _TL_TOOL_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TL_TOOL_DESCRIPTION");
            }
        }
        /// <summary>
        /// Backing field for TL_INSERT_DESC, declared ahead of its property. Unlike the
        /// description, it may hold null.
        /// </summary>
        private global::System.String _TL_INSERT_DESC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_INSERT_DESC
        {
            get
            {
                return _TL_INSERT_DESC;
            }
            set
            {
                // The changing report must precede the write and the changed report must follow
                // it, as one unbroken pair. For a tracked entity the framework throws if the
                // changed report arrives without a matching changing report first.
                ReportPropertyChanging("TL_INSERT_DESC");
                // Passing true lets null through, so clearing the insert description is valid.
                // TL_STANDARD_CODE, TL_MACHINE, TL_TOOL_GRAPHIC_FILE, TL_USER1, TL_USER2 and
                // TL_THREAD_STANDARDS use the same flag, and only TL_TOOL_DESCRIPTION uses false.
                _TL_INSERT_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_INSERT_DESC");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TL_TOOL_CATEGORY_ID
        {
            get
            {
                return _TL_TOOL_CATEGORY_ID;
            }
            set
            {
                // The category is a plain Int16 with no nullable wrapper, so it can never be
                // cleared. An instance not built by the factory holds 0 here until it is assigned.
                ReportPropertyChanging("TL_TOOL_CATEGORY_ID");
                _TL_TOOL_CATEGORY_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_CATEGORY_ID");
            }
        }
        private global::System.Int16 _TL_TOOL_CATEGORY_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_TYPE_MILL_ID
        {
            get
            {
                return _TL_TOOL_TYPE_MILL_ID;
            }
            set
            {
                // The mill, turn, hole and probe type ids are four separate Nullable<Int16>
                // columns. No setter derives one from another, so any mix of null and non-null
                // values can be stored together.
                ReportPropertyChanging("TL_TOOL_TYPE_MILL_ID");
                // Nullable value types need no nullability flag: a null assignment is accepted and
                // simply makes the field null.
                _TL_TOOL_TYPE_MILL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_MILL_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_TYPE_MILL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_TYPE_TURN_ID
        {
            get
            {
                return _TL_TOOL_TYPE_TURN_ID;
            }
            set
            {
                // Assigning null clears the turning type id, and both notifications still fire, so
                // a bound view sees the column become empty.
                ReportPropertyChanging("TL_TOOL_TYPE_TURN_ID");
                _TL_TOOL_TYPE_TURN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_TURN_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_TYPE_TURN_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_TYPE_HOLE_ID
        {
            get
            {
                return _TL_TOOL_TYPE_HOLE_ID;
            }
            set
            {
                // Nothing here checks that the hole type id fits TL_TOOL_CATEGORY_ID. A category
                // and type id that do not belong together are stored without complaint.
                ReportPropertyChanging("TL_TOOL_TYPE_HOLE_ID");
                _TL_TOOL_TYPE_HOLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_HOLE_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_TYPE_HOLE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_STANDARD_CODE
        {
            get
            {
                return _TL_STANDARD_CODE;
            }
            set
            {
                // Like every nullable string here, the standard code is kept exactly as given,
                // with no trimming or length check in this class.
                ReportPropertyChanging("TL_STANDARD_CODE");
                _TL_STANDARD_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_STANDARD_CODE");
            }
        }
        private global::System.String _TL_STANDARD_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TEETH
        {
            get
            {
                return _TL_TEETH;
            }
            set
            {
                // TL_TEETH is Int16, while TL_NUMBER_OF_THREAD_TEETH further down is Int32. A
                // count copied from the latter must be narrowed by the caller, and 40000 fits that
                // column but not this one.
                ReportPropertyChanging("TL_TEETH");
                _TL_TEETH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TEETH");
            }
        }
        private Nullable<global::System.Int16> _TL_TEETH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_UNITS_ID
        {
            get
            {
                return _TL_UNITS_ID;
            }
            set
            {
                // Each Int16 id setter runs the same sequence: report changing, validate, write
                // the field, report changed. A PropertyChanging handler that reads the property
                // therefore still sees the old value.
                ReportPropertyChanging("TL_UNITS_ID");
                _TL_UNITS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_UNITS_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_UNITS_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_HAND_OF_TOOL_ID
        {
            get
            {
                return _TL_HAND_OF_TOOL_ID;
            }
            set
            {
                // TL_HAND_OF_TOOL_ID and TL_HAND_OF_THREAD_ID are independent columns. Setting one
                // leaves the other as it was.
                ReportPropertyChanging("TL_HAND_OF_TOOL_ID");
                _TL_HAND_OF_TOOL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_HAND_OF_TOOL_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_HAND_OF_TOOL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_DIAMETER
        {
            get
            {
                return _TL_DIAMETER;
            }
            set
            {
                // Doubles are stored as given, with no unit conversion or range check in this
                // class, so a negative or NaN diameter is written as is.
                ReportPropertyChanging("TL_DIAMETER");
                _TL_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DIAMETER");
            }
        }
        private Nullable<global::System.Double> _TL_DIAMETER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SMALL_DIAMETER
        {
            get
            {
                return _TL_SMALL_DIAMETER;
            }
            set
            {
                // No relation to TL_DIAMETER is enforced. A small diameter larger than the
                // diameter is accepted by this setter.
                ReportPropertyChanging("TL_SMALL_DIAMETER");
                _TL_SMALL_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SMALL_DIAMETER");
            }
        }
        private Nullable<global::System.Double> _TL_SMALL_DIAMETER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TAPER_PARAM_DERIVED_ID
        {
            get
            {
                return _TL_TAPER_PARAM_DERIVED_ID;
            }
            set
            {
                // This id is held only as a number. The class exposes no navigation property that
                // follows it to another entity.
                ReportPropertyChanging("TL_TAPER_PARAM_DERIVED_ID");
                _TL_TAPER_PARAM_DERIVED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TAPER_PARAM_DERIVED_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TAPER_PARAM_DERIVED_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_CORNER_RADIUS
        {
            get
            {
                return _TL_CORNER_RADIUS;
            }
            set
            {
                // A radius of 0.0 and null are different stored states. Code reading the property
                // must test HasValue, because null is not treated as zero.
                ReportPropertyChanging("TL_CORNER_RADIUS");
                _TL_CORNER_RADIUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CORNER_RADIUS");
            }
        }
        private Nullable<global::System.Double> _TL_CORNER_RADIUS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_FLUTE_LENGTH
        {
            get
            {
                return _TL_FLUTE_LENGTH;
            }
            set
            {
                // Length columns such as this one share no validation with the diameter columns.
                // Each setter checks only its own value.
                ReportPropertyChanging("TL_FLUTE_LENGTH");
                _TL_FLUTE_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_FLUTE_LENGTH");
            }
        }
        private Nullable<global::System.Double> _TL_FLUTE_LENGTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_THREAD
        {
            get
            {
                return _TL_THREAD;
            }
            set
            {
                // TL_THREAD holds a Double, while TL_THREAD_STORED_ID next to it holds an Int16.
                // The two are set independently and neither setter updates the other, so keeping
                // them consistent is the caller's job.
                ReportPropertyChanging("TL_THREAD");
                _TL_THREAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THREAD");
            }
        }
        private Nullable<global::System.Double> _TL_THREAD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_THREAD_STORED_ID
        {
            get
            {
                return _TL_THREAD_STORED_ID;
            }
            set
            {
                // Changing the stored id does not touch TL_THREAD, and changing TL_THREAD does not
                // touch this id.
                ReportPropertyChanging("TL_THREAD_STORED_ID");
                _TL_THREAD_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THREAD_STORED_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_THREAD_STORED_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_HAND_OF_THREAD_ID
        {
            get
            {
                return _TL_HAND_OF_THREAD_ID;
            }
            set
            {
                // The thread hand is kept apart from TL_HAND_OF_TOOL_ID, with no code linking the
                // two.
                ReportPropertyChanging("TL_HAND_OF_THREAD_ID");
                _TL_HAND_OF_THREAD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_HAND_OF_THREAD_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_HAND_OF_THREAD_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_TIP_ANGLE
        {
            get
            {
                return _TL_TIP_ANGLE;
            }
            set
            {
                // Angles are plain doubles, and the class fixes no unit and no range, so any
                // finite or non-finite double is stored unchanged.
                ReportPropertyChanging("TL_TIP_ANGLE");
                _TL_TIP_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TIP_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_TIP_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_SYMBOL_ID
        {
            get
            {
                return _TL_SYMBOL_ID;
            }
            set
            {
                // The symbol id is a bare Nullable<Int16>. Nothing in this class resolves it or
                // checks that it refers to anything.
                ReportPropertyChanging("TL_SYMBOL_ID");
                _TL_SYMBOL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SYMBOL_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_SYMBOL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_INCLUDED_ANGLE
        {
            get
            {
                return _TL_INCLUDED_ANGLE;
            }
            set
            {
                // The included angle and TL_ANGLE are separate columns, and neither is computed
                // from the other.
                ReportPropertyChanging("TL_INCLUDED_ANGLE");
                _TL_INCLUDED_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INCLUDED_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_INCLUDED_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_ANGLE
        {
            get
            {
                return _TL_ANGLE;
            }
            set
            {
                // TL_ANGLE and TL_ANGLE_STORED_ID follow the same split as the thread pair: a
                // Double value and an Int16 id, set independently.
                ReportPropertyChanging("TL_ANGLE");
                _TL_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_ANGLE_STORED_ID
        {
            get
            {
                return _TL_ANGLE_STORED_ID;
            }
            set
            {
                // Setting this id leaves TL_ANGLE as it was.
                ReportPropertyChanging("TL_ANGLE_STORED_ID");
                _TL_ANGLE_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_ANGLE_STORED_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_ANGLE_STORED_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_CLEARANCE_ANGLE
        {
            get
            {
                return _TL_CLEARANCE_ANGLE;
            }
            set
            {
                // The clearance angle and TL_END_CLEARANCE_ANGLE are two distinct columns, and a
                // value in one says nothing about the other.
                ReportPropertyChanging("TL_CLEARANCE_ANGLE");
                _TL_CLEARANCE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CLEARANCE_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_CLEARANCE_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_INSERT_SIZE
        {
            get
            {
                return _TL_INSERT_SIZE;
            }
            set
            {
                // TL_INSERT_SIZE and TL_INSERT_SIZE_STORED_ID form another Double-and-Int16 pair
                // with no link between their setters.
                ReportPropertyChanging("TL_INSERT_SIZE");
                _TL_INSERT_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_SIZE");
            }
        }
        private Nullable<global::System.Double> _TL_INSERT_SIZE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_INSERT_SIZE_STORED_ID
        {
            get
            {
                return _TL_INSERT_SIZE_STORED_ID;
            }
            set
            {
                ReportPropertyChanging("TL_INSERT_SIZE_STORED_ID");
                _TL_INSERT_SIZE_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_SIZE_STORED_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_INSERT_SIZE_STORED_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_STYLE_ID
        {
            get
            {
                return _TL_STYLE_ID;
            }
            set
            {
                // TL_STYLE_ID and TL_WIPER_STYLE_ID are separate Int16 columns, and neither setter
                // reads or changes the other.
                ReportPropertyChanging("TL_STYLE_ID");
                _TL_STYLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_STYLE_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_STYLE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_WIDTH
        {
            get
            {
                return _TL_WIDTH;
            }
            set
            {
                // Width and TL_REACH are stored independently and without bounds checks.
                ReportPropertyChanging("TL_WIDTH");
                _TL_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_WIDTH");
            }
        }
        private Nullable<global::System.Double> _TL_WIDTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_REACH
        {
            get
            {
                return _TL_REACH;
            }
            set
            {
                ReportPropertyChanging("TL_REACH");
                _TL_REACH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_REACH");
            }
        }
        private Nullable<global::System.Double> _TL_REACH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_EDGE_ANGLE
        {
            get
            {
                return _TL_EDGE_ANGLE;
            }
            set
            {
                ReportPropertyChanging("TL_EDGE_ANGLE");
                _TL_EDGE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_EDGE_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_EDGE_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SHANK_LENGTH
        {
            get
            {
                return _TL_SHANK_LENGTH;
            }
            set
            {
                // TL_SHANK_LENGTH, TL_SHANK_WIDTH and TL_SHANK_DEPTH are three separate columns.
                // None is computed from another or from TL_SHANK_VISIBILITY.
                ReportPropertyChanging("TL_SHANK_LENGTH");
                _TL_SHANK_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_LENGTH");
            }
        }
        private Nullable<global::System.Double> _TL_SHANK_LENGTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SHANK_WIDTH
        {
            get
            {
                return _TL_SHANK_WIDTH;
            }
            set
            {
                ReportPropertyChanging("TL_SHANK_WIDTH");
                _TL_SHANK_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_WIDTH");
            }
        }
        private Nullable<global::System.Double> _TL_SHANK_WIDTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SHANK_DEPTH
        {
            get
            {
                return _TL_SHANK_DEPTH;
            }
            set
            {
                ReportPropertyChanging("TL_SHANK_DEPTH");
                _TL_SHANK_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_DEPTH");
            }
        }
        private Nullable<global::System.Double> _TL_SHANK_DEPTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean TL_VISIBILITY
        {
            get
            {
                return _TL_VISIBILITY;
            }
            set
            {
                // A non-nullable bool cannot hold an unknown state, unlike
                // TL_BACK_BORING_RETRACTABLE_INSERT, which is Nullable<bool>.
                ReportPropertyChanging("TL_VISIBILITY");
                _TL_VISIBILITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_VISIBILITY");
            }
        }
        private global::System.Boolean _TL_VISIBILITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_LOCATION_ID
        {
            get
            {
                return _TL_TOOL_LOCATION_ID;
            }
            set
            {
                // The class holds only the location number and exposes no navigation property for
                // it.
                ReportPropertyChanging("TL_TOOL_LOCATION_ID");
                _TL_TOOL_LOCATION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_LOCATION_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_LOCATION_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_MACHINE
        {
            get
            {
                return _TL_MACHINE;
            }
            set
            {
                // The machine text is stored verbatim. Null is allowed, and any string passes
                // validation.
                ReportPropertyChanging("TL_MACHINE");
                _TL_MACHINE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_MACHINE");
            }
        }
        private global::System.String _TL_MACHINE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_INSERT_THICKNESS
        {
            get
            {
                return _TL_INSERT_THICKNESS;
            }
            set
            {
                // Insert thickness has no check against TL_INSERT_SIZE or any other insert column.
                ReportPropertyChanging("TL_INSERT_THICKNESS");
                _TL_INSERT_THICKNESS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_THICKNESS");
            }
        }
        private Nullable<global::System.Double> _TL_INSERT_THICKNESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_TOOL_GRAPHIC_FILE
        {
            get
            {
                return _TL_TOOL_GRAPHIC_FILE;
            }
            set
            {
                ReportPropertyChanging("TL_TOOL_GRAPHIC_FILE");
                // Only the text is stored: the class does not check that the name refers to an
                // existing file.
                _TL_TOOL_GRAPHIC_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_TOOL_GRAPHIC_FILE");
            }
        }
        private global::System.String _TL_TOOL_GRAPHIC_FILE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean TL_CENTRE_CUTTING
        {
            get
            {
                return _TL_CENTRE_CUTTING;
            }
            set
            {
                // False is an ordinary stored value for this required flag, so the entity cannot
                // tell a flag that was never set from a deliberate false.
                ReportPropertyChanging("TL_CENTRE_CUTTING");
                _TL_CENTRE_CUTTING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CENTRE_CUTTING");
            }
        }
        private global::System.Boolean _TL_CENTRE_CUTTING;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_MAX_PLUNGE_DEPTH
        {
            get
            {
                return _TL_MAX_PLUNGE_DEPTH;
            }
            set
            {
                // Null means no depth is stored, which differs from 0.0. Callers need HasValue or
                // the ?? operator before doing arithmetic with it.
                ReportPropertyChanging("TL_MAX_PLUNGE_DEPTH");
                _TL_MAX_PLUNGE_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MAX_PLUNGE_DEPTH");
            }
        }
        private Nullable<global::System.Double> _TL_MAX_PLUNGE_DEPTH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_RAMP_ANGLE
        {
            get
            {
                return _TL_RAMP_ANGLE;
            }
            set
            {
                ReportPropertyChanging("TL_RAMP_ANGLE");
                _TL_RAMP_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_RAMP_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_RAMP_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_SORT_PRIORITY
        {
            get
            {
                return _TL_TOOL_SORT_PRIORITY;
            }
            set
            {
                // Sort priority is a nullable Int16. Sorting by it in memory with the default
                // comparer puts null before every number in ascending order.
                ReportPropertyChanging("TL_TOOL_SORT_PRIORITY");
                _TL_TOOL_SORT_PRIORITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_SORT_PRIORITY");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_SORT_PRIORITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_THROUGH_COOLANT
        {
            get
            {
                return _TL_THROUGH_COOLANT;
            }
            set
            {
                // This is stored as Nullable<Int16>, not as a bool, so it can hold numbers other
                // than 0 and 1, and the setter imposes no range.
                ReportPropertyChanging("TL_THROUGH_COOLANT");
                _TL_THROUGH_COOLANT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THROUGH_COOLANT");
            }
        }
        private Nullable<global::System.Int16> _TL_THROUGH_COOLANT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_USER1
        {
            get
            {
                return _TL_USER1;
            }
            set
            {
                // The user columns come in two types: TL_USER1 and TL_USER2 are nullable strings,
                // and TL_USER3 and TL_USER4 are nullable doubles. Moving a value between the two
                // pairs needs an explicit conversion.
                ReportPropertyChanging("TL_USER1");
                _TL_USER1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_USER1");
            }
        }
        private global::System.String _TL_USER1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_USER2
        {
            get
            {
                return _TL_USER2;
            }
            set
            {
                ReportPropertyChanging("TL_USER2");
                _TL_USER2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_USER2");
            }
        }
        private global::System.String _TL_USER2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_USER3
        {
            get
            {
                return _TL_USER3;
            }
            set
            {
                // The double user columns take null or any double with no further check.
                ReportPropertyChanging("TL_USER3");
                _TL_USER3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_USER3");
            }
        }
        private Nullable<global::System.Double> _TL_USER3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_USER4
        {
            get
            {
                return _TL_USER4;
            }
            set
            {
                ReportPropertyChanging("TL_USER4");
                _TL_USER4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_USER4");
            }
        }
        private Nullable<global::System.Double> _TL_USER4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_UNDERCUT_DISTANCE
        {
            get
            {
                return _TL_UNDERCUT_DISTANCE;
            }
            set
            {
                ReportPropertyChanging("TL_UNDERCUT_DISTANCE");
                _TL_UNDERCUT_DISTANCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_UNDERCUT_DISTANCE");
            }
        }
        private Nullable<global::System.Double> _TL_UNDERCUT_DISTANCE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_END_CLEARANCE_ANGLE
        {
            get
            {
                return _TL_END_CLEARANCE_ANGLE;
            }
            set
            {
                // The end clearance angle is stored apart from TL_CLEARANCE_ANGLE, and neither
                // setter touches the other.
                ReportPropertyChanging("TL_END_CLEARANCE_ANGLE");
                _TL_END_CLEARANCE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_END_CLEARANCE_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_END_CLEARANCE_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_PRC_FEED_NON_WIPER
        {
            get
            {
                return _TL_PRC_FEED_NON_WIPER;
            }
            set
            {
                // A nullable Int16 with no bound checked by the setter.
                ReportPropertyChanging("TL_PRC_FEED_NON_WIPER");
                _TL_PRC_FEED_NON_WIPER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_PRC_FEED_NON_WIPER");
            }
        }
        private Nullable<global::System.Int16> _TL_PRC_FEED_NON_WIPER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_WIPER_STYLE_ID
        {
            get
            {
                return _TL_WIPER_STYLE_ID;
            }
            set
            {
                ReportPropertyChanging("TL_WIPER_STYLE_ID");
                _TL_WIPER_STYLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_WIPER_STYLE_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_WIPER_STYLE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_INSERT_GEOMETRY_TYPE
        {
            get
            {
                return _TL_INSERT_GEOMETRY_TYPE;
            }
            set
            {
                // The geometry type is a bare number. No setter restricts it to a set of values.
                ReportPropertyChanging("TL_INSERT_GEOMETRY_TYPE");
                _TL_INSERT_GEOMETRY_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_GEOMETRY_TYPE");
            }
        }
        private Nullable<global::System.Int16> _TL_INSERT_GEOMETRY_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> TL_BACK_BORING_RETRACTABLE_INSERT
        {
            get
            {
                return _TL_BACK_BORING_RETRACTABLE_INSERT;
            }
            set
            {
                // This is the only nullable flag: null, true and false are three distinct states.
                // A test such as value == true yields false for null, so null and false look alike
                // unless HasValue is checked.
                ReportPropertyChanging("TL_BACK_BORING_RETRACTABLE_INSERT");
                _TL_BACK_BORING_RETRACTABLE_INSERT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_BACK_BORING_RETRACTABLE_INSERT");
            }
        }
        private Nullable<global::System.Boolean> _TL_BACK_BORING_RETRACTABLE_INSERT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_MIN_HOLE_DIAMETER
        {
            get
            {
                return _TL_MIN_HOLE_DIAMETER;
            }
            set
            {
                // No comparison with TL_DIAMETER is made, so any minimum hole diameter is stored
                // whether it is above or below the tool diameter.
                ReportPropertyChanging("TL_MIN_HOLE_DIAMETER");
                _TL_MIN_HOLE_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MIN_HOLE_DIAMETER");
            }
        }
        private Nullable<global::System.Double> _TL_MIN_HOLE_DIAMETER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SHANK_INSERT_OFFSET
        {
            get
            {
                return _TL_SHANK_INSERT_OFFSET;
            }
            set
            {
                // The offset may be negative or zero, since the setter applies no sign or range
                // rule.
                ReportPropertyChanging("TL_SHANK_INSERT_OFFSET");
                _TL_SHANK_INSERT_OFFSET = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_INSERT_OFFSET");
            }
        }
        private Nullable<global::System.Double> _TL_SHANK_INSERT_OFFSET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TL_CREATED
        {
            get
            {
                return _TL_CREATED;
            }
            set
            {
                // No code in this class stamps creation or modification times. Whatever the caller
                // assigns, including null, is what the entity holds.
                ReportPropertyChanging("TL_CREATED");
                _TL_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CREATED");
            }
        }
        private Nullable<global::System.DateTime> _TL_CREATED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TL_MODIFIED
        {
            get
            {
                return _TL_MODIFIED;
            }
            set
            {
                // Assigning TL_MODIFIED raises its own notifications. A PropertyChanged handler
                // that updates it in response to other edits will therefore be called again for
                // TL_MODIFIED itself.
                ReportPropertyChanging("TL_MODIFIED");
                _TL_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MODIFIED");
            }
        }
        private Nullable<global::System.DateTime> _TL_MODIFIED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TOOL_TYPE_PROBE_ID
        {
            get
            {
                return _TL_TOOL_TYPE_PROBE_ID;
            }
            set
            {
                // The probe type id joins the mill, turn and hole ids as a fourth independent
                // nullable column.
                ReportPropertyChanging("TL_TOOL_TYPE_PROBE_ID");
                _TL_TOOL_TYPE_PROBE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_PROBE_ID");
            }
        }
        private Nullable<global::System.Int16> _TL_TOOL_TYPE_PROBE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_SHANK_F_PARAM
        {
            get
            {
                return _TL_SHANK_F_PARAM;
            }
            set
            {
                // Stored as a bare double, with no relation to the other shank dimensions checked.
                ReportPropertyChanging("TL_SHANK_F_PARAM");
                _TL_SHANK_F_PARAM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_F_PARAM");
            }
        }
        private Nullable<global::System.Double> _TL_SHANK_F_PARAM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_DEPTH_OF_THREAD
        {
            get
            {
                return _TL_DEPTH_OF_THREAD;
            }
            set
            {
                // Thread depth is independent of TL_THREAD and TL_NUMBER_OF_THREAD_TEETH, and no
                // setter keeps them in step.
                ReportPropertyChanging("TL_DEPTH_OF_THREAD");
                _TL_DEPTH_OF_THREAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DEPTH_OF_THREAD");
            }
        }
        private Nullable<global::System.Double> _TL_DEPTH_OF_THREAD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TL_NUMBER_OF_THREAD_TEETH
        {
            get
            {
                return _TL_NUMBER_OF_THREAD_TEETH;
            }
            set
            {
                // The only Int32 scalar besides the key, so counts up to 2147483647 fit, unlike
                // the Int16 columns, which stop at 32767.
                ReportPropertyChanging("TL_NUMBER_OF_THREAD_TEETH");
                _TL_NUMBER_OF_THREAD_TEETH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_NUMBER_OF_THREAD_TEETH");
            }
        }
        private Nullable<global::System.Int32> _TL_NUMBER_OF_THREAD_TEETH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TL_THREAD_STANDARDS
        {
            get
            {
                return _TL_THREAD_STANDARDS;
            }
            set
            {
                // Held as one free-text string. Nothing here splits, parses or validates its
                // content.
                ReportPropertyChanging("TL_THREAD_STANDARDS");
                _TL_THREAD_STANDARDS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_THREAD_STANDARDS");
            }
        }
        private global::System.String _TL_THREAD_STANDARDS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TL_TAP_TYPE
        {
            get
            {
                return _TL_TAP_TYPE;
            }
            set
            {
                // The tap type is a nullable Int16, and the setter places no limit on its value.
                ReportPropertyChanging("TL_TAP_TYPE");
                _TL_TAP_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TAP_TYPE");
            }
        }
        private Nullable<global::System.Int16> _TL_TAP_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_DIAMETER_ACTUAL
        {
            get
            {
                return _TL_DIAMETER_ACTUAL;
            }
            set
            {
                // Kept separately from TL_DIAMETER. Neither setter copies into the other, so the
                // two can disagree.
                ReportPropertyChanging("TL_DIAMETER_ACTUAL");
                _TL_DIAMETER_ACTUAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DIAMETER_ACTUAL");
            }
        }
        private Nullable<global::System.Double> _TL_DIAMETER_ACTUAL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_RAKE_ANGLE
        {
            get
            {
                return _TL_RAKE_ANGLE;
            }
            set
            {
                // The rake angle and TL_INCLINATION_ANGLE are unrelated in code, and each accepts
                // any double or null.
                ReportPropertyChanging("TL_RAKE_ANGLE");
                _TL_RAKE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_RAKE_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_RAKE_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TL_INCLINATION_ANGLE
        {
            get
            {
                return _TL_INCLINATION_ANGLE;
            }
            set
            {
                ReportPropertyChanging("TL_INCLINATION_ANGLE");
                _TL_INCLINATION_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INCLINATION_ANGLE");
            }
        }
        private Nullable<global::System.Double> _TL_INCLINATION_ANGLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean TL_SHANK_VISIBILITY
        {
            get
            {
                return _TL_SHANK_VISIBILITY;
            }
            set
            {
                // This required flag is set by the factory's last argument. Like the other
                // required flags, it has no equality check, so every assignment is reported again.
                ReportPropertyChanging("TL_SHANK_VISIBILITY");
                _TL_SHANK_VISIBILITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_VISIBILITY");
            }
        }
        private global::System.Boolean _TL_SHANK_VISIBILITY;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_MOUNTI__MNT_T__18EBB532", "TS_MOUNTING")]
        public EntityCollection<TS_MOUNTING> TS_MOUNTING
        {
            get
            {
                // Nothing is cached in the entity: each read asks the relationship manager for the
                // collection under this relationship name and target role. The getter does not
                // call Load, so whether the items are present depends on how the entity was
                // queried or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_MOUNTING>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_MOUNTING");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship, and a
                // non-null collection is handed to InitializeRelatedCollection. That call is how a
                // collection produced by DataContract deserialization gets bound to this entity:
                // the attributes include the property in DataContract output, while XmlIgnore and
                // SoapIgnore keep it out of XML and SOAP serialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_MOUNTING>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_MOUNTING", value);
                }
            }
        }

        #endregion
    }
}
