namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// This is how the Client message is sent to the server. 
/// It is deliberately different from the database representation
/// and the request status ViewModel representation so that they
/// can be modified at either end of the (legacy) serialization
/// pipeline independently. 
/// </summary>

public enum ConcessionaireDisplayTypeWire
{
    None,
    Square,
    Rectangle
}
