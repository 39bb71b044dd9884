#pragma warning disable 1591

namespace Nordeno.BuildProcessor.Schemas2016 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public enum DriverIssueId {
        
        /// <remarks/>
        Licensing,
        
        /// <remarks/>
        Configuration,
        
        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nordeno.com/BuildProcessor/2016")]
    public enum DriverIssueSeverity {
        
        /// <remarks/>
        Information,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Critical,
    }
}
