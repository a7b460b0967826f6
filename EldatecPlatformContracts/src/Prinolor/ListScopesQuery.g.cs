namespace Eldatec.Platform.Contracts.Prinolor;

using System.Collections.Generic;

public partial record ListScopesQuery
{
    private string userId;
    
    private string parentScopeId;
    
    private string scopeType;
    
    private List<string> scopeTypes = new();
    
    private string searchText;
    
    private int page;
    
    private int? pageSize;
    
    private string sortedBy;
    
    private bool sortedByAsc;
    
    public string UserId
    {
        get => this.userId;
        
        set => this.userId = value;
    }
    
    public string ParentScopeId
    {
        get => this.parentScopeId;
        
        set => this.parentScopeId = value;
    }
    
    public string ScopeType
    {
        get => this.scopeType;
        
        set => this.scopeType = value;
    }
    
    public List<string> ScopeTypes
    {
        get => this.scopeTypes;
        
        set => this.scopeTypes = value;
    }
    
    public string SearchText
    {
        get => this.searchText;
        
        set => this.searchText = value;
    }
    
    public int Page
    {
        get => this.page;
        
        set => this.page = value;
    }
    
    public int? PageSize
    {
        get => this.pageSize;
        
        set => this.pageSize = value;
    }
    
    public string SortedBy
    {
        get => this.sortedBy;
        
        set => this.sortedBy = value;
    }
    
    public bool SortedByAsc
    {
        get => this.sortedByAsc;
        
        set => this.sortedByAsc = value;
    }
}
