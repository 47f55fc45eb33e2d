using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace MidaNia.Data.External.Xml
{

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [XmlRootAttribute(Namespace = "MidaNia-0.4-{5B0DCCEE-66B9-4381-94C3-19849AEC900B}", IsNullable = false)]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "MidaNia-0.4-{5B0DCCEE-66B9-4381-94C3-19849AEC900B}")]
    public class MidaNia_0_4 {
        private MidaNiaTool[] itemsField;
        
        [XmlElement("Tool")]
        public MidaNiaTool[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
