/*
 * Defines the TS_FIXTURES_VICES entity of the DALNETRAModel conceptual model as an Entity
 * Framework EntityObject. It holds an integer key, a required description, machine-side and
 * component-side X/Y/Z points, a model path and unit, created and modified dates, base height,
 * width and length each paired with string _INT and _UNIT companions, grip-distance strings and a
 * nullable short type id. Every scalar setter runs a partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then a partial Changed hook, so an
 * attached context sees each change in that order. A navigation property exposes the related
 * TS_FIXTURES_VICES_JAWS rows through the entity's RelationshipManager rather than a field.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ValriRix
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DALNETRAModel", Name = "TS_FIXTURES_VICES")]
    public partial class TS_FIXTURES_VICES : EntityObject
    {
        /// <summary>
        /// Creates a detached vice with only the key and the required description set, through the
        /// public setters so hooks and change reports fire. For example, CreateTS_FIXTURES_VICES(3,
        /// "Bench vice") yields ID 3, that description, null for every dimension, unit, coordinate,
        /// date and type id, and an empty jaw collection once it is read. A null description throws
        /// from the description setter.
        /// </summary>
        public static TS_FIXTURES_VICES CreateTS_FIXTURES_VICES(int vICE_VICE_ID, string vICE_DESCRIPTION)
        {
            TS_FIXTURES_VICES tS_FIXTURES_VICES = new TS_FIXTURES_VICES();
            // The key field starts at 0, so a vICE_VICE_ID of 0 is caught by the equality guard
            // and the assignment becomes a no-op.
            tS_FIXTURES_VICES.VICE_VICE_ID = vICE_VICE_ID;
            tS_FIXTURES_VICES.VICE_DESCRIPTION = vICE_DESCRIPTION;
            return tS_FIXTURES_VICES;
        }

        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty = true makes this integer the vice's identity in the object context
        /// and the value that related jaw rows refer to through the relationship.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int VICE_VICE_ID
        {
            get
            {
                return _VICE_VICE_ID;
            }
            set
            {
                // The guard means reassigning the current key raises no notifications and runs no
                // hooks. Every other setter here lacks the check and reports identical writes as
                // changes.
                if (_VICE_VICE_ID != value)
                {
                    OnVICE_VICE_IDChanging(value);
                    // Changing is reported before the field changes so a tracking context can keep
                    // the original value. Changed is reported after, to mark the property modified
                    // and raise PropertyChanged; reversing them would lose the original.
                    ReportPropertyChanging("VICE_VICE_ID");
                    _VICE_VICE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VICE_VICE_ID");
                    OnVICE_VICE_IDChanged();
                }
            }
        }
        private int _VICE_VICE_ID;
        /// <summary>
        /// Partial hooks that another part of the class may implement. With no implementation they
        /// and their calls vanish, so omitting them is allowed.
        /// </summary>
        partial void OnVICE_VICE_IDChanging(int value);
        partial void OnVICE_VICE_IDChanged();

        /// <summary>
        /// IsNullable = false makes the description mandatory for the entity.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string VICE_DESCRIPTION
        {
            get
            {
                return _VICE_DESCRIPTION;
            }
            set
            {
                OnVICE_DESCRIPTIONChanging(value);
                ReportPropertyChanging("VICE_DESCRIPTION");
                // Passing false makes SetValidValue throw on null before the field is touched.
                // Empty strings are accepted.
                _VICE_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("VICE_DESCRIPTION");
                OnVICE_DESCRIPTIONChanged();
            }
        }
        private string _VICE_DESCRIPTION;
        partial void OnVICE_DESCRIPTIONChanging(string value);
        partial void OnVICE_DESCRIPTIONChanged();

        /// <summary>
        /// Machine-side point, stored as three independent nullable doubles. Null means unset and
        /// differs from 0.0, so a partially filled point such as X = 10, Y = null, Z = 0 is
        /// representable.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_MACHINE_MATEPOINT_X
        {
            get
            {
                return _VICE_MACHINE_MATEPOINT_X;
            }
            set
            {
                // This setter has no equality check, so setting the same coordinate again still
                // reports a modification to any tracking context.
                OnVICE_MACHINE_MATEPOINT_XChanging(value);
                ReportPropertyChanging("VICE_MACHINE_MATEPOINT_X");
                _VICE_MACHINE_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_MACHINE_MATEPOINT_X");
                OnVICE_MACHINE_MATEPOINT_XChanged();
            }
        }
        private Nullable<double> _VICE_MACHINE_MATEPOINT_X;
        partial void OnVICE_MACHINE_MATEPOINT_XChanging(Nullable<double> value);
        partial void OnVICE_MACHINE_MATEPOINT_XChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_MACHINE_MATEPOINT_Y
        {
            get
            {
                return _VICE_MACHINE_MATEPOINT_Y;
            }
            set
            {
                OnVICE_MACHINE_MATEPOINT_YChanging(value);
                ReportPropertyChanging("VICE_MACHINE_MATEPOINT_Y");
                _VICE_MACHINE_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_MACHINE_MATEPOINT_Y");
                OnVICE_MACHINE_MATEPOINT_YChanged();
            }
        }
        private Nullable<double> _VICE_MACHINE_MATEPOINT_Y;
        partial void OnVICE_MACHINE_MATEPOINT_YChanging(Nullable<double> value);
        partial void OnVICE_MACHINE_MATEPOINT_YChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_MACHINE_MATEPOINT_Z
        {
            get
            {
                return _VICE_MACHINE_MATEPOINT_Z;
            }
            set
            {
                OnVICE_MACHINE_MATEPOINT_ZChanging(value);
                ReportPropertyChanging("VICE_MACHINE_MATEPOINT_Z");
                _VICE_MACHINE_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_MACHINE_MATEPOINT_Z");
                OnVICE_MACHINE_MATEPOINT_ZChanged();
            }
        }
        private Nullable<double> _VICE_MACHINE_MATEPOINT_Z;
        partial void OnVICE_MACHINE_MATEPOINT_ZChanging(Nullable<double> value);
        partial void OnVICE_MACHINE_MATEPOINT_ZChanged();

        /// <summary>
        /// Component-side point with the same storage and notification pattern as the machine-side
        /// one. The two points are never combined or compared in this class.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_COMPONENT_MATEPOINT_X
        {
            get
            {
                return _VICE_COMPONENT_MATEPOINT_X;
            }
            set
            {
                OnVICE_COMPONENT_MATEPOINT_XChanging(value);
                ReportPropertyChanging("VICE_COMPONENT_MATEPOINT_X");
                _VICE_COMPONENT_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_COMPONENT_MATEPOINT_X");
                OnVICE_COMPONENT_MATEPOINT_XChanged();
            }
        }
        private Nullable<double> _VICE_COMPONENT_MATEPOINT_X;
        partial void OnVICE_COMPONENT_MATEPOINT_XChanging(Nullable<double> value);
        partial void OnVICE_COMPONENT_MATEPOINT_XChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_COMPONENT_MATEPOINT_Y
        {
            get
            {
                return _VICE_COMPONENT_MATEPOINT_Y;
            }
            set
            {
                OnVICE_COMPONENT_MATEPOINT_YChanging(value);
                ReportPropertyChanging("VICE_COMPONENT_MATEPOINT_Y");
                _VICE_COMPONENT_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_COMPONENT_MATEPOINT_Y");
                OnVICE_COMPONENT_MATEPOINT_YChanged();
            }
        }
        private Nullable<double> _VICE_COMPONENT_MATEPOINT_Y;
        partial void OnVICE_COMPONENT_MATEPOINT_YChanging(Nullable<double> value);
        partial void OnVICE_COMPONENT_MATEPOINT_YChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_COMPONENT_MATEPOINT_Z
        {
            get
            {
                return _VICE_COMPONENT_MATEPOINT_Z;
            }
            set
            {
                OnVICE_COMPONENT_MATEPOINT_ZChanging(value);
                ReportPropertyChanging("VICE_COMPONENT_MATEPOINT_Z");
                _VICE_COMPONENT_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_COMPONENT_MATEPOINT_Z");
                OnVICE_COMPONENT_MATEPOINT_ZChanged();
            }
        }
        private Nullable<double> _VICE_COMPONENT_MATEPOINT_Z;
        partial void OnVICE_COMPONENT_MATEPOINT_ZChanging(Nullable<double> value);
        partial void OnVICE_COMPONENT_MATEPOINT_ZChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_MODEL_PATH
        {
            get
            {
                return _VICE_MODEL_PATH;
            }
            set
            {
                OnVICE_MODEL_PATHChanging(value);
                ReportPropertyChanging("VICE_MODEL_PATH");
                // The true argument lets SetValidValue accept null for this optional path.
                _VICE_MODEL_PATH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_MODEL_PATH");
                OnVICE_MODEL_PATHChanged();
            }
        }
        private string _VICE_MODEL_PATH;
        partial void OnVICE_MODEL_PATHChanging(string value);
        partial void OnVICE_MODEL_PATHChanged();

        /// <summary>
        /// Created and modified dates are plain nullable values. The setters store what they are
        /// given, and the factory leaves both null.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<System.DateTime> VICE_CREATED
        {
            get
            {
                return _VICE_CREATED;
            }
            set
            {
                OnVICE_CREATEDChanging(value);
                ReportPropertyChanging("VICE_CREATED");
                _VICE_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_CREATED");
                OnVICE_CREATEDChanged();
            }
        }
        private Nullable<System.DateTime> _VICE_CREATED;
        partial void OnVICE_CREATEDChanging(Nullable<System.DateTime> value);
        partial void OnVICE_CREATEDChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<System.DateTime> VICE_MODIFIED
        {
            get
            {
                return _VICE_MODIFIED;
            }
            set
            {
                OnVICE_MODIFIEDChanging(value);
                ReportPropertyChanging("VICE_MODIFIED");
                _VICE_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_MODIFIED");
                OnVICE_MODIFIEDChanged();
            }
        }
        private Nullable<System.DateTime> _VICE_MODIFIED;
        partial void OnVICE_MODIFIEDChanging(Nullable<System.DateTime> value);
        partial void OnVICE_MODIFIEDChanged();

        /// <summary>
        /// Base height as a nullable double. The neighbouring _INT and _UNIT properties are
        /// separate nullable strings, and nothing here keeps the three in step, so changing one
        /// leaves the others as they were.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_BASE_HEIGHT
        {
            get
            {
                return _VICE_BASE_HEIGHT;
            }
            set
            {
                OnVICE_BASE_HEIGHTChanging(value);
                ReportPropertyChanging("VICE_BASE_HEIGHT");
                _VICE_BASE_HEIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_BASE_HEIGHT");
                OnVICE_BASE_HEIGHTChanged();
            }
        }
        private Nullable<double> _VICE_BASE_HEIGHT;
        partial void OnVICE_BASE_HEIGHTChanging(Nullable<double> value);
        partial void OnVICE_BASE_HEIGHTChanged();

        /// <summary>
        /// Declared as a string despite the suffix. The value goes through SetValidValue with null
        /// allowed and is not parsed or checked against the double property.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_HEIGHT_INT
        {
            get
            {
                return _VICE_BASE_HEIGHT_INT;
            }
            set
            {
                OnVICE_BASE_HEIGHT_INTChanging(value);
                ReportPropertyChanging("VICE_BASE_HEIGHT_INT");
                _VICE_BASE_HEIGHT_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_HEIGHT_INT");
                OnVICE_BASE_HEIGHT_INTChanged();
            }
        }
        private string _VICE_BASE_HEIGHT_INT;
        partial void OnVICE_BASE_HEIGHT_INTChanging(string value);
        partial void OnVICE_BASE_HEIGHT_INTChanged();

        /// <summary>
        /// The unit is free text with null allowed. No conversion of the height value happens when
        /// it changes.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_HEIGHT_UNIT
        {
            get
            {
                return _VICE_BASE_HEIGHT_UNIT;
            }
            set
            {
                OnVICE_BASE_HEIGHT_UNITChanging(value);
                ReportPropertyChanging("VICE_BASE_HEIGHT_UNIT");
                _VICE_BASE_HEIGHT_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_HEIGHT_UNIT");
                OnVICE_BASE_HEIGHT_UNITChanged();
            }
        }
        private string _VICE_BASE_HEIGHT_UNIT;
        partial void OnVICE_BASE_HEIGHT_UNITChanging(string value);
        partial void OnVICE_BASE_HEIGHT_UNITChanged();

        /// <summary>
        /// Width uses the same three-property layout as height: a nullable double plus nullable
        /// _INT and _UNIT strings, each set and reported on its own.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_BASE_WIDTH
        {
            get
            {
                return _VICE_BASE_WIDTH;
            }
            set
            {
                OnVICE_BASE_WIDTHChanging(value);
                ReportPropertyChanging("VICE_BASE_WIDTH");
                _VICE_BASE_WIDTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_BASE_WIDTH");
                OnVICE_BASE_WIDTHChanged();
            }
        }
        private Nullable<double> _VICE_BASE_WIDTH;
        partial void OnVICE_BASE_WIDTHChanging(Nullable<double> value);
        partial void OnVICE_BASE_WIDTHChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_WIDTH_INT
        {
            get
            {
                return _VICE_BASE_WIDTH_INT;
            }
            set
            {
                OnVICE_BASE_WIDTH_INTChanging(value);
                ReportPropertyChanging("VICE_BASE_WIDTH_INT");
                _VICE_BASE_WIDTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_WIDTH_INT");
                OnVICE_BASE_WIDTH_INTChanged();
            }
        }
        private string _VICE_BASE_WIDTH_INT;
        partial void OnVICE_BASE_WIDTH_INTChanging(string value);
        partial void OnVICE_BASE_WIDTH_INTChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_WIDTH_UNIT
        {
            get
            {
                return _VICE_BASE_WIDTH_UNIT;
            }
            set
            {
                OnVICE_BASE_WIDTH_UNITChanging(value);
                ReportPropertyChanging("VICE_BASE_WIDTH_UNIT");
                _VICE_BASE_WIDTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_WIDTH_UNIT");
                OnVICE_BASE_WIDTH_UNITChanged();
            }
        }
        private string _VICE_BASE_WIDTH_UNIT;
        partial void OnVICE_BASE_WIDTH_UNITChanging(string value);
        partial void OnVICE_BASE_WIDTH_UNITChanged();

        /// <summary>
        /// Length completes the base-dimension trio, using the same layout and the same lack of
        /// cross-property checks as height and width.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> VICE_BASE_LENGTH
        {
            get
            {
                return _VICE_BASE_LENGTH;
            }
            set
            {
                OnVICE_BASE_LENGTHChanging(value);
                ReportPropertyChanging("VICE_BASE_LENGTH");
                _VICE_BASE_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_BASE_LENGTH");
                OnVICE_BASE_LENGTHChanged();
            }
        }
        private Nullable<double> _VICE_BASE_LENGTH;
        partial void OnVICE_BASE_LENGTHChanging(Nullable<double> value);
        partial void OnVICE_BASE_LENGTHChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_LENGTH_INT
        {
            get
            {
                return _VICE_BASE_LENGTH_INT;
            }
            set
            {
                OnVICE_BASE_LENGTH_INTChanging(value);
                ReportPropertyChanging("VICE_BASE_LENGTH_INT");
                _VICE_BASE_LENGTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_LENGTH_INT");
                OnVICE_BASE_LENGTH_INTChanged();
            }
        }
        private string _VICE_BASE_LENGTH_INT;
        partial void OnVICE_BASE_LENGTH_INTChanging(string value);
        partial void OnVICE_BASE_LENGTH_INTChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_BASE_LENGTH_UNIT
        {
            get
            {
                return _VICE_BASE_LENGTH_UNIT;
            }
            set
            {
                OnVICE_BASE_LENGTH_UNITChanging(value);
                ReportPropertyChanging("VICE_BASE_LENGTH_UNIT");
                _VICE_BASE_LENGTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_BASE_LENGTH_UNIT");
                OnVICE_BASE_LENGTH_UNITChanged();
            }
        }
        private string _VICE_BASE_LENGTH_UNIT;
        partial void OnVICE_BASE_LENGTH_UNITChanging(string value);
        partial void OnVICE_BASE_LENGTH_UNITChanged();

        /// <summary>
        /// The grip-distance members are a unit string and an _INT string, both nullable, with no
        /// double counterpart in this class.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_MAXGRIPDISTANCE_UNIT
        {
            get
            {
                return _VICE_MAXGRIPDISTANCE_UNIT;
            }
            set
            {
                OnVICE_MAXGRIPDISTANCE_UNITChanging(value);
                ReportPropertyChanging("VICE_MAXGRIPDISTANCE_UNIT");
                _VICE_MAXGRIPDISTANCE_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_MAXGRIPDISTANCE_UNIT");
                OnVICE_MAXGRIPDISTANCE_UNITChanged();
            }
        }
        private string _VICE_MAXGRIPDISTANCE_UNIT;
        partial void OnVICE_MAXGRIPDISTANCE_UNITChanging(string value);
        partial void OnVICE_MAXGRIPDISTANCE_UNITChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_MAXGRIPDISTANCE_INT
        {
            get
            {
                return _VICE_MAXGRIPDISTANCE_INT;
            }
            set
            {
                OnVICE_MAXGRIPDISTANCE_INTChanging(value);
                ReportPropertyChanging("VICE_MAXGRIPDISTANCE_INT");
                _VICE_MAXGRIPDISTANCE_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_MAXGRIPDISTANCE_INT");
                OnVICE_MAXGRIPDISTANCE_INTChanged();
            }
        }
        private string _VICE_MAXGRIPDISTANCE_INT;
        partial void OnVICE_MAXGRIPDISTANCE_INTChanging(string value);
        partial void OnVICE_MAXGRIPDISTANCE_INTChanged();

        /// <summary>
        /// Model unit is a nullable string that sits beside the model path. The setter does not
        /// relate it to the path.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string VICE_MODEL_UNIT
        {
            get
            {
                return _VICE_MODEL_UNIT;
            }
            set
            {
                OnVICE_MODEL_UNITChanging(value);
                ReportPropertyChanging("VICE_MODEL_UNIT");
                _VICE_MODEL_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICE_MODEL_UNIT");
                OnVICE_MODEL_UNITChanged();
            }
        }
        private string _VICE_MODEL_UNIT;
        partial void OnVICE_MODEL_UNITChanging(string value);
        partial void OnVICE_MODEL_UNITChanged();

        /// <summary>
        /// Nullable short, so a row may have no type. Values outside the short range cannot be
        /// assigned without an explicit cast by the caller.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<short> VICE_TYPE_ID
        {
            get
            {
                return _VICE_TYPE_ID;
            }
            set
            {
                OnVICE_TYPE_IDChanging(value);
                ReportPropertyChanging("VICE_TYPE_ID");
                _VICE_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICE_TYPE_ID");
                OnVICE_TYPE_IDChanged();
            }
        }
        private Nullable<short> _VICE_TYPE_ID;
        partial void OnVICE_TYPE_IDChanging(Nullable<short> value);
        partial void OnVICE_TYPE_IDChanged();

        #endregion


        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XmlSerializer and SOAP output, while
        /// DataMember keeps it in DataContract serialization. IsReference = true on the class lets
        /// an entity reached twice be written once and then referred to.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES_JAWS")]
        public EntityCollection<TS_FIXTURES_VICES_JAWS> TS_FIXTURES_VICES_JAWS
        {
            get
            {
                // No backing field is involved: the RelationshipManager owns the collection for
                // this relationship and role and hands it out on each read. The same lookup
                // strings are used as in the setter, so both reach one collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_FIXTURES_VICES_JAWS>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES_JAWS");
            }
            set
            {
                // A null assignment is ignored, so the getter keeps returning the manager's
                // collection. A non-null collection, such as one produced during deserialization,
                // is handed to the RelationshipManager to become this entity's related collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_FIXTURES_VICES_JAWS>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES_JAWS", value);
                }
            }
        }

        #endregion

    }
}
