namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_MenuItem", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_MenuItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ResPosAPI_MenuItemDefinition MenuItemField;
        
        private ResPosAPI_MenuItemDefinition[] CondimentsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public ResPosAPI_MenuItemDefinition MenuItem {
            get {
                return this.MenuItemField;
            }
            set {
                this.MenuItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_MenuItemDefinition[] Condiments {
            get {
                return this.CondimentsField;
            }
            set {
                this.CondimentsField = value;
            }
        }
    }
}
