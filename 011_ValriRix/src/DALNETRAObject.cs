/*
 * Defines three change-tracked Entity Framework entity classes. Each derives from EntityObject and
 * is mapped by its EdmEntityType attribute to an entity of the DALNETRAModel model. Every mapped
 * column is a private backing field behind a property whose setter runs a fixed sequence: the
 * partial Changing hook, a changing report to the framework, the store through
 * StructuralObject.SetValidValue, a changed report, then the partial Changed hook. Static Create
 * methods build a new instance that belongs to no context and fill only the columns that cannot be
 * null. TS_BLOCK_TOOL_MATCH also reaches a related TS_BLOCK_RULE through its relationship manager,
 * so that link lives in framework state rather than in a field of the class.
 */
using System;

namespace ValriRix
{
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityType(NamespaceName="DALNETRAModel", Name="TS_BLOCK_TOOL_MATCH")]
    [DataContract(IsReference=true)]
    public partial class TS_BLOCK_TOOL_MATCH : EntityObject
    {
        /// <summary>
        /// Create a new TS_BLOCK_TOOL_MATCH object.
        /// </summary>
        /// <param name="bTM_MATCH_ID">Initial value of the BTM_MATCH_ID property.</param>
        /// <param name="bTM_RULE_ID">Initial value of the BTM_RULE_ID property.</param>
        public static TS_BLOCK_TOOL_MATCH CreateTS_BLOCK_TOOL_MATCH(global::System.Int32 bTM_MATCH_ID, global::System.Int32 bTM_RULE_ID)
        {
            // Assigns through the public setters rather than the fields, so hooks and change
            // reports run here as well. On a new object the key setter's equality guard skips
            // everything when the key equals the default: CreateTS_BLOCK_TOOL_MATCH(0, 5) leaves
            // BTM_MATCH_ID at 0 with no hook fired, while BTM_RULE_ID goes from 0 to 5 through the
            // full sequence. All nullable columns stay null.
            TS_BLOCK_TOOL_MATCH tS_BLOCK_TOOL_MATCH = new TS_BLOCK_TOOL_MATCH();
            tS_BLOCK_TOOL_MATCH.BTM_MATCH_ID = bTM_MATCH_ID;
            tS_BLOCK_TOOL_MATCH.BTM_RULE_ID = bTM_RULE_ID;
            return tS_BLOCK_TOOL_MATCH;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BTM_MATCH_ID
        {
            get
            {
                return _BTM_MATCH_ID;
            }
            set
            {
                // Only a key value that differs from the stored one gets through; reassigning the
                // same key reports nothing and calls neither hook.
                if (_BTM_MATCH_ID != value)
                {
                    // The Changing hook runs before the field is written, so an implementation
                    // sees the incoming value as its argument and can still read the old value
                    // from _BTM_MATCH_ID. A partial method with no implementing declaration does
                    // nothing when called.
                    OnBTM_MATCH_IDChanging(value);
                    // The changing report comes before the store and the changed report after it,
                    // so the framework can see the value on both sides of the assignment. The
                    // string has to be this property's own name for the change to be recorded
                    // against it.
                    ReportPropertyChanging("BTM_MATCH_ID");
                    // For an Int32, SetValidValue hands the value back unchanged; there is no
                    // range or null check for value types.
                    _BTM_MATCH_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BTM_MATCH_ID");
                    OnBTM_MATCH_IDChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0 on a new object, which is why the guarded key setter ignores an initial key
        /// of 0.
        /// </summary>
        private global::System.Int32 _BTM_MATCH_ID;
        partial void OnBTM_MATCH_IDChanging(global::System.Int32 value);
        partial void OnBTM_MATCH_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BTM_RULE_ID
        {
            get
            {
                return _BTM_RULE_ID;
            }
            set
            {
                // Unlike the key, this setter has no equality check, so assigning the value it
                // already holds still runs both hooks and reports a change.
                OnBTM_RULE_IDChanging(value);
                ReportPropertyChanging("BTM_RULE_ID");
                _BTM_RULE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_RULE_ID");
                OnBTM_RULE_IDChanged();
            }
        }
        private global::System.Int32 _BTM_RULE_ID;
        partial void OnBTM_RULE_IDChanging(global::System.Int32 value);
        partial void OnBTM_RULE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> BTM_TOOL_CATEGORY
        {
            get
            {
                return _BTM_TOOL_CATEGORY;
            }
            set
            {
                // Nullable column: null is a legal value here and is stored as given, matching
                // IsNullable=true in the mapping attribute.
                OnBTM_TOOL_CATEGORYChanging(value);
                ReportPropertyChanging("BTM_TOOL_CATEGORY");
                _BTM_TOOL_CATEGORY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_TOOL_CATEGORY");
                OnBTM_TOOL_CATEGORYChanged();
            }
        }
        private Nullable<global::System.Int32> _BTM_TOOL_CATEGORY;
        partial void OnBTM_TOOL_CATEGORYChanging(Nullable<global::System.Int32> value);
        partial void OnBTM_TOOL_CATEGORYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> BTM_TOOL_SUBTYPE
        {
            get
            {
                return _BTM_TOOL_SUBTYPE;
            }
            set
            {
                OnBTM_TOOL_SUBTYPEChanging(value);
                ReportPropertyChanging("BTM_TOOL_SUBTYPE");
                _BTM_TOOL_SUBTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_TOOL_SUBTYPE");
                OnBTM_TOOL_SUBTYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _BTM_TOOL_SUBTYPE;
        partial void OnBTM_TOOL_SUBTYPEChanging(Nullable<global::System.Int32> value);
        partial void OnBTM_TOOL_SUBTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> BTM_RADIAL_LOADING
        {
            get
            {
                return _BTM_RADIAL_LOADING;
            }
            set
            {
                // A nullable Boolean has three states, and null is kept apart from false. Callers
                // must compare with true or use GetValueOrDefault rather than test the property
                // directly.
                OnBTM_RADIAL_LOADINGChanging(value);
                ReportPropertyChanging("BTM_RADIAL_LOADING");
                _BTM_RADIAL_LOADING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_RADIAL_LOADING");
                OnBTM_RADIAL_LOADINGChanged();
            }
        }
        private Nullable<global::System.Boolean> _BTM_RADIAL_LOADING;
        partial void OnBTM_RADIAL_LOADINGChanging(Nullable<global::System.Boolean> value);
        partial void OnBTM_RADIAL_LOADINGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> BTM_DRIVEN
        {
            get
            {
                return _BTM_DRIVEN;
            }
            set
            {
                // Same three-state handling as BTM_RADIAL_LOADING; a new object created by the
                // factory holds null here, not false.
                OnBTM_DRIVENChanging(value);
                ReportPropertyChanging("BTM_DRIVEN");
                _BTM_DRIVEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_DRIVEN");
                OnBTM_DRIVENChanged();
            }
        }
        private Nullable<global::System.Boolean> _BTM_DRIVEN;
        partial void OnBTM_DRIVENChanging(Nullable<global::System.Boolean> value);
        partial void OnBTM_DRIVENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> BTM_FLOATING
        {
            get
            {
                return _BTM_FLOATING;
            }
            set
            {
                OnBTM_FLOATINGChanging(value);
                ReportPropertyChanging("BTM_FLOATING");
                _BTM_FLOATING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_FLOATING");
                OnBTM_FLOATINGChanged();
            }
        }
        private Nullable<global::System.Boolean> _BTM_FLOATING;
        partial void OnBTM_FLOATINGChanging(Nullable<global::System.Boolean> value);
        partial void OnBTM_FLOATINGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> BTM_CREATED
        {
            get
            {
                return _BTM_CREATED;
            }
            set
            {
                // Nothing in this class fills this timestamp. It stays null on a created object
                // until a caller assigns it.
                OnBTM_CREATEDChanging(value);
                ReportPropertyChanging("BTM_CREATED");
                _BTM_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_CREATED");
                OnBTM_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _BTM_CREATED;
        partial void OnBTM_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnBTM_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> BTM_MODIFIED
        {
            get
            {
                return _BTM_MODIFIED;
            }
            set
            {
                // Not touched by any other setter in this class, so changing another column leaves
                // this value as it was.
                OnBTM_MODIFIEDChanging(value);
                ReportPropertyChanging("BTM_MODIFIED");
                _BTM_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTM_MODIFIED");
                OnBTM_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _BTM_MODIFIED;
        partial void OnBTM_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnBTM_MODIFIEDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DALNETRAModel", "FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE")]
        public TS_BLOCK_RULE TS_BLOCK_RULE
        {
            // The class attributes keep this property out of XML and SOAP serialization, but
            // DataMember includes it for DataContractSerializer. IsReference=true on the class
            // lets shared or cyclic references between entities serialize once.
            get
            {
                // Looks up the EntityReference by the qualified relationship name and the target
                // role, then returns its Value, which is null while no related rule is loaded or
                // attached. Both strings must match the EdmRelationshipNavigationProperty
                // attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE").Value;
            }
            // Writing Value changes the relationship held by the relationship manager; assigning
            // null removes the related rule from this end.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<TS_BLOCK_RULE> TS_BLOCK_RULEReference
        {
            get
            {
                // Returns the EntityReference itself rather than its target, which exposes Load,
                // IsLoaded and EntityKey for the same relationship that the TS_BLOCK_RULE property
                // reads and writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE");
            }
            set
            {
                // A null assignment is silently ignored and the existing reference stays in place.
                // A non-null one is handed to InitializeRelatedReference, which wires a reference
                // supplied from outside, such as one rebuilt by data-contract deserialization,
                // into this entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityType(NamespaceName="DALNETRAModel", Name="TS_CONFIG")]
    [DataContract(IsReference=true)]
    public partial class TS_CONFIG : EntityObject
    {
        /// <summary>
        /// Create a new TS_CONFIG object.
        /// </summary>
        /// <param name="cFG_CONFIG_ID">Initial value of the CFG_CONFIG_ID property.</param>
        /// <param name="cFG_PRIVATE">Initial value of the CFG_PRIVATE property.</param>
        public static TS_CONFIG CreateTS_CONFIG(global::System.Int16 cFG_CONFIG_ID, global::System.Boolean cFG_PRIVATE)
        {
            // CFG_PRIVATE is the only non-key column that cannot be null, so it is the only other
            // argument. For CreateTS_CONFIG(3, false), the key differs from the default 0 and
            // passes its guard. CFG_PRIVATE false equals the field default, but its setter has no
            // guard, so its hooks and change reports still run.
            TS_CONFIG tS_CONFIG = new TS_CONFIG();
            tS_CONFIG.CFG_CONFIG_ID = cFG_CONFIG_ID;
            tS_CONFIG.CFG_PRIVATE = cFG_PRIVATE;
            return tS_CONFIG;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 CFG_CONFIG_ID
        {
            get
            {
                return _CFG_CONFIG_ID;
            }
            set
            {
                // The key is an Int16, so values run from -32768 to 32767. Callers converting from
                // wider integers must keep to that range before assigning.
                if (_CFG_CONFIG_ID != value)
                {
                    OnCFG_CONFIG_IDChanging(value);
                    ReportPropertyChanging("CFG_CONFIG_ID");
                    _CFG_CONFIG_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CFG_CONFIG_ID");
                    OnCFG_CONFIG_IDChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 on construction, the same value the equality guard compares against on the
        /// first assignment.
        /// </summary>
        private global::System.Int16 _CFG_CONFIG_ID;
        partial void OnCFG_CONFIG_IDChanging(global::System.Int16 value);
        partial void OnCFG_CONFIG_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CFG_CONFIG_DESCRIPTION
        {
            get
            {
                return _CFG_CONFIG_DESCRIPTION;
            }
            set
            {
                OnCFG_CONFIG_DESCRIPTIONChanging(value);
                ReportPropertyChanging("CFG_CONFIG_DESCRIPTION");
                // The second argument says null is allowed, matching the column's mapping. With
                // false, SetValidValue would reject a null with a ConstraintException instead of
                // storing it.
                _CFG_CONFIG_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CFG_CONFIG_DESCRIPTION");
                OnCFG_CONFIG_DESCRIPTIONChanged();
            }
        }
        private global::System.String _CFG_CONFIG_DESCRIPTION;
        partial void OnCFG_CONFIG_DESCRIPTIONChanging(global::System.String value);
        partial void OnCFG_CONFIG_DESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> CFG_TYPE_ID
        {
            get
            {
                return _CFG_TYPE_ID;
            }
            set
            {
                OnCFG_TYPE_IDChanging(value);
                ReportPropertyChanging("CFG_TYPE_ID");
                // Nullable Int16: null is stored as given and no lookup checks that a matching
                // type exists.
                _CFG_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFG_TYPE_ID");
                OnCFG_TYPE_IDChanged();
            }
        }
        private Nullable<global::System.Int16> _CFG_TYPE_ID;
        partial void OnCFG_TYPE_IDChanging(Nullable<global::System.Int16> value);
        partial void OnCFG_TYPE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CFG_USER
        {
            get
            {
                return _CFG_USER;
            }
            set
            {
                OnCFG_USERChanging(value);
                ReportPropertyChanging("CFG_USER");
                // Same nullable string handling as the description: the value is stored as given,
                // with no trimming or length check in this setter.
                _CFG_USER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CFG_USER");
                OnCFG_USERChanged();
            }
        }
        private global::System.String _CFG_USER;
        partial void OnCFG_USERChanging(global::System.String value);
        partial void OnCFG_USERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean CFG_PRIVATE
        {
            get
            {
                return _CFG_PRIVATE;
            }
            set
            {
                OnCFG_PRIVATEChanging(value);
                ReportPropertyChanging("CFG_PRIVATE");
                // Non-nullable Boolean, false by default on a new object; SetValidValue returns it
                // unchanged.
                _CFG_PRIVATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFG_PRIVATE");
                OnCFG_PRIVATEChanged();
            }
        }
        private global::System.Boolean _CFG_PRIVATE;
        partial void OnCFG_PRIVATEChanging(global::System.Boolean value);
        partial void OnCFG_PRIVATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> CFG_SORT_COLUMN_ID
        {
            get
            {
                return _CFG_SORT_COLUMN_ID;
            }
            set
            {
                OnCFG_SORT_COLUMN_IDChanging(value);
                ReportPropertyChanging("CFG_SORT_COLUMN_ID");
                // Nullable Int16 holding a column identifier as a bare number. No relationship is
                // declared for it in this class, so nothing here checks that it refers to an
                // existing column.
                _CFG_SORT_COLUMN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFG_SORT_COLUMN_ID");
                OnCFG_SORT_COLUMN_IDChanged();
            }
        }
        private Nullable<global::System.Int16> _CFG_SORT_COLUMN_ID;
        partial void OnCFG_SORT_COLUMN_IDChanging(Nullable<global::System.Int16> value);
        partial void OnCFG_SORT_COLUMN_IDChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityType(NamespaceName="DALNETRAModel", Name="TS_CONFIG_COLUMNS")]
    [DataContract(IsReference=true)]
    public partial class TS_CONFIG_COLUMNS : EntityObject
    {
        /// <summary>
        /// Create a new TS_CONFIG_COLUMNS object.
        /// </summary>
        /// <param name="cCFG_CONFIG_COLUMN_ID">Initial value of the CCFG_CONFIG_COLUMN_ID property.</param>
        /// <param name="cCFG_CONFIG_ID">Initial value of the CCFG_CONFIG_ID property.</param>
        /// <param name="cCFG_COLUMN_ID">Initial value of the CCFG_COLUMN_ID property.</param>
        public static TS_CONFIG_COLUMNS CreateTS_CONFIG_COLUMNS(global::System.Int16 cCFG_CONFIG_COLUMN_ID, global::System.Int16 cCFG_CONFIG_ID, global::System.Int16 cCFG_COLUMN_ID)
        {
            // All three columns are non-nullable Int16 values, so all three are factory arguments.
            // For CreateTS_CONFIG_COLUMNS(7, 3, 12), the key 7 differs from 0 and passes its
            // guard, and the other two setters run their full sequence unconditionally.
            TS_CONFIG_COLUMNS tS_CONFIG_COLUMNS = new TS_CONFIG_COLUMNS();
            tS_CONFIG_COLUMNS.CCFG_CONFIG_COLUMN_ID = cCFG_CONFIG_COLUMN_ID;
            tS_CONFIG_COLUMNS.CCFG_CONFIG_ID = cCFG_CONFIG_ID;
            tS_CONFIG_COLUMNS.CCFG_COLUMN_ID = cCFG_COLUMN_ID;
            return tS_CONFIG_COLUMNS;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 CCFG_CONFIG_COLUMN_ID
        {
            get
            {
                return _CCFG_CONFIG_COLUMN_ID;
            }
            set
            {
                // Same guard as the other keys: reassigning the current Int16 key does nothing,
                // and only a new value is reported and stored.
                if (_CCFG_CONFIG_COLUMN_ID != value)
                {
                    OnCCFG_CONFIG_COLUMN_IDChanging(value);
                    ReportPropertyChanging("CCFG_CONFIG_COLUMN_ID");
                    _CCFG_CONFIG_COLUMN_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CCFG_CONFIG_COLUMN_ID");
                    OnCCFG_CONFIG_COLUMN_IDChanged();
                }
            }
        }
        private global::System.Int16 _CCFG_CONFIG_COLUMN_ID;
        partial void OnCCFG_CONFIG_COLUMN_IDChanging(global::System.Int16 value);
        partial void OnCCFG_CONFIG_COLUMN_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 CCFG_CONFIG_ID
        {
            get
            {
                return _CCFG_CONFIG_ID;
            }
            set
            {
                // Unguarded, so even an unchanged value is reported. This number refers to a
                // configuration only by value: no navigation property or relationship is declared
                // here, and nothing in the class checks it against an existing CFG_CONFIG_ID.
                OnCCFG_CONFIG_IDChanging(value);
                ReportPropertyChanging("CCFG_CONFIG_ID");
                _CCFG_CONFIG_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CCFG_CONFIG_ID");
                OnCCFG_CONFIG_IDChanged();
            }
        }
        private global::System.Int16 _CCFG_CONFIG_ID;
        partial void OnCCFG_CONFIG_IDChanging(global::System.Int16 value);
        partial void OnCCFG_CONFIG_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 CCFG_COLUMN_ID
        {
            get
            {
                return _CCFG_COLUMN_ID;
            }
            set
            {
                // Also unguarded and also a bare Int16. The factory is the only place in this
                // class where it is set together with the other two columns.
                OnCCFG_COLUMN_IDChanging(value);
                ReportPropertyChanging("CCFG_COLUMN_ID");
                _CCFG_COLUMN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CCFG_COLUMN_ID");
                OnCCFG_COLUMN_IDChanged();
            }
        }
        private global::System.Int16 _CCFG_COLUMN_ID;
        partial void OnCCFG_COLUMN_IDChanging(global::System.Int16 value);
        partial void OnCCFG_COLUMN_IDChanged();

        #endregion

    }

}
