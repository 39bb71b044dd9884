namespace Nordeno.BuildProcessor.ClientTools {
    using System.Xml.Serialization;

    // Schema of the built-in database of old build processors (BPDatabase.xml, embedded).

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OldBPDriversDataContainer", IsNullable=false)]
    public partial class OldBPDriversDataContainer {
        
        private OldBPDriverData[] oldBPDriverDataArrayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OldBPDriverData")]
        public OldBPDriverData[] OldBPDriverDataArray {
            get {
                return this.oldBPDriverDataArrayField;
            }
            set {
                this.oldBPDriverDataArrayField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OldBPDriverData {
        
        private CustomCapability[] customCapabilitiesField;
        
        private ProcessingData processingDataField;
        
        private Format3mfData format3mfDataField;
        
        private GuiData guiDataField;
        
        private Licenses licensesField;
        
        private string driverIdField;
        
        private string driverVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Capability", IsNullable=false)]
        public CustomCapability[] CustomCapabilities {
            get {
                return this.customCapabilitiesField;
            }
            set {
                this.customCapabilitiesField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingData ProcessingData {
            get {
                return this.processingDataField;
            }
            set {
                this.processingDataField = value;
            }
        }
        
        /// <remarks/>
        public Format3mfData Format3mfData {
            get {
                return this.format3mfDataField;
            }
            set {
                this.format3mfDataField = value;
            }
        }
        
        /// <remarks/>
        public GuiData GuiData {
            get {
                return this.guiDataField;
            }
            set {
                this.guiDataField = value;
            }
        }
        
        /// <remarks/>
        public Licenses Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DriverId {
            get {
                return this.driverIdField;
            }
            set {
                this.driverIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DriverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomCapability {
        
        private string idField;
        
        private string valueField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessingData {
        
        private Format3mfData format3mfDataField;
        
        private bool noMeshSupportField;
        
        private bool noStandaloneSupportField;
        
        private bool subcomponentProfileAssignmentField;
        
        private bool supportsBeamLatticeCapModesButtAndSphereField;
        
        private bool noSupportsAsSubcomponentsField;
        
        private bool supportsToolpathGenerationField;
        
        public ProcessingData() {
            this.noMeshSupportField = false;
            this.noStandaloneSupportField = false;
            this.subcomponentProfileAssignmentField = false;
            this.supportsBeamLatticeCapModesButtAndSphereField = false;
            this.noSupportsAsSubcomponentsField = false;
            this.supportsToolpathGenerationField = false;
        }
        
        /// <remarks/>
        public Format3mfData Format3mfData {
            get {
                return this.format3mfDataField;
            }
            set {
                this.format3mfDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoMeshSupport {
            get {
                return this.noMeshSupportField;
            }
            set {
                this.noMeshSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoStandaloneSupport {
            get {
                return this.noStandaloneSupportField;
            }
            set {
                this.noStandaloneSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SubcomponentProfileAssignment {
            get {
                return this.subcomponentProfileAssignmentField;
            }
            set {
                this.subcomponentProfileAssignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SupportsBeamLatticeCapModesButtAndSphere {
            get {
                return this.supportsBeamLatticeCapModesButtAndSphereField;
            }
            set {
                this.supportsBeamLatticeCapModesButtAndSphereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SupportsToolpathGeneration {
            get {
                return this.supportsToolpathGenerationField;
            }
            set {
                this.supportsToolpathGenerationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Format3mfData {
        
        private string[] namespacesField;
        
        private string[] contentTypesField;
        
        private string[] relationTypesField;
        
        private bool supportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Namespace", IsNullable=false)]
        public string[] Namespaces {
            get {
                return this.namespacesField;
            }
            set {
                this.namespacesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContentType", IsNullable=false)]
        public string[] ContentTypes {
            get {
                return this.contentTypesField;
            }
            set {
                this.contentTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RelationType", IsNullable=false)]
        public string[] RelationTypes {
            get {
                return this.relationTypesField;
            }
            set {
                this.relationTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Supported {
            get {
                return this.supportedField;
            }
            set {
                this.supportedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GuiData {
        
        private bool nonGenericProfilesField;
        
        private bool noDefaultProfilesField;
        
        public GuiData() {
            this.nonGenericProfilesField = false;
            this.noDefaultProfilesField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    public partial class Licenses {
        
        private MachineLicense[] machineLicenseField;
        
        private int mainLicenseIdField;
        
        private bool mainLicenseIdSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MachineLicense")]
        public MachineLicense[] MachineLicense {
            get {
                return this.machineLicenseField;
            }
            set {
                this.machineLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MainLicenseId {
            get {
                return this.mainLicenseIdField;
            }
            set {
                this.mainLicenseIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MainLicenseIdSpecified {
            get {
                return this.mainLicenseIdSpecifiedField;
            }
            set {
                this.mainLicenseIdSpecifiedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MachineLicense {
        
        private string machineIdField;
        
        private int licenseIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MachineId {
            get {
                return this.machineIdField;
            }
            set {
                this.machineIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LicenseId {
            get {
                return this.licenseIdField;
            }
            set {
                this.licenseIdField = value;
            }
        }
    }
}
