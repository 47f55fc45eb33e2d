/*
 * Defines an Entity Framework entity for the DALNETRAModel table TS_FIXTURES_VICES_JAWS, one jaw
 * row that belongs to a parent TS_FIXTURES_VICES row. The row is identified by a composite key of
 * VICEJAW_VICE_ID and VICEJAW_INDEX. The remaining columns are nullable measurements, strings and
 * step data, plus two required booleans. Every property setter follows the same sequence: the
 * Changing hook, ReportPropertyChanging, the validated field write, ReportPropertyChanged, then
 * the Changed hook. This keeps the EntityObject change tracker and any partial-class extensions
 * informed. The parent vice is reached through the relationship manager under a single
 * relationship name, and the scalar VICE_ID and navigation members do not reference each other.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ValriRix
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_FIXTURES_VICES_JAWS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_FIXTURES_VICES_JAWS : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_FIXTURES_VICES_JAWS object.
        /// </summary>
        /// <param name="vICEJAW_VICE_ID">Initial value of the VICEJAW_VICE_ID property.:
        /// FK to parent TS_FIXTURES_VICES.</param>
        /// <param name="vICEJAW_INDEX">Initial value of the VICEJAW_INDEX property.:
        /// PK and unique KS, index number for jaws belonging to same vice</param>
        /// <param name="vICEJAW_FIXED">Initial value of the VICEJAW_FIXED property.
        /// No Metadata Documentation available.</param>
        /// <param name="vICEJAW_EQUALSTEPS">Initial value of the VICEJAW_EQUALSTEPS property.
        /// No Metadata Documentation available.</param>
        public static TS_FIXTURES_VICES_JAWS CreateTS_FIXTURES_VICES_JAWS(global::System.Int32 vICEJAW_VICE_ID, global::System.Int16 vICEJAW_INDEX, global::System.Boolean vICEJAW_FIXED, global::System.Boolean vICEJAW_EQUALSTEPS)
        {
            // Builds a detached jaw with only the non-nullable columns filled in; every nullable
            // column (model path, height, length, steps, offsets) is left null until set
            // afterwards. The values go through the public setters rather than the fields, so
            // partial Changing/Changed hooks and change reporting run for each one.
            TS_FIXTURES_VICES_JAWS tS_FIXTURES_VICES_JAWS = new TS_FIXTURES_VICES_JAWS();
            // The key setters only act when the value differs from the field, whose default is 0.
            // Passing 0 here, or 0 as the index, runs no hook and reports no change for that key.
            tS_FIXTURES_VICES_JAWS.VICEJAW_VICE_ID = vICEJAW_VICE_ID;
            tS_FIXTURES_VICES_JAWS.VICEJAW_INDEX = vICEJAW_INDEX;
            // The two boolean setters have no equality guard, so these assignments always report a
            // change, even when the value passed is false and matches the default.
            tS_FIXTURES_VICES_JAWS.VICEJAW_FIXED = vICEJAW_FIXED;
            tS_FIXTURES_VICES_JAWS.VICEJAW_EQUALSTEPS = vICEJAW_EQUALSTEPS;
            return tS_FIXTURES_VICES_JAWS;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VICEJAW_VICE_ID
        {
            get
            {
                return _VICEJAW_VICE_ID;
            }
            set
            {
                // Assigning the key its current value is a no-op. This matters on a tracked
                // entity, where the change tracker refuses a real change to a key member, so
                // re-assigning the same key must not reach the tracker.
                if (_VICEJAW_VICE_ID != value)
                {
                    // The order is fixed: the user hook first, then ReportPropertyChanging before
                    // the field moves, so the tracker can record or reject the old value. Only
                    // after the write are ReportPropertyChanged and the Changed hook called.
                    OnVICEJAW_VICE_IDChanging(value);
                    ReportPropertyChanging("VICEJAW_VICE_ID");
                    // For an Int32, SetValidValue hands the value back as-is, so no range or
                    // content check happens here.
                    _VICEJAW_VICE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VICEJAW_VICE_ID");
                    OnVICEJAW_VICE_IDChanged();
                }
            }
        }
        /// <summary>
        /// Holds the parent vice id; it defaults to 0 on a new instance until the factory or a
        /// setter assigns it.
        /// </summary>
        private global::System.Int32 _VICEJAW_VICE_ID;
        /// <summary>
        /// Partial method declarations; if no other part of this partial class implements them, the
        /// calls to them are removed along with their arguments.
        /// </summary>
        partial void OnVICEJAW_VICE_IDChanging(global::System.Int32 value);
        partial void OnVICEJAW_VICE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 VICEJAW_INDEX
        {
            get
            {
                return _VICEJAW_INDEX;
            }
            set
            {
                // Same guard as VICEJAW_VICE_ID, since this is the second half of the composite
                // key. For example, (VICE_ID 5, INDEX 1) and (5, 2) are two distinct jaws of the
                // same vice. As an Int16 the index is limited to the range -32768 to 32767.
                if (_VICEJAW_INDEX != value)
                {
                    OnVICEJAW_INDEXChanging(value);
                    ReportPropertyChanging("VICEJAW_INDEX");
                    // SetValidValue returns the Int16 unchanged; no check that the index is
                    // positive or unique takes place in this class.
                    _VICEJAW_INDEX = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VICEJAW_INDEX");
                    OnVICEJAW_INDEXChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the second key member; starts at 0.
        /// </summary>
        private global::System.Int16 _VICEJAW_INDEX;
        partial void OnVICEJAW_INDEXChanging(global::System.Int16 value);
        partial void OnVICEJAW_INDEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_MODEL_PATH
        {
            get
            {
                return _VICEJAW_MODEL_PATH;
            }
            set
            {
                // Non-key setters have no equality test, so assigning the same path again still
                // fires both hooks and reports the property as changed.
                OnVICEJAW_MODEL_PATHChanging(value);
                ReportPropertyChanging("VICEJAW_MODEL_PATH");
                // The second argument true lets null through, matching IsNullable=true on the
                // column; an empty string is stored as it is.
                _VICEJAW_MODEL_PATH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_MODEL_PATH");
                OnVICEJAW_MODEL_PATHChanged();
            }
        }
        private global::System.String _VICEJAW_MODEL_PATH;
        partial void OnVICEJAW_MODEL_PATHChanging(global::System.String value);
        partial void OnVICEJAW_MODEL_PATHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean VICEJAW_FIXED
        {
            get
            {
                return _VICEJAW_FIXED;
            }
            set
            {
                OnVICEJAW_FIXEDChanging(value);
                ReportPropertyChanging("VICEJAW_FIXED");
                // Booleans pass through SetValidValue unchanged; the column is non-nullable, so
                // the only values are true and false.
                _VICEJAW_FIXED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_FIXED");
                OnVICEJAW_FIXEDChanged();
            }
        }
        private global::System.Boolean _VICEJAW_FIXED;
        partial void OnVICEJAW_FIXEDChanging(global::System.Boolean value);
        partial void OnVICEJAW_FIXEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VICEJAW_HEIGHT
        {
            get
            {
                return _VICEJAW_HEIGHT;
            }
            set
            {
                // Null is a valid value here and clears the height; no code links it to
                // VICEJAW_HEIGHT_INT or VICEJAW_HEIGHT_UNIT.
                OnVICEJAW_HEIGHTChanging(value);
                ReportPropertyChanging("VICEJAW_HEIGHT");
                _VICEJAW_HEIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_HEIGHT");
                OnVICEJAW_HEIGHTChanged();
            }
        }
        private Nullable<global::System.Double> _VICEJAW_HEIGHT;
        partial void OnVICEJAW_HEIGHTChanging(Nullable<global::System.Double> value);
        partial void OnVICEJAW_HEIGHTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_HEIGHT_INT
        {
            get
            {
                return _VICEJAW_HEIGHT_INT;
            }
            set
            {
                OnVICEJAW_HEIGHT_INTChanging(value);
                ReportPropertyChanging("VICEJAW_HEIGHT_INT");
                // A separate string column that is allowed to be null. Setting it does not update
                // the numeric VICEJAW_HEIGHT, and the numeric property does not update this one.
                _VICEJAW_HEIGHT_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_HEIGHT_INT");
                OnVICEJAW_HEIGHT_INTChanged();
            }
        }
        private global::System.String _VICEJAW_HEIGHT_INT;
        partial void OnVICEJAW_HEIGHT_INTChanging(global::System.String value);
        partial void OnVICEJAW_HEIGHT_INTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_HEIGHT_UNIT
        {
            get
            {
                return _VICEJAW_HEIGHT_UNIT;
            }
            set
            {
                OnVICEJAW_HEIGHT_UNITChanging(value);
                ReportPropertyChanging("VICEJAW_HEIGHT_UNIT");
                // Stored independently of VICEJAW_HEIGHT; nothing in this class checks that the
                // unit matches the number.
                _VICEJAW_HEIGHT_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_HEIGHT_UNIT");
                OnVICEJAW_HEIGHT_UNITChanged();
            }
        }
        private global::System.String _VICEJAW_HEIGHT_UNIT;
        partial void OnVICEJAW_HEIGHT_UNITChanging(global::System.String value);
        partial void OnVICEJAW_HEIGHT_UNITChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VICEJAW_LENGTH
        {
            get
            {
                return _VICEJAW_LENGTH;
            }
            set
            {
                OnVICEJAW_LENGTHChanging(value);
                ReportPropertyChanging("VICEJAW_LENGTH");
                // Like the height, a nullable double with no range or sign check, so negative
                // values or NaN are accepted as given.
                _VICEJAW_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_LENGTH");
                OnVICEJAW_LENGTHChanged();
            }
        }
        private Nullable<global::System.Double> _VICEJAW_LENGTH;
        partial void OnVICEJAW_LENGTHChanging(Nullable<global::System.Double> value);
        partial void OnVICEJAW_LENGTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_LENGTH_INT
        {
            get
            {
                return _VICEJAW_LENGTH_INT;
            }
            set
            {
                OnVICEJAW_LENGTH_INTChanging(value);
                ReportPropertyChanging("VICEJAW_LENGTH_INT");
                // The length and its string and unit companions are three independent columns,
                // each reporting its own change.
                _VICEJAW_LENGTH_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_LENGTH_INT");
                OnVICEJAW_LENGTH_INTChanged();
            }
        }
        private global::System.String _VICEJAW_LENGTH_INT;
        partial void OnVICEJAW_LENGTH_INTChanging(global::System.String value);
        partial void OnVICEJAW_LENGTH_INTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_LENGTH_UNIT
        {
            get
            {
                return _VICEJAW_LENGTH_UNIT;
            }
            set
            {
                OnVICEJAW_LENGTH_UNITChanging(value);
                ReportPropertyChanging("VICEJAW_LENGTH_UNIT");
                // Null is allowed; no conversion of VICEJAW_LENGTH is applied when the unit
                // changes.
                _VICEJAW_LENGTH_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_LENGTH_UNIT");
                OnVICEJAW_LENGTH_UNITChanged();
            }
        }
        private global::System.String _VICEJAW_LENGTH_UNIT;
        partial void OnVICEJAW_LENGTH_UNITChanging(global::System.String value);
        partial void OnVICEJAW_LENGTH_UNITChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean VICEJAW_EQUALSTEPS
        {
            get
            {
                return _VICEJAW_EQUALSTEPS;
            }
            set
            {
                OnVICEJAW_EQUALSTEPSChanging(value);
                ReportPropertyChanging("VICEJAW_EQUALSTEPS");
                // Non-nullable flag with no guard, so every assignment counts as a change. Nothing
                // here relates it to VICEJAW_NUMBERSTEPS or VICEJAW_STEPS.
                _VICEJAW_EQUALSTEPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_EQUALSTEPS");
                OnVICEJAW_EQUALSTEPSChanged();
            }
        }
        private global::System.Boolean _VICEJAW_EQUALSTEPS;
        partial void OnVICEJAW_EQUALSTEPSChanging(global::System.Boolean value);
        partial void OnVICEJAW_EQUALSTEPSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> VICEJAW_NUMBERSTEPS
        {
            get
            {
                return _VICEJAW_NUMBERSTEPS;
            }
            set
            {
                OnVICEJAW_NUMBERSTEPSChanging(value);
                ReportPropertyChanging("VICEJAW_NUMBERSTEPS");
                // A nullable Int16: null clears it, and no check ties the count to the content of
                // VICEJAW_STEPS.
                _VICEJAW_NUMBERSTEPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_NUMBERSTEPS");
                OnVICEJAW_NUMBERSTEPSChanged();
            }
        }
        private Nullable<global::System.Int16> _VICEJAW_NUMBERSTEPS;
        partial void OnVICEJAW_NUMBERSTEPSChanging(Nullable<global::System.Int16> value);
        partial void OnVICEJAW_NUMBERSTEPSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_STEPS
        {
            get
            {
                return _VICEJAW_STEPS;
            }
            set
            {
                OnVICEJAW_STEPSChanging(value);
                ReportPropertyChanging("VICEJAW_STEPS");
                // Free-form nullable string; its format is neither parsed nor validated in this
                // class.
                _VICEJAW_STEPS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_STEPS");
                OnVICEJAW_STEPSChanged();
            }
        }
        private global::System.String _VICEJAW_STEPS;
        partial void OnVICEJAW_STEPSChanging(global::System.String value);
        partial void OnVICEJAW_STEPSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VICEJAW_XOFFSET
        {
            get
            {
                return _VICEJAW_XOFFSET;
            }
            set
            {
                OnVICEJAW_XOFFSETChanging(value);
                ReportPropertyChanging("VICEJAW_XOFFSET");
                // Nullable double offset, accepted without range checks; null clears it.
                _VICEJAW_XOFFSET = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VICEJAW_XOFFSET");
                OnVICEJAW_XOFFSETChanged();
            }
        }
        private Nullable<global::System.Double> _VICEJAW_XOFFSET;
        partial void OnVICEJAW_XOFFSETChanging(Nullable<global::System.Double> value);
        partial void OnVICEJAW_XOFFSETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_XOFFSET_INT
        {
            get
            {
                return _VICEJAW_XOFFSET_INT;
            }
            set
            {
                OnVICEJAW_XOFFSET_INTChanging(value);
                ReportPropertyChanging("VICEJAW_XOFFSET_INT");
                // String companion of VICEJAW_XOFFSET, stored separately and allowed to be null.
                _VICEJAW_XOFFSET_INT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_XOFFSET_INT");
                OnVICEJAW_XOFFSET_INTChanged();
            }
        }
        private global::System.String _VICEJAW_XOFFSET_INT;
        partial void OnVICEJAW_XOFFSET_INTChanging(global::System.String value);
        partial void OnVICEJAW_XOFFSET_INTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VICEJAW_XOFFSET_UNIT
        {
            get
            {
                return _VICEJAW_XOFFSET_UNIT;
            }
            set
            {
                OnVICEJAW_XOFFSET_UNITChanging(value);
                ReportPropertyChanging("VICEJAW_XOFFSET_UNIT");
                // Null is allowed; the unit is not applied to VICEJAW_XOFFSET by any code in this
                // class.
                _VICEJAW_XOFFSET_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VICEJAW_XOFFSET_UNIT");
                OnVICEJAW_XOFFSET_UNITChanged();
            }
        }
        private global::System.String _VICEJAW_XOFFSET_UNIT;
        partial void OnVICEJAW_XOFFSET_UNITChanging(global::System.String value);
        partial void OnVICEJAW_XOFFSET_UNITChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES")]
        public TS_FIXTURES_VICES TS_FIXTURES_VICES
        {
            get
            {
                // Returns the parent vice held by the relationship reference. The result is null
                // when the parent has not been loaded or attached, even if VICEJAW_VICE_ID holds a
                // value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_FIXTURES_VICES>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES").Value;
            }
            // Assigning goes through the same reference, so the relationship manager records the
            // change; null detaches the parent.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_FIXTURES_VICES>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TS_FIXTURES_VICES> TS_FIXTURES_VICESReference
        {
            get
            {
                // Exposes the underlying EntityReference so callers can check IsLoaded or call
                // Load to fetch the parent explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_FIXTURES_VICES>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES");
            }
            set
            {
                // A null reference is ignored so that an existing reference is kept. A non-null
                // one, for example from DataContract deserialization, is wired into this entity's
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_FIXTURES_VICES>("DALNETRAModel.FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
