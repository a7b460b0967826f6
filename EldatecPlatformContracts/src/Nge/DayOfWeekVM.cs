namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// This is how the request status message is sent to the client. 
/// It is deliberately different from the database representation
/// and the request "incoming" ViewModel representation so that they
/// can be modified at either end of the serialization
/// pipeline independently. 
/// </summary>

public enum DayOfWeekVM
{
    Sunday,
    Monday, 
    Tuesday, 
    Wednesday, 
    Thursday, 
    Friday, 
    Saturday
}
