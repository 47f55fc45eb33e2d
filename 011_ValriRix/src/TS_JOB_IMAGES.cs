/*
 * Maps one row of the TS_JOB_IMAGES entity in the DALNETRAModel Entity Framework model onto an
 * EntityObject. It holds an integer key, a required JBP_JOB_ID, a required JBP_IMAGE_URL string,
 * optional description, tooltip and name strings, an optional order, created and modified stamps,
 * and an optional byte array. Every setter wraps its write between ReportPropertyChanging and
 * ReportPropertyChanged so the entity's change tracker records it. Each setter also passes the
 * value through StructuralObject.SetValidValue, whose nullable flag matches IsNullable on that
 * property's attribute.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace ValriRix {
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_JOB_IMAGES")]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_JOB_IMAGES : EntityObject {
        /// <summary>
        /// Backing field of the entity key; its setter is the only one here that skips
        /// notifications when the value is unchanged.
        /// </summary>
        private int _JBP_JOB_IMAGE_ID;
        private int _JBP_JOB_ID;
        private string _JBP_IMAGE_DESC;
        private string _JBP_IMAGE_TOOLTIP;
        private string _JBP_IMAGE_NAME;
        private string _JBP_IMAGE_URL;
        private Nullable<int> _JBP_IMAGE_ORDER;
        private Nullable<System.DateTime> _JBP_CREATED;
        private Nullable<System.DateTime> _JBP_MODIFIED;
        private byte[] _JBP_IMAGE_BLOB;
        /// <summary>
        /// Builds a detached instance and sets only the three non-nullable members through their
        /// setters, so a null URL throws here just as a later assignment would. For example,
        /// CreateTS_JOB_IMAGES(5, 12, "a.png") gives key 5, job id 12 and that URL, while every
        /// nullable member stays null.
        /// </summary>
        public static TS_JOB_IMAGES CreateTS_JOB_IMAGES(int jBP_JOB_IMAGE_ID, int jBP_JOB_ID, string jBP_IMAGE_URL) {
            return new TS_JOB_IMAGES() { JBP_JOB_IMAGE_ID = jBP_JOB_IMAGE_ID, JBP_JOB_ID = jBP_JOB_ID, JBP_IMAGE_URL = jBP_IMAGE_URL };
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int JBP_JOB_IMAGE_ID {
            get {
                return _JBP_JOB_IMAGE_ID;
            }
            set {
                // With this guard, reassigning the current key raises no notifications; only a
                // different value goes through the changing/changed pair.
                if ((this._JBP_JOB_IMAGE_ID != value)) {
                    this.ReportPropertyChanging("JBP_JOB_IMAGE_ID");
                    this._JBP_JOB_IMAGE_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("JBP_JOB_IMAGE_ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int JBP_JOB_ID {
            get {
                return _JBP_JOB_ID;
            }
            set {
                // Non-key setters have no equality guard, so assigning the value already held
                // still raises both notifications.
                this.ReportPropertyChanging("JBP_JOB_ID");
                this._JBP_JOB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBP_JOB_ID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBP_IMAGE_DESC {
            get {
                return _JBP_IMAGE_DESC;
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_DESC");
                // The true flag lets null through, matching IsNullable=true on the attribute
                // above.
                this._JBP_IMAGE_DESC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBP_IMAGE_DESC");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBP_IMAGE_TOOLTIP {
            get {
                return _JBP_IMAGE_TOOLTIP;
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_TOOLTIP");
                this._JBP_IMAGE_TOOLTIP = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBP_IMAGE_TOOLTIP");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string JBP_IMAGE_NAME {
            get {
                return _JBP_IMAGE_NAME;
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_NAME");
                this._JBP_IMAGE_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBP_IMAGE_NAME");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string JBP_IMAGE_URL {
            get {
                return _JBP_IMAGE_URL;
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_URL");
                // Passing false makes SetValidValue throw a ConstraintException on null, enforcing
                // IsNullable=false; an empty string is still accepted.
                this._JBP_IMAGE_URL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("JBP_IMAGE_URL");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> JBP_IMAGE_ORDER {
            get {
                return _JBP_IMAGE_ORDER;
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_ORDER");
                // Null means no order is set; no range check is made, so zero or negative values
                // are stored as given.
                this._JBP_IMAGE_ORDER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBP_IMAGE_ORDER");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> JBP_CREATED {
            get {
                return _JBP_CREATED;
            }
            set {
                this.ReportPropertyChanging("JBP_CREATED");
                // Stored exactly as assigned; nothing in this class fills the created or modified
                // stamps on its own.
                this._JBP_CREATED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBP_CREATED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> JBP_MODIFIED {
            get {
                return _JBP_MODIFIED;
            }
            set {
                this.ReportPropertyChanging("JBP_MODIFIED");
                this._JBP_MODIFIED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("JBP_MODIFIED");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] JBP_IMAGE_BLOB {
            get {
                // Unlike every other getter here, this one returns the field through
                // StructuralObject.GetValidValue instead of returning it directly.
                return StructuralObject.GetValidValue(_JBP_IMAGE_BLOB);
            }
            set {
                this.ReportPropertyChanging("JBP_IMAGE_BLOB");
                // The true flag allows a null array, matching the attribute's IsNullable=true.
                this._JBP_IMAGE_BLOB = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JBP_IMAGE_BLOB");
            }
        }
    }
}
