/*
 * Defines an Entity Framework entity for the DALNETRAModel table TS_HOLDER_ASSIGNMENT, keyed by
 * HA_ASSIGNMENT_ID. It stores a rule id, a required holder type and holder name, and optional
 * timestamps. It also exposes a navigation link to a TS_HOLDER_RULE through the relationship
 * manager. Scalar setters notify the EntityObject tracker around each field write, with the
 * partial Changing and Changed hooks around that. The scalar HA_RULE_ID and the navigation
 * property are separate members that no code in this class keeps in step.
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
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_HOLDER_ASSIGNMENT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_HOLDER_ASSIGNMENT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_HOLDER_ASSIGNMENT object.
        /// </summary>
        /// <param name="hA_ASSIGNMENT_ID">Initial value of the HA_ASSIGNMENT_ID property.
        /// No Metadata Documentation available.</param>
        /// <param name="hA_RULE_ID">Initial value of the HA_RULE_ID property.
        /// No Metadata Documentation available.</param>
        /// <param name="hA_HOLDER_TYPE">Initial value of the HA_HOLDER_TYPE property.
        /// No Metadata Documentation available.</param>
        /// <param name="hA_HOLDER_NAME">Initial value of the HA_HOLDER_NAME property.
        /// No Metadata Documentation available.</param>
        public static TS_HOLDER_ASSIGNMENT CreateTS_HOLDER_ASSIGNMENT(global::System.Int32 hA_ASSIGNMENT_ID, global::System.Int32 hA_RULE_ID, global::System.String hA_HOLDER_TYPE, global::System.String hA_HOLDER_NAME)
        {
            // Builds a detached assignment from its required columns through the setters. A null
            // holder type or name makes the setter throw, so no half-filled object is returned.
            TS_HOLDER_ASSIGNMENT tS_HOLDER_ASSIGNMENT = new TS_HOLDER_ASSIGNMENT();
            tS_HOLDER_ASSIGNMENT.HA_ASSIGNMENT_ID = hA_ASSIGNMENT_ID;
            // Sets only the integer column. The TS_HOLDER_RULE navigation property stays null
            // until a rule is attached or loaded.
            tS_HOLDER_ASSIGNMENT.HA_RULE_ID = hA_RULE_ID;
            tS_HOLDER_ASSIGNMENT.HA_HOLDER_TYPE = hA_HOLDER_TYPE;
            tS_HOLDER_ASSIGNMENT.HA_HOLDER_NAME = hA_HOLDER_NAME;
            return tS_HOLDER_ASSIGNMENT;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HA_ASSIGNMENT_ID
        {
            get
            {
                return _HA_ASSIGNMENT_ID;
            }
            set
            {
                // Guarded like the other key setters: re-assigning the same id is a no-op and
                // never reaches the tracker's key-change rule.
                if (_HA_ASSIGNMENT_ID != value)
                {
                    OnHA_ASSIGNMENT_IDChanging(value);
                    ReportPropertyChanging("HA_ASSIGNMENT_ID");
                    _HA_ASSIGNMENT_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HA_ASSIGNMENT_ID");
                    OnHA_ASSIGNMENT_IDChanged();
                }
            }
        }
        private global::System.Int32 _HA_ASSIGNMENT_ID;
        partial void OnHA_ASSIGNMENT_IDChanging(global::System.Int32 value);
        partial void OnHA_ASSIGNMENT_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HA_RULE_ID
        {
            get
            {
                return _HA_RULE_ID;
            }
            set
            {
                // Non-key, so there is no equality test. Setting the rule id to its current value,
                // say 7 to 7, still reports a change.
                OnHA_RULE_IDChanging(value);
                ReportPropertyChanging("HA_RULE_ID");
                _HA_RULE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HA_RULE_ID");
                OnHA_RULE_IDChanged();
            }
        }
        private global::System.Int32 _HA_RULE_ID;
        partial void OnHA_RULE_IDChanging(global::System.Int32 value);
        partial void OnHA_RULE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HA_HOLDER_TYPE
        {
            get
            {
                return _HA_HOLDER_TYPE;
            }
            set
            {
                OnHA_HOLDER_TYPEChanging(value);
                ReportPropertyChanging("HA_HOLDER_TYPE");
                // False rejects null with a ConstraintException after the Changing notifications
                // and before the field write, leaving the old value in place.
                _HA_HOLDER_TYPE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HA_HOLDER_TYPE");
                OnHA_HOLDER_TYPEChanged();
            }
        }
        private global::System.String _HA_HOLDER_TYPE;
        partial void OnHA_HOLDER_TYPEChanging(global::System.String value);
        partial void OnHA_HOLDER_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HA_HOLDER_NAME
        {
            get
            {
                return _HA_HOLDER_NAME;
            }
            set
            {
                OnHA_HOLDER_NAMEChanging(value);
                ReportPropertyChanging("HA_HOLDER_NAME");
                // Same non-null rule as the holder type; the name's content and length are not
                // checked here.
                _HA_HOLDER_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HA_HOLDER_NAME");
                OnHA_HOLDER_NAMEChanged();
            }
        }
        private global::System.String _HA_HOLDER_NAME;
        partial void OnHA_HOLDER_NAMEChanging(global::System.String value);
        partial void OnHA_HOLDER_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> HA_CREATED
        {
            get
            {
                return _HA_CREATED;
            }
            set
            {
                OnHA_CREATEDChanging(value);
                ReportPropertyChanging("HA_CREATED");
                // Stored as supplied; no code in this class fills it in automatically.
                _HA_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HA_CREATED");
                OnHA_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _HA_CREATED;
        partial void OnHA_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnHA_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> HA_MODIFIED
        {
            get
            {
                return _HA_MODIFIED;
            }
            set
            {
                OnHA_MODIFIEDChanging(value);
                ReportPropertyChanging("HA_MODIFIED");
                // Not touched by the other setters, so it changes only when assigned directly.
                _HA_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HA_MODIFIED");
                OnHA_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _HA_MODIFIED;
        partial void OnHA_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnHA_MODIFIEDChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE")]
        public TS_HOLDER_RULE TS_HOLDER_RULE
        {
            get
            {
                // Resolves the related rule from the relationship reference. The result is null
                // until that rule is loaded or attached, even when HA_RULE_ID holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TS_HOLDER_RULE> TS_HOLDER_RULEReference
        {
            get
            {
                // The raw EntityReference lets callers test IsLoaded or call Load to fetch the
                // rule.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE");
            }
            set
            {
                // Null is skipped so the existing reference is kept. Otherwise the supplied
                // reference, such as one produced by DataContract deserialization, is attached to
                // this entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_HOLDER_RULE>("DALNETRAModel.FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
