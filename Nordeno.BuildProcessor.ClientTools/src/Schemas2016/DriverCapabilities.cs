namespace Nordeno.BuildProcessor.Schemas2016 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    [System.Xml.Serialization.XmlRootAttribute("DriverCapabilities", Namespace="http://schemas.nordeno.com/BuildProcessor/2016", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverPrivateCapabilities))]
    public partial class DriverCapabilities {
        
        private Capabilities capabilitiesField;
        
        private DriverIssues driverIssuesField;
        
        private DriverCapabilitiesFileIO fileIOField;
        
        private bool nonGenericProfilesField;
        
        private bool noDefaultProfilesField;
        
        public DriverCapabilities() {
            this.nonGenericProfilesField = false;
            this.noDefaultProfilesField = false;
        }
        
        /// <remarks/>
        public Capabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        /// <remarks/>
        public DriverIssues DriverIssues {
            get {
                return this.driverIssuesField;
            }
            set {
                this.driverIssuesField = value;
            }
        }
        
        /// <remarks/>
        public DriverCapabilitiesFileIO FileIO {
            get {
                return this.fileIOField;
            }
            set {
                this.fileIOField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NonGenericProfiles {
            get {
                return this.nonGenericProfilesField;
            }
            set {
                this.nonGenericProfilesField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoDefaultProfiles {
            get {
                return this.noDefaultProfilesField;
            }
            set {
                this.noDefaultProfilesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public partial class DriverIssues {
        
        private DriverIssue[] driverIssueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverIssue")]
        public DriverIssue[] DriverIssue {
            get {
                return this.driverIssueField;
            }
            set {
                this.driverIssueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public partial class DriverIssue {
        
        private string titleField;
        
        private string descriptionField;
        
        private DriverIssueId idField;
        
        private DriverIssueSeverity severityField;
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DriverIssueId Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DriverIssueSeverity Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public partial class Format3mfType {
        
        private Format3mfTypeNamespace[] namespacesField;
        
        private Format3mfTypeContentType[] contentTypesField;
        
        private Format3mfTypeRelationType[] relationTypesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Namespace", IsNullable=false)]
        public Format3mfTypeNamespace[] Namespaces {
            get {
                return this.namespacesField;
            }
            set {
                this.namespacesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContentType", IsNullable=false)]
        public Format3mfTypeContentType[] ContentTypes {
            get {
                return this.contentTypesField;
            }
            set {
                this.contentTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RelationType", IsNullable=false)]
        public Format3mfTypeRelationType[] RelationTypes {
            get {
                return this.relationTypesField;
            }
            set {
                this.relationTypesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public partial class Format3mfTypeNamespace {
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public partial class Format3mfTypeContentType {
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
