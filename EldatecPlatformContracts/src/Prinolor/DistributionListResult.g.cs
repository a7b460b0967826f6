namespace Eldatec.Platform.Contracts.Prinolor;

public partial record DistributionListResult
{
    private readonly System.Collections.Generic.IEnumerable<DistributionItem> items;
    
    public System.Collections.Generic.IEnumerable<DistributionItem> Items
    {
        get => this.items;
        
        init => this.items = value;
    }
}
