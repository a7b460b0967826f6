/*
 * POS snapshot kinds numbered explicitly from 0 to 10, with no JSON converter attribute applied.
 */
using Newtonsoft.Json;

namespace Eldatec.Platform.Contracts.Nge;

public enum UpdatePosRequestPosSnapshotType
{
    LocationInformation = 0,
    ConcessionList = 1,
    ConcessionMenu = 2,
    Menu = 3,
    Tenders = 4,
    OrderTypes = 5,
    Item86 = 6,
    Discounts = 7,
    Channels = 8,
    Upsells = 9,
    MenuMetadata = 10,
}
