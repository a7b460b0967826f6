namespace Eldatec.Platform.Contracts.Prinolor;

public partial record IsAuthorizedResult
{
    private readonly bool isAuthorized;
    
    public bool IsAuthorized
    {
        get => this.isAuthorized;
        
        init => this.isAuthorized = value;
    }
}
