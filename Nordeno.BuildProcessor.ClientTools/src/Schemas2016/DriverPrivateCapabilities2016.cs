namespace Nordeno.BuildProcessor.Schemas2016 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    [System.Xml.Serialization.XmlRootAttribute("DriverPrivateCapabilities", Namespace="http://schemas.nordeno.com/BuildProcessor/2016", IsNullable=false)]
    public partial class DriverPrivateCapabilities : DriverCapabilities {
        
        private bool noSupportsAsSubcomponentsField;
        
        private bool supportsToolpathGenerationField;

        private Format3mfType format3mfField;
        
        public DriverPrivateCapabilities() {
            this.noSupportsAsSubcomponentsField = false;
            this.supportsToolpathGenerationField = false;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoSupportsAsSubcomponents {
            get {
                return this.noSupportsAsSubcomponentsField;
            }
            set {
                this.noSupportsAsSubcomponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SupportsToolpathGeneration {
            get {
                return this.supportsToolpathGenerationField;
            }
            set {
                this.supportsToolpathGenerationField = value;
            }
        }

        /// <remarks/>
        public Format3mfType Format3mf {
            get {
                return this.format3mfField;
            }
            set {
                this.format3mfField = value;
            }
        }
    }
}
