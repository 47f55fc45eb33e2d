/*
 * Defines three Entity Framework entity classes, TS_MATERIAL, TS_MATERIAL_STD and TS_MESSAGES.
 * Each is bound by attributes to a same-named entity type in the DALNETRAModel conceptual model
 * and derives from EntityObject so an ObjectContext can track it. Every scalar column is a private
 * backing field behind a property whose setter runs the same steps in order: a partial Changing
 * hook, ReportPropertyChanging, storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. Each class has a static factory that fills
 * its key and, where the model has them, its non-nullable columns. Only TS_MATERIAL links to other
 * entities, through a TS_STOCKS collection held by the relationship manager. The classes are also
 * marked for binary and DataContract serialization, with IsReference set so a shared or cyclic
 * reference is written once and restored as one object.
 */
namespace ValriRix
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_MATERIAL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_MATERIAL : EntityObject
    {
        /// <summary>
        /// TS_MATERIAL maps the DALNETRAModel entity of the same name. Edits are seen by the tracking
        /// context only because each setter reports them, so any new member that bypasses the
        /// setters and writes a field directly is not saved. This factory takes exactly the members
        /// the model marks non-nullable (key, description, visibility), so a new instance has every
        /// required column set before it is added to a context.
        /// </summary>
        public static TS_MATERIAL CreateTS_MATERIAL(int mAT_MATERIAL_ID, string mAT_MATERIAL_DESCRIPTION, bool mAT_VISIBILITY)
        {
            // The parameterless constructor leaves every field at its default (0, false or null),
            // so the assignments that follow go through the public setters and raise the same
            // notifications as any later edit.
            TS_MATERIAL tS_MATERIAL = new TS_MATERIAL();
            // A fresh instance already holds 0, so passing 0 as the key makes the guarded key
            // setter skip its body: the field stays 0 and neither key hook fires.
            tS_MATERIAL.MAT_MATERIAL_ID = mAT_MATERIAL_ID;
            // Order matters only on failure: a null description throws here after the key is
            // already set, and the caller receives no instance.
            tS_MATERIAL.MAT_MATERIAL_DESCRIPTION = mAT_MATERIAL_DESCRIPTION;
            // Visibility has no equality guard, so passing false, the value the field already
            // holds, still runs the full notify sequence.
            tS_MATERIAL.MAT_VISIBILITY = mAT_VISIBILITY;
            return tS_MATERIAL;
        }
        #region Partial Methods

        /// <summary>
        /// Hooks declared without a body. Under C# partial-method rules, if no other part of this
        /// partial class implements one, each call to it is dropped and its argument is not
        /// evaluated. An implementation returns void and receives the value by copy, so it can
        /// observe the change or throw to stop it, but cannot alter what is stored.
        /// </summary>
        partial void OnMAT_MATERIAL_IDChanging(int value);
        partial void OnMAT_MATERIAL_IDChanged();
        partial void OnMAT_MATERIAL_DESCRIPTIONChanging(string value);
        partial void OnMAT_MATERIAL_DESCRIPTIONChanged();
        partial void OnMAT_COMMENTChanging(string value);
        partial void OnMAT_COMMENTChanged();
        partial void OnMAT_CODEChanging(string value);
        partial void OnMAT_CODEChanged();
        partial void OnMAT_REVISIONChanging(string value);
        partial void OnMAT_REVISIONChanged();
        partial void OnMAT_FAMILYChanging(string value);
        partial void OnMAT_FAMILYChanged();
        partial void OnMAT_K_FACTORChanging(Nullable<double> value);
        partial void OnMAT_K_FACTORChanged();
        partial void OnMAT_POWER_UNITS_IDChanging(Nullable<short> value);
        partial void OnMAT_POWER_UNITS_IDChanged();
        partial void OnMAT_DENSITYChanging(Nullable<double> value);
        partial void OnMAT_DENSITYChanged();
        partial void OnMAT_DENSITY_UNITS_IDChanging(Nullable<short> value);
        partial void OnMAT_DENSITY_UNITS_IDChanged();
        partial void OnMAT_VISIBILITYChanging(bool value);
        partial void OnMAT_VISIBILITYChanged();
        partial void OnMAT_SUPPLIERChanging(string value);
        partial void OnMAT_SUPPLIERChanged();
        partial void OnMAT_HARDNESS_IDChanging(Nullable<short> value);
        partial void OnMAT_HARDNESS_IDChanged();
        partial void OnMAT_HARDNESS_MINChanging(Nullable<double> value);
        partial void OnMAT_HARDNESS_MINChanged();
        partial void OnMAT_HARDNESS_MAXChanging(Nullable<double> value);
        partial void OnMAT_HARDNESS_MAXChanged();
        partial void OnMAT_NOTES_SUBJECTChanging(string value);
        partial void OnMAT_NOTES_SUBJECTChanged();
        partial void OnMAT_NOTES_FILEChanging(string value);
        partial void OnMAT_NOTES_FILEChanged();
        partial void OnMAT_NOTESChanging(string value);
        partial void OnMAT_NOTESChanged();
        partial void OnMAT_SPEC_SHEETChanging(string value);
        partial void OnMAT_SPEC_SHEETChanged();
        partial void OnMAT_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMAT_CREATEDChanged();
        partial void OnMAT_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMAT_MODIFIEDChanged();

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes this the entity's single key member, so the identity the
        /// context gives a TS_MATERIAL rests on this value alone.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MAT_MATERIAL_ID
        {
            get
            {
                return _MAT_MATERIAL_ID;
            }
            set
            {
                // Only the key setters compare before acting. Re-assigning the current key does
                // nothing and raises no notifications; the other setters in these classes notify
                // on every assignment, equal or not.
                if (_MAT_MATERIAL_ID != value)
                {
                    // The Changing hook runs before the tracker is told, so an implementation that
                    // throws leaves both the field and the tracker's view untouched.
                    OnMAT_MATERIAL_IDChanging(value);
                    ReportPropertyChanging("MAT_MATERIAL_ID");
                    // For a value type such as int, SetValidValue returns its argument unchanged,
                    // so this is a plain store routed through the same helper as the
                    // reference-typed columns.
                    _MAT_MATERIAL_ID = StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged comes after the store so the tracker and any listeners
                    // read the new value, and the Changed hook that follows sees a state the
                    // tracker already holds.
                    ReportPropertyChanged("MAT_MATERIAL_ID");
                    OnMAT_MATERIAL_IDChanged();
                }
            }
        }
        private int _MAT_MATERIAL_ID;
        
        /// <summary>
        /// IsNullable=false here pairs with the false flag passed to SetValidValue in the setter;
        /// if the column's nullability changes in the model, both must change together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MAT_MATERIAL_DESCRIPTION
        {
            get
            {
                return _MAT_MATERIAL_DESCRIPTION;
            }
            set
            {
                // No equality guard here: assigning the same description again still runs both
                // reports and both hooks.
                OnMAT_MATERIAL_DESCRIPTIONChanging(value);
                ReportPropertyChanging("MAT_MATERIAL_DESCRIPTION");
                // With false as the second argument, SetValidValue throws a ConstraintException
                // for null instead of returning it; an empty string passes and is stored as given.
                _MAT_MATERIAL_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MAT_MATERIAL_DESCRIPTION");
                OnMAT_MATERIAL_DESCRIPTIONChanged();
            }
        }
        private string _MAT_MATERIAL_DESCRIPTION;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_COMMENT
        {
            get
            {
                return _MAT_COMMENT;
            }
            set
            {
                OnMAT_COMMENTChanging(value);
                ReportPropertyChanging("MAT_COMMENT");
                // The true flag lets null through, so a comment is cleared by assigning null; an
                // empty string is stored as given and stays distinct from null.
                _MAT_COMMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_COMMENT");
                OnMAT_COMMENTChanged();
            }
        }
        private string _MAT_COMMENT;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_CODE
        {
            get
            {
                return _MAT_CODE;
            }
            set
            {
                // Code, revision, family and the other nullable text columns below follow this
                // same pattern. None of their setters checks length or format, so any rule of that
                // kind would have to live in a Changing hook or in the store.
                OnMAT_CODEChanging(value);
                ReportPropertyChanging("MAT_CODE");
                _MAT_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_CODE");
                OnMAT_CODEChanged();
            }
        }
        private string _MAT_CODE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_REVISION
        {
            get
            {
                return _MAT_REVISION;
            }
            set
            {
                OnMAT_REVISIONChanging(value);
                ReportPropertyChanging("MAT_REVISION");
                _MAT_REVISION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_REVISION");
                OnMAT_REVISIONChanged();
            }
        }
        private string _MAT_REVISION;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_FAMILY
        {
            get
            {
                return _MAT_FAMILY;
            }
            set
            {
                OnMAT_FAMILYChanging(value);
                ReportPropertyChanging("MAT_FAMILY");
                _MAT_FAMILY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_FAMILY");
                OnMAT_FAMILYChanged();
            }
        }
        private string _MAT_FAMILY;
        
        /// <summary>
        /// Nullable&lt;double&gt; keeps null apart from 0.0: a material with no recorded K factor
        /// reads null, not zero, so callers must test HasValue before using it in arithmetic.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAT_K_FACTOR
        {
            get
            {
                return _MAT_K_FACTOR;
            }
            set
            {
                OnMAT_K_FACTORChanging(value);
                ReportPropertyChanging("MAT_K_FACTOR");
                // For nullable value types SetValidValue hands the value back as given, null
                // included, so this store never throws.
                _MAT_K_FACTOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_K_FACTOR");
                OnMAT_K_FACTORChanged();
            }
        }
        private Nullable<double> _MAT_K_FACTOR;
        
        /// <summary>
        /// The units ID is a bare nullable short with no navigation property behind it in this
        /// class, so nothing here checks that it names an existing row. The same holds for the
        /// density units and hardness IDs below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> MAT_POWER_UNITS_ID
        {
            get
            {
                return _MAT_POWER_UNITS_ID;
            }
            set
            {
                OnMAT_POWER_UNITS_IDChanging(value);
                ReportPropertyChanging("MAT_POWER_UNITS_ID");
                _MAT_POWER_UNITS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_POWER_UNITS_ID");
                OnMAT_POWER_UNITS_IDChanged();
            }
        }
        private Nullable<short> _MAT_POWER_UNITS_ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAT_DENSITY
        {
            get
            {
                return _MAT_DENSITY;
            }
            set
            {
                OnMAT_DENSITYChanging(value);
                ReportPropertyChanging("MAT_DENSITY");
                _MAT_DENSITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_DENSITY");
                OnMAT_DENSITYChanged();
            }
        }
        private Nullable<double> _MAT_DENSITY;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> MAT_DENSITY_UNITS_ID
        {
            get
            {
                return _MAT_DENSITY_UNITS_ID;
            }
            set
            {
                OnMAT_DENSITY_UNITS_IDChanging(value);
                ReportPropertyChanging("MAT_DENSITY_UNITS_ID");
                _MAT_DENSITY_UNITS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_DENSITY_UNITS_ID");
                OnMAT_DENSITY_UNITS_IDChanged();
            }
        }
        private Nullable<short> _MAT_DENSITY_UNITS_ID;
        
        /// <summary>
        /// Non-nullable bool: a new instance starts at false, and only the factory demands a value
        /// for it, so an object built with new and never assigned stays false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool MAT_VISIBILITY
        {
            get
            {
                return _MAT_VISIBILITY;
            }
            set
            {
                OnMAT_VISIBILITYChanging(value);
                ReportPropertyChanging("MAT_VISIBILITY");
                // A bool cannot be null, so unlike the non-nullable description this store has no
                // failure path.
                _MAT_VISIBILITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_VISIBILITY");
                OnMAT_VISIBILITYChanged();
            }
        }
        private bool _MAT_VISIBILITY;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_SUPPLIER
        {
            get
            {
                return _MAT_SUPPLIER;
            }
            set
            {
                OnMAT_SUPPLIERChanging(value);
                ReportPropertyChanging("MAT_SUPPLIER");
                _MAT_SUPPLIER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_SUPPLIER");
                OnMAT_SUPPLIERChanged();
            }
        }
        private string _MAT_SUPPLIER;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> MAT_HARDNESS_ID
        {
            get
            {
                return _MAT_HARDNESS_ID;
            }
            set
            {
                OnMAT_HARDNESS_IDChanging(value);
                ReportPropertyChanging("MAT_HARDNESS_ID");
                _MAT_HARDNESS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_HARDNESS_ID");
                OnMAT_HARDNESS_IDChanged();
            }
        }
        private Nullable<short> _MAT_HARDNESS_ID;
        
        /// <summary>
        /// MIN and MAX are stored through separate setters, each raising its own notifications.
        /// Setting both takes two full sequences, and either may be null while the other holds a
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAT_HARDNESS_MIN
        {
            get
            {
                return _MAT_HARDNESS_MIN;
            }
            set
            {
                OnMAT_HARDNESS_MINChanging(value);
                ReportPropertyChanging("MAT_HARDNESS_MIN");
                _MAT_HARDNESS_MIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_HARDNESS_MIN");
                OnMAT_HARDNESS_MINChanged();
            }
        }
        private Nullable<double> _MAT_HARDNESS_MIN;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAT_HARDNESS_MAX
        {
            get
            {
                return _MAT_HARDNESS_MAX;
            }
            set
            {
                OnMAT_HARDNESS_MAXChanging(value);
                ReportPropertyChanging("MAT_HARDNESS_MAX");
                _MAT_HARDNESS_MAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_HARDNESS_MAX");
                OnMAT_HARDNESS_MAXChanged();
            }
        }
        private Nullable<double> _MAT_HARDNESS_MAX;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_NOTES_SUBJECT
        {
            get
            {
                return _MAT_NOTES_SUBJECT;
            }
            set
            {
                OnMAT_NOTES_SUBJECTChanging(value);
                ReportPropertyChanging("MAT_NOTES_SUBJECT");
                _MAT_NOTES_SUBJECT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_NOTES_SUBJECT");
                OnMAT_NOTES_SUBJECTChanged();
            }
        }
        private string _MAT_NOTES_SUBJECT;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_NOTES_FILE
        {
            get
            {
                return _MAT_NOTES_FILE;
            }
            set
            {
                OnMAT_NOTES_FILEChanging(value);
                ReportPropertyChanging("MAT_NOTES_FILE");
                _MAT_NOTES_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_NOTES_FILE");
                OnMAT_NOTES_FILEChanged();
            }
        }
        private string _MAT_NOTES_FILE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_NOTES
        {
            get
            {
                return _MAT_NOTES;
            }
            set
            {
                OnMAT_NOTESChanging(value);
                ReportPropertyChanging("MAT_NOTES");
                _MAT_NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_NOTES");
                OnMAT_NOTESChanged();
            }
        }
        private string _MAT_NOTES;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAT_SPEC_SHEET
        {
            get
            {
                return _MAT_SPEC_SHEET;
            }
            set
            {
                OnMAT_SPEC_SHEETChanging(value);
                ReportPropertyChanging("MAT_SPEC_SHEET");
                _MAT_SPEC_SHEET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAT_SPEC_SHEET");
                OnMAT_SPEC_SHEETChanged();
            }
        }
        private string _MAT_SPEC_SHEET;
        
        /// <summary>
        /// The creation and modification stamps are stored exactly as passed. These setters never
        /// read the clock, so the stamps stay null unless a caller or a hook assigns them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MAT_CREATED
        {
            get
            {
                return _MAT_CREATED;
            }
            set
            {
                OnMAT_CREATEDChanging(value);
                ReportPropertyChanging("MAT_CREATED");
                _MAT_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_CREATED");
                OnMAT_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MAT_CREATED;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MAT_MODIFIED
        {
            get
            {
                return _MAT_MODIFIED;
            }
            set
            {
                OnMAT_MODIFIEDChanging(value);
                ReportPropertyChanging("MAT_MODIFIED");
                _MAT_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAT_MODIFIED");
                OnMAT_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MAT_MODIFIED;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the stock collection out of XML and SOAP serialization,
        /// while DataMember keeps it in DataContract output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_STOCKS__STOCK__19AACF41", "TS_STOCKS")]
        public EntityCollection<TS_STOCKS> TS_STOCKS
        {
            get
            {
                // The relationship name must match the association declared in the DALNETRAModel
                // conceptual model exactly, including the namespace prefix, and "TS_STOCKS" names
                // the target role. The relationship manager creates the collection on first
                // access, so the getter never returns null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_STOCKS>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_STOCKS");
            }
            // DataContract deserialization of a DataMember property needs a setter. In normal use,
            // items are added to or removed from the collection the getter returns rather than the
            // collection being replaced.
            set
            {
                // A null assignment is silently ignored: setting the property to null neither
                // clears the relationship nor throws, and existing links stay in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_STOCKS>("DALNETRAModel.FK__TS_STOCKS__STOCK__19AACF41", "TS_STOCKS", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_MATERIAL_STD")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_MATERIAL_STD : EntityObject
    {
        /// <summary>
        /// Only the key is required, because every other column of this entity is nullable in the
        /// model. Passing 0 leaves the new object as constructed, since the key setter skips a
        /// value equal to the default.
        /// </summary>
        public static TS_MATERIAL_STD CreateTS_MATERIAL_STD(int mSTD_MATERIAL_STD_ID)
        {
            TS_MATERIAL_STD tS_MATERIAL_STD = new TS_MATERIAL_STD();
            tS_MATERIAL_STD.MSTD_MATERIAL_STD_ID = mSTD_MATERIAL_STD_ID;
            return tS_MATERIAL_STD;
        }
        #region Partial Methods

        /// <summary>
        /// Same Changing and Changed hook pairs as on the material entity, one pair per column,
        /// with each Changing form taking the incoming value typed exactly as its property.
        /// </summary>
        partial void OnMSTD_MATERIAL_STD_IDChanging(int value);
        partial void OnMSTD_MATERIAL_STD_IDChanged();
        partial void OnMSTD_MATERIAL_DESCChanging(string value);
        partial void OnMSTD_MATERIAL_DESCChanged();
        partial void OnMSTD_STANDARD_TYPE_IDChanging(Nullable<short> value);
        partial void OnMSTD_STANDARD_TYPE_IDChanged();
        partial void OnMSTD_VALUEChanging(string value);
        partial void OnMSTD_VALUEChanged();
        partial void OnMSTD_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMSTD_CREATEDChanged();
        partial void OnMSTD_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMSTD_MODIFIEDChanged();

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MSTD_MATERIAL_STD_ID
        {
            get
            {
                return _MSTD_MATERIAL_STD_ID;
            }
            set
            {
                // The != test compares ints, so an assignment equal to the current key, including
                // 0 on a new instance, raises no notifications.
                if (_MSTD_MATERIAL_STD_ID != value)
                {
                    OnMSTD_MATERIAL_STD_IDChanging(value);
                    ReportPropertyChanging("MSTD_MATERIAL_STD_ID");
                    _MSTD_MATERIAL_STD_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MSTD_MATERIAL_STD_ID");
                    OnMSTD_MATERIAL_STD_IDChanged();
                }
            }
        }
        private int _MSTD_MATERIAL_STD_ID;
        
        /// <summary>
        /// Unlike the material description, this description is nullable and stored with the true
        /// flag, so it can be cleared with null. No relationship to TS_MATERIAL is declared in this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MSTD_MATERIAL_DESC
        {
            get
            {
                return _MSTD_MATERIAL_DESC;
            }
            set
            {
                OnMSTD_MATERIAL_DESCChanging(value);
                ReportPropertyChanging("MSTD_MATERIAL_DESC");
                _MSTD_MATERIAL_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSTD_MATERIAL_DESC");
                OnMSTD_MATERIAL_DESCChanged();
            }
        }
        private string _MSTD_MATERIAL_DESC;
        
        /// <summary>
        /// The standard type ID is a bare nullable short with no navigation property, so resolving
        /// it to another entity is left to the caller.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> MSTD_STANDARD_TYPE_ID
        {
            get
            {
                return _MSTD_STANDARD_TYPE_ID;
            }
            set
            {
                OnMSTD_STANDARD_TYPE_IDChanging(value);
                ReportPropertyChanging("MSTD_STANDARD_TYPE_ID");
                _MSTD_STANDARD_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSTD_STANDARD_TYPE_ID");
                OnMSTD_STANDARD_TYPE_IDChanged();
            }
        }
        private Nullable<short> _MSTD_STANDARD_TYPE_ID;
        
        /// <summary>
        /// MSTD_VALUE is held as text, so any numeric meaning it carries must be parsed by the
        /// caller, and null is allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MSTD_VALUE
        {
            get
            {
                return _MSTD_VALUE;
            }
            set
            {
                OnMSTD_VALUEChanging(value);
                ReportPropertyChanging("MSTD_VALUE");
                _MSTD_VALUE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSTD_VALUE");
                OnMSTD_VALUEChanged();
            }
        }
        private string _MSTD_VALUE;
        
        /// <summary>
        /// As with the material stamps, both dates default to null and are stored only as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MSTD_CREATED
        {
            get
            {
                return _MSTD_CREATED;
            }
            set
            {
                OnMSTD_CREATEDChanging(value);
                ReportPropertyChanging("MSTD_CREATED");
                _MSTD_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSTD_CREATED");
                OnMSTD_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MSTD_CREATED;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MSTD_MODIFIED
        {
            get
            {
                return _MSTD_MODIFIED;
            }
            set
            {
                OnMSTD_MODIFIEDChanging(value);
                ReportPropertyChanging("MSTD_MODIFIED");
                _MSTD_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSTD_MODIFIED");
                OnMSTD_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MSTD_MODIFIED;

        #endregion

    
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_MESSAGES")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_MESSAGES : EntityObject
    {
        /// <summary>
        /// Requires the key and the title, the two non-nullable members. A null title throws a
        /// ConstraintException from the title setter after the key has been set, and no instance is
        /// returned.
        /// </summary>
        public static TS_MESSAGES CreateTS_MESSAGES(int mES_MESSAGE_ID, string mES_NEW_TITLE)
        {
            TS_MESSAGES tS_MESSAGES = new TS_MESSAGES();
            tS_MESSAGES.MES_MESSAGE_ID = mES_MESSAGE_ID;
            tS_MESSAGES.MES_NEW_TITLE = mES_NEW_TITLE;
            return tS_MESSAGES;
        }
        #region Partial Methods

        /// <summary>
        /// One Changing/Changed pair per column, called from the setters in the same order as on
        /// the other two entities.
        /// </summary>
        partial void OnMES_MESSAGE_IDChanging(int value);
        partial void OnMES_MESSAGE_IDChanged();
        partial void OnMES_IMAGE_URLChanging(string value);
        partial void OnMES_IMAGE_URLChanged();
        partial void OnMES_NEW_TITLEChanging(string value);
        partial void OnMES_NEW_TITLEChanged();
        partial void OnMES_DESCRIPTIONChanging(string value);
        partial void OnMES_DESCRIPTIONChanged();
        partial void OnMES_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMES_CREATEDChanged();
        partial void OnMES_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnMES_MODIFIEDChanged();

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Key of the message entity. It has the same equality guard as the other two keys, so
        /// re-assigning the current ID is a no-op.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MES_MESSAGE_ID
        {
            get
            {
                return _MES_MESSAGE_ID;
            }
            set
            {
                if (_MES_MESSAGE_ID != value)
                {
                    OnMES_MESSAGE_IDChanging(value);
                    ReportPropertyChanging("MES_MESSAGE_ID");
                    _MES_MESSAGE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MES_MESSAGE_ID");
                    OnMES_MESSAGE_IDChanged();
                }
            }
        }
        private int _MES_MESSAGE_ID;
        
        /// <summary>
        /// The image URL is stored as plain nullable text; this setter makes no format or
        /// reachability check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MES_IMAGE_URL
        {
            get
            {
                return _MES_IMAGE_URL;
            }
            set
            {
                OnMES_IMAGE_URLChanging(value);
                ReportPropertyChanging("MES_IMAGE_URL");
                _MES_IMAGE_URL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MES_IMAGE_URL");
                OnMES_IMAGE_URLChanged();
            }
        }
        private string _MES_IMAGE_URL;
        
        /// <summary>
        /// Non-nullable title: IsNullable=false here pairs with the false flag in the setter below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MES_NEW_TITLE
        {
            get
            {
                return _MES_NEW_TITLE;
            }
            set
            {
                OnMES_NEW_TITLEChanging(value);
                ReportPropertyChanging("MES_NEW_TITLE");
                // On null, the throw comes from this line. The Changing hook and
                // ReportPropertyChanging have already run, while the field, ReportPropertyChanged
                // and the Changed hook are left untouched.
                _MES_NEW_TITLE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MES_NEW_TITLE");
                OnMES_NEW_TITLEChanged();
            }
        }
        private string _MES_NEW_TITLE;
        
        /// <summary>
        /// The description is optional, unlike the title, and null clears it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MES_DESCRIPTION
        {
            get
            {
                return _MES_DESCRIPTION;
            }
            set
            {
                OnMES_DESCRIPTIONChanging(value);
                ReportPropertyChanging("MES_DESCRIPTION");
                _MES_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MES_DESCRIPTION");
                OnMES_DESCRIPTIONChanged();
            }
        }
        private string _MES_DESCRIPTION;
        
        /// <summary>
        /// Stored as given; no setter in this class stamps the creation or modification dates.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MES_CREATED
        {
            get
            {
                return _MES_CREATED;
            }
            set
            {
                OnMES_CREATEDChanging(value);
                ReportPropertyChanging("MES_CREATED");
                _MES_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MES_CREATED");
                OnMES_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MES_CREATED;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MES_MODIFIED
        {
            get
            {
                return _MES_MODIFIED;
            }
            set
            {
                OnMES_MODIFIEDChanging(value);
                ReportPropertyChanging("MES_MODIFIED");
                _MES_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MES_MODIFIED");
                OnMES_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _MES_MODIFIED;

        #endregion

    
    }
}
