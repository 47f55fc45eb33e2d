using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ValriRix
{
    #region Entities

    #region TS_BLOCK_ASSIGNMENT

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_BLOCK_ASSIGNMENT")]
    public class TS_BLOCK_ASSIGNMENT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_BLOCK_ASSIGNMENT object.
        /// </summary>
        /// <param name="bA_ASSIGNMENT_ID">Initial value of the BA_ASSIGNMENT_ID property.</param>
        /// <param name="bA_RULE_ID">Initial value of the BA_RULE_ID property.</param>
        /// <param name="bA_TURRET_TYPE">Initial value of the BA_TURRET_TYPE property.</param>
        /// <param name="bA_GRAPHIC_FILE">Initial value of the BA_GRAPHIC_FILE property.</param>
        public static TS_BLOCK_ASSIGNMENT CreateTS_BLOCK_ASSIGNMENT(global::System.Int32 bA_ASSIGNMENT_ID, global::System.Int32 bA_RULE_ID, global::System.String bA_TURRET_TYPE, global::System.String bA_GRAPHIC_FILE)
        {
            TS_BLOCK_ASSIGNMENT tS_BLOCK_ASSIGNMENT = new TS_BLOCK_ASSIGNMENT();
            tS_BLOCK_ASSIGNMENT.BA_ASSIGNMENT_ID = bA_ASSIGNMENT_ID;
            tS_BLOCK_ASSIGNMENT.BA_RULE_ID = bA_RULE_ID;
            tS_BLOCK_ASSIGNMENT.BA_TURRET_TYPE = bA_TURRET_TYPE;
            tS_BLOCK_ASSIGNMENT.BA_GRAPHIC_FILE = bA_GRAPHIC_FILE;
            return tS_BLOCK_ASSIGNMENT;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BA_ASSIGNMENT_ID
        {
            get
            {
                return _BA_ASSIGNMENT_ID;
            }
            set
            {
                if (_BA_ASSIGNMENT_ID != value)
                {
                    ReportPropertyChanging("BA_ASSIGNMENT_ID");
                    _BA_ASSIGNMENT_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BA_ASSIGNMENT_ID");
                }
            }
        }
        private global::System.Int32 _BA_ASSIGNMENT_ID;
        private global::System.Int32 _BA_RULE_ID;
        private global::System.String _BA_TURRET_TYPE;
        private global::System.String _BA_GRAPHIC_FILE;
        private Nullable<global::System.DateTime> _BA_CREATED;
        private Nullable<global::System.DateTime> _BA_MODIFIED;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BA_RULE_ID
        {
            get
            {
                return _BA_RULE_ID;
            }
            set
            {
                ReportPropertyChanging("BA_RULE_ID");
                _BA_RULE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BA_RULE_ID");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BA_TURRET_TYPE
        {
            get
            {
                return _BA_TURRET_TYPE;
            }
            set
            {
                ReportPropertyChanging("BA_TURRET_TYPE");
                _BA_TURRET_TYPE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BA_TURRET_TYPE");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BA_GRAPHIC_FILE
        {
            get
            {
                return _BA_GRAPHIC_FILE;
            }
            set
            {
                ReportPropertyChanging("BA_GRAPHIC_FILE");
                _BA_GRAPHIC_FILE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BA_GRAPHIC_FILE");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BA_CREATED
        {
            get
            {
                return _BA_CREATED;
            }
            set
            {
                ReportPropertyChanging("BA_CREATED");
                _BA_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BA_CREATED");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BA_MODIFIED
        {
            get
            {
                return _BA_MODIFIED;
            }
            set
            {
                ReportPropertyChanging("BA_MODIFIED");
                _BA_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BA_MODIFIED");
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnoreAttribute]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE")]
        public TS_BLOCK_RULE TS_BLOCK_RULE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TS_BLOCK_RULE> TS_BLOCK_RULEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_BLOCK_RULE>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE", value);
                }
            }
        }

        #endregion

    }

    #endregion
    
    #region TS_BLOCK_RULE

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_BLOCK_RULE")]
    public class TS_BLOCK_RULE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_BLOCK_RULE object.
        /// </summary>
        /// <param name="bR_RULE_ID">Initial value of the BR_RULE_ID property.</param>
        /// <param name="bR_RULE_DESCRIPTION">Initial value of the BR_RULE_DESCRIPTION property.</param>
        public static TS_BLOCK_RULE CreateTS_BLOCK_RULE(global::System.Int32 bR_RULE_ID, global::System.String bR_RULE_DESCRIPTION)
        {
            TS_BLOCK_RULE tS_BLOCK_RULE = new TS_BLOCK_RULE();
            tS_BLOCK_RULE.BR_RULE_ID = bR_RULE_ID;
            tS_BLOCK_RULE.BR_RULE_DESCRIPTION = bR_RULE_DESCRIPTION;
            return tS_BLOCK_RULE;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BR_RULE_ID
        {
            get
            {
                return _BR_RULE_ID;
            }
            set
            {
                if (_BR_RULE_ID != value)
                {
                    ReportPropertyChanging("BR_RULE_ID");
                    _BR_RULE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BR_RULE_ID");
                }
            }
        }
        private global::System.Int32 _BR_RULE_ID;
        private global::System.String _BR_RULE_DESCRIPTION;
        private Nullable<global::System.Double> _BR_MIN_SIZE_METRIC;
        private Nullable<global::System.Double> _BR_MAX_SIZE_METRIC;
        private Nullable<global::System.Double> _BR_MIN_SIZE_IMPERIAL;
        private Nullable<global::System.Double> _BR_MAX_SIZE_IMPERIAL;
        private Nullable<global::System.DateTime> _BR_CREATED;
        private Nullable<global::System.DateTime> _BR_MODIFIED;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BR_RULE_DESCRIPTION
        {
            get
            {
                return _BR_RULE_DESCRIPTION;
            }
            set
            {
                ReportPropertyChanging("BR_RULE_DESCRIPTION");
                _BR_RULE_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BR_RULE_DESCRIPTION");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BR_MIN_SIZE_METRIC
        {
            get
            {
                return _BR_MIN_SIZE_METRIC;
            }
            set
            {
                ReportPropertyChanging("BR_MIN_SIZE_METRIC");
                _BR_MIN_SIZE_METRIC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_MIN_SIZE_METRIC");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BR_MAX_SIZE_METRIC
        {
            get
            {
                return _BR_MAX_SIZE_METRIC;
            }
            set
            {
                ReportPropertyChanging("BR_MAX_SIZE_METRIC");
                _BR_MAX_SIZE_METRIC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_MAX_SIZE_METRIC");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BR_MIN_SIZE_IMPERIAL
        {
            get
            {
                return _BR_MIN_SIZE_IMPERIAL;
            }
            set
            {
                ReportPropertyChanging("BR_MIN_SIZE_IMPERIAL");
                _BR_MIN_SIZE_IMPERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_MIN_SIZE_IMPERIAL");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BR_MAX_SIZE_IMPERIAL
        {
            get
            {
                return _BR_MAX_SIZE_IMPERIAL;
            }
            set
            {
                ReportPropertyChanging("BR_MAX_SIZE_IMPERIAL");
                _BR_MAX_SIZE_IMPERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_MAX_SIZE_IMPERIAL");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BR_CREATED
        {
            get
            {
                return _BR_CREATED;
            }
            set
            {
                ReportPropertyChanging("BR_CREATED");
                _BR_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_CREATED");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BR_MODIFIED
        {
            get
            {
                return _BR_MODIFIED;
            }
            set
            {
                ReportPropertyChanging("BR_MODIFIED");
                _BR_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BR_MODIFIED");
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnoreAttribute]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_ASSIGNMENT")]
        public EntityCollection<TS_BLOCK_ASSIGNMENT> TS_BLOCK_ASSIGNMENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_BLOCK_ASSIGNMENT>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_ASSIGNMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_BLOCK_ASSIGNMENT>("DALNETRAModel.FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_ASSIGNMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnoreAttribute]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_TOOL_MATCH")]
        public EntityCollection<TS_BLOCK_TOOL_MATCH> TS_BLOCK_TOOL_MATCH
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_BLOCK_TOOL_MATCH>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_TOOL_MATCH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_BLOCK_TOOL_MATCH>("DALNETRAModel.FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_TOOL_MATCH", value);
                }
            }
        }

        #endregion

    }

    #endregion
    

    #endregion

    
}
