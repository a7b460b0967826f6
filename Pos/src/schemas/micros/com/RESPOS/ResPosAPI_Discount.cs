namespace schemas.micros.com.RESPOS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_Discount", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_Discount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DiscObjectNumField;
        
        private string DiscAmountOrPercentField;
        
        private string DiscReferenceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int DiscObjectNum {
            get {
                return this.DiscObjectNumField;
            }
            set {
                this.DiscObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string DiscAmountOrPercent {
            get {
                return this.DiscAmountOrPercentField;
            }
            set {
                this.DiscAmountOrPercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DiscReference {
            get {
                return this.DiscReferenceField;
            }
            set {
                this.DiscReferenceField = value;
            }
        }
    }
}
