namespace schemas.micros.com.RESPOS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SvcCharge", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_SvcCharge : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int SvcChgObjectNumField;
        
        private string SvcChgAmountOrPercentField;
        
        private string SvcChgReferenceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int SvcChgObjectNum {
            get {
                return this.SvcChgObjectNumField;
            }
            set {
                this.SvcChgObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SvcChgAmountOrPercent {
            get {
                return this.SvcChgAmountOrPercentField;
            }
            set {
                this.SvcChgAmountOrPercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SvcChgReference {
            get {
                return this.SvcChgReferenceField;
            }
            set {
                this.SvcChgReferenceField = value;
            }
        }
    }
}
