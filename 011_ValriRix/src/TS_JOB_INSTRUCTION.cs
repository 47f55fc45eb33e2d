/*
 * Maps one row of the TS_JOB_INSTRUCTION entity in the DALNETRAModel Entity Framework model onto
 * an EntityObject. It holds an integer key, a required short JBI_TURRET, optional strings
 * including JBI_TIME, an optional short JBI_INSTRUCTION_TYPE_ID, and six optional doubles. Each
 * setter reports the change to the entity's change tracker before and after the write. Each setter
 * also runs the value through StructuralObject.SetValidValue, which rejects null only for strings
 * flagged non-nullable. No string here is flagged that way, so apart from the key and JBI_TURRET
 * every member may stay null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace ValriRix {
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_JOB_INSTRUCTION")]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_JOB_INSTRUCTION : EntityObject {
        /// <summary>
        /// Backing field of the entity key; only its setter compares old and new values before
        /// notifying.
        /// </summary>
        private int _JBI_JOB_INSTRUCTION_ID;
        private string _JBI_JOB_DESC;
        private string _JBI_INSTRUCTION;
        /// <summary>
        /// A value type, so it never holds null; an instance made with new instead of the factory
        /// starts at 0 until assigned.
        /// </summary>
        private short _JBI_TURRET;
        /// <summary>
        /// Nullable short; null and any value in the short range are stored without a lookup or
        /// range check.
        /// </summary>
        private Nullable<short> _JBI_INSTRUCTION_TYPE_ID;
        private string _JBI_TURRET_POSITION;
        private string _JBI_INSTRUCTION_DESC;
        private string _JBI_COMMENT;
        private Nullable<double> _JBI_SPEED;
        private Nullable<double> _JBI_FEED;
        private Nullable<double> _JBI_PLUNGE;
        private Nullable<double> _JBI_GAUGE_X;
        private Nullable<double> _JBI_GAUGE_Y;
        private Nullable<double> _JBI_GAUGE_Z;
        /// <summary>
        /// Kept as plain text, not as a time type, so nothing parses or checks its format on
        /// assignment.
        /// </summary>
        private string _JBI_TIME;
        /// <summary>
        /// Sets only the two members the model marks non-nullable. For example,
        /// CreateTS_JOB_INSTRUCTION(7, 2) yields key 7 and turret 2, with every string, short and
        /// double left null.
        /// </summary>
        public static TS_JOB_INSTRUCTION CreateTS_JOB_INSTRUCTION(int jBI_JOB_INSTRUCTION_ID, short jBI_TURRET) {
            return new TS_JOB_INSTRUCTION() { JBI_JOB_INSTRUCTION_ID = jBI_JOB_INSTRUCTION_ID, JBI_TURRET = jBI_TURRET };
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int JBI_JOB_INSTRUCTION_ID {
            get {
                return _JBI_JOB_INSTRUCTION_ID;
            }
            set {
                // Reassigning the same key is a no-op that raises no notifications; any other
                // value is reported and stored.
                if ((this._JBI_JOB_INSTRUCTION_ID != value)) {
                    this.ReportPropertyChanging("JBI_JOB_INSTRUCTION_ID");
                    this._JBI_JOB_INSTRUCTION_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("JBI_JOB_INSTRUCTION_ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_JOB_DESC {
            get {
                return _JBI_JOB_DESC;
            }
            set {
                this.ReportPropertyChanging("JBI_JOB_DESC");
                // The true flag accepts null, matching IsNullable=true; no length or content check
                // is applied.
                this._JBI_JOB_DESC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_JOB_DESC");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_INSTRUCTION {
            get {
                return _JBI_INSTRUCTION;
            }
            set {
                // Like every non-key setter in this class, it notifies even when the new value
                // equals the old one.
                this.ReportPropertyChanging("JBI_INSTRUCTION");
                this._JBI_INSTRUCTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_INSTRUCTION");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short JBI_TURRET {
            get {
                return _JBI_TURRET;
            }
            set {
                // No null handling is needed since short cannot be null; SetValidValue stores the
                // value as given.
                this.ReportPropertyChanging("JBI_TURRET");
                this._JBI_TURRET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_TURRET");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> JBI_INSTRUCTION_TYPE_ID {
            get {
                return _JBI_INSTRUCTION_TYPE_ID;
            }
            set {
                this.ReportPropertyChanging("JBI_INSTRUCTION_TYPE_ID");
                // Null clears the type id; SetValidValue does not check the value against
                // anything.
                this._JBI_INSTRUCTION_TYPE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_INSTRUCTION_TYPE_ID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_TURRET_POSITION {
            get {
                return _JBI_TURRET_POSITION;
            }
            set {
                this.ReportPropertyChanging("JBI_TURRET_POSITION");
                // Stored as free text with null allowed; nothing ties it to the numeric JBI_TURRET
                // value.
                this._JBI_TURRET_POSITION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_TURRET_POSITION");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_INSTRUCTION_DESC {
            get {
                return _JBI_INSTRUCTION_DESC;
            }
            set {
                this.ReportPropertyChanging("JBI_INSTRUCTION_DESC");
                this._JBI_INSTRUCTION_DESC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_INSTRUCTION_DESC");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_COMMENT {
            get {
                return _JBI_COMMENT;
            }
            set {
                this.ReportPropertyChanging("JBI_COMMENT");
                this._JBI_COMMENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_COMMENT");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_SPEED {
            get {
                return _JBI_SPEED;
            }
            set {
                this.ReportPropertyChanging("JBI_SPEED");
                // No range check is made, so zero, negative values, NaN or infinities are stored
                // as given, and null means unset.
                this._JBI_SPEED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_SPEED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_FEED {
            get {
                return _JBI_FEED;
            }
            set {
                this.ReportPropertyChanging("JBI_FEED");
                // Follows the same rule as JBI_SPEED: any double or null is accepted unchanged.
                this._JBI_FEED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_FEED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_PLUNGE {
            get {
                return _JBI_PLUNGE;
            }
            set {
                this.ReportPropertyChanging("JBI_PLUNGE");
                // Follows the same rule as JBI_SPEED: any double or null is accepted unchanged.
                this._JBI_PLUNGE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_PLUNGE");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_GAUGE_X {
            get {
                return _JBI_GAUGE_X;
            }
            set {
                this.ReportPropertyChanging("JBI_GAUGE_X");
                // JBI_GAUGE_X, JBI_GAUGE_Y and JBI_GAUGE_Z are independent; setting one neither
                // requires nor changes the others.
                this._JBI_GAUGE_X = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_GAUGE_X");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_GAUGE_Y {
            get {
                return _JBI_GAUGE_Y;
            }
            set {
                this.ReportPropertyChanging("JBI_GAUGE_Y");
                this._JBI_GAUGE_Y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_GAUGE_Y");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> JBI_GAUGE_Z {
            get {
                return _JBI_GAUGE_Z;
            }
            set {
                this.ReportPropertyChanging("JBI_GAUGE_Z");
                // Same unchecked nullable double as the other gauge setters.
                this._JBI_GAUGE_Z = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBI_GAUGE_Z");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBI_TIME {
            get {
                return _JBI_TIME;
            }
            set {
                this.ReportPropertyChanging("JBI_TIME");
                // The true flag allows null; an empty or badly formed string is stored unchanged
                // because no parsing happens here.
                this._JBI_TIME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBI_TIME");
            }
        }
    }
}
