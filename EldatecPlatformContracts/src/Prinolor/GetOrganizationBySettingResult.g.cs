namespace Eldatec.Platform.Contracts.Prinolor;

using System.ComponentModel.DataAnnotations;

public partial record GetOrganizationBySettingResult
{
    private string organizationId;
    
    [Required(ErrorMessage = "You must enter a valid value for OrganizationId")]
    public string OrganizationId
    {
        get => this.organizationId;
        
        set => this.organizationId = value;
    }
}
