#pragma warning disable 1591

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
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_JOB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TS_JOB : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_JOB object.
        /// </summary>
        /// <param name="jOB_JOB_ID">Initial value of JOB_JOB_ID.</param>
        /// <param name="jOB_JOB_DESCRIPTION">Initial value of JOB_JOB_DESCRIPTION.</param>
        /// <param name="jOB_PREDEFINED_TOOLING">Initial value of JOB_PREDEFINED_TOOLING.</param>
        /// <param name="jOB_VISIBILITY">Initial value of JOB_VISIBILITY.</param>
        /// <param name="jOB_TURRET_WARNING">Initial value of JOB_TURRET_WARNING.</param>
        public static TS_JOB CreateTS_JOB(global::System.Int32 jOB_JOB_ID, global::System.String jOB_JOB_DESCRIPTION, global::System.Boolean jOB_PREDEFINED_TOOLING, global::System.Boolean jOB_VISIBILITY, global::System.Boolean jOB_TURRET_WARNING)
        {
            TS_JOB tS_JOB = new TS_JOB();
            tS_JOB.JOB_JOB_ID = jOB_JOB_ID;
            tS_JOB.JOB_JOB_DESCRIPTION = jOB_JOB_DESCRIPTION;
            tS_JOB.JOB_PREDEFINED_TOOLING = jOB_PREDEFINED_TOOLING;
            tS_JOB.JOB_VISIBILITY = jOB_VISIBILITY;
            tS_JOB.JOB_TURRET_WARNING = jOB_TURRET_WARNING;
            return tS_JOB;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 JOB_JOB_ID
        {
            get
            {
                return _JOB_JOB_ID;
            }
            set
            {
                if (_JOB_JOB_ID != value)
                {
                    ReportPropertyChanging("JOB_JOB_ID");
                    _JOB_JOB_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("JOB_JOB_ID");
                }
            }
        }
        private global::System.Int32 _JOB_JOB_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String JOB_JOB_DESCRIPTION
        {
            get
            {
                return _JOB_JOB_DESCRIPTION;
            }
            set
            {
                ReportPropertyChanging("JOB_JOB_DESCRIPTION");
                _JOB_JOB_DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("JOB_JOB_DESCRIPTION");
            }
        }
        private global::System.String _JOB_JOB_DESCRIPTION;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_COMMENT
        {
            get
            {
                return _JOB_COMMENT;
            }
            set
            {
                ReportPropertyChanging("JOB_COMMENT");
                _JOB_COMMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_COMMENT");
            }
        }
        private global::System.String _JOB_COMMENT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_FAMILY
        {
            get
            {
                return _JOB_FAMILY;
            }
            set
            {
                ReportPropertyChanging("JOB_FAMILY");
                _JOB_FAMILY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_FAMILY");
            }
        }
        private global::System.String _JOB_FAMILY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_SEQUENCE
        {
            get
            {
                return _JOB_SEQUENCE;
            }
            set
            {
                ReportPropertyChanging("JOB_SEQUENCE");
                _JOB_SEQUENCE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_SEQUENCE");
            }
        }
        private global::System.String _JOB_SEQUENCE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_LOCATION
        {
            get
            {
                return _JOB_LOCATION;
            }
            set
            {
                ReportPropertyChanging("JOB_LOCATION");
                _JOB_LOCATION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_LOCATION");
            }
        }
        private global::System.String _JOB_LOCATION;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_CUSTOMER
        {
            get
            {
                return _JOB_CUSTOMER;
            }
            set
            {
                ReportPropertyChanging("JOB_CUSTOMER");
                _JOB_CUSTOMER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_CUSTOMER");
            }
        }
        private global::System.String _JOB_CUSTOMER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_PROGRAMMER
        {
            get
            {
                return _JOB_PROGRAMMER;
            }
            set
            {
                ReportPropertyChanging("JOB_PROGRAMMER");
                _JOB_PROGRAMMER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_PROGRAMMER");
            }
        }
        private global::System.String _JOB_PROGRAMMER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_MATERIAL_DESC
        {
            get
            {
                return _JOB_MATERIAL_DESC;
            }
            set
            {
                ReportPropertyChanging("JOB_MATERIAL_DESC");
                _JOB_MATERIAL_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_MATERIAL_DESC");
            }
        }
        private global::System.String _JOB_MATERIAL_DESC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> JOB_JOB_STATUS_ID
        {
            get
            {
                return _JOB_JOB_STATUS_ID;
            }
            set
            {
                ReportPropertyChanging("JOB_JOB_STATUS_ID");
                _JOB_JOB_STATUS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_JOB_STATUS_ID");
            }
        }
        private global::System.Nullable<global::System.Int16> _JOB_JOB_STATUS_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_CAM_FILE
        {
            get
            {
                return _JOB_CAM_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_CAM_FILE");
                _JOB_CAM_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_CAM_FILE");
            }
        }
        private global::System.String _JOB_CAM_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_CAD_FILE
        {
            get
            {
                return _JOB_CAD_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_CAD_FILE");
                _JOB_CAD_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_CAD_FILE");
            }
        }
        private global::System.String _JOB_CAD_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_NC_FILE
        {
            get
            {
                return _JOB_NC_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_NC_FILE");
                _JOB_NC_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_NC_FILE");
            }
        }
        private global::System.String _JOB_NC_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean JOB_PREDEFINED_TOOLING
        {
            get
            {
                return _JOB_PREDEFINED_TOOLING;
            }
            set
            {
                ReportPropertyChanging("JOB_PREDEFINED_TOOLING");
                _JOB_PREDEFINED_TOOLING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_PREDEFINED_TOOLING");
            }
        }
        private global::System.Boolean _JOB_PREDEFINED_TOOLING;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_REVISION
        {
            get
            {
                return _JOB_REVISION;
            }
            set
            {
                ReportPropertyChanging("JOB_REVISION");
                _JOB_REVISION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_REVISION");
            }
        }
        private global::System.String _JOB_REVISION;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_HISTORY
        {
            get
            {
                return _JOB_HISTORY;
            }
            set
            {
                ReportPropertyChanging("JOB_HISTORY");
                _JOB_HISTORY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_HISTORY");
            }
        }
        private global::System.String _JOB_HISTORY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_CYCLE_TIME
        {
            get
            {
                return _JOB_CYCLE_TIME;
            }
            set
            {
                ReportPropertyChanging("JOB_CYCLE_TIME");
                _JOB_CYCLE_TIME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_CYCLE_TIME");
            }
        }
        private global::System.String _JOB_CYCLE_TIME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_NOTES_SUBJECT
        {
            get
            {
                return _JOB_NOTES_SUBJECT;
            }
            set
            {
                ReportPropertyChanging("JOB_NOTES_SUBJECT");
                _JOB_NOTES_SUBJECT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_NOTES_SUBJECT");
            }
        }
        private global::System.String _JOB_NOTES_SUBJECT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_NOTES_FILE
        {
            get
            {
                return _JOB_NOTES_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_NOTES_FILE");
                _JOB_NOTES_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_NOTES_FILE");
            }
        }
        private global::System.String _JOB_NOTES_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_NOTES
        {
            get
            {
                return _JOB_NOTES;
            }
            set
            {
                ReportPropertyChanging("JOB_NOTES");
                _JOB_NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_NOTES");
            }
        }
        private global::System.String _JOB_NOTES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_FIXTURE_NOTES_SUBJECT
        {
            get
            {
                return _JOB_FIXTURE_NOTES_SUBJECT;
            }
            set
            {
                ReportPropertyChanging("JOB_FIXTURE_NOTES_SUBJECT");
                _JOB_FIXTURE_NOTES_SUBJECT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_FIXTURE_NOTES_SUBJECT");
            }
        }
        private global::System.String _JOB_FIXTURE_NOTES_SUBJECT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_FIXTURE_NOTES_FILE
        {
            get
            {
                return _JOB_FIXTURE_NOTES_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_FIXTURE_NOTES_FILE");
                _JOB_FIXTURE_NOTES_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_FIXTURE_NOTES_FILE");
            }
        }
        private global::System.String _JOB_FIXTURE_NOTES_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_FIXTURE_NOTES
        {
            get
            {
                return _JOB_FIXTURE_NOTES;
            }
            set
            {
                ReportPropertyChanging("JOB_FIXTURE_NOTES");
                _JOB_FIXTURE_NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_FIXTURE_NOTES");
            }
        }
        private global::System.String _JOB_FIXTURE_NOTES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_STOCK_NOTES_SUBJECT
        {
            get
            {
                return _JOB_STOCK_NOTES_SUBJECT;
            }
            set
            {
                ReportPropertyChanging("JOB_STOCK_NOTES_SUBJECT");
                _JOB_STOCK_NOTES_SUBJECT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_STOCK_NOTES_SUBJECT");
            }
        }
        private global::System.String _JOB_STOCK_NOTES_SUBJECT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_STOCK_NOTES_FILE
        {
            get
            {
                return _JOB_STOCK_NOTES_FILE;
            }
            set
            {
                ReportPropertyChanging("JOB_STOCK_NOTES_FILE");
                _JOB_STOCK_NOTES_FILE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_STOCK_NOTES_FILE");
            }
        }
        private global::System.String _JOB_STOCK_NOTES_FILE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_STOCK_NOTES
        {
            get
            {
                return _JOB_STOCK_NOTES;
            }
            set
            {
                ReportPropertyChanging("JOB_STOCK_NOTES");
                _JOB_STOCK_NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_STOCK_NOTES");
            }
        }
        private global::System.String _JOB_STOCK_NOTES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean JOB_VISIBILITY
        {
            get
            {
                return _JOB_VISIBILITY;
            }
            set
            {
                ReportPropertyChanging("JOB_VISIBILITY");
                _JOB_VISIBILITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_VISIBILITY");
            }
        }
        private global::System.Boolean _JOB_VISIBILITY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean JOB_TURRET_WARNING
        {
            get
            {
                return _JOB_TURRET_WARNING;
            }
            set
            {
                ReportPropertyChanging("JOB_TURRET_WARNING");
                _JOB_TURRET_WARNING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_TURRET_WARNING");
            }
        }
        private global::System.Boolean _JOB_TURRET_WARNING;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> JOB_CREATED
        {
            get
            {
                return _JOB_CREATED;
            }
            set
            {
                ReportPropertyChanging("JOB_CREATED");
                _JOB_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_CREATED");
            }
        }
        private global::System.Nullable<global::System.DateTime> _JOB_CREATED;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> JOB_MODIFIED
        {
            get
            {
                return _JOB_MODIFIED;
            }
            set
            {
                ReportPropertyChanging("JOB_MODIFIED");
                _JOB_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_MODIFIED");
            }
        }
        private global::System.Nullable<global::System.DateTime> _JOB_MODIFIED;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> JOB_STICKOUT
        {
            get
            {
                return _JOB_STICKOUT;
            }
            set
            {
                ReportPropertyChanging("JOB_STICKOUT");
                _JOB_STICKOUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_STICKOUT");
            }
        }
        private global::System.Nullable<global::System.Double> _JOB_STICKOUT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> JOB_PROGID1
        {
            get
            {
                return _JOB_PROGID1;
            }
            set
            {
                ReportPropertyChanging("JOB_PROGID1");
                _JOB_PROGID1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_PROGID1");
            }
        }
        private global::System.Nullable<global::System.Double> _JOB_PROGID1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> JOB_PROGID2
        {
            get
            {
                return _JOB_PROGID2;
            }
            set
            {
                ReportPropertyChanging("JOB_PROGID2");
                _JOB_PROGID2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_PROGID2");
            }
        }
        private global::System.Nullable<global::System.Double> _JOB_PROGID2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOB_MACHINE_CONNECTION_STRING
        {
            get
            {
                return _JOB_MACHINE_CONNECTION_STRING;
            }
            set
            {
                ReportPropertyChanging("JOB_MACHINE_CONNECTION_STRING");
                _JOB_MACHINE_CONNECTION_STRING = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOB_MACHINE_CONNECTION_STRING");
            }
        }
        private global::System.String _JOB_MACHINE_CONNECTION_STRING;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> JOB_PARENT_JOB_ID
        {
            get
            {
                return _JOB_PARENT_JOB_ID;
            }
            set
            {
                ReportPropertyChanging("JOB_PARENT_JOB_ID");
                _JOB_PARENT_JOB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB_PARENT_JOB_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _JOB_PARENT_JOB_ID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB1")]
        public EntityCollection<TS_JOB> TS_JOB1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB1", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB")]
        public TS_JOB TS_JOB2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TS_JOB> TS_JOB2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TS_JOB>("DALNETRAModel.FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_JOB_DESC")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TS_JOB_DESC : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_JOB_DESC object.
        /// </summary>
        /// <param name="jBD_JOB_DESC_ID">Initial value of JBD_JOB_DESC_ID.</param>
        public static TS_JOB_DESC CreateTS_JOB_DESC(global::System.Int32 jBD_JOB_DESC_ID)
        {
            TS_JOB_DESC tS_JOB_DESC = new TS_JOB_DESC();
            tS_JOB_DESC.JBD_JOB_DESC_ID = jBD_JOB_DESC_ID;
            return tS_JOB_DESC;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 JBD_JOB_DESC_ID
        {
            get
            {
                return _JBD_JOB_DESC_ID;
            }
            set
            {
                if (_JBD_JOB_DESC_ID != value)
                {
                    ReportPropertyChanging("JBD_JOB_DESC_ID");
                    _JBD_JOB_DESC_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("JBD_JOB_DESC_ID");
                }
            }
        }
        private global::System.Int32 _JBD_JOB_DESC_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JBD_JOB_DESC
        {
            get
            {
                return _JBD_JOB_DESC;
            }
            set
            {
                ReportPropertyChanging("JBD_JOB_DESC");
                _JBD_JOB_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JBD_JOB_DESC");
            }
        }
        private global::System.String _JBD_JOB_DESC;

        #endregion

    }

    #endregion

    
}
