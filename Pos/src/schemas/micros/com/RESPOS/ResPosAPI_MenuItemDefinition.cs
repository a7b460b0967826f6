namespace schemas.micros.com.RESPOS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_MenuItemDefinition", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_MenuItemDefinition : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int MiObjectNumField;
        
        private int MiMenuLevelField;
        
        private string MiOverridePriceField;
        
        private string MiWeightField;
        
        private string MiReferenceField;
        
        private ResPosAPI_Discount ItemDiscountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MiObjectNum {
            get {
                return this.MiObjectNumField;
            }
            set {
                this.MiObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int MiMenuLevel {
            get {
                return this.MiMenuLevelField;
            }
            set {
                this.MiMenuLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string MiOverridePrice {
            get {
                return this.MiOverridePriceField;
            }
            set {
                this.MiOverridePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string MiWeight {
            get {
                return this.MiWeightField;
            }
            set {
                this.MiWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string MiReference {
            get {
                return this.MiReferenceField;
            }
            set {
                this.MiReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=5)]
        public ResPosAPI_Discount ItemDiscount {
            get {
                return this.ItemDiscountField;
            }
            set {
                this.ItemDiscountField = value;
            }
        }
    }
}
