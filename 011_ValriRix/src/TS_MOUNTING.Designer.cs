namespace ValriRix {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_MOUNTING")]
    [DataContractAttribute(IsReference=true)]
    public class TS_MOUNTING : EntityObject {
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int MNT_MOUNTING_ID {
            get {
                return _MNT_MOUNTING_ID;
            }
            set {
                if ((_MNT_MOUNTING_ID != value)) {
                    this.ReportPropertyChanging("MNT_MOUNTING_ID");
                    this._MNT_MOUNTING_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MNT_MOUNTING_ID");
                }
            }
        }
        private int _MNT_MOUNTING_ID = default(int);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_JOB_DESC {
            get {
                return _MNT_JOB_DESC;
            }
            set {
                this.ReportPropertyChanging("MNT_JOB_DESC");
                this._MNT_JOB_DESC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_JOB_DESC");
            }
        }
        private string _MNT_JOB_DESC = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_TOOL_ID {
            get {
                return _MNT_TOOL_ID;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_ID");
                this._MNT_TOOL_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TOOL_ID");
            }
        }
        private Nullable<int> _MNT_TOOL_ID = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_COMMENT {
            get {
                return _MNT_COMMENT;
            }
            set {
                this.ReportPropertyChanging("MNT_COMMENT");
                this._MNT_COMMENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_COMMENT");
            }
        }
        private string _MNT_COMMENT = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_LOADING_ANGLE {
            get {
                return _MNT_LOADING_ANGLE;
            }
            set {
                this.ReportPropertyChanging("MNT_LOADING_ANGLE");
                this._MNT_LOADING_ANGLE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_LOADING_ANGLE");
            }
        }
        private Nullable<double> _MNT_LOADING_ANGLE = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_REVERSE {
            get {
                return _MNT_REVERSE;
            }
            set {
                this.ReportPropertyChanging("MNT_REVERSE");
                this._MNT_REVERSE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_REVERSE");
            }
        }
        private bool _MNT_REVERSE = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_GAUGE_X {
            get {
                return _MNT_GAUGE_X;
            }
            set {
                this.ReportPropertyChanging("MNT_GAUGE_X");
                this._MNT_GAUGE_X = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_GAUGE_X");
            }
        }
        private Nullable<double> _MNT_GAUGE_X = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_GAUGE_Y {
            get {
                return _MNT_GAUGE_Y;
            }
            set {
                this.ReportPropertyChanging("MNT_GAUGE_Y");
                this._MNT_GAUGE_Y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_GAUGE_Y");
            }
        }
        private Nullable<double> _MNT_GAUGE_Y = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_GAUGE_Z {
            get {
                return _MNT_GAUGE_Z;
            }
            set {
                this.ReportPropertyChanging("MNT_GAUGE_Z");
                this._MNT_GAUGE_Z = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_GAUGE_Z");
            }
        }
        private Nullable<double> _MNT_GAUGE_Z = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_GAUGE_POINT_ID {
            get {
                return _MNT_GAUGE_POINT_ID;
            }
            set {
                this.ReportPropertyChanging("MNT_GAUGE_POINT_ID");
                this._MNT_GAUGE_POINT_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_GAUGE_POINT_ID");
            }
        }
        private Nullable<short> _MNT_GAUGE_POINT_ID = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_SPINDLE_DIR_ID {
            get {
                return _MNT_SPINDLE_DIR_ID;
            }
            set {
                this.ReportPropertyChanging("MNT_SPINDLE_DIR_ID");
                this._MNT_SPINDLE_DIR_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_SPINDLE_DIR_ID");
            }
        }
        private Nullable<short> _MNT_SPINDLE_DIR_ID = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_TURRET_POSITION {
            get {
                return _MNT_TURRET_POSITION;
            }
            set {
                this.ReportPropertyChanging("MNT_TURRET_POSITION");
                this._MNT_TURRET_POSITION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TURRET_POSITION");
            }
        }
        private Nullable<int> _MNT_TURRET_POSITION = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_TOOL_OFFSET {
            get {
                return _MNT_TOOL_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_OFFSET");
                this._MNT_TOOL_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TOOL_OFFSET");
            }
        }
        private Nullable<int> _MNT_TOOL_OFFSET = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_MACHINING_MODE_ID {
            get {
                return _MNT_MACHINING_MODE_ID;
            }
            set {
                this.ReportPropertyChanging("MNT_MACHINING_MODE_ID");
                this._MNT_MACHINING_MODE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_MACHINING_MODE_ID");
            }
        }
        private Nullable<short> _MNT_MACHINING_MODE_ID = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_TOOL_LIFE {
            get {
                return _MNT_TOOL_LIFE;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_LIFE");
                this._MNT_TOOL_LIFE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TOOL_LIFE");
            }
        }
        private Nullable<short> _MNT_TOOL_LIFE = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_COLOUR {
            get {
                return _MNT_COLOUR;
            }
            set {
                this.ReportPropertyChanging("MNT_COLOUR");
                this._MNT_COLOUR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_COLOUR");
            }
        }
        private Nullable<short> _MNT_COLOUR = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_LAYER {
            get {
                return _MNT_LAYER;
            }
            set {
                this.ReportPropertyChanging("MNT_LAYER");
                this._MNT_LAYER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_LAYER");
            }
        }
        private Nullable<short> _MNT_LAYER = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_NOTES_SUBJECT {
            get {
                return _MNT_NOTES_SUBJECT;
            }
            set {
                this.ReportPropertyChanging("MNT_NOTES_SUBJECT");
                this._MNT_NOTES_SUBJECT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_NOTES_SUBJECT");
            }
        }
        private string _MNT_NOTES_SUBJECT = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_NOTES_FILE {
            get {
                return _MNT_NOTES_FILE;
            }
            set {
                this.ReportPropertyChanging("MNT_NOTES_FILE");
                this._MNT_NOTES_FILE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_NOTES_FILE");
            }
        }
        private string _MNT_NOTES_FILE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_NOTES {
            get {
                return _MNT_NOTES;
            }
            set {
                this.ReportPropertyChanging("MNT_NOTES");
                this._MNT_NOTES = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_NOTES");
            }
        }
        private string _MNT_NOTES = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_SPEC_SHEET {
            get {
                return _MNT_SPEC_SHEET;
            }
            set {
                this.ReportPropertyChanging("MNT_SPEC_SHEET");
                this._MNT_SPEC_SHEET = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_SPEC_SHEET");
            }
        }
        private string _MNT_SPEC_SHEET = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_LAST_MATERIAL {
            get {
                return _MNT_LAST_MATERIAL;
            }
            set {
                this.ReportPropertyChanging("MNT_LAST_MATERIAL");
                this._MNT_LAST_MATERIAL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_LAST_MATERIAL");
            }
        }
        private string _MNT_LAST_MATERIAL = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_CUT_DEPTH {
            get {
                return _MNT_CUT_DEPTH;
            }
            set {
                this.ReportPropertyChanging("MNT_CUT_DEPTH");
                this._MNT_CUT_DEPTH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_CUT_DEPTH");
            }
        }
        private Nullable<double> _MNT_CUT_DEPTH = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_FIXED {
            get {
                return _MNT_FIXED;
            }
            set {
                this.ReportPropertyChanging("MNT_FIXED");
                this._MNT_FIXED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_FIXED");
            }
        }
        private bool _MNT_FIXED = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_TOOL_GRAPHIC_FILE {
            get {
                return _MNT_TOOL_GRAPHIC_FILE;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_GRAPHIC_FILE");
                this._MNT_TOOL_GRAPHIC_FILE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_TOOL_GRAPHIC_FILE");
            }
        }
        private string _MNT_TOOL_GRAPHIC_FILE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_HOLDER_TYPE {
            get {
                return _MNT_HOLDER_TYPE;
            }
            set {
                this.ReportPropertyChanging("MNT_HOLDER_TYPE");
                this._MNT_HOLDER_TYPE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_HOLDER_TYPE");
            }
        }
        private string _MNT_HOLDER_TYPE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_X_OFFSET {
            get {
                return _MNT_X_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_X_OFFSET");
                this._MNT_X_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_X_OFFSET");
            }
        }
        private Nullable<double> _MNT_X_OFFSET = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_Y_OFFSET {
            get {
                return _MNT_Y_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_Y_OFFSET");
                this._MNT_Y_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_Y_OFFSET");
            }
        }
        private Nullable<double> _MNT_Y_OFFSET = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_Z_OFFSET {
            get {
                return _MNT_Z_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_Z_OFFSET");
                this._MNT_Z_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_Z_OFFSET");
            }
        }
        private Nullable<double> _MNT_Z_OFFSET = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_REACH {
            get {
                return _MNT_REACH;
            }
            set {
                this.ReportPropertyChanging("MNT_REACH");
                this._MNT_REACH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_REACH");
            }
        }
        private Nullable<double> _MNT_REACH = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_TOOL_SORT_PRIORITY {
            get {
                return _MNT_TOOL_SORT_PRIORITY;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_SORT_PRIORITY");
                this._MNT_TOOL_SORT_PRIORITY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TOOL_SORT_PRIORITY");
            }
        }
        private Nullable<short> _MNT_TOOL_SORT_PRIORITY = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_RADIUS_OFFSET {
            get {
                return _MNT_RADIUS_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_RADIUS_OFFSET");
                this._MNT_RADIUS_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_RADIUS_OFFSET");
            }
        }
        private Nullable<int> _MNT_RADIUS_OFFSET = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_TURRET_ID {
            get {
                return _MNT_TURRET_ID;
            }
            set {
                this.ReportPropertyChanging("MNT_TURRET_ID");
                this._MNT_TURRET_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TURRET_ID");
            }
        }
        private Nullable<short> _MNT_TURRET_ID = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_ANGLE_B {
            get {
                return _MNT_ANGLE_B;
            }
            set {
                this.ReportPropertyChanging("MNT_ANGLE_B");
                this._MNT_ANGLE_B = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_ANGLE_B");
            }
        }
        private Nullable<double> _MNT_ANGLE_B = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_ANGLE_C {
            get {
                return _MNT_ANGLE_C;
            }
            set {
                this.ReportPropertyChanging("MNT_ANGLE_C");
                this._MNT_ANGLE_C = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_ANGLE_C");
            }
        }
        private Nullable<double> _MNT_ANGLE_C = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_GROUP_CODE {
            get {
                return _MNT_GROUP_CODE;
            }
            set {
                this.ReportPropertyChanging("MNT_GROUP_CODE");
                this._MNT_GROUP_CODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_GROUP_CODE");
            }
        }
        private string _MNT_GROUP_CODE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_ID_CODE {
            get {
                return _MNT_ID_CODE;
            }
            set {
                this.ReportPropertyChanging("MNT_ID_CODE");
                this._MNT_ID_CODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_ID_CODE");
            }
        }
        private string _MNT_ID_CODE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> MNT_CREATED {
            get {
                return _MNT_CREATED;
            }
            set {
                this.ReportPropertyChanging("MNT_CREATED");
                this._MNT_CREATED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_CREATED");
            }
        }
        private Nullable<System.DateTime> _MNT_CREATED = default(Nullable<System.DateTime>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> MNT_MODIFIED {
            get {
                return _MNT_MODIFIED;
            }
            set {
                this.ReportPropertyChanging("MNT_MODIFIED");
                this._MNT_MODIFIED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_MODIFIED");
            }
        }
        private Nullable<System.DateTime> _MNT_MODIFIED = default(Nullable<System.DateTime>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_MINIMUM_BORE {
            get {
                return _MNT_MINIMUM_BORE;
            }
            set {
                this.ReportPropertyChanging("MNT_MINIMUM_BORE");
                this._MNT_MINIMUM_BORE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_MINIMUM_BORE");
            }
        }
        private Nullable<double> _MNT_MINIMUM_BORE = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_BORE_REACH {
            get {
                return _MNT_BORE_REACH;
            }
            set {
                this.ReportPropertyChanging("MNT_BORE_REACH");
                this._MNT_BORE_REACH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_BORE_REACH");
            }
        }
        private Nullable<double> _MNT_BORE_REACH = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_HEAD_ANGLE {
            get {
                return _MNT_AH_HEAD_ANGLE;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_HEAD_ANGLE");
                this._MNT_AH_HEAD_ANGLE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_HEAD_ANGLE");
            }
        }
        private Nullable<double> _MNT_AH_HEAD_ANGLE = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_ARM_OFFSET {
            get {
                return _MNT_AH_ARM_OFFSET;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_ARM_OFFSET");
                this._MNT_AH_ARM_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_ARM_OFFSET");
            }
        }
        private Nullable<double> _MNT_AH_ARM_OFFSET = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_LOWER_ARM_LENGTH {
            get {
                return _MNT_AH_LOWER_ARM_LENGTH;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_LOWER_ARM_LENGTH");
                this._MNT_AH_LOWER_ARM_LENGTH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_LOWER_ARM_LENGTH");
            }
        }
        private Nullable<double> _MNT_AH_LOWER_ARM_LENGTH = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_UPPER_ARM_LENGTH {
            get {
                return _MNT_AH_UPPER_ARM_LENGTH;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_UPPER_ARM_LENGTH");
                this._MNT_AH_UPPER_ARM_LENGTH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_UPPER_ARM_LENGTH");
            }
        }
        private Nullable<double> _MNT_AH_UPPER_ARM_LENGTH = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_LOWER_ARM_DIAMETER {
            get {
                return _MNT_AH_LOWER_ARM_DIAMETER;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_LOWER_ARM_DIAMETER");
                this._MNT_AH_LOWER_ARM_DIAMETER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_LOWER_ARM_DIAMETER");
            }
        }
        private Nullable<double> _MNT_AH_LOWER_ARM_DIAMETER = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_UPPER_ARM_DIAMETER {
            get {
                return _MNT_AH_UPPER_ARM_DIAMETER;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_UPPER_ARM_DIAMETER");
                this._MNT_AH_UPPER_ARM_DIAMETER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_UPPER_ARM_DIAMETER");
            }
        }
        private Nullable<double> _MNT_AH_UPPER_ARM_DIAMETER = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_LOWER_ARM_EXTENSION {
            get {
                return _MNT_AH_LOWER_ARM_EXTENSION;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_LOWER_ARM_EXTENSION");
                this._MNT_AH_LOWER_ARM_EXTENSION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_LOWER_ARM_EXTENSION");
            }
        }
        private Nullable<double> _MNT_AH_LOWER_ARM_EXTENSION = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_AH_GRAPHIC_FILE {
            get {
                return _MNT_AH_GRAPHIC_FILE;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_GRAPHIC_FILE");
                this._MNT_AH_GRAPHIC_FILE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_AH_GRAPHIC_FILE");
            }
        }
        private string _MNT_AH_GRAPHIC_FILE = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_ROUGHING_TOOL {
            get {
                return _MNT_ROUGHING_TOOL;
            }
            set {
                this.ReportPropertyChanging("MNT_ROUGHING_TOOL");
                this._MNT_ROUGHING_TOOL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_ROUGHING_TOOL");
            }
        }
        private bool _MNT_ROUGHING_TOOL = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_FINISHING_TOOL {
            get {
                return _MNT_FINISHING_TOOL;
            }
            set {
                this.ReportPropertyChanging("MNT_FINISHING_TOOL");
                this._MNT_FINISHING_TOOL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_FINISHING_TOOL");
            }
        }
        private bool _MNT_FINISHING_TOOL = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_RATIO {
            get {
                return _MNT_AH_RATIO;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_RATIO");
                this._MNT_AH_RATIO = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_RATIO");
            }
        }
        private Nullable<double> _MNT_AH_RATIO = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_AH_INVERT {
            get {
                return _MNT_AH_INVERT;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_INVERT");
                this._MNT_AH_INVERT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_INVERT");
            }
        }
        private bool _MNT_AH_INVERT = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_AH_MNT_ANGLE {
            get {
                return _MNT_AH_MNT_ANGLE;
            }
            set {
                this.ReportPropertyChanging("MNT_AH_MNT_ANGLE");
                this._MNT_AH_MNT_ANGLE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_AH_MNT_ANGLE");
            }
        }
        private Nullable<double> _MNT_AH_MNT_ANGLE = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_MULTIPOINT_TOOL {
            get {
                return _MNT_MULTIPOINT_TOOL;
            }
            set {
                this.ReportPropertyChanging("MNT_MULTIPOINT_TOOL");
                this._MNT_MULTIPOINT_TOOL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_MULTIPOINT_TOOL");
            }
        }
        private string _MNT_MULTIPOINT_TOOL = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MNT_DESCRIPTION {
            get {
                return _MNT_DESCRIPTION;
            }
            set {
                this.ReportPropertyChanging("MNT_DESCRIPTION");
                this._MNT_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_DESCRIPTION");
            }
        }
        private string _MNT_DESCRIPTION = default(string);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool MNT_INDEX_TURRET {
            get {
                return _MNT_INDEX_TURRET;
            }
            set {
                this.ReportPropertyChanging("MNT_INDEX_TURRET");
                this._MNT_INDEX_TURRET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_INDEX_TURRET");
            }
        }
        private bool _MNT_INDEX_TURRET = default(bool);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte[] MNT_UNIQUE_CONSTRAINT {
            get {
                return StructuralObject.GetValidValue(_MNT_UNIQUE_CONSTRAINT);
            }
            set {
                this.ReportPropertyChanging("MNT_UNIQUE_CONSTRAINT");
                this._MNT_UNIQUE_CONSTRAINT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MNT_UNIQUE_CONSTRAINT");
            }
        }
        private byte[] _MNT_UNIQUE_CONSTRAINT = default(byte[]);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_IMPORTED_DATA_STATE {
            get {
                return _MNT_IMPORTED_DATA_STATE;
            }
            set {
                this.ReportPropertyChanging("MNT_IMPORTED_DATA_STATE");
                this._MNT_IMPORTED_DATA_STATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_IMPORTED_DATA_STATE");
            }
        }
        private Nullable<int> _MNT_IMPORTED_DATA_STATE = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> MNT_IMPORTED {
            get {
                return _MNT_IMPORTED;
            }
            set {
                this.ReportPropertyChanging("MNT_IMPORTED");
                this._MNT_IMPORTED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_IMPORTED");
            }
        }
        private Nullable<System.DateTime> _MNT_IMPORTED = default(Nullable<System.DateTime>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_TOOL_OFFSET_SECONDARY {
            get {
                return _MNT_TOOL_OFFSET_SECONDARY;
            }
            set {
                this.ReportPropertyChanging("MNT_TOOL_OFFSET_SECONDARY");
                this._MNT_TOOL_OFFSET_SECONDARY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_TOOL_OFFSET_SECONDARY");
            }
        }
        private Nullable<int> _MNT_TOOL_OFFSET_SECONDARY = default(Nullable<int>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_HOLDER_MATING_ANGLE {
            get {
                return _MNT_HOLDER_MATING_ANGLE;
            }
            set {
                this.ReportPropertyChanging("MNT_HOLDER_MATING_ANGLE");
                this._MNT_HOLDER_MATING_ANGLE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_HOLDER_MATING_ANGLE");
            }
        }
        private Nullable<double> _MNT_HOLDER_MATING_ANGLE = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MNT_HOLDER_MATING_ROTATION {
            get {
                return _MNT_HOLDER_MATING_ROTATION;
            }
            set {
                this.ReportPropertyChanging("MNT_HOLDER_MATING_ROTATION");
                this._MNT_HOLDER_MATING_ROTATION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_HOLDER_MATING_ROTATION");
            }
        }
        private Nullable<double> _MNT_HOLDER_MATING_ROTATION = default(Nullable<double>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_HOLDER_MATING_POINT {
            get {
                return _MNT_HOLDER_MATING_POINT;
            }
            set {
                this.ReportPropertyChanging("MNT_HOLDER_MATING_POINT");
                this._MNT_HOLDER_MATING_POINT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_HOLDER_MATING_POINT");
            }
        }
        private Nullable<short> _MNT_HOLDER_MATING_POINT = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_HOLDER_OFFSET_ORIGIN {
            get {
                return _MNT_HOLDER_OFFSET_ORIGIN;
            }
            set {
                this.ReportPropertyChanging("MNT_HOLDER_OFFSET_ORIGIN");
                this._MNT_HOLDER_OFFSET_ORIGIN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_HOLDER_OFFSET_ORIGIN");
            }
        }
        private Nullable<short> _MNT_HOLDER_OFFSET_ORIGIN = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> MNT_COOLANT {
            get {
                return _MNT_COOLANT;
            }
            set {
                this.ReportPropertyChanging("MNT_COOLANT");
                this._MNT_COOLANT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_COOLANT");
            }
        }
        private Nullable<short> _MNT_COOLANT = default(Nullable<short>);
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MNT_COOLANT_TAPS {
            get {
                return _MNT_COOLANT_TAPS;
            }
            set {
                this.ReportPropertyChanging("MNT_COOLANT_TAPS");
                this._MNT_COOLANT_TAPS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNT_COOLANT_TAPS");
            }
        }
        private Nullable<int> _MNT_COOLANT_TAPS = default(Nullable<int>);
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DALNETRAModel", "FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL")]
        public TS_TOOL TS_TOOL {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_TOOL>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_TOOL>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TS_TOOL> TS_TOOLReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TS_TOOL>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TS_TOOL>("DALNETRAModel.FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL", value);
                }
            }
        }

        public static TS_MOUNTING CreateTS_MOUNTING(int mNT_MOUNTING_ID, bool mNT_REVERSE, bool mNT_FIXED, bool mNT_ROUGHING_TOOL, bool mNT_FINISHING_TOOL, bool mNT_AH_INVERT, bool mNT_INDEX_TURRET, byte[] mNT_UNIQUE_CONSTRAINT) {
            TS_MOUNTING tS_MOUNTING = new TS_MOUNTING();
            tS_MOUNTING.MNT_MOUNTING_ID = mNT_MOUNTING_ID;
            tS_MOUNTING.MNT_REVERSE = mNT_REVERSE;
            tS_MOUNTING.MNT_FIXED = mNT_FIXED;
            tS_MOUNTING.MNT_ROUGHING_TOOL = mNT_ROUGHING_TOOL;
            tS_MOUNTING.MNT_FINISHING_TOOL = mNT_FINISHING_TOOL;
            tS_MOUNTING.MNT_AH_INVERT = mNT_AH_INVERT;
            tS_MOUNTING.MNT_INDEX_TURRET = mNT_INDEX_TURRET;
            tS_MOUNTING.MNT_UNIQUE_CONSTRAINT = mNT_UNIQUE_CONSTRAINT;
            return tS_MOUNTING;
        }
    }
}
