namespace Micross3700ConnectedService {


[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_MenuItem", Namespace="http://schemas.micros.com/RESPOS")]
public partial class ResPosAPI_MenuItem {
    
    private ResPosAPI_MenuItemDefinition MenuItemField;
    
    private ResPosAPI_MenuItemDefinition[] CondimentsField;
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_MenuItemDefinition", Namespace="http://schemas.micros.com/RESPOS")]
public partial class ResPosAPI_MenuItemDefinition {
    
    private int MiObjectNumField;
    
    private int MiMenuLevelField;
    
    private string MiOverridePriceField;
    
    private string MiWeightField;
    
    private string MiReferenceField;
    
    private ResPosAPI_Discount ItemDiscountField;
    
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
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
    public ResPosAPI_Discount ItemDiscount {
        get {
            return this.ItemDiscountField;
        }
        set {
            this.ItemDiscountField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_Discount", Namespace="http://schemas.micros.com/RESPOS")]
public partial class ResPosAPI_Discount {
    
    private int DiscObjectNumField;
    
    private string DiscAmountOrPercentField;
    
    private string DiscReferenceField;
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_ComboMeal", Namespace="http://schemas.micros.com/RESPOS")]
public partial class ResPosAPI_ComboMeal {
    
    private ResPosAPI_MenuItem ComboMealMenuItemField;
    
    private int ComboMealObjectNumField;
    
    private ResPosAPI_MenuItem ComboMealMainItemField;
    
    private ResPosAPI_MenuItem[] SideItemsField;
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SvcCharge", Namespace="http://schemas.micros.com/RESPOS")]
public partial class ResPosAPI_SvcCharge {
    
    private int SvcChgObjectNumField;
    
    private string SvcChgAmountOrPercentField;
    
    private string SvcChgReferenceField;
    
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
