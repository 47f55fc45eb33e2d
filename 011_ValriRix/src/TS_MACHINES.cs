/*
 * Maps one row of the TS_MACHINES entity in the DALNETRAModel Entity Framework model onto an
 * EntityObject. It holds an integer key and a required MAC_MACHINE_NAME string, plus optional
 * MAC_TYPE and MAC_CONTROLLER_NAME. It also keeps three optional doubles MAC_X, MAC_Y and MAC_Z,
 * created and modified stamps, and six optional strings paired with those axes by name (the _INT
 * and _UNIT members). Each setter brackets its write with ReportPropertyChanging and
 * ReportPropertyChanged for the entity's change tracker. Each setter runs the value through
 * StructuralObject.SetValidValue, which enforces the nullability on the property's attribute. The
 * static factory fills the two non-nullable members.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace ValriRix {
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_MACHINES")]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_MACHINES : EntityObject {
        /// <summary>
        /// Backing field of the entity key; it is the only property whose setter first checks
        /// whether the value actually changes.
        /// </summary>
        private int _MAC_MACHINE_ID;
        private string _MAC_MACHINE_NAME;
        private Nullable<int> _MAC_TYPE;
        private string _MAC_CONTROLLER_NAME;
        /// <summary>
        /// The three axis doubles are stored separately from their _INT and _UNIT strings; no code
        /// here keeps them consistent with each other.
        /// </summary>
        private Nullable<double> _MAC_X;
        private Nullable<double> _MAC_Y;
        private Nullable<double> _MAC_Z;
        private Nullable<System.DateTime> _MAC_CREATED;
        private Nullable<System.DateTime> _MAC_MODIFIED;
        /// <summary>
        /// String companion of MAC_X, kept as text with no parsing or link to the double value.
        /// </summary>
        private string _MAC_X_INT;
        private string _MAC_Y_INT;
        private string _MAC_Z_INT;
        /// <summary>
        /// Another string paired with MAC_X by name; like the _INT fields it is free text.
        /// </summary>
        private string _MAC_X_UNIT;
        private string _MAC_Y_UNIT;
        private string _MAC_Z_UNIT;
        /// <summary>
        /// Sets only the key and the required name through their setters, so a null name throws
        /// here. For example, CreateTS_MACHINES(3, "Lathe1") yields key 3 and that name, with all
        /// nullable members null.
        /// </summary>
        public static TS_MACHINES CreateTS_MACHINES(int mAC_MACHINE_ID, string mAC_MACHINE_NAME) {
            return new TS_MACHINES() { MAC_MACHINE_ID = mAC_MACHINE_ID, MAC_MACHINE_NAME = mAC_MACHINE_NAME };
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MAC_MACHINE_ID {
            get {
                return _MAC_MACHINE_ID;
            }
            set {
                // The equality guard means setting the key to its current value raises no
                // notifications.
                if ((this._MAC_MACHINE_ID != value)) {
                    this.ReportPropertyChanging("MAC_MACHINE_ID");
                    this._MAC_MACHINE_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MAC_MACHINE_ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MAC_MACHINE_NAME {
            get {
                return _MAC_MACHINE_NAME;
            }
            set {
                // Unlike the key setter, this one notifies even when the name is unchanged.
                this.ReportPropertyChanging("MAC_MACHINE_NAME");
                // Passing false makes SetValidValue throw a ConstraintException on null, matching
                // IsNullable=false; an empty string still passes.
                this._MAC_MACHINE_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MAC_MACHINE_NAME");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MAC_TYPE {
            get {
                return _MAC_TYPE;
            }
            set {
                this.ReportPropertyChanging("MAC_TYPE");
                // Nullable int with no range check; null means no type is set.
                this._MAC_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_TYPE");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_CONTROLLER_NAME {
            get {
                return _MAC_CONTROLLER_NAME;
            }
            set {
                this.ReportPropertyChanging("MAC_CONTROLLER_NAME");
                // The true flag allows null, matching the attribute; contents are not validated.
                this._MAC_CONTROLLER_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_CONTROLLER_NAME");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAC_X {
            get {
                return _MAC_X;
            }
            set {
                this.ReportPropertyChanging("MAC_X");
                // Any double or null is stored as given; zero, negative, NaN or infinite values
                // are not rejected.
                this._MAC_X = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_X");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAC_Y {
            get {
                return _MAC_Y;
            }
            set {
                this.ReportPropertyChanging("MAC_Y");
                this._MAC_Y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_Y");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MAC_Z {
            get {
                return _MAC_Z;
            }
            set {
                this.ReportPropertyChanging("MAC_Z");
                this._MAC_Z = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_Z");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> MAC_CREATED {
            get {
                return _MAC_CREATED;
            }
            set {
                this.ReportPropertyChanging("MAC_CREATED");
                // Stored as assigned; nothing in this class sets MAC_CREATED or MAC_MODIFIED
                // automatically.
                this._MAC_CREATED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_CREATED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> MAC_MODIFIED {
            get {
                return _MAC_MODIFIED;
            }
            set {
                this.ReportPropertyChanging("MAC_MODIFIED");
                this._MAC_MODIFIED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAC_MODIFIED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_X_INT {
            get {
                return _MAC_X_INT;
            }
            set {
                this.ReportPropertyChanging("MAC_X_INT");
                // Null is allowed; the string is not converted to or checked against MAC_X.
                this._MAC_X_INT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_X_INT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_Y_INT {
            get {
                return _MAC_Y_INT;
            }
            set {
                this.ReportPropertyChanging("MAC_Y_INT");
                this._MAC_Y_INT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_Y_INT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_Z_INT {
            get {
                return _MAC_Z_INT;
            }
            set {
                this.ReportPropertyChanging("MAC_Z_INT");
                this._MAC_Z_INT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_Z_INT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_X_UNIT {
            get {
                return _MAC_X_UNIT;
            }
            set {
                this.ReportPropertyChanging("MAC_X_UNIT");
                // Null is allowed; no set of accepted values is enforced for this or the Y and Z
                // unit strings.
                this._MAC_X_UNIT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_X_UNIT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_Y_UNIT {
            get {
                return _MAC_Y_UNIT;
            }
            set {
                this.ReportPropertyChanging("MAC_Y_UNIT");
                this._MAC_Y_UNIT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_Y_UNIT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAC_Z_UNIT {
            get {
                return _MAC_Z_UNIT;
            }
            set {
                this.ReportPropertyChanging("MAC_Z_UNIT");
                // Same nullable, unchecked string rule as the other _INT and _UNIT setters.
                this._MAC_Z_UNIT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAC_Z_UNIT");
            }
        }
    }
}
