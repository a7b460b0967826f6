namespace schemas.micros.com.RESPOS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TotalsResponse", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_TotalsResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string TotalsSubTotalField;
        
        private string TotalsTaxTotalsField;
        
        private string TotalsOtherTotalsField;
        
        private string TotalsAutoSvcChgTotalsField;
        
        private string TotalsTotalDueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TotalsSubTotal {
            get {
                return this.TotalsSubTotalField;
            }
            set {
                this.TotalsSubTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TotalsTaxTotals {
            get {
                return this.TotalsTaxTotalsField;
            }
            set {
                this.TotalsTaxTotalsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string TotalsOtherTotals {
            get {
                return this.TotalsOtherTotalsField;
            }
            set {
                this.TotalsOtherTotalsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string TotalsAutoSvcChgTotals {
            get {
                return this.TotalsAutoSvcChgTotalsField;
            }
            set {
                this.TotalsAutoSvcChgTotalsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string TotalsTotalDue {
            get {
                return this.TotalsTotalDueField;
            }
            set {
                this.TotalsTotalDueField = value;
            }
        }
    }
}
