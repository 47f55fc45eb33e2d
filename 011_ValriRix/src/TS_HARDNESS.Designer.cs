using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ValriRix
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_HARDNESS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_HARDNESS : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TS_HARDNESS object.
        /// </summary>
        /// <param name="hRD_HARDNESS_ID">Initial value of the HRD_HARDNESS_ID property.
        /// No Metadata Documentation available.</param>
        /// <param name="hRD_TENSILE_STRENGTH">Initial value of the HRD_TENSILE_STRENGTH property.
        /// No Metadata Documentation available.</param>
        public static TS_HARDNESS CreateTS_HARDNESS(global::System.Int32 hRD_HARDNESS_ID, global::System.Double hRD_TENSILE_STRENGTH)
        {
            TS_HARDNESS tS_HARDNESS = new TS_HARDNESS();
            tS_HARDNESS.HRD_HARDNESS_ID = hRD_HARDNESS_ID;
            tS_HARDNESS.HRD_TENSILE_STRENGTH = hRD_TENSILE_STRENGTH;
            return tS_HARDNESS;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HRD_HARDNESS_ID
        {
            get
            {
                return _HRD_HARDNESS_ID;
            }
            set
            {
                if (_HRD_HARDNESS_ID != value)
                {
                    OnHRD_HARDNESS_IDChanging(value);
                    ReportPropertyChanging("HRD_HARDNESS_ID");
                    _HRD_HARDNESS_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HRD_HARDNESS_ID");
                    OnHRD_HARDNESS_IDChanged();
                }
            }
        }
        private global::System.Int32 _HRD_HARDNESS_ID;
        partial void OnHRD_HARDNESS_IDChanging(global::System.Int32 value);
        partial void OnHRD_HARDNESS_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double HRD_TENSILE_STRENGTH
        {
            get
            {
                return _HRD_TENSILE_STRENGTH;
            }
            set
            {
                OnHRD_TENSILE_STRENGTHChanging(value);
                ReportPropertyChanging("HRD_TENSILE_STRENGTH");
                _HRD_TENSILE_STRENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HRD_TENSILE_STRENGTH");
                OnHRD_TENSILE_STRENGTHChanged();
            }
        }
        private global::System.Double _HRD_TENSILE_STRENGTH;
        partial void OnHRD_TENSILE_STRENGTHChanging(global::System.Double value);
        partial void OnHRD_TENSILE_STRENGTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HRD_VICKERS
        {
            get
            {
                return _HRD_VICKERS;
            }
            set
            {
                OnHRD_VICKERSChanging(value);
                ReportPropertyChanging("HRD_VICKERS");
                _HRD_VICKERS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HRD_VICKERS");
                OnHRD_VICKERSChanged();
            }
        }
        private Nullable<global::System.Double> _HRD_VICKERS;
        partial void OnHRD_VICKERSChanging(Nullable<global::System.Double> value);
        partial void OnHRD_VICKERSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HRD_BRINELL
        {
            get
            {
                return _HRD_BRINELL;
            }
            set
            {
                OnHRD_BRINELLChanging(value);
                ReportPropertyChanging("HRD_BRINELL");
                _HRD_BRINELL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HRD_BRINELL");
                OnHRD_BRINELLChanged();
            }
        }
        private Nullable<global::System.Double> _HRD_BRINELL;
        partial void OnHRD_BRINELLChanging(Nullable<global::System.Double> value);
        partial void OnHRD_BRINELLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HRD_ROCKWELL
        {
            get
            {
                return _HRD_ROCKWELL;
            }
            set
            {
                OnHRD_ROCKWELLChanging(value);
                ReportPropertyChanging("HRD_ROCKWELL");
                _HRD_ROCKWELL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HRD_ROCKWELL");
                OnHRD_ROCKWELLChanged();
            }
        }
        private Nullable<global::System.Double> _HRD_ROCKWELL;
        partial void OnHRD_ROCKWELLChanging(Nullable<global::System.Double> value);
        partial void OnHRD_ROCKWELLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HRD_SHORE
        {
            get
            {
                return _HRD_SHORE;
            }
            set
            {
                OnHRD_SHORESChanging(value);
                ReportPropertyChanging("HRD_SHORE");
                _HRD_SHORE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HRD_SHORE");
                OnHRD_SHORESChanged();
            }
        }
        private Nullable<global::System.Double> _HRD_SHORE;
        partial void OnHRD_SHORESChanging(Nullable<global::System.Double> value);
        partial void OnHRD_SHORESChanged();

        #endregion

    }

    #endregion

}
