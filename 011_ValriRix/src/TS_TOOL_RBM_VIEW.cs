/*
 * Defines an Entity Framework entity, derived from EntityObject, that holds one record of tool
 * data as a flat set of scalar properties, most of them nullable numbers, identifiers and strings.
 * Every property setter runs the same sequence: call a partial Changing hook with the proposed
 * value, report the coming change to the base class under the property's name, store the value
 * through StructuralObject.SetValidValue, report completion, then call a partial Changed hook. Six
 * non-nullable members form a composite entity key, and only their setters skip work when the new
 * value equals the stored one. The static factory fills exactly those six members on a new,
 * unattached instance. The data contract attribute uses IsReference=true, so a shared instance is
 * written once and then referred to by id.
 */
namespace ValriRix {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_TOOL_RBM_VIEW")]
    [DataContract(IsReference=true)]
    public partial class TS_TOOL_RBM_VIEW: EntityObject {
        /// <summary>
        /// Builds a detached instance with every non-nullable member filled, since each property
        /// marked IsNullable=false is also one of these six parameters. Each assignment goes
        /// through the public setter, so hooks and change reports run just as they do for later
        /// edits. The key fields of a fresh object start at 0, null and false, and the setters'
        /// equality guard skips any argument equal to that default. For example,
        /// CreateTS_TOOL_RBM_VIEW(0, null, 0, false, false, false) runs no setter body at all: no
        /// hooks fire, and the description stays null without reaching the null check in its
        /// setter.
        /// </summary>
        public static TS_TOOL_RBM_VIEW CreateTS_TOOL_RBM_VIEW(int tL_TOOL_ID, string tL_TOOL_DESCRIPTION, short tL_TOOL_CATEGORY_ID, bool tL_VISIBILITY, bool tL_CENTRE_CUTTING, bool tL_SHANK_VISIBILITY) {
            // A new object belongs to no ObjectContext, so the reports raised by the assignments
            // below reach only PropertyChanging and PropertyChanged subscribers, and a freshly
            // created object has none yet.
            TS_TOOL_RBM_VIEW ts_TOOL_RBM_VIEW = new TS_TOOL_RBM_VIEW();
            // Each key setter touches only its own field, so these six lines could run in any
            // order and store the same values; only the order in which any implemented hooks fire
            // would change.
            ts_TOOL_RBM_VIEW.TL_TOOL_ID = tL_TOOL_ID;
            // A null description passed here is kept only while the field is still null. Once a
            // non-null description has been stored, a later null assignment throws instead.
            ts_TOOL_RBM_VIEW.TL_TOOL_DESCRIPTION = tL_TOOL_DESCRIPTION;
            ts_TOOL_RBM_VIEW.TL_TOOL_CATEGORY_ID = tL_TOOL_CATEGORY_ID;
            ts_TOOL_RBM_VIEW.TL_VISIBILITY = tL_VISIBILITY;
            ts_TOOL_RBM_VIEW.TL_CENTRE_CUTTING = tL_CENTRE_CUTTING;
            ts_TOOL_RBM_VIEW.TL_SHANK_VISIBILITY = tL_SHANK_VISIBILITY;
            // Every other property keeps its default until assigned: null for each nullable value
            // type and each string. The instance is not tracked until the caller adds it to or
            // attaches it to a context.
            return ts_TOOL_RBM_VIEW;
        }

        #region Primitive Properties
        /// <summary>
        /// First of the six members flagged EntityKeyProperty. Together they form one composite
        /// key, so two records equal in all six map to the same tracked object within a context,
        /// while records that differ in any single member, TL_VISIBILITY alone for example, are
        /// separate entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TL_TOOL_ID {
            get {
                // The getter returns the backing field as is, with no check, conversion or lazy
                // load.
                return _TL_TOOL_ID;
            }
            set {
                // Only key setters carry this guard, so a key member reports a change only when
                // its value really differs. The guard also stops the factory and the serializer
                // from reporting a change when they write a value the field already holds. A real
                // change to a key member of an entity that its context tracks as unchanged or
                // modified is refused by the Entity Framework.
                if (_TL_TOOL_ID != value) {
                    // The Changing hook sees the proposed value before anything is reported or
                    // stored. It returns nothing, so it can refuse a value only by throwing, which
                    // leaves both the field and the change tracker untouched.
                    OnTL_TOOL_IDChanging(value);
                    // ReportPropertyChanging has to come before the store, so the base class can
                    // raise PropertyChanging and let change tracking read the original value while
                    // the field still holds it. The name string has to match the property name
                    // exactly.
                    ReportPropertyChanging("TL_TOOL_ID");
                    // For an int, SetValidValue returns its argument unchanged, with no range
                    // rule. Any value from -2147483648 to 2147483647 is stored, including 0 and
                    // negative ids.
                    _TL_TOOL_ID = StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged comes after the store, so PropertyChanged listeners
                    // that read the property see the new value, not the old one.
                    ReportPropertyChanged("TL_TOOL_ID");
                    // The Changed hook runs last. If it assigns another property, that property's
                    // own notifications come after this property's notifications, not inside them.
                    OnTL_TOOL_IDChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this field directly. Writing the field instead of the property skips
        /// both hooks and both reports, so change tracking would miss the edit. Binary
        /// serialization also writes and restores such fields directly, so a binary round trip
        /// raises no hooks.
        /// </summary>
        private int _TL_TOOL_ID;
    
        /// <summary>
        /// This key member is a string. IsNullable=false here, and the setter passes false to
        /// SetValidValue, so null is refused once the guard lets an assignment through. An empty
        /// string is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string TL_TOOL_DESCRIPTION {
            // Returns the stored reference as is. It may be null on an instance whose description
            // was never set.
            get {
                return _TL_TOOL_DESCRIPTION;
            }
            set {
                // String != compares characters, not references. Assigning "T1" over an existing
                // "T1" is skipped, and so is null over null. That is how a never-set description
                // can stay null even though the next store rejects null.
                if (_TL_TOOL_DESCRIPTION != value) {
                    OnTL_TOOL_DESCRIPTIONChanging(value);
                    ReportPropertyChanging("TL_TOOL_DESCRIPTION");
                    // With isNullable false, SetValidValue throws ConstraintException when the
                    // value is null. The field then keeps its previous value, and neither
                    // ReportPropertyChanged nor the Changed hook runs for that assignment.
                    _TL_TOOL_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TL_TOOL_DESCRIPTION");
                    OnTL_TOOL_DESCRIPTIONChanged();
                }
            }
        }
        /// <summary>
        /// Holds null only until the first non-null description passes the guard. After that, no
        /// assignment through the property can set it back to null.
        /// </summary>
        private string _TL_TOOL_DESCRIPTION;
    
        /// <summary>
        /// First non-key property. Non-key setters have no equality guard, so assigning the value
        /// the field already holds still runs both hooks and both reports, and PropertyChanged
        /// listeners are told every time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_INSERT_DESC {
            get {
                return _TL_INSERT_DESC;
            }
            set {
                // Unlike on key members, this hook is called even when the new insert description
                // equals the current one, so any body added for it is called for unchanged values
                // too.
                OnTL_INSERT_DESCChanging(value);
                ReportPropertyChanging("TL_INSERT_DESC");
                // Passing true lets SetValidValue accept null. Null and the empty string are both
                // stored as given and come back unchanged from the getter.
                _TL_INSERT_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_INSERT_DESC");
                OnTL_INSERT_DESCChanged();
            }
        }
        private string _TL_INSERT_DESC;
    
        /// <summary>
        /// A key member of type short. The factory and the setter accept values from -32768 to
        /// 32767. A caller starting from an int has to cast, and an unchecked cast of 40000 wraps
        /// to -25536 before it reaches this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short TL_TOOL_CATEGORY_ID {
            get {
                return _TL_TOOL_CATEGORY_ID;
            }
            set {
                // Both operands are shorts widened to int, so the test is exact: no two distinct
                // category values can compare equal and be skipped.
                if (_TL_TOOL_CATEGORY_ID != value) {
                    OnTL_TOOL_CATEGORY_IDChanging(value);
                    ReportPropertyChanging("TL_TOOL_CATEGORY_ID");
                    _TL_TOOL_CATEGORY_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TL_TOOL_CATEGORY_ID");
                    OnTL_TOOL_CATEGORY_IDChanged();
                }
            }
        }
        private short _TL_TOOL_CATEGORY_ID;
    
        /// <summary>
        /// Nullable&lt;short&gt;, so null and every short value are accepted. Nothing here ties
        /// this value to TL_TOOL_CATEGORY_ID or to the TURN, HOLE and PROBE type ids, so any mix of
        /// them can be set at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_TYPE_MILL_ID {
            get {
                return _TL_TOOL_TYPE_MILL_ID;
            }
            set {
                OnTL_TOOL_TYPE_MILL_IDChanging(value);
                ReportPropertyChanging("TL_TOOL_TYPE_MILL_ID");
                // SetValidValue returns a Nullable<short> as given, so null passes straight
                // through. Because there is no guard, replacing null with null still raises
                // PropertyChanging and PropertyChanged under this name.
                _TL_TOOL_TYPE_MILL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_MILL_ID");
                OnTL_TOOL_TYPE_MILL_IDChanged();
            }
        }
        private Nullable<short> _TL_TOOL_TYPE_MILL_ID;
    
        /// <summary>
        /// Stored independently of TL_TOOL_TYPE_MILL_ID: setting one neither clears nor checks the
        /// other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_TYPE_TURN_ID {
            get {
                return _TL_TOOL_TYPE_TURN_ID;
            }
            set {
                OnTL_TOOL_TYPE_TURN_IDChanging(value);
                ReportPropertyChanging("TL_TOOL_TYPE_TURN_ID");
                _TL_TOOL_TYPE_TURN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_TURN_ID");
                OnTL_TOOL_TYPE_TURN_IDChanged();
            }
        }
        private Nullable<short> _TL_TOOL_TYPE_TURN_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_TYPE_HOLE_ID {
            get {
                return _TL_TOOL_TYPE_HOLE_ID;
            }
            set {
                OnTL_TOOL_TYPE_HOLE_IDChanging(value);
                ReportPropertyChanging("TL_TOOL_TYPE_HOLE_ID");
                _TL_TOOL_TYPE_HOLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_HOLE_ID");
                OnTL_TOOL_TYPE_HOLE_IDChanged();
            }
        }
        private Nullable<short> _TL_TOOL_TYPE_HOLE_ID;
    
        /// <summary>
        /// An optional string. The setter passes true to SetValidValue, so unlike
        /// TL_TOOL_DESCRIPTION, a null assignment is stored without error.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_STANDARD_CODE {
            get {
                return _TL_STANDARD_CODE;
            }
            set {
                OnTL_STANDARD_CODEChanging(value);
                ReportPropertyChanging("TL_STANDARD_CODE");
                _TL_STANDARD_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_STANDARD_CODE");
                OnTL_STANDARD_CODEChanged();
            }
        }
        private string _TL_STANDARD_CODE;
    
        /// <summary>
        /// Nullable short, so a value above 32767 cannot be stored here. Zero and negative values
        /// are kept as given, because this setter has no range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TEETH {
            get {
                return _TL_TEETH;
            }
            set {
                OnTL_TEETHChanging(value);
                ReportPropertyChanging("TL_TEETH");
                _TL_TEETH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TEETH");
                OnTL_TEETHChanged();
            }
        }
        private Nullable<short> _TL_TEETH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_UNITS_ID {
            get {
                return _TL_UNITS_ID;
            }
            set {
                OnTL_UNITS_IDChanging(value);
                ReportPropertyChanging("TL_UNITS_ID");
                _TL_UNITS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_UNITS_ID");
                OnTL_UNITS_IDChanged();
            }
        }
        private Nullable<short> _TL_UNITS_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_HAND_OF_TOOL_ID {
            get {
                return _TL_HAND_OF_TOOL_ID;
            }
            set {
                OnTL_HAND_OF_TOOL_IDChanging(value);
                ReportPropertyChanging("TL_HAND_OF_TOOL_ID");
                _TL_HAND_OF_TOOL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_HAND_OF_TOOL_ID");
                OnTL_HAND_OF_TOOL_IDChanged();
            }
        }
        private Nullable<short> _TL_HAND_OF_TOOL_ID;
    
        /// <summary>
        /// Nullable&lt;double&gt;. SetValidValue passes the double through untouched, so NaN,
        /// infinities and negative numbers are stored like any other value. No unit conversion
        /// takes place here, whatever TL_UNITS_ID holds.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_DIAMETER {
            get {
                return _TL_DIAMETER;
            }
            set {
                OnTL_DIAMETERChanging(value);
                ReportPropertyChanging("TL_DIAMETER");
                _TL_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DIAMETER");
                OnTL_DIAMETERChanged();
            }
        }
        private Nullable<double> _TL_DIAMETER;
    
        /// <summary>
        /// No setter compares this with TL_DIAMETER. A small diameter of 12.0 stored next to a
        /// diameter of 10.0 is accepted without complaint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SMALL_DIAMETER {
            get {
                return _TL_SMALL_DIAMETER;
            }
            set {
                OnTL_SMALL_DIAMETERChanging(value);
                ReportPropertyChanging("TL_SMALL_DIAMETER");
                _TL_SMALL_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SMALL_DIAMETER");
                OnTL_SMALL_DIAMETERChanged();
            }
        }
        private Nullable<double> _TL_SMALL_DIAMETER;
    
        /// <summary>
        /// Despite its name, this is a plain stored nullable short. The setter derives nothing and
        /// stores whatever it is given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TAPER_PARAM_DERIVED_ID {
            get {
                return _TL_TAPER_PARAM_DERIVED_ID;
            }
            set {
                OnTL_TAPER_PARAM_DERIVED_IDChanging(value);
                ReportPropertyChanging("TL_TAPER_PARAM_DERIVED_ID");
                _TL_TAPER_PARAM_DERIVED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TAPER_PARAM_DERIVED_ID");
                OnTL_TAPER_PARAM_DERIVED_IDChanged();
            }
        }
        private Nullable<short> _TL_TAPER_PARAM_DERIVED_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_CORNER_RADIUS {
            get {
                return _TL_CORNER_RADIUS;
            }
            set {
                OnTL_CORNER_RADIUSChanging(value);
                ReportPropertyChanging("TL_CORNER_RADIUS");
                _TL_CORNER_RADIUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CORNER_RADIUS");
                OnTL_CORNER_RADIUSChanged();
            }
        }
        private Nullable<double> _TL_CORNER_RADIUS;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_FLUTE_LENGTH {
            get {
                return _TL_FLUTE_LENGTH;
            }
            set {
                OnTL_FLUTE_LENGTHChanging(value);
                ReportPropertyChanging("TL_FLUTE_LENGTH");
                _TL_FLUTE_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_FLUTE_LENGTH");
                OnTL_FLUTE_LENGTHChanged();
            }
        }
        private Nullable<double> _TL_FLUTE_LENGTH;
    
        /// <summary>
        /// Named like TL_THREAD_STORED_ID below, but each setter writes only its own field.
        /// Updating one leaves the other as it was, so the two can disagree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_THREAD {
            get {
                return _TL_THREAD;
            }
            set {
                OnTL_THREADChanging(value);
                ReportPropertyChanging("TL_THREAD");
                _TL_THREAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THREAD");
                OnTL_THREADChanged();
            }
        }
        private Nullable<double> _TL_THREAD;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_THREAD_STORED_ID {
            get {
                return _TL_THREAD_STORED_ID;
            }
            set {
                OnTL_THREAD_STORED_IDChanging(value);
                ReportPropertyChanging("TL_THREAD_STORED_ID");
                _TL_THREAD_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THREAD_STORED_ID");
                OnTL_THREAD_STORED_IDChanged();
            }
        }
        private Nullable<short> _TL_THREAD_STORED_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_HAND_OF_THREAD_ID {
            get {
                return _TL_HAND_OF_THREAD_ID;
            }
            set {
                OnTL_HAND_OF_THREAD_IDChanging(value);
                ReportPropertyChanging("TL_HAND_OF_THREAD_ID");
                _TL_HAND_OF_THREAD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_HAND_OF_THREAD_ID");
                OnTL_HAND_OF_THREAD_IDChanged();
            }
        }
        private Nullable<short> _TL_HAND_OF_THREAD_ID;
    
        /// <summary>
        /// Angle properties are plain doubles with no unit or range applied here, so 118 and 2.06
        /// are both stored as given. Code reading TL_TIP_ANGLE, TL_INCLUDED_ANGLE and the other
        /// angles has to assume one convention for all of them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_TIP_ANGLE {
            get {
                return _TL_TIP_ANGLE;
            }
            set {
                OnTL_TIP_ANGLEChanging(value);
                ReportPropertyChanging("TL_TIP_ANGLE");
                _TL_TIP_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TIP_ANGLE");
                OnTL_TIP_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_TIP_ANGLE;
    
        /// <summary>
        /// A nullable short like the other *_ID members. No lookup or foreign-key check happens in
        /// this setter, so an id with no matching row is stored just the same.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_SYMBOL_ID {
            get {
                return _TL_SYMBOL_ID;
            }
            set {
                OnTL_SYMBOL_IDChanging(value);
                ReportPropertyChanging("TL_SYMBOL_ID");
                _TL_SYMBOL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SYMBOL_ID");
                OnTL_SYMBOL_IDChanged();
            }
        }
        private Nullable<short> _TL_SYMBOL_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_INCLUDED_ANGLE {
            get {
                return _TL_INCLUDED_ANGLE;
            }
            set {
                OnTL_INCLUDED_ANGLEChanging(value);
                ReportPropertyChanging("TL_INCLUDED_ANGLE");
                _TL_INCLUDED_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INCLUDED_ANGLE");
                OnTL_INCLUDED_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_INCLUDED_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_ANGLE {
            get {
                return _TL_ANGLE;
            }
            set {
                OnTL_ANGLEChanging(value);
                ReportPropertyChanging("TL_ANGLE");
                _TL_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_ANGLE");
                OnTL_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_ANGLE;
    
        /// <summary>
        /// As with the thread pair, TL_ANGLE and TL_ANGLE_STORED_ID are separate fields. Assigning
        /// one never recalculates or clears the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_ANGLE_STORED_ID {
            get {
                return _TL_ANGLE_STORED_ID;
            }
            set {
                OnTL_ANGLE_STORED_IDChanging(value);
                ReportPropertyChanging("TL_ANGLE_STORED_ID");
                _TL_ANGLE_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_ANGLE_STORED_ID");
                OnTL_ANGLE_STORED_IDChanged();
            }
        }
        private Nullable<short> _TL_ANGLE_STORED_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_CLEARANCE_ANGLE {
            get {
                return _TL_CLEARANCE_ANGLE;
            }
            set {
                OnTL_CLEARANCE_ANGLEChanging(value);
                ReportPropertyChanging("TL_CLEARANCE_ANGLE");
                _TL_CLEARANCE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CLEARANCE_ANGLE");
                OnTL_CLEARANCE_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_CLEARANCE_ANGLE;
    
        /// <summary>
        /// TL_INSERT_SIZE and TL_INSERT_SIZE_STORED_ID are another double and short pair that no
        /// setter keeps in step with each other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_INSERT_SIZE {
            get {
                return _TL_INSERT_SIZE;
            }
            set {
                OnTL_INSERT_SIZEChanging(value);
                ReportPropertyChanging("TL_INSERT_SIZE");
                _TL_INSERT_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_SIZE");
                OnTL_INSERT_SIZEChanged();
            }
        }
        private Nullable<double> _TL_INSERT_SIZE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_INSERT_SIZE_STORED_ID {
            get {
                return _TL_INSERT_SIZE_STORED_ID;
            }
            set {
                OnTL_INSERT_SIZE_STORED_IDChanging(value);
                ReportPropertyChanging("TL_INSERT_SIZE_STORED_ID");
                _TL_INSERT_SIZE_STORED_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_SIZE_STORED_ID");
                OnTL_INSERT_SIZE_STORED_IDChanged();
            }
        }
        private Nullable<short> _TL_INSERT_SIZE_STORED_ID;
    
        /// <summary>
        /// TL_STYLE_ID and TL_WIPER_STYLE_ID, further below, are separate nullable shorts. Setting
        /// one has no effect on the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_STYLE_ID {
            get {
                return _TL_STYLE_ID;
            }
            set {
                OnTL_STYLE_IDChanging(value);
                ReportPropertyChanging("TL_STYLE_ID");
                _TL_STYLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_STYLE_ID");
                OnTL_STYLE_IDChanged();
            }
        }
        private Nullable<short> _TL_STYLE_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_WIDTH {
            get {
                return _TL_WIDTH;
            }
            set {
                OnTL_WIDTHChanging(value);
                ReportPropertyChanging("TL_WIDTH");
                _TL_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_WIDTH");
                OnTL_WIDTHChanged();
            }
        }
        private Nullable<double> _TL_WIDTH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_REACH {
            get {
                return _TL_REACH;
            }
            set {
                OnTL_REACHChanging(value);
                ReportPropertyChanging("TL_REACH");
                _TL_REACH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_REACH");
                OnTL_REACHChanged();
            }
        }
        private Nullable<double> _TL_REACH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_EDGE_ANGLE {
            get {
                return _TL_EDGE_ANGLE;
            }
            set {
                OnTL_EDGE_ANGLEChanging(value);
                ReportPropertyChanging("TL_EDGE_ANGLE");
                _TL_EDGE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_EDGE_ANGLE");
                OnTL_EDGE_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_EDGE_ANGLE;
    
        /// <summary>
        /// TL_SHANK_LENGTH, TL_SHANK_WIDTH and TL_SHANK_DEPTH are three independent nullable
        /// doubles. A record may carry any subset of them, with the rest left null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SHANK_LENGTH {
            get {
                return _TL_SHANK_LENGTH;
            }
            set {
                OnTL_SHANK_LENGTHChanging(value);
                ReportPropertyChanging("TL_SHANK_LENGTH");
                _TL_SHANK_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_LENGTH");
                OnTL_SHANK_LENGTHChanged();
            }
        }
        private Nullable<double> _TL_SHANK_LENGTH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SHANK_WIDTH {
            get {
                return _TL_SHANK_WIDTH;
            }
            set {
                OnTL_SHANK_WIDTHChanging(value);
                ReportPropertyChanging("TL_SHANK_WIDTH");
                _TL_SHANK_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_WIDTH");
                OnTL_SHANK_WIDTHChanged();
            }
        }
        private Nullable<double> _TL_SHANK_WIDTH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SHANK_DEPTH {
            get {
                return _TL_SHANK_DEPTH;
            }
            set {
                OnTL_SHANK_DEPTHChanging(value);
                ReportPropertyChanging("TL_SHANK_DEPTH");
                _TL_SHANK_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_DEPTH");
                OnTL_SHANK_DEPTHChanged();
            }
        }
        private Nullable<double> _TL_SHANK_DEPTH;
    
        /// <summary>
        /// A key member of type bool. Among records that share the other five key values it has
        /// only two values, so it separates them into at most two entities, one for true and one
        /// for false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool TL_VISIBILITY {
            get {
                return _TL_VISIBILITY;
            }
            set {
                // A new instance holds false here, so assigning false is skipped entirely. Only
                // true gets past the guard and raises reports.
                if (_TL_VISIBILITY != value) {
                    OnTL_VISIBILITYChanging(value);
                    ReportPropertyChanging("TL_VISIBILITY");
                    _TL_VISIBILITY = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TL_VISIBILITY");
                    OnTL_VISIBILITYChanged();
                }
            }
        }
        /// <summary>
        /// Starts as false on every new or uninitialized instance, which is why the factory's false
        /// argument never reaches the setter body.
        /// </summary>
        private bool _TL_VISIBILITY;
    
        /// <summary>
        /// Nullable short stored as assigned. Null here means no value was set, which is different
        /// from a location id of 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_LOCATION_ID {
            get {
                return _TL_TOOL_LOCATION_ID;
            }
            set {
                OnTL_TOOL_LOCATION_IDChanging(value);
                ReportPropertyChanging("TL_TOOL_LOCATION_ID");
                _TL_TOOL_LOCATION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_LOCATION_ID");
                OnTL_TOOL_LOCATION_IDChanged();
            }
        }
        private Nullable<short> _TL_TOOL_LOCATION_ID;
    
        /// <summary>
        /// An optional string like TL_STANDARD_CODE: null and empty text are both accepted, and its
        /// length is not checked here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_MACHINE {
            get {
                return _TL_MACHINE;
            }
            set {
                OnTL_MACHINEChanging(value);
                ReportPropertyChanging("TL_MACHINE");
                _TL_MACHINE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_MACHINE");
                OnTL_MACHINEChanged();
            }
        }
        private string _TL_MACHINE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_INSERT_THICKNESS {
            get {
                return _TL_INSERT_THICKNESS;
            }
            set {
                OnTL_INSERT_THICKNESSChanging(value);
                ReportPropertyChanging("TL_INSERT_THICKNESS");
                _TL_INSERT_THICKNESS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_THICKNESS");
                OnTL_INSERT_THICKNESSChanged();
            }
        }
        private Nullable<double> _TL_INSERT_THICKNESS;
    
        /// <summary>
        /// Kept as plain text. The setter neither checks that the string names an existing file nor
        /// normalizes it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_TOOL_GRAPHIC_FILE {
            get {
                return _TL_TOOL_GRAPHIC_FILE;
            }
            set {
                OnTL_TOOL_GRAPHIC_FILEChanging(value);
                ReportPropertyChanging("TL_TOOL_GRAPHIC_FILE");
                _TL_TOOL_GRAPHIC_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_TOOL_GRAPHIC_FILE");
                OnTL_TOOL_GRAPHIC_FILEChanged();
            }
        }
        private string _TL_TOOL_GRAPHIC_FILE;
    
        /// <summary>
        /// A key member of type bool like TL_VISIBILITY. Together with the other bool keys, it
        /// means two records can differ only in these flags and still be separate entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool TL_CENTRE_CUTTING {
            get {
                return _TL_CENTRE_CUTTING;
            }
            set {
                // A bool can differ from the stored value in only one way, so whenever this block
                // runs, value is the negation of the current field.
                if (_TL_CENTRE_CUTTING != value) {
                    OnTL_CENTRE_CUTTINGChanging(value);
                    ReportPropertyChanging("TL_CENTRE_CUTTING");
                    _TL_CENTRE_CUTTING = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TL_CENTRE_CUTTING");
                    OnTL_CENTRE_CUTTINGChanged();
                }
            }
        }
        private bool _TL_CENTRE_CUTTING;
    
        /// <summary>
        /// Null is distinct from 0.0 here: 0.0 is a stored value, while null means none was
        /// assigned. Readers must test HasValue before using Value, or a null throws
        /// InvalidOperationException.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_MAX_PLUNGE_DEPTH {
            get {
                return _TL_MAX_PLUNGE_DEPTH;
            }
            set {
                OnTL_MAX_PLUNGE_DEPTHChanging(value);
                ReportPropertyChanging("TL_MAX_PLUNGE_DEPTH");
                _TL_MAX_PLUNGE_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MAX_PLUNGE_DEPTH");
                OnTL_MAX_PLUNGE_DEPTHChanged();
            }
        }
        private Nullable<double> _TL_MAX_PLUNGE_DEPTH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_RAMP_ANGLE {
            get {
                return _TL_RAMP_ANGLE;
            }
            set {
                OnTL_RAMP_ANGLEChanging(value);
                ReportPropertyChanging("TL_RAMP_ANGLE");
                _TL_RAMP_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_RAMP_ANGLE");
                OnTL_RAMP_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_RAMP_ANGLE;
    
        /// <summary>
        /// A nullable short. Nothing in this class orders records by it, and null lies outside its
        /// numeric range, so a query that sorts by it decides where the nulls go.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_SORT_PRIORITY {
            get {
                return _TL_TOOL_SORT_PRIORITY;
            }
            set {
                OnTL_TOOL_SORT_PRIORITYChanging(value);
                ReportPropertyChanging("TL_TOOL_SORT_PRIORITY");
                _TL_TOOL_SORT_PRIORITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_SORT_PRIORITY");
                OnTL_TOOL_SORT_PRIORITYChanged();
            }
        }
        private Nullable<short> _TL_TOOL_SORT_PRIORITY;
    
        /// <summary>
        /// A Nullable&lt;short&gt;, not a bool: any short value from -32768 to 32767 is accepted,
        /// not only 0 and 1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_THROUGH_COOLANT {
            get {
                return _TL_THROUGH_COOLANT;
            }
            set {
                OnTL_THROUGH_COOLANTChanging(value);
                ReportPropertyChanging("TL_THROUGH_COOLANT");
                _TL_THROUGH_COOLANT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_THROUGH_COOLANT");
                OnTL_THROUGH_COOLANTChanged();
            }
        }
        private Nullable<short> _TL_THROUGH_COOLANT;
    
        /// <summary>
        /// TL_USER1 and TL_USER2 are nullable strings, while TL_USER3 and TL_USER4 are nullable
        /// doubles. Text can go into the last two only after the caller converts it to a number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_USER1 {
            get {
                return _TL_USER1;
            }
            set {
                OnTL_USER1Changing(value);
                ReportPropertyChanging("TL_USER1");
                _TL_USER1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_USER1");
                OnTL_USER1Changed();
            }
        }
        private string _TL_USER1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_USER2 {
            get {
                return _TL_USER2;
            }
            set {
                OnTL_USER2Changing(value);
                ReportPropertyChanging("TL_USER2");
                _TL_USER2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_USER2");
                OnTL_USER2Changed();
            }
        }
        private string _TL_USER2;
    
        /// <summary>
        /// A double-typed user field. Like the other doubles, its setter accepts NaN and infinities
        /// without complaint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_USER3 {
            get {
                return _TL_USER3;
            }
            set {
                OnTL_USER3Changing(value);
                ReportPropertyChanging("TL_USER3");
                _TL_USER3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_USER3");
                OnTL_USER3Changed();
            }
        }
        private Nullable<double> _TL_USER3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_USER4 {
            get {
                return _TL_USER4;
            }
            set {
                OnTL_USER4Changing(value);
                ReportPropertyChanging("TL_USER4");
                _TL_USER4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_USER4");
                OnTL_USER4Changed();
            }
        }
        private Nullable<double> _TL_USER4;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_UNDERCUT_DISTANCE {
            get {
                return _TL_UNDERCUT_DISTANCE;
            }
            set {
                OnTL_UNDERCUT_DISTANCEChanging(value);
                ReportPropertyChanging("TL_UNDERCUT_DISTANCE");
                _TL_UNDERCUT_DISTANCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_UNDERCUT_DISTANCE");
                OnTL_UNDERCUT_DISTANCEChanged();
            }
        }
        private Nullable<double> _TL_UNDERCUT_DISTANCE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_END_CLEARANCE_ANGLE {
            get {
                return _TL_END_CLEARANCE_ANGLE;
            }
            set {
                OnTL_END_CLEARANCE_ANGLEChanging(value);
                ReportPropertyChanging("TL_END_CLEARANCE_ANGLE");
                _TL_END_CLEARANCE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_END_CLEARANCE_ANGLE");
                OnTL_END_CLEARANCE_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_END_CLEARANCE_ANGLE;
    
        /// <summary>
        /// A nullable short despite the feed-related name. Fractional values cannot be held, so a
        /// caller converting from a double must round or truncate first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_PRC_FEED_NON_WIPER {
            get {
                return _TL_PRC_FEED_NON_WIPER;
            }
            set {
                OnTL_PRC_FEED_NON_WIPERChanging(value);
                ReportPropertyChanging("TL_PRC_FEED_NON_WIPER");
                _TL_PRC_FEED_NON_WIPER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_PRC_FEED_NON_WIPER");
                OnTL_PRC_FEED_NON_WIPERChanged();
            }
        }
        private Nullable<short> _TL_PRC_FEED_NON_WIPER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_WIPER_STYLE_ID {
            get {
                return _TL_WIPER_STYLE_ID;
            }
            set {
                OnTL_WIPER_STYLE_IDChanging(value);
                ReportPropertyChanging("TL_WIPER_STYLE_ID");
                _TL_WIPER_STYLE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_WIPER_STYLE_ID");
                OnTL_WIPER_STYLE_IDChanged();
            }
        }
        private Nullable<short> _TL_WIPER_STYLE_ID;
    
        /// <summary>
        /// Named _TYPE rather than _ID, but it is stored the same way as the *_ID shorts: as a
        /// nullable short with no range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_INSERT_GEOMETRY_TYPE {
            get {
                return _TL_INSERT_GEOMETRY_TYPE;
            }
            set {
                OnTL_INSERT_GEOMETRY_TYPEChanging(value);
                ReportPropertyChanging("TL_INSERT_GEOMETRY_TYPE");
                _TL_INSERT_GEOMETRY_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INSERT_GEOMETRY_TYPE");
                OnTL_INSERT_GEOMETRY_TYPEChanged();
            }
        }
        private Nullable<short> _TL_INSERT_GEOMETRY_TYPE;
    
        /// <summary>
        /// Three states: null, true and false. Null is distinct from false and is what an instance
        /// holds until this is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> TL_BACK_BORING_RETRACTABLE_INSERT {
            get {
                return _TL_BACK_BORING_RETRACTABLE_INSERT;
            }
            set {
                OnTL_BACK_BORING_RETRACTABLE_INSERTChanging(value);
                ReportPropertyChanging("TL_BACK_BORING_RETRACTABLE_INSERT");
                _TL_BACK_BORING_RETRACTABLE_INSERT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_BACK_BORING_RETRACTABLE_INSERT");
                OnTL_BACK_BORING_RETRACTABLE_INSERTChanged();
            }
        }
        private Nullable<bool> _TL_BACK_BORING_RETRACTABLE_INSERT;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_MIN_HOLE_DIAMETER {
            get {
                return _TL_MIN_HOLE_DIAMETER;
            }
            set {
                OnTL_MIN_HOLE_DIAMETERChanging(value);
                ReportPropertyChanging("TL_MIN_HOLE_DIAMETER");
                _TL_MIN_HOLE_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MIN_HOLE_DIAMETER");
                OnTL_MIN_HOLE_DIAMETERChanged();
            }
        }
        private Nullable<double> _TL_MIN_HOLE_DIAMETER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SHANK_INSERT_OFFSET {
            get {
                return _TL_SHANK_INSERT_OFFSET;
            }
            set {
                OnTL_SHANK_INSERT_OFFSETChanging(value);
                ReportPropertyChanging("TL_SHANK_INSERT_OFFSET");
                _TL_SHANK_INSERT_OFFSET = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_INSERT_OFFSET");
                OnTL_SHANK_INSERT_OFFSETChanged();
            }
        }
        private Nullable<double> _TL_SHANK_INSERT_OFFSET;
    
        /// <summary>
        /// No setter here fills TL_CREATED or TL_MODIFIED on its own. Each holds whatever the
        /// loader or caller assigns, and the setter stores the DateTime value as received.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TL_CREATED {
            get {
                return _TL_CREATED;
            }
            set {
                OnTL_CREATEDChanging(value);
                ReportPropertyChanging("TL_CREATED");
                _TL_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_CREATED");
                OnTL_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _TL_CREATED;
    
        /// <summary>
        /// Assigning this does not touch TL_CREATED, and nothing here checks that the modified time
        /// is not earlier than the created time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TL_MODIFIED {
            get {
                return _TL_MODIFIED;
            }
            set {
                OnTL_MODIFIEDChanging(value);
                ReportPropertyChanging("TL_MODIFIED");
                _TL_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_MODIFIED");
                OnTL_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _TL_MODIFIED;
    
        /// <summary>
        /// A fourth tool-type id alongside MILL, TURN and HOLE. It appears late in the class but is
        /// stored the same way, independent of the other three.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TOOL_TYPE_PROBE_ID {
            get {
                return _TL_TOOL_TYPE_PROBE_ID;
            }
            set {
                OnTL_TOOL_TYPE_PROBE_IDChanging(value);
                ReportPropertyChanging("TL_TOOL_TYPE_PROBE_ID");
                _TL_TOOL_TYPE_PROBE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TOOL_TYPE_PROBE_ID");
                OnTL_TOOL_TYPE_PROBE_IDChanged();
            }
        }
        private Nullable<short> _TL_TOOL_TYPE_PROBE_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_SHANK_F_PARAM {
            get {
                return _TL_SHANK_F_PARAM;
            }
            set {
                OnTL_SHANK_F_PARAMChanging(value);
                ReportPropertyChanging("TL_SHANK_F_PARAM");
                _TL_SHANK_F_PARAM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_SHANK_F_PARAM");
                OnTL_SHANK_F_PARAMChanged();
            }
        }
        private Nullable<double> _TL_SHANK_F_PARAM;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_DEPTH_OF_THREAD {
            get {
                return _TL_DEPTH_OF_THREAD;
            }
            set {
                OnTL_DEPTH_OF_THREADChanging(value);
                ReportPropertyChanging("TL_DEPTH_OF_THREAD");
                _TL_DEPTH_OF_THREAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DEPTH_OF_THREAD");
                OnTL_DEPTH_OF_THREADChanged();
            }
        }
        private Nullable<double> _TL_DEPTH_OF_THREAD;
    
        /// <summary>
        /// Nullable&lt;int&gt;, unlike TL_TEETH's Nullable&lt;short&gt;, so it holds values up to
        /// 2147483647. Copying it into TL_TEETH needs an explicit cast that, unchecked, would wrap
        /// 32768 to -32768.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TL_NUMBER_OF_THREAD_TEETH {
            get {
                return _TL_NUMBER_OF_THREAD_TEETH;
            }
            set {
                OnTL_NUMBER_OF_THREAD_TEETHChanging(value);
                ReportPropertyChanging("TL_NUMBER_OF_THREAD_TEETH");
                _TL_NUMBER_OF_THREAD_TEETH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_NUMBER_OF_THREAD_TEETH");
                OnTL_NUMBER_OF_THREAD_TEETHChanged();
            }
        }
        private Nullable<int> _TL_NUMBER_OF_THREAD_TEETH;
    
        /// <summary>
        /// An optional string. It is stored as one value; no splitting or parsing of its contents
        /// happens in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TL_THREAD_STANDARDS {
            get {
                return _TL_THREAD_STANDARDS;
            }
            set {
                OnTL_THREAD_STANDARDSChanging(value);
                ReportPropertyChanging("TL_THREAD_STANDARDS");
                _TL_THREAD_STANDARDS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TL_THREAD_STANDARDS");
                OnTL_THREAD_STANDARDSChanged();
            }
        }
        private string _TL_THREAD_STANDARDS;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> TL_TAP_TYPE {
            get {
                return _TL_TAP_TYPE;
            }
            set {
                OnTL_TAP_TYPEChanging(value);
                ReportPropertyChanging("TL_TAP_TYPE");
                _TL_TAP_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_TAP_TYPE");
                OnTL_TAP_TYPEChanged();
            }
        }
        private Nullable<short> _TL_TAP_TYPE;
    
        /// <summary>
        /// Stored apart from TL_DIAMETER. Assigning one never updates the other, so values such as
        /// 10.0 and 9.98 can sit side by side.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_DIAMETER_ACTUAL {
            get {
                return _TL_DIAMETER_ACTUAL;
            }
            set {
                OnTL_DIAMETER_ACTUALChanging(value);
                ReportPropertyChanging("TL_DIAMETER_ACTUAL");
                _TL_DIAMETER_ACTUAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_DIAMETER_ACTUAL");
                OnTL_DIAMETER_ACTUALChanged();
            }
        }
        private Nullable<double> _TL_DIAMETER_ACTUAL;
    
        /// <summary>
        /// TL_RAKE_ANGLE and TL_INCLINATION_ANGLE are independent doubles, stored as given with no
        /// sign or range rule.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_RAKE_ANGLE {
            get {
                return _TL_RAKE_ANGLE;
            }
            set {
                OnTL_RAKE_ANGLEChanging(value);
                ReportPropertyChanging("TL_RAKE_ANGLE");
                _TL_RAKE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_RAKE_ANGLE");
                OnTL_RAKE_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_RAKE_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TL_INCLINATION_ANGLE {
            get {
                return _TL_INCLINATION_ANGLE;
            }
            set {
                OnTL_INCLINATION_ANGLEChanging(value);
                ReportPropertyChanging("TL_INCLINATION_ANGLE");
                _TL_INCLINATION_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TL_INCLINATION_ANGLE");
                OnTL_INCLINATION_ANGLEChanged();
            }
        }
        private Nullable<double> _TL_INCLINATION_ANGLE;
    
        /// <summary>
        /// Last of the six key members and the last factory parameter. Data contract
        /// deserialization also sets it through this setter, so a payload carrying false leaves a
        /// fresh object's field untouched and raises no events for it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool TL_SHANK_VISIBILITY {
            get {
                return _TL_SHANK_VISIBILITY;
            }
            set {
                if (_TL_SHANK_VISIBILITY != value) {
                    OnTL_SHANK_VISIBILITYChanging(value);
                    ReportPropertyChanging("TL_SHANK_VISIBILITY");
                    _TL_SHANK_VISIBILITY = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TL_SHANK_VISIBILITY");
                    OnTL_SHANK_VISIBILITYChanged();
                }
            }
        }
        private bool _TL_SHANK_VISIBILITY;
    
        /// <summary>
        /// The TLV_ properties that follow carry a different prefix, but their setters behave like
        /// the other non-key doubles: nullable, unguarded, and stored as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_INSERT_REACH {
            get {
                return _TLV_INSERT_REACH;
            }
            set {
                OnTLV_INSERT_REACHChanging(value);
                ReportPropertyChanging("TLV_INSERT_REACH");
                _TLV_INSERT_REACH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_INSERT_REACH");
                OnTLV_INSERT_REACHChanged();
            }
        }
        private Nullable<double> _TLV_INSERT_REACH;
    
        /// <summary>
        /// Despite the name, the setter computes nothing; it stores whatever value it is given. No
        /// other setter here recalculates it when the angles or dimensions change, so it can drift
        /// from them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_END_ANGLE {
            get {
                return _TLV_COMPUTED_END_ANGLE;
            }
            set {
                OnTLV_COMPUTED_END_ANGLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_END_ANGLE");
                _TLV_COMPUTED_END_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_END_ANGLE");
                OnTLV_COMPUTED_END_ANGLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_END_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_SIDE_ANGLE {
            get {
                return _TLV_COMPUTED_SIDE_ANGLE;
            }
            set {
                OnTLV_COMPUTED_SIDE_ANGLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_SIDE_ANGLE");
                _TLV_COMPUTED_SIDE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_SIDE_ANGLE");
                OnTLV_COMPUTED_SIDE_ANGLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_SIDE_ANGLE;
    
        /// <summary>
        /// TLV_COMPUTED_TPI and TLV_COMPUTED_PITCH below are separate fields. The class never
        /// converts one into the other, so they can disagree when assigned independently.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_TPI {
            get {
                return _TLV_COMPUTED_TPI;
            }
            set {
                OnTLV_COMPUTED_TPIChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_TPI");
                _TLV_COMPUTED_TPI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_TPI");
                OnTLV_COMPUTED_TPIChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_TPI;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_PITCH {
            get {
                return _TLV_COMPUTED_PITCH;
            }
            set {
                OnTLV_COMPUTED_PITCHChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_PITCH");
                _TLV_COMPUTED_PITCH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_PITCH");
                OnTLV_COMPUTED_PITCHChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_PITCH;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_CENTRE_ANGLE {
            get {
                return _TLV_COMPUTED_CENTRE_ANGLE;
            }
            set {
                OnTLV_COMPUTED_CENTRE_ANGLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_CENTRE_ANGLE");
                _TLV_COMPUTED_CENTRE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_CENTRE_ANGLE");
                OnTLV_COMPUTED_CENTRE_ANGLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_CENTRE_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_TOTAL_END_ANGLE {
            get {
                return _TLV_COMPUTED_TOTAL_END_ANGLE;
            }
            set {
                OnTLV_COMPUTED_TOTAL_END_ANGLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_TOTAL_END_ANGLE");
                _TLV_COMPUTED_TOTAL_END_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_TOTAL_END_ANGLE");
                OnTLV_COMPUTED_TOTAL_END_ANGLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_TOTAL_END_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_TOTAL_SIDE_ANGLE {
            get {
                return _TLV_COMPUTED_TOTAL_SIDE_ANGLE;
            }
            set {
                OnTLV_COMPUTED_TOTAL_SIDE_ANGLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_TOTAL_SIDE_ANGLE");
                _TLV_COMPUTED_TOTAL_SIDE_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_TOTAL_SIDE_ANGLE");
                OnTLV_COMPUTED_TOTAL_SIDE_ANGLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_TOTAL_SIDE_ANGLE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_EDGE_LENGTH {
            get {
                return _TLV_COMPUTED_EDGE_LENGTH;
            }
            set {
                OnTLV_COMPUTED_EDGE_LENGTHChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_EDGE_LENGTH");
                _TLV_COMPUTED_EDGE_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_EDGE_LENGTH");
                OnTLV_COMPUTED_EDGE_LENGTHChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_EDGE_LENGTH;
    
        /// <summary>
        /// The last scalar property. Like the other TLV_ members it is nullable, so a record
        /// without this value reads back as null rather than 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TLV_COMPUTED_INSCRIBED_CIRCLE {
            get {
                return _TLV_COMPUTED_INSCRIBED_CIRCLE;
            }
            set {
                OnTLV_COMPUTED_INSCRIBED_CIRCLEChanging(value);
                ReportPropertyChanging("TLV_COMPUTED_INSCRIBED_CIRCLE");
                _TLV_COMPUTED_INSCRIBED_CIRCLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TLV_COMPUTED_INSCRIBED_CIRCLE");
                OnTLV_COMPUTED_INSCRIBED_CIRCLEChanged();
            }
        }
        private Nullable<double> _TLV_COMPUTED_INSCRIBED_CIRCLE;
        #endregion

        #region Partial Methods
    
        /// <summary>
        /// Each property has a Changing method that takes the property's own type and a Changed
        /// method that takes nothing. Partial methods are implicitly private and return void. When
        /// no other part of this partial class gives one a body, every call to it is removed along
        /// with the evaluation of its argument, so unimplemented hooks cost nothing.
        /// </summary>
        partial void OnTL_TOOL_IDChanging(int value);
        partial void OnTL_TOOL_IDChanged();
        /// <summary>
        /// A body written for this hook receives the raw argument before the null check, so it can
        /// see null even though the following store would then throw.
        /// </summary>
        partial void OnTL_TOOL_DESCRIPTIONChanging(string value);
        partial void OnTL_TOOL_DESCRIPTIONChanged();
        partial void OnTL_INSERT_DESCChanging(string value);
        partial void OnTL_INSERT_DESCChanged();
        /// <summary>
        /// Because of the key setters' equality guard, key hooks fire only for real changes. A body
        /// here is not called when the same category is assigned again.
        /// </summary>
        partial void OnTL_TOOL_CATEGORY_IDChanging(short value);
        partial void OnTL_TOOL_CATEGORY_IDChanged();
        /// <summary>
        /// Non-key hooks like these run on every assignment, including repeats of the same value,
        /// so a body must tolerate being called with an unchanged value.
        /// </summary>
        partial void OnTL_TOOL_TYPE_MILL_IDChanging(Nullable<short> value);
        partial void OnTL_TOOL_TYPE_MILL_IDChanged();
        partial void OnTL_TOOL_TYPE_TURN_IDChanging(Nullable<short> value);
        partial void OnTL_TOOL_TYPE_TURN_IDChanged();
        partial void OnTL_TOOL_TYPE_HOLE_IDChanging(Nullable<short> value);
        partial void OnTL_TOOL_TYPE_HOLE_IDChanged();
        partial void OnTL_STANDARD_CODEChanging(string value);
        partial void OnTL_STANDARD_CODEChanged();
        partial void OnTL_TEETHChanging(Nullable<short> value);
        partial void OnTL_TEETHChanged();
        partial void OnTL_UNITS_IDChanging(Nullable<short> value);
        partial void OnTL_UNITS_IDChanged();
        partial void OnTL_HAND_OF_TOOL_IDChanging(Nullable<short> value);
        partial void OnTL_HAND_OF_TOOL_IDChanged();
        partial void OnTL_DIAMETERChanging(Nullable<double> value);
        partial void OnTL_DIAMETERChanged();
        partial void OnTL_SMALL_DIAMETERChanging(Nullable<double> value);
        partial void OnTL_SMALL_DIAMETERChanged();
        partial void OnTL_TAPER_PARAM_DERIVED_IDChanging(Nullable<short> value);
        partial void OnTL_TAPER_PARAM_DERIVED_IDChanged();
        partial void OnTL_CORNER_RADIUSChanging(Nullable<double> value);
        partial void OnTL_CORNER_RADIUSChanged();
        partial void OnTL_FLUTE_LENGTHChanging(Nullable<double> value);
        partial void OnTL_FLUTE_LENGTHChanged();
        partial void OnTL_THREADChanging(Nullable<double> value);
        partial void OnTL_THREADChanged();
        partial void OnTL_THREAD_STORED_IDChanging(Nullable<short> value);
        partial void OnTL_THREAD_STORED_IDChanged();
        partial void OnTL_HAND_OF_THREAD_IDChanging(Nullable<short> value);
        partial void OnTL_HAND_OF_THREAD_IDChanged();
        partial void OnTL_TIP_ANGLEChanging(Nullable<double> value);
        partial void OnTL_TIP_ANGLEChanged();
        partial void OnTL_SYMBOL_IDChanging(Nullable<short> value);
        partial void OnTL_SYMBOL_IDChanged();
        partial void OnTL_INCLUDED_ANGLEChanging(Nullable<double> value);
        partial void OnTL_INCLUDED_ANGLEChanged();
        partial void OnTL_ANGLEChanging(Nullable<double> value);
        partial void OnTL_ANGLEChanged();
        partial void OnTL_ANGLE_STORED_IDChanging(Nullable<short> value);
        partial void OnTL_ANGLE_STORED_IDChanged();
        partial void OnTL_CLEARANCE_ANGLEChanging(Nullable<double> value);
        partial void OnTL_CLEARANCE_ANGLEChanged();
        partial void OnTL_INSERT_SIZEChanging(Nullable<double> value);
        partial void OnTL_INSERT_SIZEChanged();
        partial void OnTL_INSERT_SIZE_STORED_IDChanging(Nullable<short> value);
        partial void OnTL_INSERT_SIZE_STORED_IDChanged();
        partial void OnTL_STYLE_IDChanging(Nullable<short> value);
        partial void OnTL_STYLE_IDChanged();
        partial void OnTL_WIDTHChanging(Nullable<double> value);
        partial void OnTL_WIDTHChanged();
        partial void OnTL_REACHChanging(Nullable<double> value);
        partial void OnTL_REACHChanged();
        partial void OnTL_EDGE_ANGLEChanging(Nullable<double> value);
        partial void OnTL_EDGE_ANGLEChanged();
        partial void OnTL_SHANK_LENGTHChanging(Nullable<double> value);
        partial void OnTL_SHANK_LENGTHChanged();
        partial void OnTL_SHANK_WIDTHChanging(Nullable<double> value);
        partial void OnTL_SHANK_WIDTHChanged();
        partial void OnTL_SHANK_DEPTHChanging(Nullable<double> value);
        partial void OnTL_SHANK_DEPTHChanged();
        /// <summary>
        /// The guard filters out equal values, so whenever this hook is called, its argument is the
        /// opposite of the current TL_VISIBILITY.
        /// </summary>
        partial void OnTL_VISIBILITYChanging(bool value);
        partial void OnTL_VISIBILITYChanged();
        partial void OnTL_TOOL_LOCATION_IDChanging(Nullable<short> value);
        partial void OnTL_TOOL_LOCATION_IDChanged();
        partial void OnTL_MACHINEChanging(string value);
        partial void OnTL_MACHINEChanged();
        partial void OnTL_INSERT_THICKNESSChanging(Nullable<double> value);
        partial void OnTL_INSERT_THICKNESSChanged();
        partial void OnTL_TOOL_GRAPHIC_FILEChanging(string value);
        partial void OnTL_TOOL_GRAPHIC_FILEChanged();
        partial void OnTL_CENTRE_CUTTINGChanging(bool value);
        partial void OnTL_CENTRE_CUTTINGChanged();
        partial void OnTL_MAX_PLUNGE_DEPTHChanging(Nullable<double> value);
        partial void OnTL_MAX_PLUNGE_DEPTHChanged();
        partial void OnTL_RAMP_ANGLEChanging(Nullable<double> value);
        partial void OnTL_RAMP_ANGLEChanged();
        partial void OnTL_TOOL_SORT_PRIORITYChanging(Nullable<short> value);
        partial void OnTL_TOOL_SORT_PRIORITYChanged();
        partial void OnTL_THROUGH_COOLANTChanging(Nullable<short> value);
        partial void OnTL_THROUGH_COOLANTChanged();
        partial void OnTL_USER1Changing(string value);
        partial void OnTL_USER1Changed();
        partial void OnTL_USER2Changing(string value);
        partial void OnTL_USER2Changed();
        partial void OnTL_USER3Changing(Nullable<double> value);
        partial void OnTL_USER3Changed();
        partial void OnTL_USER4Changing(Nullable<double> value);
        partial void OnTL_USER4Changed();
        partial void OnTL_UNDERCUT_DISTANCEChanging(Nullable<double> value);
        partial void OnTL_UNDERCUT_DISTANCEChanged();
        partial void OnTL_END_CLEARANCE_ANGLEChanging(Nullable<double> value);
        partial void OnTL_END_CLEARANCE_ANGLEChanged();
        partial void OnTL_PRC_FEED_NON_WIPERChanging(Nullable<short> value);
        partial void OnTL_PRC_FEED_NON_WIPERChanged();
        partial void OnTL_WIPER_STYLE_IDChanging(Nullable<short> value);
        partial void OnTL_WIPER_STYLE_IDChanged();
        partial void OnTL_INSERT_GEOMETRY_TYPEChanging(Nullable<short> value);
        partial void OnTL_INSERT_GEOMETRY_TYPEChanged();
        /// <summary>
        /// This hook's argument is a nullable bool, so a body has to handle three cases: null, true
        /// and false.
        /// </summary>
        partial void OnTL_BACK_BORING_RETRACTABLE_INSERTChanging(Nullable<bool> value);
        partial void OnTL_BACK_BORING_RETRACTABLE_INSERTChanged();
        partial void OnTL_MIN_HOLE_DIAMETERChanging(Nullable<double> value);
        partial void OnTL_MIN_HOLE_DIAMETERChanged();
        partial void OnTL_SHANK_INSERT_OFFSETChanging(Nullable<double> value);
        partial void OnTL_SHANK_INSERT_OFFSETChanged();
        /// <summary>
        /// DateTime hooks receive the nullable value. A body that reads value.Value must check
        /// HasValue first, or a null assignment throws InvalidOperationException inside the setter
        /// before anything is reported.
        /// </summary>
        partial void OnTL_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnTL_CREATEDChanged();
        partial void OnTL_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnTL_MODIFIEDChanged();
        partial void OnTL_TOOL_TYPE_PROBE_IDChanging(Nullable<short> value);
        partial void OnTL_TOOL_TYPE_PROBE_IDChanged();
        partial void OnTL_SHANK_F_PARAMChanging(Nullable<double> value);
        partial void OnTL_SHANK_F_PARAMChanged();
        partial void OnTL_DEPTH_OF_THREADChanging(Nullable<double> value);
        partial void OnTL_DEPTH_OF_THREADChanged();
        /// <summary>
        /// Receives a Nullable&lt;int&gt;, unlike the short-typed hooks around it, so a body that
        /// passes the value on to a short field has to narrow it with a cast.
        /// </summary>
        partial void OnTL_NUMBER_OF_THREAD_TEETHChanging(Nullable<int> value);
        partial void OnTL_NUMBER_OF_THREAD_TEETHChanged();
        partial void OnTL_THREAD_STANDARDSChanging(string value);
        partial void OnTL_THREAD_STANDARDSChanged();
        partial void OnTL_TAP_TYPEChanging(Nullable<short> value);
        partial void OnTL_TAP_TYPEChanged();
        partial void OnTL_DIAMETER_ACTUALChanging(Nullable<double> value);
        partial void OnTL_DIAMETER_ACTUALChanged();
        partial void OnTL_RAKE_ANGLEChanging(Nullable<double> value);
        partial void OnTL_RAKE_ANGLEChanged();
        partial void OnTL_INCLINATION_ANGLEChanging(Nullable<double> value);
        partial void OnTL_INCLINATION_ANGLEChanged();
        partial void OnTL_SHANK_VISIBILITYChanging(bool value);
        partial void OnTL_SHANK_VISIBILITYChanged();
        /// <summary>
        /// A Changed body that assigns another non-key property re-enters that property's setter.
        /// Because non-key setters have no equality guard, two such bodies that set each other's
        /// properties would call each other without end.
        /// </summary>
        partial void OnTLV_INSERT_REACHChanging(Nullable<double> value);
        partial void OnTLV_INSERT_REACHChanged();
        partial void OnTLV_COMPUTED_END_ANGLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_END_ANGLEChanged();
        partial void OnTLV_COMPUTED_SIDE_ANGLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_SIDE_ANGLEChanged();
        partial void OnTLV_COMPUTED_TPIChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_TPIChanged();
        partial void OnTLV_COMPUTED_PITCHChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_PITCHChanged();
        partial void OnTLV_COMPUTED_CENTRE_ANGLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_CENTRE_ANGLEChanged();
        partial void OnTLV_COMPUTED_TOTAL_END_ANGLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_TOTAL_END_ANGLEChanged();
        partial void OnTLV_COMPUTED_TOTAL_SIDE_ANGLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_TOTAL_SIDE_ANGLEChanged();
        partial void OnTLV_COMPUTED_EDGE_LENGTHChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_EDGE_LENGTHChanged();
        /// <summary>
        /// This is the last pair. A new scalar property needs a field, a setter that calls its own
        /// pair of hooks in this same order, and the pair's declarations here, with the name string
        /// in both Report calls matching the property name.
        /// </summary>
        partial void OnTLV_COMPUTED_INSCRIBED_CIRCLEChanging(Nullable<double> value);
        partial void OnTLV_COMPUTED_INSCRIBED_CIRCLEChanged();
        #endregion

    }
}
