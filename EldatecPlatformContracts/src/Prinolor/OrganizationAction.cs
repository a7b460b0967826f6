/*
 * Change kinds for an organization: Updated is 0, Created 1, Deleted 2.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public enum OrganizationAction
{
    Updated, 
    Created, 
    Deleted
}
