namespace MidaNia.Data.External.Xml {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MidaNia-0.5-{5B0DCCEE-66B9-4381-94C3-19849AEC900B}")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="MidaNia-0.5-{5B0DCCEE-66B9-4381-94C3-19849AEC900B}", IsNullable=false)]
    public class MidaNia
    {

        private MidaNiaTool[] itemsField;

        public void Resize(long nNewSize)
        {
            itemsField = new MidaNiaTool[nNewSize];
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tool")]
        public MidaNiaTool[] Items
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
}
