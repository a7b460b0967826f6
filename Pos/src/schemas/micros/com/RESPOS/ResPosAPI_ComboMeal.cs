namespace schemas.micros.com.RESPOS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_ComboMeal", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_ComboMeal : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ResPosAPI_MenuItem ComboMealMenuItemField;
        
        private int ComboMealObjectNumField;
        
        private ResPosAPI_MenuItem ComboMealMainItemField;
        
        private ResPosAPI_MenuItem[] SideItemsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public ResPosAPI_MenuItem ComboMealMenuItem {
            get {
                return this.ComboMealMenuItemField;
            }
            set {
                this.ComboMealMenuItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ComboMealObjectNum {
            get {
                return this.ComboMealObjectNumField;
            }
            set {
                this.ComboMealObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true, Order=2)]
        public ResPosAPI_MenuItem ComboMealMainItem {
            get {
                return this.ComboMealMainItemField;
            }
            set {
                this.ComboMealMainItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_MenuItem[] SideItems {
            get {
                return this.SideItemsField;
            }
            set {
                this.SideItemsField = value;
            }
        }
    }
}
