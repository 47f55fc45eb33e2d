namespace MidaNia.Data.External.Xml {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Insert
    {
        
        private InsertTable[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InsertTable[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class InsertTable
    {
        
        private int insertIDField;
        
        private string descriptionField;
        
        private string commentField;
        
        private string familyField;
        
        private short listInsertCategoryField;
        
        private short listInsertTypeField;
        
        private short listUnitsField;

        private bool listUnitsFieldSpecified;
        
        private bool visibilityField;
        
        private string supplierField;
        
        private string gradeField;
        
        private string notesSubjectField;
        
        private string notesFileField;
        
        private string notesField;
        
        private short solidToolTeethField;

        private bool solidToolTeethFieldSpecified;
        
        private short listSolidToolSpeedField;

        private bool listSolidToolSpeedFieldSpecified;
        
        private short listSolidToolFeedField;

        private bool listSolidToolFeedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int InsertID
        {
            get
            {
                return this.insertIDField;
            }
            set
            {
                this.insertIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Family
        {
            get
            {
                return this.familyField;
            }
            set
            {
                this.familyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Insert Category", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListInsertCategory
        {
            get
            {
                return this.listInsertCategoryField;
            }
            set
            {
                this.listInsertCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Insert Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListInsertType
        {
            get
            {
                return this.listInsertTypeField;
            }
            set
            {
                this.listInsertTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Units", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListUnits
        {
            get
            {
                return this.listUnitsField;
            }
            set
            {
                this.listUnitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListUnitsSpecified
        {
            get
            {
                return this.listUnitsFieldSpecified;
            }
            set
            {
                this.listUnitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Visibility
        {
            get
            {
                return this.visibilityField;
            }
            set
            {
                this.visibilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Supplier
        {
            get
            {
                return this.supplierField;
            }
            set
            {
                this.supplierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Grade
        {
            get
            {
                return this.gradeField;
            }
            set
            {
                this.gradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Notes Subject", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NotesSubject
        {
            get
            {
                return this.notesSubjectField;
            }
            set
            {
                this.notesSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Notes File", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NotesFile
        {
            get
            {
                return this.notesFileField;
            }
            set
            {
                this.notesFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Solid Tool Teeth", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SolidToolTeeth
        {
            get
            {
                return this.solidToolTeethField;
            }
            set
            {
                this.solidToolTeethField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolidToolTeethSpecified
        {
            get
            {
                return this.solidToolTeethFieldSpecified;
            }
            set
            {
                this.solidToolTeethFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Solid Tool Speed", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListSolidToolSpeed
        {
            get
            {
                return this.listSolidToolSpeedField;
            }
            set
            {
                this.listSolidToolSpeedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListSolidToolSpeedSpecified
        {
            get
            {
                return this.listSolidToolSpeedFieldSpecified;
            }
            set
            {
                this.listSolidToolSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Solid Tool Feed", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListSolidToolFeed
        {
            get
            {
                return this.listSolidToolFeedField;
            }
            set
            {
                this.listSolidToolFeedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListSolidToolFeedSpecified
        {
            get
            {
                return this.listSolidToolFeedFieldSpecified;
            }
            set
            {
                this.listSolidToolFeedFieldSpecified = value;
            }
        }
    }
}
