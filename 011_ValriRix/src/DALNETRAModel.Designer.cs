namespace ValriRix
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_HOLDER_RULE")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TS_HOLDER_RULE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_HOLDER_RULE object.
        /// </summary>
        /// <param name="hR_RULE_ID">Initial value of the HR_RULE_ID property.</param>
        /// <param name="hR_RULE_DESCRIPTION">Initial value of the HR_RULE_DESCRIPTION property.</param>
        public static TS_HOLDER_RULE CreateTS_HOLDER_RULE(global::System.Int32 hR_RULE_ID, global::System.String hR_RULE_DESCRIPTION)
        {
            TS_HOLDER_RULE ts_holder_rule = new TS_HOLDER_RULE();
            ts_holder_rule.HR_RULE_ID = hR_RULE_ID;
            ts_holder_rule.HR_RULE_DESCRIPTION = hR_RULE_DESCRIPTION;
            return ts_holder_rule;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HR_RULE_ID
        {
            get
            {
                return _HR_RULE_ID;
            }
            set
            {
                if (_HR_RULE_ID != value)
                {
                    OnHR_RULE_IDChanging(value);
                    ReportPropertyChanging("HR_RULE_ID");
                    _HR_RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HR_RULE_ID");
                    OnHR_RULE_IDChanged();
                }
            }
        }
        private global::System.Int32 _HR_RULE_ID;
        partial void OnHR_RULE_IDChanging(global::System.Int32 value);
        partial void OnHR_RULE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HR_RULE_DESCRIPTION
        {
            get
            {
                return _HR_RULE_DESCRIPTION;
            }
            set
            {
                OnHR_RULE_DESCRIPTIONChanging(value);
                ReportPropertyChanging("HR_RULE_DESCRIPTION");
                _HR_RULE_DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HR_RULE_DESCRIPTION");
                OnHR_RULE_DESCRIPTIONChanged();
            }
        }
        private global::System.String _HR_RULE_DESCRIPTION = (global::System.String)(null);
        partial void OnHR_RULE_DESCRIPTIONChanging(global::System.String value);
        partial void OnHR_RULE_DESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HR_MIN_SIZE_METRIC
        {
            get
            {
                return _HR_MIN_SIZE_METRIC;
            }
            set
            {
                OnHR_MIN_SIZE_METRICChanging(value);
                ReportPropertyChanging("HR_MIN_SIZE_METRIC");
                _HR_MIN_SIZE_METRIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_MIN_SIZE_METRIC");
                OnHR_MIN_SIZE_METRICChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _HR_MIN_SIZE_METRIC;
        partial void OnHR_MIN_SIZE_METRICChanging(global::System.Nullable<global::System.Double> value);
        partial void OnHR_MIN_SIZE_METRICChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HR_MAX_SIZE_METRIC
        {
            get
            {
                return _HR_MAX_SIZE_METRIC;
            }
            set
            {
                OnHR_MAX_SIZE_METRICChanging(value);
                ReportPropertyChanging("HR_MAX_SIZE_METRIC");
                _HR_MAX_SIZE_METRIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_MAX_SIZE_METRIC");
                OnHR_MAX_SIZE_METRICChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _HR_MAX_SIZE_METRIC;
        partial void OnHR_MAX_SIZE_METRICChanging(global::System.Nullable<global::System.Double> value);
        partial void OnHR_MAX_SIZE_METRICChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HR_MIN_SIZE_IMPERIAL
        {
            get
            {
                return _HR_MIN_SIZE_IMPERIAL;
            }
            set
            {
                OnHR_MIN_SIZE_IMPERIALChanging(value);
                ReportPropertyChanging("HR_MIN_SIZE_IMPERIAL");
                _HR_MIN_SIZE_IMPERIAL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_MIN_SIZE_IMPERIAL");
                OnHR_MIN_SIZE_IMPERIALChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _HR_MIN_SIZE_IMPERIAL;
        partial void OnHR_MIN_SIZE_IMPERIALChanging(global::System.Nullable<global::System.Double> value);
        partial void OnHR_MIN_SIZE_IMPERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HR_MAX_SIZE_IMPERIAL
        {
            get
            {
                return _HR_MAX_SIZE_IMPERIAL;
            }
            set
            {
                OnHR_MAX_SIZE_IMPERIALChanging(value);
                ReportPropertyChanging("HR_MAX_SIZE_IMPERIAL");
                _HR_MAX_SIZE_IMPERIAL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_MAX_SIZE_IMPERIAL");
                OnHR_MAX_SIZE_IMPERIALChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _HR_MAX_SIZE_IMPERIAL;
        partial void OnHR_MAX_SIZE_IMPERIALChanging(global::System.Nullable<global::System.Double> value);
        partial void OnHR_MAX_SIZE_IMPERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> HR_CREATED
        {
            get
            {
                return _HR_CREATED;
            }
            set
            {
                OnHR_CREATEDChanging(value);
                ReportPropertyChanging("HR_CREATED");
                _HR_CREATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_CREATED");
                OnHR_CREATEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _HR_CREATED;
        partial void OnHR_CREATEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnHR_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> HR_MODIFIED
        {
            get
            {
                return _HR_MODIFIED;
            }
            set
            {
                OnHR_MODIFIEDChanging(value);
                ReportPropertyChanging("HR_MODIFIED");
                _HR_MODIFIED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_MODIFIED");
                OnHR_MODIFIEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _HR_MODIFIED;
        partial void OnHR_MODIFIEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnHR_MODIFIEDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_ASSIGNMENT")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<TS_HOLDER_ASSIGNMENT> TS_HOLDER_ASSIGNMENT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_HOLDER_ASSIGNMENT>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_ASSIGNMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_HOLDER_ASSIGNMENT>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_ASSIGNMENT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_TOOL_MATCH")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<TS_HOLDER_TOOL_MATCH> TS_HOLDER_TOOL_MATCH
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_HOLDER_TOOL_MATCH>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_TOOL_MATCH");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_HOLDER_TOOL_MATCH>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_TOOL_MATCH", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_HOLDER_TOOL_MATCH")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TS_HOLDER_TOOL_MATCH : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_HOLDER_TOOL_MATCH object.
        /// </summary>
        /// <param name="hTM_MATCH_ID">Initial value of the HTM_MATCH_ID property.</param>
        /// <param name="hTM_RULE_ID">Initial value of the HTM_RULE_ID property.</param>
        /// <param name="hTM_TOOL_CATEGORY">Initial value of the HTM_TOOL_CATEGORY property.</param>
        /// <param name="hTM_TOOL_SUBTYPE">Initial value of the HTM_TOOL_SUBTYPE property.</param>
        public static TS_HOLDER_TOOL_MATCH CreateTS_HOLDER_TOOL_MATCH(global::System.Int32 hTM_MATCH_ID, global::System.Int32 hTM_RULE_ID, global::System.Int32 hTM_TOOL_CATEGORY, global::System.Int32 hTM_TOOL_SUBTYPE)
        {
            TS_HOLDER_TOOL_MATCH ts_holder_tool_match = new TS_HOLDER_TOOL_MATCH();
            ts_holder_tool_match.HTM_MATCH_ID = hTM_MATCH_ID;
            ts_holder_tool_match.HTM_RULE_ID = hTM_RULE_ID;
            ts_holder_tool_match.HTM_TOOL_CATEGORY = hTM_TOOL_CATEGORY;
            ts_holder_tool_match.HTM_TOOL_SUBTYPE = hTM_TOOL_SUBTYPE;
            return ts_holder_tool_match;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HTM_MATCH_ID
        {
            get
            {
                return _HTM_MATCH_ID;
            }
            set
            {
                if (_HTM_MATCH_ID != value)
                {
                    OnHTM_MATCH_IDChanging(value);
                    ReportPropertyChanging("HTM_MATCH_ID");
                    _HTM_MATCH_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HTM_MATCH_ID");
                    OnHTM_MATCH_IDChanged();
                }
            }
        }
        private global::System.Int32 _HTM_MATCH_ID;
        partial void OnHTM_MATCH_IDChanging(global::System.Int32 value);
        partial void OnHTM_MATCH_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HTM_RULE_ID
        {
            get
            {
                return _HTM_RULE_ID;
            }
            set
            {
                OnHTM_RULE_IDChanging(value);
                ReportPropertyChanging("HTM_RULE_ID");
                _HTM_RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_RULE_ID");
                OnHTM_RULE_IDChanged();
            }
        }
        private global::System.Int32 _HTM_RULE_ID;
        partial void OnHTM_RULE_IDChanging(global::System.Int32 value);
        partial void OnHTM_RULE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HTM_TOOL_CATEGORY
        {
            get
            {
                return _HTM_TOOL_CATEGORY;
            }
            set
            {
                OnHTM_TOOL_CATEGORYChanging(value);
                ReportPropertyChanging("HTM_TOOL_CATEGORY");
                _HTM_TOOL_CATEGORY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_TOOL_CATEGORY");
                OnHTM_TOOL_CATEGORYChanged();
            }
        }
        private global::System.Int32 _HTM_TOOL_CATEGORY;
        partial void OnHTM_TOOL_CATEGORYChanging(global::System.Int32 value);
        partial void OnHTM_TOOL_CATEGORYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HTM_TOOL_SUBTYPE
        {
            get
            {
                return _HTM_TOOL_SUBTYPE;
            }
            set
            {
                OnHTM_TOOL_SUBTYPEChanging(value);
                ReportPropertyChanging("HTM_TOOL_SUBTYPE");
                _HTM_TOOL_SUBTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_TOOL_SUBTYPE");
                OnHTM_TOOL_SUBTYPEChanged();
            }
        }
        private global::System.Int32 _HTM_TOOL_SUBTYPE;
        partial void OnHTM_TOOL_SUBTYPEChanging(global::System.Int32 value);
        partial void OnHTM_TOOL_SUBTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> HTM_HAND
        {
            get
            {
                return _HTM_HAND;
            }
            set
            {
                OnHTM_HANDChanging(value);
                ReportPropertyChanging("HTM_HAND");
                _HTM_HAND = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_HAND");
                OnHTM_HANDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _HTM_HAND;
        partial void OnHTM_HANDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnHTM_HANDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HTM_DRIVEN
        {
            get
            {
                return _HTM_DRIVEN;
            }
            set
            {
                OnHTM_DRIVENChanging(value);
                ReportPropertyChanging("HTM_DRIVEN");
                _HTM_DRIVEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_DRIVEN");
                OnHTM_DRIVENChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _HTM_DRIVEN;
        partial void OnHTM_DRIVENChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnHTM_DRIVENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HTM_FLOATING
        {
            get
            {
                return _HTM_FLOATING;
            }
            set
            {
                OnHTM_FLOATINGChanging(value);
                ReportPropertyChanging("HTM_FLOATING");
                _HTM_FLOATING = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_FLOATING");
                OnHTM_FLOATINGChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _HTM_FLOATING;
        partial void OnHTM_FLOATINGChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnHTM_FLOATINGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> HTM_CREATED
        {
            get
            {
                return _HTM_CREATED;
            }
            set
            {
                OnHTM_CREATEDChanging(value);
                ReportPropertyChanging("HTM_CREATED");
                _HTM_CREATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_CREATED");
                OnHTM_CREATEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _HTM_CREATED;
        partial void OnHTM_CREATEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnHTM_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> HTM_MODIFIED
        {
            get
            {
                return _HTM_MODIFIED;
            }
            set
            {
                OnHTM_MODIFIEDChanging(value);
                ReportPropertyChanging("HTM_MODIFIED");
                _HTM_MODIFIED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HTM_MODIFIED");
                OnHTM_MODIFIEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _HTM_MODIFIED;
        partial void OnHTM_MODIFIEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnHTM_MODIFIEDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TS_HOLDER_RULE TS_HOLDER_RULE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<TS_HOLDER_RULE> TS_HOLDER_RULEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_INSERT")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TS_INSERT : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_INSERT object.
        /// </summary>
        /// <param name="iNS_INSERT_ID">Initial value of the INS_INSERT_ID property.</param>
        /// <param name="iNS_INSERT_DESCRIPTION">Initial value of the INS_INSERT_DESCRIPTION property.</param>
        /// <param name="iNS_INSERT_CATEGORY_ID">Initial value of the INS_INSERT_CATEGORY_ID property.</param>
        /// <param name="iNS_INSERT_TYPE_ID">Initial value of the INS_INSERT_TYPE_ID property.</param>
        /// <param name="iNS_VISIBILITY">Initial value of the INS_VISIBILITY property.</param>
        public static TS_INSERT CreateTS_INSERT(global::System.Int32 iNS_INSERT_ID, global::System.String iNS_INSERT_DESCRIPTION, global::System.Int16 iNS_INSERT_CATEGORY_ID, global::System.Int16 iNS_INSERT_TYPE_ID, global::System.Boolean iNS_VISIBILITY)
        {
            TS_INSERT ts_insert = new TS_INSERT();
            ts_insert.INS_INSERT_ID = iNS_INSERT_ID;
            ts_insert.INS_INSERT_DESCRIPTION = iNS_INSERT_DESCRIPTION;
            ts_insert.INS_INSERT_CATEGORY_ID = iNS_INSERT_CATEGORY_ID;
            ts_insert.INS_INSERT_TYPE_ID = iNS_INSERT_TYPE_ID;
            ts_insert.INS_VISIBILITY = iNS_VISIBILITY;
            return ts_insert;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 INS_INSERT_ID
        {
            get
            {
                return _INS_INSERT_ID;
            }
            set
            {
                if (_INS_INSERT_ID != value)
                {
                    OnINS_INSERT_IDChanging(value);
                    ReportPropertyChanging("INS_INSERT_ID");
                    _INS_INSERT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("INS_INSERT_ID");
                    OnINS_INSERT_IDChanged();
                }
            }
        }
        private global::System.Int32 _INS_INSERT_ID;
        partial void OnINS_INSERT_IDChanging(global::System.Int32 value);
        partial void OnINS_INSERT_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_INSERT_DESCRIPTION
        {
            get
            {
                return _INS_INSERT_DESCRIPTION;
            }
            set
            {
                OnINS_INSERT_DESCRIPTIONChanging(value);
                ReportPropertyChanging("INS_INSERT_DESCRIPTION");
                _INS_INSERT_DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("INS_INSERT_DESCRIPTION");
                OnINS_INSERT_DESCRIPTIONChanged();
            }
        }
        private global::System.String _INS_INSERT_DESCRIPTION = (global::System.String)(null);
        partial void OnINS_INSERT_DESCRIPTIONChanging(global::System.String value);
        partial void OnINS_INSERT_DESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_COMMENT
        {
            get
            {
                return _INS_COMMENT;
            }
            set
            {
                OnINS_COMMENTChanging(value);
                ReportPropertyChanging("INS_COMMENT");
                _INS_COMMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_COMMENT");
                OnINS_COMMENTChanged();
            }
        }
        private global::System.String _INS_COMMENT;
        partial void OnINS_COMMENTChanging(global::System.String value);
        partial void OnINS_COMMENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_FAMILY
        {
            get
            {
                return _INS_FAMILY;
            }
            set
            {
                OnINS_FAMILYChanging(value);
                ReportPropertyChanging("INS_FAMILY");
                _INS_FAMILY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_FAMILY");
                OnINS_FAMILYChanged();
            }
        }
        private global::System.String _INS_FAMILY;
        partial void OnINS_FAMILYChanging(global::System.String value);
        partial void OnINS_FAMILYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 INS_INSERT_CATEGORY_ID
        {
            get
            {
                return _INS_INSERT_CATEGORY_ID;
            }
            set
            {
                OnINS_INSERT_CATEGORY_IDChanging(value);
                ReportPropertyChanging("INS_INSERT_CATEGORY_ID");
                _INS_INSERT_CATEGORY_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_INSERT_CATEGORY_ID");
                OnINS_INSERT_CATEGORY_IDChanged();
            }
        }
        private global::System.Int16 _INS_INSERT_CATEGORY_ID;
        partial void OnINS_INSERT_CATEGORY_IDChanging(global::System.Int16 value);
        partial void OnINS_INSERT_CATEGORY_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 INS_INSERT_TYPE_ID
        {
            get
            {
                return _INS_INSERT_TYPE_ID;
            }
            set
            {
                OnINS_INSERT_TYPE_IDChanging(value);
                ReportPropertyChanging("INS_INSERT_TYPE_ID");
                _INS_INSERT_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_INSERT_TYPE_ID");
                OnINS_INSERT_TYPE_IDChanged();
            }
        }
        private global::System.Int16 _INS_INSERT_TYPE_ID;
        partial void OnINS_INSERT_TYPE_IDChanging(global::System.Int16 value);
        partial void OnINS_INSERT_TYPE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> INS_UNITS_ID
        {
            get
            {
                return _INS_UNITS_ID;
            }
            set
            {
                OnINS_UNITS_IDChanging(value);
                ReportPropertyChanging("INS_UNITS_ID");
                _INS_UNITS_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_UNITS_ID");
                OnINS_UNITS_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _INS_UNITS_ID;
        partial void OnINS_UNITS_IDChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnINS_UNITS_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean INS_VISIBILITY
        {
            get
            {
                return _INS_VISIBILITY;
            }
            set
            {
                OnINS_VISIBILITYChanging(value);
                ReportPropertyChanging("INS_VISIBILITY");
                _INS_VISIBILITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_VISIBILITY");
                OnINS_VISIBILITYChanged();
            }
        }
        private global::System.Boolean _INS_VISIBILITY;
        partial void OnINS_VISIBILITYChanging(global::System.Boolean value);
        partial void OnINS_VISIBILITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_SUPPLIER
        {
            get
            {
                return _INS_SUPPLIER;
            }
            set
            {
                OnINS_SUPPLIERChanging(value);
                ReportPropertyChanging("INS_SUPPLIER");
                _INS_SUPPLIER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_SUPPLIER");
                OnINS_SUPPLIERChanged();
            }
        }
        private global::System.String _INS_SUPPLIER;
        partial void OnINS_SUPPLIERChanging(global::System.String value);
        partial void OnINS_SUPPLIERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_GRADE
        {
            get
            {
                return _INS_GRADE;
            }
            set
            {
                OnINS_GRADEChanging(value);
                ReportPropertyChanging("INS_GRADE");
                _INS_GRADE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_GRADE");
                OnINS_GRADEChanged();
            }
        }
        private global::System.String _INS_GRADE;
        partial void OnINS_GRADEChanging(global::System.String value);
        partial void OnINS_GRADEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_NOTES_SUBJECT
        {
            get
            {
                return _INS_NOTES_SUBJECT;
            }
            set
            {
                OnINS_NOTES_SUBJECTChanging(value);
                ReportPropertyChanging("INS_NOTES_SUBJECT");
                _INS_NOTES_SUBJECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_NOTES_SUBJECT");
                OnINS_NOTES_SUBJECTChanged();
            }
        }
        private global::System.String _INS_NOTES_SUBJECT;
        partial void OnINS_NOTES_SUBJECTChanging(global::System.String value);
        partial void OnINS_NOTES_SUBJECTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_NOTES_FILE
        {
            get
            {
                return _INS_NOTES_FILE;
            }
            set
            {
                OnINS_NOTES_FILEChanging(value);
                ReportPropertyChanging("INS_NOTES_FILE");
                _INS_NOTES_FILE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_NOTES_FILE");
                OnINS_NOTES_FILEChanged();
            }
        }
        private global::System.String _INS_NOTES_FILE;
        partial void OnINS_NOTES_FILEChanging(global::System.String value);
        partial void OnINS_NOTES_FILEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INS_NOTES
        {
            get
            {
                return _INS_NOTES;
            }
            set
            {
                OnINS_NOTESChanging(value);
                ReportPropertyChanging("INS_NOTES");
                _INS_NOTES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INS_NOTES");
                OnINS_NOTESChanged();
            }
        }
        private global::System.String _INS_NOTES;
        partial void OnINS_NOTESChanging(global::System.String value);
        partial void OnINS_NOTESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> INS_SOLID_TOOL_TEETH
        {
            get
            {
                return _INS_SOLID_TOOL_TEETH;
            }
            set
            {
                OnINS_SOLID_TOOL_TEETHChanging(value);
                ReportPropertyChanging("INS_SOLID_TOOL_TEETH");
                _INS_SOLID_TOOL_TEETH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_SOLID_TOOL_TEETH");
                OnINS_SOLID_TOOL_TEETHChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _INS_SOLID_TOOL_TEETH;
        partial void OnINS_SOLID_TOOL_TEETHChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnINS_SOLID_TOOL_TEETHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> INS_SOLID_TOOL_SPEED_ID
        {
            get
            {
                return _INS_SOLID_TOOL_SPEED_ID;
            }
            set
            {
                OnINS_SOLID_TOOL_SPEED_IDChanging(value);
                ReportPropertyChanging("INS_SOLID_TOOL_SPEED_ID");
                _INS_SOLID_TOOL_SPEED_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_SOLID_TOOL_SPEED_ID");
                OnINS_SOLID_TOOL_SPEED_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _INS_SOLID_TOOL_SPEED_ID;
        partial void OnINS_SOLID_TOOL_SPEED_IDChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnINS_SOLID_TOOL_SPEED_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> INS_SOLID_TOOL_FEED_ID
        {
            get
            {
                return _INS_SOLID_TOOL_FEED_ID;
            }
            set
            {
                OnINS_SOLID_TOOL_FEED_IDChanging(value);
                ReportPropertyChanging("INS_SOLID_TOOL_FEED_ID");
                _INS_SOLID_TOOL_FEED_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_SOLID_TOOL_FEED_ID");
                OnINS_SOLID_TOOL_FEED_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _INS_SOLID_TOOL_FEED_ID;
        partial void OnINS_SOLID_TOOL_FEED_IDChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnINS_SOLID_TOOL_FEED_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> INS_CREATED
        {
            get
            {
                return _INS_CREATED;
            }
            set
            {
                OnINS_CREATEDChanging(value);
                ReportPropertyChanging("INS_CREATED");
                _INS_CREATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_CREATED");
                OnINS_CREATEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _INS_CREATED;
        partial void OnINS_CREATEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnINS_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> INS_MODIFIED
        {
            get
            {
                return _INS_MODIFIED;
            }
            set
            {
                OnINS_MODIFIEDChanging(value);
                ReportPropertyChanging("INS_MODIFIED");
                _INS_MODIFIED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INS_MODIFIED");
                OnINS_MODIFIEDChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _INS_MODIFIED;
        partial void OnINS_MODIFIEDChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnINS_MODIFIEDChanged();

        #endregion

    
    }

    #endregion

    
}
