/*
 * Maps one row of the TS_FIXTURES_CHUCKS entity set in DALNETRAModel onto a change-tracked Entity
 * Framework object: an int key, numeric values, flags, strings and timestamps. Each property
 * setter runs the same three steps: it reports the coming change, passes the value through
 * StructuralObject.SetValidValue, then reports the completed change. This lets an ObjectContext
 * that tracks the instance record original and current values for SaveChanges. The static factory
 * fills only the four non-nullable columns, so every other property starts as null. The attributes
 * also let the type be serialized by DataContractSerializer with reference preservation, or by
 * binary serialization.
 */
using System.Data.Objects.DataClasses;

namespace ValriRix
{
    /// <summary>
    /// NamespaceName and Name bind this class to the TS_FIXTURES_CHUCKS entity type in the
    /// DALNETRAModel conceptual model. The class name, these strings and every property name must
    /// keep matching the model, or the type cannot be mapped when metadata is loaded.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_FIXTURES_CHUCKS")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TS_FIXTURES_CHUCKS : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached instance through the ordinary property setters, so each assignment
        /// goes through SetValidValue and the change reports. The four parameters are exactly the
        /// four properties marked IsNullable=false, and every other property keeps its default of
        /// null. For example, CreateTS_FIXTURES_CHUCKS(7, "Three-jaw", false, true) yields
        /// CHK_CHK_ID 7, CHK_DESCRIPTION "Three-jaw", CHK_JAWREVERSED false and CHK_EQUALSTEPS
        /// true, with CHK_NUMBERJAWS, CHK_STEPS and the rest null. The caller still has to add the
        /// object to a context for it to be inserted.
        /// </summary>
        public static TS_FIXTURES_CHUCKS CreateTS_FIXTURES_CHUCKS(int cHK_CHK_ID, string cHK_DESCRIPTION, bool cHK_JAWREVERSED, bool cHK_EQUALSTEPS)
        {
            // The object is not attached to any context yet, so the change reports made by the
            // setters below have no state manager to update. They still raise the PropertyChanging
            // and PropertyChanged events for any listeners.
            TS_FIXTURES_CHUCKS tS_FIXTURES_CHUCKS = new TS_FIXTURES_CHUCKS();
            tS_FIXTURES_CHUCKS.CHK_CHK_ID = cHK_CHK_ID;
            // A null description passed here is rejected by the CHK_DESCRIPTION setter, so the
            // factory fails before it returns an object.
            tS_FIXTURES_CHUCKS.CHK_DESCRIPTION = cHK_DESCRIPTION;
            tS_FIXTURES_CHUCKS.CHK_JAWREVERSED = cHK_JAWREVERSED;
            tS_FIXTURES_CHUCKS.CHK_EQUALSTEPS = cHK_EQUALSTEPS;
            return tS_FIXTURES_CHUCKS;
        }

        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty=true makes this column the entity key. The state manager identifies
        /// tracked instances by it, so two tracked objects of this type must not share a CHK_CHK_ID
        /// value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CHK_CHK_ID
        {
            get
            {
                return _CHK_CHK_ID;
            }
            set
            {
                // This is the only setter in the class with an equality guard. Assigning the value
                // the key already holds returns without raising any change report, so a no-op
                // write to the key is never seen by the change tracker. For example, setting 7
                // when the key is already 7 does nothing.
                if (_CHK_CHK_ID != value)
                {
                    // The change is reported before the field is written so a tracking context can
                    // capture the old key value. ReportPropertyChanged must follow this call, or
                    // an attached entity's change tracking fails.
                    ReportPropertyChanging("CHK_CHK_ID");
                    // For an int, SetValidValue returns the value unchanged, so any Int32 value,
                    // including 0 and negative numbers, is stored as given.
                    _CHK_CHK_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CHK_CHK_ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. It starts at 0 until a setter or materialization from a query
        /// assigns it.
        /// </summary>
        private int _CHK_CHK_ID;
    
        /// <summary>
        /// IsNullable=false here matches the false passed to SetValidValue in the setter. A null
        /// description cannot be stored, while an empty string is accepted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_DESCRIPTION
        {
            get
            {
                return _CHK_DESCRIPTION;
            }
            set
            {
                // Unlike the key setter, there is no equality check. Assigning the same string
                // again still raises both change reports, and on an attached entity the property
                // is reported as changed.
                ReportPropertyChanging("CHK_DESCRIPTION");
                // Passing false as the nullability argument makes SetValidValue throw a
                // ConstraintException when value is null. Because the exception is raised after
                // ReportPropertyChanging has already run, the old string stays in the field and
                // ReportPropertyChanged is never reached.
                _CHK_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CHK_DESCRIPTION");
            }
        }
        private string _CHK_DESCRIPTION;
    
        /// <summary>
        /// Stored as Nullable&lt;short&gt;, so it holds values from -32768 to 32767 or null.
        /// SetValidValue returns nullable value types unchanged, null included.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> CHK_TYPE_ID
        {
            get
            {
                return _CHK_TYPE_ID;
            }
            set
            {
                // This setter and every later one follow the same changing, validate, changed
                // sequence. Keep that order in any edited setter so a tracking context sees both
                // the old and the new value.
                ReportPropertyChanging("CHK_TYPE_ID");
                _CHK_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_TYPE_ID");
            }
        }
        private global::System.Nullable<short> _CHK_TYPE_ID;
    
        /// <summary>
        /// This is the first of three nullable doubles sharing the CHK_MACHINE_MATEPOINT_ stem, one
        /// each for X, Y and Z. Each column is nullable on its own, so a row may carry any mix of
        /// set and null coordinates. Code that reads them together must handle partial nulls.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_MACHINE_MATEPOINT_X
        {
            get
            {
                return _CHK_MACHINE_MATEPOINT_X;
            }
            set
            {
                ReportPropertyChanging("CHK_MACHINE_MATEPOINT_X");
                _CHK_MACHINE_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_MACHINE_MATEPOINT_X");
            }
        }
        private global::System.Nullable<double> _CHK_MACHINE_MATEPOINT_X;
    
        /// <summary>
        /// This setter does not check against the X or Z values, so the three coordinates can be
        /// changed one at a time. Each change is reported separately.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_MACHINE_MATEPOINT_Y
        {
            get
            {
                return _CHK_MACHINE_MATEPOINT_Y;
            }
            set
            {
                ReportPropertyChanging("CHK_MACHINE_MATEPOINT_Y");
                _CHK_MACHINE_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_MACHINE_MATEPOINT_Y");
            }
        }
        private global::System.Nullable<double> _CHK_MACHINE_MATEPOINT_Y;
    
        /// <summary>
        /// This is the last of the CHK_MACHINE_MATEPOINT_ coordinates. Like X and Y, any double is
        /// stored as given, including NaN and infinities, since SetValidValue does not range-check
        /// doubles.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_MACHINE_MATEPOINT_Z
        {
            get
            {
                return _CHK_MACHINE_MATEPOINT_Z;
            }
            set
            {
                ReportPropertyChanging("CHK_MACHINE_MATEPOINT_Z");
                _CHK_MACHINE_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_MACHINE_MATEPOINT_Z");
            }
        }
        private global::System.Nullable<double> _CHK_MACHINE_MATEPOINT_Z;
    
        /// <summary>
        /// This begins a second group of X, Y, Z nullable doubles with the CHK_COMPONENT_MATEPOINT_
        /// stem. It is structurally identical to the CHK_MACHINE_MATEPOINT_ group and independent
        /// of it. Neither setter group reads or updates the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_COMPONENT_MATEPOINT_X
        {
            get
            {
                return _CHK_COMPONENT_MATEPOINT_X;
            }
            set
            {
                ReportPropertyChanging("CHK_COMPONENT_MATEPOINT_X");
                _CHK_COMPONENT_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_COMPONENT_MATEPOINT_X");
            }
        }
        private global::System.Nullable<double> _CHK_COMPONENT_MATEPOINT_X;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_COMPONENT_MATEPOINT_Y
        {
            get
            {
                return _CHK_COMPONENT_MATEPOINT_Y;
            }
            set
            {
                ReportPropertyChanging("CHK_COMPONENT_MATEPOINT_Y");
                _CHK_COMPONENT_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_COMPONENT_MATEPOINT_Y");
            }
        }
        private global::System.Nullable<double> _CHK_COMPONENT_MATEPOINT_Y;
    
        /// <summary>
        /// This is the last of the CHK_COMPONENT_MATEPOINT_ coordinates. As with the others,
        /// assigning null through this setter clears only this one column.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_COMPONENT_MATEPOINT_Z
        {
            get
            {
                return _CHK_COMPONENT_MATEPOINT_Z;
            }
            set
            {
                ReportPropertyChanging("CHK_COMPONENT_MATEPOINT_Z");
                _CHK_COMPONENT_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_COMPONENT_MATEPOINT_Z");
            }
        }
        private global::System.Nullable<double> _CHK_COMPONENT_MATEPOINT_Z;
    
        /// <summary>
        /// A nullable string column. Any string, including an empty one, is stored as given, and
        /// the property does no checking of its content.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_MODEL_PATH
        {
            get
            {
                return _CHK_MODEL_PATH;
            }
            set
            {
                ReportPropertyChanging("CHK_MODEL_PATH");
                // Passing true as the nullability argument lets SetValidValue accept null, so
                // assigning null simply clears the column. Every nullable string setter below
                // passes true in the same way.
                _CHK_MODEL_PATH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_MODEL_PATH");
            }
        }
        private string _CHK_MODEL_PATH;
    
        /// <summary>
        /// A nullable DateTime column. The setter stores whatever value the caller supplies and
        /// never fills in the time on its own, so any creation time must be set explicitly before
        /// saving.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CHK_CREATED
        {
            get
            {
                return _CHK_CREATED;
            }
            set
            {
                ReportPropertyChanging("CHK_CREATED");
                // SetValidValue passes the Nullable<DateTime> through unchanged, with its
                // DateTimeKind kept as supplied.
                _CHK_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_CREATED");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CHK_CREATED;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CHK_MODIFIED
        {
            get
            {
                return _CHK_MODIFIED;
            }
            set
            {
                // As with CHK_CREATED, nothing in this class updates this value when other
                // properties change. Another setter call does not touch it, so it changes only
                // when assigned directly.
                ReportPropertyChanging("CHK_MODIFIED");
                _CHK_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_MODIFIED");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CHK_MODIFIED;
    
        /// <summary>
        /// This starts the first of several property triplets that share a stem: a nullable double
        /// followed by _INT and _UNIT nullable strings. The three are separate columns, and no
        /// setter keeps them consistent with each other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_BASE_DIAMETER
        {
            get
            {
                return _CHK_BASE_DIAMETER;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_DIAMETER");
                _CHK_BASE_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_BASE_DIAMETER");
            }
        }
        private global::System.Nullable<double> _CHK_BASE_DIAMETER;
    
        /// <summary>
        /// Stored as a nullable string, not a number, even though it sits beside the
        /// CHK_BASE_DIAMETER double. The setter does not parse or compare it against that double.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BASE_DIAMETER_INT
        {
            get
            {
                return _CHK_BASE_DIAMETER_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_DIAMETER_INT");
                _CHK_BASE_DIAMETER_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BASE_DIAMETER_INT");
            }
        }
        private string _CHK_BASE_DIAMETER_INT;
    
        /// <summary>
        /// This completes the CHK_BASE_DIAMETER triplet. Like its siblings, it accepts null or any
        /// string without checking.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BASE_DIAMETER_UNIT
        {
            get
            {
                return _CHK_BASE_DIAMETER_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_DIAMETER_UNIT");
                _CHK_BASE_DIAMETER_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BASE_DIAMETER_UNIT");
            }
        }
        private string _CHK_BASE_DIAMETER_UNIT;
    
        /// <summary>
        /// The CHK_BASE_LENGTH triplet has the same shape as the CHK_BASE_DIAMETER one: a nullable
        /// double here, then nullable _INT and _UNIT strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_BASE_LENGTH
        {
            get
            {
                return _CHK_BASE_LENGTH;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_LENGTH");
                _CHK_BASE_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_BASE_LENGTH");
            }
        }
        private global::System.Nullable<double> _CHK_BASE_LENGTH;
    
        /// <summary>
        /// This setter works the same way as CHK_BASE_DIAMETER_INT. It stores the text as given,
        /// with no link to the CHK_BASE_LENGTH double.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BASE_LENGTH_INT
        {
            get
            {
                return _CHK_BASE_LENGTH_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_LENGTH_INT");
                _CHK_BASE_LENGTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BASE_LENGTH_INT");
            }
        }
        private string _CHK_BASE_LENGTH_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BASE_LENGTH_UNIT
        {
            get
            {
                return _CHK_BASE_LENGTH_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_BASE_LENGTH_UNIT");
                _CHK_BASE_LENGTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BASE_LENGTH_UNIT");
            }
        }
        private string _CHK_BASE_LENGTH_UNIT;
    
        /// <summary>
        /// This opens the CHK_BORE_DIAMETER triplet, with the same nullable double plus two
        /// nullable strings as the base groups.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_BORE_DIAMETER
        {
            get
            {
                return _CHK_BORE_DIAMETER;
            }
            set
            {
                ReportPropertyChanging("CHK_BORE_DIAMETER");
                _CHK_BORE_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_BORE_DIAMETER");
            }
        }
        private global::System.Nullable<double> _CHK_BORE_DIAMETER;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BORE_DIAMETER_INT
        {
            get
            {
                return _CHK_BORE_DIAMETER_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_BORE_DIAMETER_INT");
                _CHK_BORE_DIAMETER_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BORE_DIAMETER_INT");
            }
        }
        private string _CHK_BORE_DIAMETER_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_BORE_DIAMETER_UNIT
        {
            get
            {
                return _CHK_BORE_DIAMETER_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_BORE_DIAMETER_UNIT");
                _CHK_BORE_DIAMETER_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_BORE_DIAMETER_UNIT");
            }
        }
        private string _CHK_BORE_DIAMETER_UNIT;
    
        /// <summary>
        /// This opens the CHK_JAW_PROTRUSION triplet. Setting the double does not touch
        /// CHK_JAW_PROTRUSION_INT or CHK_JAW_PROTRUSION_UNIT, so callers must keep them in step
        /// themselves.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_JAW_PROTRUSION
        {
            get
            {
                return _CHK_JAW_PROTRUSION;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_PROTRUSION");
                _CHK_JAW_PROTRUSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAW_PROTRUSION");
            }
        }
        private global::System.Nullable<double> _CHK_JAW_PROTRUSION;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_PROTRUSION_INT
        {
            get
            {
                return _CHK_JAW_PROTRUSION_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_PROTRUSION_INT");
                _CHK_JAW_PROTRUSION_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_PROTRUSION_INT");
            }
        }
        private string _CHK_JAW_PROTRUSION_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_PROTRUSION_UNIT
        {
            get
            {
                return _CHK_JAW_PROTRUSION_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_PROTRUSION_UNIT");
                _CHK_JAW_PROTRUSION_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_PROTRUSION_UNIT");
            }
        }
        private string _CHK_JAW_PROTRUSION_UNIT;
    
        /// <summary>
        /// This opens the CHK_JAW_DIAMETER triplet, followed by its _INT and _UNIT strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_JAW_DIAMETER
        {
            get
            {
                return _CHK_JAW_DIAMETER;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_DIAMETER");
                _CHK_JAW_DIAMETER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAW_DIAMETER");
            }
        }
        private global::System.Nullable<double> _CHK_JAW_DIAMETER;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_DIAMETER_INT
        {
            get
            {
                return _CHK_JAW_DIAMETER_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_DIAMETER_INT");
                _CHK_JAW_DIAMETER_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_DIAMETER_INT");
            }
        }
        private string _CHK_JAW_DIAMETER_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_DIAMETER_UNIT
        {
            get
            {
                return _CHK_JAW_DIAMETER_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_DIAMETER_UNIT");
                _CHK_JAW_DIAMETER_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_DIAMETER_UNIT");
            }
        }
        private string _CHK_JAW_DIAMETER_UNIT;
    
        /// <summary>
        /// A second nullable path-style string alongside CHK_MODEL_PATH. The two are independent
        /// columns, and neither setter reads the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_MODEL_PATH
        {
            get
            {
                return _CHK_JAW_MODEL_PATH;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_MODEL_PATH");
                _CHK_JAW_MODEL_PATH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_MODEL_PATH");
            }
        }
        private string _CHK_JAW_MODEL_PATH;
    
        /// <summary>
        /// A nullable short, so it may be null or any value from -32768 to 32767, including zero or
        /// negatives. The setter enforces no lower or upper limit.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> CHK_NUMBERJAWS
        {
            get
            {
                return _CHK_NUMBERJAWS;
            }
            set
            {
                ReportPropertyChanging("CHK_NUMBERJAWS");
                _CHK_NUMBERJAWS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_NUMBERJAWS");
            }
        }
        private global::System.Nullable<short> _CHK_NUMBERJAWS;
    
        /// <summary>
        /// IsNullable=false with a plain bool, so this column always has a value. The value is
        /// false unless the factory or a caller sets it, which is why the factory takes it as a
        /// parameter.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CHK_JAWREVERSED
        {
            get
            {
                return _CHK_JAWREVERSED;
            }
            set
            {
                // There is no equality check here, so writing the current value again still
                // produces both change reports.
                ReportPropertyChanging("CHK_JAWREVERSED");
                _CHK_JAWREVERSED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAWREVERSED");
            }
        }
        private bool _CHK_JAWREVERSED;
    
        /// <summary>
        /// A nullable double stored as given, with no normalization into any range. For example,
        /// 370 and -10 are both kept exactly as assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_FIRSTJAW_ANGLE
        {
            get
            {
                return _CHK_FIRSTJAW_ANGLE;
            }
            set
            {
                ReportPropertyChanging("CHK_FIRSTJAW_ANGLE");
                _CHK_FIRSTJAW_ANGLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_FIRSTJAW_ANGLE");
            }
        }
        private global::System.Nullable<double> _CHK_FIRSTJAW_ANGLE;
    
        /// <summary>
        /// This opens the CHK_JAW_LENGTH triplet, followed by the nullable _INT and _UNIT strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_JAW_LENGTH
        {
            get
            {
                return _CHK_JAW_LENGTH;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_LENGTH");
                _CHK_JAW_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAW_LENGTH");
            }
        }
        private global::System.Nullable<double> _CHK_JAW_LENGTH;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_LENGTH_INT
        {
            get
            {
                return _CHK_JAW_LENGTH_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_LENGTH_INT");
                _CHK_JAW_LENGTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_LENGTH_INT");
            }
        }
        private string _CHK_JAW_LENGTH_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_LENGTH_UNIT
        {
            get
            {
                return _CHK_JAW_LENGTH_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_LENGTH_UNIT");
                _CHK_JAW_LENGTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_LENGTH_UNIT");
            }
        }
        private string _CHK_JAW_LENGTH_UNIT;
    
        /// <summary>
        /// This opens the CHK_JAW_WIDTH triplet, with the same layout as the other jaw dimension
        /// groups.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_JAW_WIDTH
        {
            get
            {
                return _CHK_JAW_WIDTH;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_WIDTH");
                _CHK_JAW_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAW_WIDTH");
            }
        }
        private global::System.Nullable<double> _CHK_JAW_WIDTH;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_WIDTH_INT
        {
            get
            {
                return _CHK_JAW_WIDTH_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_WIDTH_INT");
                _CHK_JAW_WIDTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_WIDTH_INT");
            }
        }
        private string _CHK_JAW_WIDTH_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_WIDTH_UNIT
        {
            get
            {
                return _CHK_JAW_WIDTH_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_WIDTH_UNIT");
                _CHK_JAW_WIDTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_WIDTH_UNIT");
            }
        }
        private string _CHK_JAW_WIDTH_UNIT;
    
        /// <summary>
        /// This opens the CHK_JAW_HEIGHT triplet. It is the last of the double-plus-two-strings
        /// groups in this class.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CHK_JAW_HEIGHT
        {
            get
            {
                return _CHK_JAW_HEIGHT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_HEIGHT");
                _CHK_JAW_HEIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_JAW_HEIGHT");
            }
        }
        private global::System.Nullable<double> _CHK_JAW_HEIGHT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_HEIGHT_INT
        {
            get
            {
                return _CHK_JAW_HEIGHT_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_HEIGHT_INT");
                _CHK_JAW_HEIGHT_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_HEIGHT_INT");
            }
        }
        private string _CHK_JAW_HEIGHT_INT;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_JAW_HEIGHT_UNIT
        {
            get
            {
                return _CHK_JAW_HEIGHT_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_JAW_HEIGHT_UNIT");
                _CHK_JAW_HEIGHT_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_JAW_HEIGHT_UNIT");
            }
        }
        private string _CHK_JAW_HEIGHT_UNIT;
    
        /// <summary>
        /// The second non-nullable bool. Like CHK_JAWREVERSED, it defaults to false and is supplied
        /// by the factory, since the model does not allow null here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CHK_EQUALSTEPS
        {
            get
            {
                return _CHK_EQUALSTEPS;
            }
            set
            {
                ReportPropertyChanging("CHK_EQUALSTEPS");
                _CHK_EQUALSTEPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_EQUALSTEPS");
            }
        }
        private bool _CHK_EQUALSTEPS;
    
        /// <summary>
        /// A nullable short stored independently of CHK_STEPS and CHK_EQUALSTEPS. The setter does
        /// not check that it agrees with either of them.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> CHK_NUMBERSTEPS
        {
            get
            {
                return _CHK_NUMBERSTEPS;
            }
            set
            {
                ReportPropertyChanging("CHK_NUMBERSTEPS");
                _CHK_NUMBERSTEPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHK_NUMBERSTEPS");
            }
        }
        private global::System.Nullable<short> _CHK_NUMBERSTEPS;
    
        /// <summary>
        /// A nullable free-text column. Its content is not parsed or checked against
        /// CHK_NUMBERSTEPS, so a count and this text can disagree without any error.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_STEPS
        {
            get
            {
                return _CHK_STEPS;
            }
            set
            {
                ReportPropertyChanging("CHK_STEPS");
                _CHK_STEPS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_STEPS");
            }
        }
        private string _CHK_STEPS;
    
        /// <summary>
        /// This _UNIT string and the _INT string after it have no matching double property in this
        /// class, unlike the other triplets. They are stored as plain nullable strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_MAXGRIPDISTANCE_UNIT
        {
            get
            {
                return _CHK_MAXGRIPDISTANCE_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_MAXGRIPDISTANCE_UNIT");
                _CHK_MAXGRIPDISTANCE_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_MAXGRIPDISTANCE_UNIT");
            }
        }
        private string _CHK_MAXGRIPDISTANCE_UNIT;
    
        /// <summary>
        /// Declared after its _UNIT partner, the reverse of the other groups. Order of declaration
        /// does not affect the mapping, which matches by property name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_MAXGRIPDISTANCE_INT
        {
            get
            {
                return _CHK_MAXGRIPDISTANCE_INT;
            }
            set
            {
                ReportPropertyChanging("CHK_MAXGRIPDISTANCE_INT");
                _CHK_MAXGRIPDISTANCE_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_MAXGRIPDISTANCE_INT");
            }
        }
        private string _CHK_MAXGRIPDISTANCE_INT;
    
        /// <summary>
        /// The last mapped column. Any new column added to the model needs a property here with the
        /// same name, attributes and setter sequence, or metadata loading cannot map the type.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHK_MODEL_UNIT
        {
            get
            {
                return _CHK_MODEL_UNIT;
            }
            set
            {
                ReportPropertyChanging("CHK_MODEL_UNIT");
                _CHK_MODEL_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHK_MODEL_UNIT");
            }
        }
        private string _CHK_MODEL_UNIT;

        #endregion
    
    }
}
