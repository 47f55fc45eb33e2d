/*
 * Defines the TS_FIXTURES_CUSTOM entity of the DALNETRAModel conceptual model as an Entity
 * Framework EntityObject, with one scalar property per column: an integer key, a required
 * description, two nullable X/Y/Z points, a model path, created and modified dates, and a model
 * unit. Every setter runs the same steps in order: a partial Changing hook,
 * ReportPropertyChanging, storage through StructuralObject.SetValidValue, ReportPropertyChanged,
 * then a partial Changed hook. This order lets an attached object context record the original
 * value before the field is overwritten. The static factory sets only the two non-nullable
 * members.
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

namespace ValriRix
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DALNETRAModel", Name = "TS_FIXTURES_CUSTOM")]
    public partial class TS_FIXTURES_CUSTOM : EntityObject
    {
        /// <summary>
        /// Builds a detached entity holding just the key and the required description; every other
        /// property stays null. It assigns through the public setters, so hooks and change reports
        /// run even here. For example, CreateTS_FIXTURES_CUSTOM(5, "Clamp plate") gives ID 5,
        /// description "Clamp plate", and null for all six coordinates, the path, both dates and
        /// the unit. A null description throws inside the description setter.
        /// </summary>
        public static TS_FIXTURES_CUSTOM CreateTS_FIXTURES_CUSTOM(int cUSTOM_CUSTOM_ID, string cUSTOM_DESCRIPTION)
        {
            TS_FIXTURES_CUSTOM tS_FIXTURES_CUSTOM = new TS_FIXTURES_CUSTOM();
            // The backing field starts at 0, so passing 0 hits the setter's equality guard and
            // nothing is reported; any other value runs the full change sequence.
            tS_FIXTURES_CUSTOM.CUSTOM_CUSTOM_ID = cUSTOM_CUSTOM_ID;
            tS_FIXTURES_CUSTOM.CUSTOM_DESCRIPTION = cUSTOM_DESCRIPTION;
            return tS_FIXTURES_CUSTOM;
        }


        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty = true makes this the entity's identity, which the object context uses
        /// to tell instances apart and to build the entity key.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int CUSTOM_CUSTOM_ID
        {
            get
            {
                return _CUSTOM_CUSTOM_ID;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the value it already
                // holds skips both hooks and both change reports. The other setters have no such
                // check and report every write.
                if (_CUSTOM_CUSTOM_ID != value)
                {
                    OnCUSTOM_CUSTOM_IDChanging(value);
                    // ReportPropertyChanging must come before the field write so a tracking
                    // context can capture the old value; ReportPropertyChanged afterwards marks
                    // the property modified and raises PropertyChanged. Swapping the order would
                    // record the new value as the original.
                    ReportPropertyChanging("CUSTOM_CUSTOM_ID");
                    _CUSTOM_CUSTOM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CUSTOM_CUSTOM_ID");
                    OnCUSTOM_CUSTOM_IDChanged();
                }
            }
        }
        private int _CUSTOM_CUSTOM_ID;
        /// <summary>
        /// Partial method declarations. Another part of this partial class may give them bodies to
        /// validate or react to a change. Without a body, the language drops both the declaration
        /// and every call to it, so the setter works unchanged.
        /// </summary>
        partial void OnCUSTOM_CUSTOM_IDChanging(int value);
        partial void OnCUSTOM_CUSTOM_IDChanged();

        /// <summary>
        /// IsNullable = false marks the description as required in the model, so it cannot be left
        /// null.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CUSTOM_DESCRIPTION
        {
            get
            {
                return _CUSTOM_DESCRIPTION;
            }
            set
            {
                OnCUSTOM_DESCRIPTIONChanging(value);
                ReportPropertyChanging("CUSTOM_DESCRIPTION");
                // The false argument makes SetValidValue reject null with an exception before the
                // field is assigned. An empty string is not null and is stored.
                _CUSTOM_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CUSTOM_DESCRIPTION");
                OnCUSTOM_DESCRIPTIONChanged();
            }
        }
        private string _CUSTOM_DESCRIPTION;
        partial void OnCUSTOM_DESCRIPTIONChanging(string value);
        partial void OnCUSTOM_DESCRIPTIONChanged();

        /// <summary>
        /// First of three nullable coordinates on the machine side. Null stands for "not set" and
        /// is distinct from 0.0, so callers must check HasValue before doing arithmetic.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_MACHINE_MATEPOINT_X
        {
            get
            {
                return _CUSTOM_MACHINE_MATEPOINT_X;
            }
            set
            {
                // With no equality guard, writing the same number again still goes through both
                // change reports, so a tracking context marks the property modified.
                OnCUSTOM_MACHINE_MATEPOINT_XChanging(value);
                ReportPropertyChanging("CUSTOM_MACHINE_MATEPOINT_X");
                _CUSTOM_MACHINE_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_MACHINE_MATEPOINT_X");
                OnCUSTOM_MACHINE_MATEPOINT_XChanged();
            }
        }
        private Nullable<double> _CUSTOM_MACHINE_MATEPOINT_X;
        partial void OnCUSTOM_MACHINE_MATEPOINT_XChanging(Nullable<double> value);
        partial void OnCUSTOM_MACHINE_MATEPOINT_XChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_MACHINE_MATEPOINT_Y
        {
            get
            {
                return _CUSTOM_MACHINE_MATEPOINT_Y;
            }
            set
            {
                OnCUSTOM_MACHINE_MATEPOINT_YChanging(value);
                ReportPropertyChanging("CUSTOM_MACHINE_MATEPOINT_Y");
                _CUSTOM_MACHINE_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_MACHINE_MATEPOINT_Y");
                OnCUSTOM_MACHINE_MATEPOINT_YChanged();
            }
        }
        private Nullable<double> _CUSTOM_MACHINE_MATEPOINT_Y;
        partial void OnCUSTOM_MACHINE_MATEPOINT_YChanging(Nullable<double> value);
        partial void OnCUSTOM_MACHINE_MATEPOINT_YChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_MACHINE_MATEPOINT_Z
        {
            get
            {
                return _CUSTOM_MACHINE_MATEPOINT_Z;
            }
            set
            {
                OnCUSTOM_MACHINE_MATEPOINT_ZChanging(value);
                ReportPropertyChanging("CUSTOM_MACHINE_MATEPOINT_Z");
                _CUSTOM_MACHINE_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_MACHINE_MATEPOINT_Z");
                OnCUSTOM_MACHINE_MATEPOINT_ZChanged();
            }
        }
        private Nullable<double> _CUSTOM_MACHINE_MATEPOINT_Z;
        partial void OnCUSTOM_MACHINE_MATEPOINT_ZChanging(Nullable<double> value);
        partial void OnCUSTOM_MACHINE_MATEPOINT_ZChanged();

        /// <summary>
        /// The component-side point uses the same pattern as the machine-side point. Its three
        /// coordinates are stored and reported one by one, so a caller can set X without Y or Z.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_COMPONENT_MATEPOINT_X
        {
            get
            {
                return _CUSTOM_COMPONENT_MATEPOINT_X;
            }
            set
            {
                OnCUSTOM_COMPONENT_MATEPOINT_XChanging(value);
                ReportPropertyChanging("CUSTOM_COMPONENT_MATEPOINT_X");
                _CUSTOM_COMPONENT_MATEPOINT_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_COMPONENT_MATEPOINT_X");
                OnCUSTOM_COMPONENT_MATEPOINT_XChanged();
            }
        }
        private Nullable<double> _CUSTOM_COMPONENT_MATEPOINT_X;
        partial void OnCUSTOM_COMPONENT_MATEPOINT_XChanging(Nullable<double> value);
        partial void OnCUSTOM_COMPONENT_MATEPOINT_XChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_COMPONENT_MATEPOINT_Y
        {
            get
            {
                return _CUSTOM_COMPONENT_MATEPOINT_Y;
            }
            set
            {
                OnCUSTOM_COMPONENT_MATEPOINT_YChanging(value);
                ReportPropertyChanging("CUSTOM_COMPONENT_MATEPOINT_Y");
                _CUSTOM_COMPONENT_MATEPOINT_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_COMPONENT_MATEPOINT_Y");
                OnCUSTOM_COMPONENT_MATEPOINT_YChanged();
            }
        }
        private Nullable<double> _CUSTOM_COMPONENT_MATEPOINT_Y;
        partial void OnCUSTOM_COMPONENT_MATEPOINT_YChanging(Nullable<double> value);
        partial void OnCUSTOM_COMPONENT_MATEPOINT_YChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> CUSTOM_COMPONENT_MATEPOINT_Z
        {
            get
            {
                return _CUSTOM_COMPONENT_MATEPOINT_Z;
            }
            set
            {
                OnCUSTOM_COMPONENT_MATEPOINT_ZChanging(value);
                ReportPropertyChanging("CUSTOM_COMPONENT_MATEPOINT_Z");
                _CUSTOM_COMPONENT_MATEPOINT_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_COMPONENT_MATEPOINT_Z");
                OnCUSTOM_COMPONENT_MATEPOINT_ZChanged();
            }
        }
        private Nullable<double> _CUSTOM_COMPONENT_MATEPOINT_Z;
        partial void OnCUSTOM_COMPONENT_MATEPOINT_ZChanging(Nullable<double> value);
        partial void OnCUSTOM_COMPONENT_MATEPOINT_ZChanged();

        /// <summary>
        /// The true argument lets SetValidValue accept null, matching IsNullable = true on this
        /// column.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string CUSTOM_MODEL_PATH
        {
            get
            {
                return _CUSTOM_MODEL_PATH;
            }
            set
            {
                OnCUSTOM_MODEL_PATHChanging(value);
                ReportPropertyChanging("CUSTOM_MODEL_PATH");
                _CUSTOM_MODEL_PATH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CUSTOM_MODEL_PATH");
                OnCUSTOM_MODEL_PATHChanged();
            }
        }
        private string _CUSTOM_MODEL_PATH;
        partial void OnCUSTOM_MODEL_PATHChanging(string value);
        partial void OnCUSTOM_MODEL_PATHChanged();

        /// <summary>
        /// The setter stores whatever it is given, including null. The factory does not assign this
        /// date or the modified date.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<System.DateTime> CUSTOM_CREATED
        {
            get
            {
                return _CUSTOM_CREATED;
            }
            set
            {
                OnCUSTOM_CREATEDChanging(value);
                ReportPropertyChanging("CUSTOM_CREATED");
                _CUSTOM_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_CREATED");
                OnCUSTOM_CREATEDChanged();
            }
        }
        private Nullable<System.DateTime> _CUSTOM_CREATED;
        partial void OnCUSTOM_CREATEDChanging(Nullable<System.DateTime> value);
        partial void OnCUSTOM_CREATEDChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<System.DateTime> CUSTOM_MODIFIED
        {
            get
            {
                return _CUSTOM_MODIFIED;
            }
            set
            {
                OnCUSTOM_MODIFIEDChanging(value);
                ReportPropertyChanging("CUSTOM_MODIFIED");
                _CUSTOM_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_MODIFIED");
                OnCUSTOM_MODIFIEDChanged();
            }
        }
        private Nullable<System.DateTime> _CUSTOM_MODIFIED;
        partial void OnCUSTOM_MODIFIEDChanging(Nullable<System.DateTime> value);
        partial void OnCUSTOM_MODIFIEDChanged();

        /// <summary>
        /// Stored as free text with null allowed. Nothing here checks it against the coordinate
        /// values.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string CUSTOM_MODEL_UNIT
        {
            get
            {
                return _CUSTOM_MODEL_UNIT;
            }
            set
            {
                OnCUSTOM_MODEL_UNITChanging(value);
                ReportPropertyChanging("CUSTOM_MODEL_UNIT");
                _CUSTOM_MODEL_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CUSTOM_MODEL_UNIT");
                OnCUSTOM_MODEL_UNITChanged();
            }
        }
        private string _CUSTOM_MODEL_UNIT;
        partial void OnCUSTOM_MODEL_UNITChanging(string value);
        partial void OnCUSTOM_MODEL_UNITChanged();

        #endregion

    }
}
