using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ValriRix
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_INSERT_CUT_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_INSERT_CUT_DATA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TS_INSERT_CUT_DATA object.
        /// </summary>
        /// <param name="iCD_INSERT_CUT_DATA_ID">Initial value of the ICD_INSERT_CUT_DATA_ID property.</param>
        /// <param name="iCD_INSERT_TYPE_ID">Initial value of the ICD_INSERT_TYPE_ID property.</param>
        public static TS_INSERT_CUT_DATA CreateTS_INSERT_CUT_DATA(global::System.Int32 iCD_INSERT_CUT_DATA_ID, global::System.Int16 iCD_INSERT_TYPE_ID)
        {
            TS_INSERT_CUT_DATA tS_INSERT_CUT_DATA = new TS_INSERT_CUT_DATA();
            tS_INSERT_CUT_DATA.ICD_INSERT_CUT_DATA_ID = iCD_INSERT_CUT_DATA_ID;
            tS_INSERT_CUT_DATA.ICD_INSERT_TYPE_ID = iCD_INSERT_TYPE_ID;
            return tS_INSERT_CUT_DATA;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ICD_INSERT_CUT_DATA_ID
        {
            get
            {
                return _ICD_INSERT_CUT_DATA_ID;
            }
            set
            {
                if (_ICD_INSERT_CUT_DATA_ID != value)
                {
                    OnICD_INSERT_CUT_DATA_IDChanging(value);
                    ReportPropertyChanging("ICD_INSERT_CUT_DATA_ID");
                    _ICD_INSERT_CUT_DATA_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ICD_INSERT_CUT_DATA_ID");
                    OnICD_INSERT_CUT_DATA_IDChanged();
                }
            }
        }
        private global::System.Int32 _ICD_INSERT_CUT_DATA_ID;
        partial void OnICD_INSERT_CUT_DATA_IDChanging(global::System.Int32 value);
        partial void OnICD_INSERT_CUT_DATA_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ICD_MATERIAL_DESC
        {
            get
            {
                return _ICD_MATERIAL_DESC;
            }
            set
            {
                OnICD_MATERIAL_DESCChanging(value);
                ReportPropertyChanging("ICD_MATERIAL_DESC");
                _ICD_MATERIAL_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ICD_MATERIAL_DESC");
                OnICD_MATERIAL_DESCChanged();
            }
        }
        private global::System.String _ICD_MATERIAL_DESC;
        partial void OnICD_MATERIAL_DESCChanging(global::System.String value);
        partial void OnICD_MATERIAL_DESCChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ICD_INSERT_DESC
        {
            get
            {
                return _ICD_INSERT_DESC;
            }
            set
            {
                OnICD_INSERT_DESCChanging(value);
                ReportPropertyChanging("ICD_INSERT_DESC");
                _ICD_INSERT_DESC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ICD_INSERT_DESC");
                OnICD_INSERT_DESCChanged();
            }
        }
        private global::System.String _ICD_INSERT_DESC;
        partial void OnICD_INSERT_DESCChanging(global::System.String value);
        partial void OnICD_INSERT_DESCChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ICD_INSERT_TYPE_ID
        {
            get
            {
                return _ICD_INSERT_TYPE_ID;
            }
            set
            {
                OnICD_INSERT_TYPE_IDChanging(value);
                ReportPropertyChanging("ICD_INSERT_TYPE_ID");
                _ICD_INSERT_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_INSERT_TYPE_ID");
                OnICD_INSERT_TYPE_IDChanged();
            }
        }
        private global::System.Int16 _ICD_INSERT_TYPE_ID;
        partial void OnICD_INSERT_TYPE_IDChanging(global::System.Int16 value);
        partial void OnICD_INSERT_TYPE_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_DIAMETER_RANGE_MIN
        {
            get
            {
                return _ICD_DIAMETER_RANGE_MIN;
            }
            set
            {
                OnICD_DIAMETER_RANGE_MINChanging(value);
                ReportPropertyChanging("ICD_DIAMETER_RANGE_MIN");
                _ICD_DIAMETER_RANGE_MIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_DIAMETER_RANGE_MIN");
                OnICD_DIAMETER_RANGE_MINChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_DIAMETER_RANGE_MIN;
        partial void OnICD_DIAMETER_RANGE_MINChanging(Nullable<global::System.Double> value);
        partial void OnICD_DIAMETER_RANGE_MINChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_DIAMETER_RANGE_MAX
        {
            get
            {
                return _ICD_DIAMETER_RANGE_MAX;
            }
            set
            {
                OnICD_DIAMETER_RANGE_MAXChanging(value);
                ReportPropertyChanging("ICD_DIAMETER_RANGE_MAX");
                _ICD_DIAMETER_RANGE_MAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_DIAMETER_RANGE_MAX");
                OnICD_DIAMETER_RANGE_MAXChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_DIAMETER_RANGE_MAX;
        partial void OnICD_DIAMETER_RANGE_MAXChanging(Nullable<global::System.Double> value);
        partial void OnICD_DIAMETER_RANGE_MAXChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_CUT_DEPTH
        {
            get
            {
                return _ICD_CUT_DEPTH;
            }
            set
            {
                OnICD_CUT_DEPTHChanging(value);
                ReportPropertyChanging("ICD_CUT_DEPTH");
                _ICD_CUT_DEPTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_CUT_DEPTH");
                OnICD_CUT_DEPTHChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_CUT_DEPTH;
        partial void OnICD_CUT_DEPTHChanging(Nullable<global::System.Double> value);
        partial void OnICD_CUT_DEPTHChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_FEED
        {
            get
            {
                return _ICD_FEED;
            }
            set
            {
                OnICD_FEEDChanging(value);
                ReportPropertyChanging("ICD_FEED");
                _ICD_FEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_FEED");
                OnICD_FEEDChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_FEED;
        partial void OnICD_FEEDChanging(Nullable<global::System.Double> value);
        partial void OnICD_FEEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_PLUNGE_FEED
        {
            get
            {
                return _ICD_PLUNGE_FEED;
            }
            set
            {
                OnICD_PLUNGE_FEEDChanging(value);
                ReportPropertyChanging("ICD_PLUNGE_FEED");
                _ICD_PLUNGE_FEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_PLUNGE_FEED");
                OnICD_PLUNGE_FEEDChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_PLUNGE_FEED;
        partial void OnICD_PLUNGE_FEEDChanging(Nullable<global::System.Double> value);
        partial void OnICD_PLUNGE_FEEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ICD_SPEED
        {
            get
            {
                return _ICD_SPEED;
            }
            set
            {
                OnICD_SPEEDChanging(value);
                ReportPropertyChanging("ICD_SPEED");
                _ICD_SPEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_SPEED");
                OnICD_SPEEDChanged();
            }
        }
        private Nullable<global::System.Double> _ICD_SPEED;
        partial void OnICD_SPEEDChanging(Nullable<global::System.Double> value);
        partial void OnICD_SPEEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ICD_CREATED
        {
            get
            {
                return _ICD_CREATED;
            }
            set
            {
                OnICD_CREATEDChanging(value);
                ReportPropertyChanging("ICD_CREATED");
                _ICD_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_CREATED");
                OnICD_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _ICD_CREATED;
        partial void OnICD_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnICD_CREATEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ICD_MODIFIED
        {
            get
            {
                return _ICD_MODIFIED;
            }
            set
            {
                OnICD_MODIFIEDChanging(value);
                ReportPropertyChanging("ICD_MODIFIED");
                _ICD_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ICD_MODIFIED");
                OnICD_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _ICD_MODIFIED;
        partial void OnICD_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnICD_MODIFIEDChanged();

        #endregion

    
    }

    #endregion

    
}
