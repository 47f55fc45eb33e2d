namespace MidaNia.Data.External.Xml {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Mounting {
        
        private MountingTable[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mounting", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MountingTable[] Items {
            get {
                return this.itemsField;
            }
            set {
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
    public class MountingTable {
        
        private int mountingIDField;
        
        private string kitDescriptionField;
        
        private string toolDescriptionField;
        
        private string commentField;
        
        private double loadingAngleField;
        
        private bool loadingAngleFieldSpecified;
        
        private bool reverseField;
        
        private double gaugeXField;
        
        private bool gaugeXFieldSpecified;
        
        private double gaugeYField;
        
        private bool gaugeYFieldSpecified;
        
        private double gaugeZField;
        
        private bool gaugeZFieldSpecified;
        
        private short listGaugePointField;
        
        private bool listGaugePointFieldSpecified;
        
        private short listSpindleDirField;
        
        private bool listSpindleDirFieldSpecified;
        
        private string turretPositionField;
        
        private string toolOffsetField;
        
        private short listMachiningModeField;
        
        private bool listMachiningModeFieldSpecified;
        
        private short toolLifeField;
        
        private bool toolLifeFieldSpecified;
        
        private short colourField;
        
        private bool colourFieldSpecified;
        
        private short layerField;
        
        private bool layerFieldSpecified;
        
        private string notesSubjectField;
        
        private string notesField;
        
        private string notesFileField;
        
        private string specSheetField;
        
        private string lastMaterialField;
        
        private double cutDepthField;
        
        private bool cutDepthFieldSpecified;
        
        private bool fixedField;
        
        private string toolGraphicFileField;
        
        private double xoffsetField;
        
        private bool xoffsetFieldSpecified;
        
        private double yoffsetField;
        
        private bool yoffsetFieldSpecified;
        
        private double zoffsetField;
        
        private bool zoffsetFieldSpecified;
        
        private double reachField;
        
        private bool reachFieldSpecified;
        
        private short toolSortPriorityField;
        
        private bool toolSortPriorityFieldSpecified;
        
        private string radiusOffsetField;
        
        private short turretIdField;
        
        private bool turretIdFieldSpecified;
        
        private double angleBField;
        
        private bool angleBFieldSpecified;
        
        private double angleCField;
        
        private bool angleCFieldSpecified;
        
        private System.DateTime createdOnField;
        
        private bool createdOnFieldSpecified;
        
        private System.DateTime modifiedOnField;
        
        private bool modifiedOnFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MountingID {
            get {
                return this.mountingIDField;
            }
            set {
                this.mountingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Kit Description", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KitDescription {
            get {
                return this.kitDescriptionField;
            }
            set {
                this.kitDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool Description", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ToolDescription {
            get {
                return this.toolDescriptionField;
            }
            set {
                this.toolDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Loading Angle", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LoadingAngle {
            get {
                return this.loadingAngleField;
            }
            set {
                this.loadingAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoadingAngleSpecified {
            get {
                return this.loadingAngleFieldSpecified;
            }
            set {
                this.loadingAngleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Reverse {
            get {
                return this.reverseField;
            }
            set {
                this.reverseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Gauge X", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double GaugeX {
            get {
                return this.gaugeXField;
            }
            set {
                this.gaugeXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GaugeXSpecified {
            get {
                return this.gaugeXFieldSpecified;
            }
            set {
                this.gaugeXFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Gauge Y", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double GaugeY {
            get {
                return this.gaugeYField;
            }
            set {
                this.gaugeYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GaugeYSpecified {
            get {
                return this.gaugeYFieldSpecified;
            }
            set {
                this.gaugeYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Gauge Z", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double GaugeZ {
            get {
                return this.gaugeZField;
            }
            set {
                this.gaugeZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GaugeZSpecified {
            get {
                return this.gaugeZFieldSpecified;
            }
            set {
                this.gaugeZFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Gauge Point", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListGaugePoint {
            get {
                return this.listGaugePointField;
            }
            set {
                this.listGaugePointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListGaugePointSpecified {
            get {
                return this.listGaugePointFieldSpecified;
            }
            set {
                this.listGaugePointFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Spindle Dir", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListSpindleDir {
            get {
                return this.listSpindleDirField;
            }
            set {
                this.listSpindleDirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListSpindleDirSpecified {
            get {
                return this.listSpindleDirFieldSpecified;
            }
            set {
                this.listSpindleDirFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Turret Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TurretPosition {
            get {
                return this.turretPositionField;
            }
            set {
                this.turretPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool Offset", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ToolOffset {
            get {
                return this.toolOffsetField;
            }
            set {
                this.toolOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("List Machining Mode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ListMachiningMode {
            get {
                return this.listMachiningModeField;
            }
            set {
                this.listMachiningModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListMachiningModeSpecified {
            get {
                return this.listMachiningModeFieldSpecified;
            }
            set {
                this.listMachiningModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool Life", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ToolLife {
            get {
                return this.toolLifeField;
            }
            set {
                this.toolLifeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToolLifeSpecified {
            get {
                return this.toolLifeFieldSpecified;
            }
            set {
                this.toolLifeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Colour {
            get {
                return this.colourField;
            }
            set {
                this.colourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColourSpecified {
            get {
                return this.colourFieldSpecified;
            }
            set {
                this.colourFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Layer {
            get {
                return this.layerField;
            }
            set {
                this.layerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LayerSpecified {
            get {
                return this.layerFieldSpecified;
            }
            set {
                this.layerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Notes Subject", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NotesSubject {
            get {
                return this.notesSubjectField;
            }
            set {
                this.notesSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Notes File", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NotesFile {
            get {
                return this.notesFileField;
            }
            set {
                this.notesFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Spec Sheet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SpecSheet {
            get {
                return this.specSheetField;
            }
            set {
                this.specSheetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Last Material", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastMaterial {
            get {
                return this.lastMaterialField;
            }
            set {
                this.lastMaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cut Depth", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double CutDepth {
            get {
                return this.cutDepthField;
            }
            set {
                this.cutDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CutDepthSpecified {
            get {
                return this.cutDepthFieldSpecified;
            }
            set {
                this.cutDepthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool Graphic File", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ToolGraphicFile {
            get {
                return this.toolGraphicFileField;
            }
            set {
                this.toolGraphicFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Xoffset {
            get {
                return this.xoffsetField;
            }
            set {
                this.xoffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XoffsetSpecified {
            get {
                return this.xoffsetFieldSpecified;
            }
            set {
                this.xoffsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Yoffset {
            get {
                return this.yoffsetField;
            }
            set {
                this.yoffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YoffsetSpecified {
            get {
                return this.yoffsetFieldSpecified;
            }
            set {
                this.yoffsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Zoffset {
            get {
                return this.zoffsetField;
            }
            set {
                this.zoffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoffsetSpecified {
            get {
                return this.zoffsetFieldSpecified;
            }
            set {
                this.zoffsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Reach {
            get {
                return this.reachField;
            }
            set {
                this.reachField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReachSpecified {
            get {
                return this.reachFieldSpecified;
            }
            set {
                this.reachFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool Sort Priority", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ToolSortPriority {
            get {
                return this.toolSortPriorityField;
            }
            set {
                this.toolSortPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToolSortPrioritySpecified {
            get {
                return this.toolSortPriorityFieldSpecified;
            }
            set {
                this.toolSortPriorityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Radius Offset", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RadiusOffset {
            get {
                return this.radiusOffsetField;
            }
            set {
                this.radiusOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short TurretId {
            get {
                return this.turretIdField;
            }
            set {
                this.turretIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TurretIdSpecified {
            get {
                return this.turretIdFieldSpecified;
            }
            set {
                this.turretIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double AngleB {
            get {
                return this.angleBField;
            }
            set {
                this.angleBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AngleBSpecified {
            get {
                return this.angleBFieldSpecified;
            }
            set {
                this.angleBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double AngleC {
            get {
                return this.angleCField;
            }
            set {
                this.angleCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AngleCSpecified {
            get {
                return this.angleCFieldSpecified;
            }
            set {
                this.angleCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedOnSpecified {
            get {
                return this.createdOnFieldSpecified;
            }
            set {
                this.createdOnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ModifiedOn {
            get {
                return this.modifiedOnField;
            }
            set {
                this.modifiedOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedOnSpecified {
            get {
                return this.modifiedOnFieldSpecified;
            }
            set {
                this.modifiedOnFieldSpecified = value;
            }
        }
    }
}
