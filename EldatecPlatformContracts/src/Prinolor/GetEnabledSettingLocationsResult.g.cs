namespace Eldatec.Platform.Contracts.Prinolor;

public partial record GetEnabledSettingLocationItem
{
    private string organizationId;
    
    private string locationId;
    
    private string settingId;
    
    private string name;
    
    private bool booleanValue;
    
    public string OrganizationId
    {
        get => this.organizationId;
        
        set => this.organizationId = value;
    }
    
    public string LocationId
    {
        get => this.locationId;
        
        set => this.locationId = value;
    }
    
    public string SettingId
    {
        get => this.settingId;
        
        set => this.settingId = value;
    }
    
    public string Name
    {
        get => this.name;
        
        set => this.name = value;
    }
    
    public bool BooleanValue
    {
        get => this.booleanValue;
        
        set => this.booleanValue = value;
    }
}
