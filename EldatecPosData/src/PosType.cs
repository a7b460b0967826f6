/*
 * Point-of-sale system types, with Unknown as 0; the last three members are aliases that share
 * earlier members' values.
 */
namespace Eldatec.Pos.Data;

public enum PosType
{
    Unknown,
    Micros3700,
    SimphonyGen1,
    VallaRen,
    Semnox,
    PixelPoint,
    NCRInStore,
    SimphonyGen2,
    Mulesoft,
    SyreBex = VallaRen,
    EvraVik = Semnox,
    InStore = NCRInStore
}
