/*
 * Defines two Entity Framework entity classes for the DALNETRAModel model: a row type whose eight
 * columns all belong to its key, and a stock item type linked to a material entity. Each scalar
 * property wraps a private field. Every write goes through ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged, in that order, so an ObjectContext
 * tracking the object can capture the old value before the write and record the new one after it.
 * The static Create methods build a detached instance by assigning the required columns through
 * those same setters. The stock type reaches its material through the relationship manager that
 * EntityObject provides, using a relationship name that must be spelled the same in each place it
 * appears.
 */
namespace ValriRix {
    /// <summary>
    /// Every property of this entity is marked EntityKeyProperty=true, so a row is identified by
    /// the whole set of eight values. Two instances that differ only in one build stamp are
    /// therefore different entities, and no single column works as an identifier on its own.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_SCHEMA_VERSION")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TS_SCHEMA_VERSION : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// These backing fields are written only inside the property setters. Assigning a field
        /// directly from new code would skip ReportPropertyChanging and ReportPropertyChanged, so a
        /// context tracking the object would never learn of the edit.
        /// </summary>
        private short _TSV_MAJOR_VERSION;

        private short _TSV_MINOR_VERSION;

        /// <summary>
        /// A plain new TS_SCHEMA_VERSION() leaves the six string fields at null and the two shorts
        /// at zero. No constructor check runs; null checks happen only in the setters.
        /// </summary>
        private string _TSV_DB_CREATE_PRODUCT_NAME;

        private string _TSV_DB_CREATE_PRODUCT_VER_STRING;

        private string _TSV_DB_CREATE_PRODUCT_BUILD_STAMP;

        private string _TSV_DB_LAST_MODIFY_PRODUCT_NAME;

        private string _TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING;

        private string _TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP;
        
        /// <summary>
        /// Each value passes through its property setter in the order listed. Because the fields
        /// start at null and zero, and every setter here skips values equal to the current one, a
        /// null string or a zero short raises no event and no exception. For example, passing null
        /// as the last argument builds an object whose last build stamp is still null.
        /// </summary>
        public static TS_SCHEMA_VERSION CreateTS_SCHEMA_VERSION(short tSV_MAJOR_VERSION, short tSV_MINOR_VERSION, string tSV_DB_CREATE_PRODUCT_NAME, string tSV_DB_CREATE_PRODUCT_VER_STRING, string tSV_DB_CREATE_PRODUCT_BUILD_STAMP, string tSV_DB_LAST_MODIFY_PRODUCT_NAME, string tSV_DB_LAST_MODIFY_PRODUCT_VER_STRING, string tSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP) {
            return new TS_SCHEMA_VERSION() {
                TSV_MAJOR_VERSION = tSV_MAJOR_VERSION,
                TSV_MINOR_VERSION = tSV_MINOR_VERSION,
                TSV_DB_CREATE_PRODUCT_NAME = tSV_DB_CREATE_PRODUCT_NAME,
                TSV_DB_CREATE_PRODUCT_VER_STRING = tSV_DB_CREATE_PRODUCT_VER_STRING,
                TSV_DB_CREATE_PRODUCT_BUILD_STAMP = tSV_DB_CREATE_PRODUCT_BUILD_STAMP,
                TSV_DB_LAST_MODIFY_PRODUCT_NAME = tSV_DB_LAST_MODIFY_PRODUCT_NAME,
                TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING = tSV_DB_LAST_MODIFY_PRODUCT_VER_STRING,
                TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP = tSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP
            };
        }

        /// <summary>
        /// As a key member and a short, this value can never be null. IsNullable=false only
        /// describes what the model expects and is not checked separately here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short TSV_MAJOR_VERSION {
            get {
                return this._TSV_MAJOR_VERSION;
            }
            set {
                // The guard means assigning the current value does nothing: no notifications are
                // raised and the field is untouched. This matters for key members, because Entity
                // Framework refuses a reported change to a key of an entity it already tracks
                // unless that entity is in the Added state.
                if ((this._TSV_MAJOR_VERSION != value)) {
                    // ReportPropertyChanging must run before the field write so the tracker can
                    // capture the original value. ReportPropertyChanged must run after it to
                    // record the new one. Swapping the two calls, or dropping either, leaves the
                    // tracker with a wrong original or no record of the change.
                    this.ReportPropertyChanging("TSV_MAJOR_VERSION");
                    // For a plain short, SetValidValue returns the value as passed. No range or
                    // sign check happens, so anything from -32768 to 32767, including negatives,
                    // is stored.
                    this._TSV_MAJOR_VERSION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TSV_MAJOR_VERSION");
                }
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short TSV_MINOR_VERSION {
            get {
                return this._TSV_MINOR_VERSION;
            }
            set {
                // Major and minor are checked independently. Nothing in the class relates them, so
                // major 0 with minor 0 and major 1 with minor 500 are both accepted, and each pair
                // yields a distinct key only together with the six strings.
                if ((this._TSV_MINOR_VERSION != value)) {
                    this.ReportPropertyChanging("TSV_MINOR_VERSION");
                    this._TSV_MINOR_VERSION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TSV_MINOR_VERSION");
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_CREATE_PRODUCT_NAME {
            get {
                return this._TSV_DB_CREATE_PRODUCT_NAME;
            }
            set {
                // For strings, != compares content, not identity. Assigning a different string
                // object with the same characters is therefore a no-op. Null compared to null is
                // also equal, so null is only passed on when the field currently holds text.
                if ((this._TSV_DB_CREATE_PRODUCT_NAME != value)) {
                    this.ReportPropertyChanging("TSV_DB_CREATE_PRODUCT_NAME");
                    // SetValidValue with false throws a ConstraintException when value is null.
                    // Given the guard, that happens only when replacing existing text. For
                    // example, setting "A" and then null throws, while a fresh object given null
                    // simply keeps null.
                    this._TSV_DB_CREATE_PRODUCT_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_CREATE_PRODUCT_NAME");
                }
            }
        }
        
        /// <summary>
        /// The version text is stored as given with no parsing. "1.0" and "1.00" count as different
        /// key values, and both are accepted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_CREATE_PRODUCT_VER_STRING {
            get {
                return this._TSV_DB_CREATE_PRODUCT_VER_STRING;
            }
            set {
                // The comparison is ordinal and case-sensitive, so changing only the case of a
                // letter counts as a change. On a tracked entity it then meets the key-change
                // restriction.
                if ((this._TSV_DB_CREATE_PRODUCT_VER_STRING != value)) {
                    this.ReportPropertyChanging("TSV_DB_CREATE_PRODUCT_VER_STRING");
                    this._TSV_DB_CREATE_PRODUCT_VER_STRING = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_CREATE_PRODUCT_VER_STRING");
                }
            }
        }
        
        /// <summary>
        /// The build stamp is plain text with no format check. It takes part in key equality
        /// exactly like the name and version strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_CREATE_PRODUCT_BUILD_STAMP {
            get {
                return this._TSV_DB_CREATE_PRODUCT_BUILD_STAMP;
            }
            set {
                // The guarded block is the same as the one above: equal text skips everything, and
                // different text reports a key change and replaces the field.
                if ((this._TSV_DB_CREATE_PRODUCT_BUILD_STAMP != value)) {
                    this.ReportPropertyChanging("TSV_DB_CREATE_PRODUCT_BUILD_STAMP");
                    this._TSV_DB_CREATE_PRODUCT_BUILD_STAMP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_CREATE_PRODUCT_BUILD_STAMP");
                }
            }
        }

        /// <summary>
        /// Nothing in the class links the last-modify columns to the create columns. They may hold
        /// identical or entirely different products.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_LAST_MODIFY_PRODUCT_NAME {
            get {
                return this._TSV_DB_LAST_MODIFY_PRODUCT_NAME;
            }
            set {
                // As with the create columns, null is rejected only when it would replace existing
                // text.
                if ((this._TSV_DB_LAST_MODIFY_PRODUCT_NAME != value)) {
                    this.ReportPropertyChanging("TSV_DB_LAST_MODIFY_PRODUCT_NAME");
                    this._TSV_DB_LAST_MODIFY_PRODUCT_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_LAST_MODIFY_PRODUCT_NAME");
                }
            }
        }
        
        /// <summary>
        /// Because this is a key member, recording a different modifying version on a row the
        /// context already tracks runs into the same key restriction as the other seven properties.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING {
            get {
                return this._TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING;
            }
            set {
                if ((this._TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING != value)) {
                    this.ReportPropertyChanging("TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING");
                    this._TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING");
                }
            }
        }
        
        /// <summary>
        /// This is the last of the eight key members. Equality of two rows requires all eight
        /// values to match, including this stamp.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP {
            get {
                return this._TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP;
            }
            set {
                // An empty string is not null, so it passes SetValidValue and is stored as a real
                // key value distinct from null.
                if ((this._TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP != value)) {
                    this.ReportPropertyChanging("TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP");
                    this._TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP");
                }
            }
        }
    }

    /// <summary>
    /// Entity for one stock item. STOCK_STOCK_ID is the only key. Dimensions, units, comment, model
    /// path and timestamps are optional, and the item links to a material through the DALNETRAModel
    /// relationship below. IsReference=true lets the data contract serializer keep shared
    /// references, so a material reached from several stocks is written once.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_STOCKS")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TS_STOCKS : global::System.Data.Objects.DataClasses.EntityObject {
        private int _STOCK_STOCK_ID;

        /// <summary>
        /// The type and material ids are ordinary required ints. They start at zero on a plain new
        /// instance and are not checked against any other table in this class.
        /// </summary>
        private int _STOCK_TYPE_ID;

        /// <summary>
        /// The class does not keep this column in step with the TS_MATERIAL navigation property
        /// below, which goes through the relationship manager instead of this field.
        /// </summary>
        private int _STOCK_MATERIAL_ID;

        /// <summary>
        /// The nullable dimension fields start as null, which is how the Create method leaves them.
        /// Null means no value and is distinct from 0.0.
        /// </summary>
        private global::System.Nullable<double> _STOCK_LENGTH;

        private global::System.Nullable<double> _STOCK_HEIGHT;

        private global::System.Nullable<double> _STOCK_WIDTH;

        private global::System.Nullable<int> _STOCK_NSIDES;

        private global::System.Nullable<double> _STOCK_EXDIAMETER;

        private global::System.Nullable<double> _STOCK_INDIAMETER;

        private global::System.Nullable<double> _STOCK_SIDESIZE;

        /// <summary>
        /// This is a nullable short stored exactly as assigned. No set of allowed values is
        /// enforced here.
        /// </summary>
        private global::System.Nullable<short> _STOCK_DIAMETER_TYPE;

        private string _STOCK_REFID;

        private string _STOCK_COMMENT;

        private string _STOCK_MODELPATH;

        /// <summary>
        /// The _INT and _UNIT fields are nullable strings named after the numeric dimensions. No
        /// code in this class converts between a double, its text or its unit, so the three can
        /// disagree without any error.
        /// </summary>
        private string _STOCK_LENGTH_INT;

        private string _STOCK_HEIGHT_INT;

        private string _STOCK_EXDIAMETER_INT;

        private string _STOCK_INDIAMETER_INT;

        private string _STOCK_WIDTH_INT;

        private string _STOCK_SIDESIZE_INT;

        private string _STOCK_LENGTH_UNIT;

        private string _STOCK_HEIGHT_UNIT;

        private string _STOCK_EXDIAMETER_UNIT;

        private string _STOCK_INDIAMETER_UNIT;

        private string _STOCK_WIDTH_UNIT;

        private string _STOCK_SIDESIZE_UNIT;

        /// <summary>
        /// The two timestamps stay null until a caller assigns them. Nothing in this class stamps
        /// them on creation or on edits.
        /// </summary>
        private global::System.Nullable<System.DateTime> _STOCK_CREATED;

        private global::System.Nullable<System.DateTime> _STOCK_MODIFIED;
        
        /// <summary>
        /// This fills only the four properties the model marks non-nullable; the optional ones stay
        /// null. Unlike the schema version strings, STOCK_REFID has no equality guard, so passing
        /// null throws a ConstraintException after the id, type and material have been set. For
        /// example, CreateTS_STOCKS(5, 1, 7, null) throws.
        /// </summary>
        public static TS_STOCKS CreateTS_STOCKS(int sTOCK_STOCK_ID, int sTOCK_TYPE_ID, int sTOCK_MATERIAL_ID, string sTOCK_REFID) {
            return new TS_STOCKS() {
                STOCK_STOCK_ID = sTOCK_STOCK_ID,
                STOCK_TYPE_ID = sTOCK_TYPE_ID,
                STOCK_MATERIAL_ID = sTOCK_MATERIAL_ID,
                STOCK_REFID = sTOCK_REFID
            };
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int STOCK_STOCK_ID {
            get {
                return this._STOCK_STOCK_ID;
            }
            set {
                // STOCK_STOCK_ID is the only setter in this class with an equality guard.
                // Reassigning the same id is silent, while a different id on a tracked, non-added
                // entity hits the key-change restriction.
                if ((this._STOCK_STOCK_ID != value)) {
                    this.ReportPropertyChanging("STOCK_STOCK_ID");
                    this._STOCK_STOCK_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("STOCK_STOCK_ID");
                }
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int STOCK_TYPE_ID {
            get {
                return this._STOCK_TYPE_ID;
            }
            set {
                // Non-key setters have no equality guard. Every assignment, even of the current
                // value, raises both notifications and reaches the change tracker.
                this.ReportPropertyChanging("STOCK_TYPE_ID");
                this._STOCK_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_TYPE_ID");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int STOCK_MATERIAL_ID {
            get {
                return this._STOCK_MATERIAL_ID;
            }
            set {
                this.ReportPropertyChanging("STOCK_MATERIAL_ID");
                // Changing this int does not touch the related TS_MATERIAL reference held by the
                // relationship manager.
                this._STOCK_MATERIAL_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_MATERIAL_ID");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_LENGTH {
            get {
                return this._STOCK_LENGTH;
            }
            set {
                this.ReportPropertyChanging("STOCK_LENGTH");
                // For nullable values, SetValidValue passes null through unchanged. No sign or
                // range check is made, so a length of -3.5 is stored as given.
                this._STOCK_LENGTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_LENGTH");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_HEIGHT {
            get {
                return this._STOCK_HEIGHT;
            }
            set {
                this.ReportPropertyChanging("STOCK_HEIGHT");
                this._STOCK_HEIGHT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_HEIGHT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_WIDTH {
            get {
                return this._STOCK_WIDTH;
            }
            set {
                this.ReportPropertyChanging("STOCK_WIDTH");
                this._STOCK_WIDTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_WIDTH");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> STOCK_NSIDES {
            get {
                return this._STOCK_NSIDES;
            }
            set {
                this.ReportPropertyChanging("STOCK_NSIDES");
                // The side count is a nullable int with no lower bound here. Values of 0 or below
                // are accepted.
                this._STOCK_NSIDES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_NSIDES");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_EXDIAMETER {
            get {
                return this._STOCK_EXDIAMETER;
            }
            set {
                this.ReportPropertyChanging("STOCK_EXDIAMETER");
                // The exterior and interior diameters are stored separately, and nothing compares
                // them. An exterior of 10 with an interior of 12 is accepted.
                this._STOCK_EXDIAMETER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_EXDIAMETER");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_INDIAMETER {
            get {
                return this._STOCK_INDIAMETER;
            }
            set {
                this.ReportPropertyChanging("STOCK_INDIAMETER");
                // Null here is independent of the exterior diameter. Either may be set while the
                // other stays null.
                this._STOCK_INDIAMETER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_INDIAMETER");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> STOCK_SIDESIZE {
            get {
                return this._STOCK_SIDESIZE;
            }
            set {
                this.ReportPropertyChanging("STOCK_SIDESIZE");
                this._STOCK_SIDESIZE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_SIDESIZE");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> STOCK_DIAMETER_TYPE {
            get {
                return this._STOCK_DIAMETER_TYPE;
            }
            set {
                this.ReportPropertyChanging("STOCK_DIAMETER_TYPE");
                // The short is stored as given, including negatives, and null clears it.
                this._STOCK_DIAMETER_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_DIAMETER_TYPE");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_REFID {
            get {
                return this._STOCK_REFID;
            }
            set {
                this.ReportPropertyChanging("STOCK_REFID");
                // With the false flag and no equality guard, assigning null always throws a
                // ConstraintException, even when the field is already null. This differs from the
                // guarded string keys of TS_SCHEMA_VERSION.
                this._STOCK_REFID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("STOCK_REFID");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_COMMENT {
            get {
                return this._STOCK_COMMENT;
            }
            set {
                this.ReportPropertyChanging("STOCK_COMMENT");
                // The true flag lets null through, so a comment can be cleared by assigning null.
                // An empty string is kept as a distinct, non-null value.
                this._STOCK_COMMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_COMMENT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_MODELPATH {
            get {
                return this._STOCK_MODELPATH;
            }
            set {
                this.ReportPropertyChanging("STOCK_MODELPATH");
                // The path is stored as text only. Nothing here checks that it points to anything.
                this._STOCK_MODELPATH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_MODELPATH");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_LENGTH_INT {
            get {
                return this._STOCK_LENGTH_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_LENGTH_INT");
                // This text is kept apart from the double STOCK_LENGTH. Writing one does not
                // update the other.
                this._STOCK_LENGTH_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_LENGTH_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_HEIGHT_INT {
            get {
                return this._STOCK_HEIGHT_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_HEIGHT_INT");
                this._STOCK_HEIGHT_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_HEIGHT_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_EXDIAMETER_INT {
            get {
                return this._STOCK_EXDIAMETER_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_EXDIAMETER_INT");
                this._STOCK_EXDIAMETER_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_EXDIAMETER_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_INDIAMETER_INT {
            get {
                return this._STOCK_INDIAMETER_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_INDIAMETER_INT");
                this._STOCK_INDIAMETER_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_INDIAMETER_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_WIDTH_INT {
            get {
                return this._STOCK_WIDTH_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_WIDTH_INT");
                this._STOCK_WIDTH_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_WIDTH_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_SIDESIZE_INT {
            get {
                return this._STOCK_SIDESIZE_INT;
            }
            set {
                this.ReportPropertyChanging("STOCK_SIDESIZE_INT");
                this._STOCK_SIDESIZE_INT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_SIDESIZE_INT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_LENGTH_UNIT {
            get {
                return this._STOCK_LENGTH_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_LENGTH_UNIT");
                // The unit text is free-form and nullable. No list of allowed units is checked in
                // this class.
                this._STOCK_LENGTH_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_LENGTH_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_HEIGHT_UNIT {
            get {
                return this._STOCK_HEIGHT_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_HEIGHT_UNIT");
                this._STOCK_HEIGHT_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_HEIGHT_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_EXDIAMETER_UNIT {
            get {
                return this._STOCK_EXDIAMETER_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_EXDIAMETER_UNIT");
                this._STOCK_EXDIAMETER_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_EXDIAMETER_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_INDIAMETER_UNIT {
            get {
                return this._STOCK_INDIAMETER_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_INDIAMETER_UNIT");
                this._STOCK_INDIAMETER_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_INDIAMETER_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_WIDTH_UNIT {
            get {
                return this._STOCK_WIDTH_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_WIDTH_UNIT");
                this._STOCK_WIDTH_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_WIDTH_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOCK_SIDESIZE_UNIT {
            get {
                return this._STOCK_SIDESIZE_UNIT;
            }
            set {
                this.ReportPropertyChanging("STOCK_SIDESIZE_UNIT");
                this._STOCK_SIDESIZE_UNIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STOCK_SIDESIZE_UNIT");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> STOCK_CREATED {
            get {
                return this._STOCK_CREATED;
            }
            set {
                this.ReportPropertyChanging("STOCK_CREATED");
                // Values are stored as assigned, with no conversion of DateTime kind.
                this._STOCK_CREATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_CREATED");
            }
        }
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> STOCK_MODIFIED {
            get {
                return this._STOCK_MODIFIED;
            }
            set {
                this.ReportPropertyChanging("STOCK_MODIFIED");
                // Editing other properties does not update this timestamp. It changes only when
                // assigned directly.
                this._STOCK_MODIFIED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("STOCK_MODIFIED");
            }
        }

        /// <summary>
        /// The relationship name and the target role "TS_MATERIAL" must match the model mapping
        /// exactly. The attribute passes the namespace and the name separately, while the getter
        /// and setter below use the namespace-qualified form. XmlIgnore and SoapIgnore keep this
        /// property out of XmlSerializer and SOAP output, while DataMember keeps it in data
        /// contract serialization.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TS_MATERIAL TS_MATERIAL {
            get {
                // Value returns the related material when it is loaded or attached, and null
                // otherwise. A null result therefore does not prove the row has no material in the
                // database.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_MATERIAL>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL").Value;
            }
            // Assigning a material creates or replaces the association in the relationship
            // manager, and assigning null removes it. Neither touches STOCK_MATERIAL_ID in this
            // class.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_MATERIAL>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL").Value = value;
            }
        }
        
        /// <summary>
        /// This exposes the EntityReference itself, which callers can use for Load, IsLoaded or the
        /// related EntityKey without going through Value. Browsable(false) hides it from property
        /// grids and designers.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<TS_MATERIAL> TS_MATERIALReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_MATERIAL>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL");
            }
            set {
                // A null value is ignored, so the existing reference stays in place. A non-null
                // reference, such as one produced by data contract deserialization, is attached to
                // this entity's relationship manager through InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TS_MATERIAL>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL", value);
                }
            }
        }
    }
}
