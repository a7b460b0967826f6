/*
 * Event action kinds, mostly in present and past tense pairs such as Create and Created,
 * serialized as names.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gem;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Type
{
    Undefined = 0,
    Bounce = 1,
    Bounced = 2,
    Cancel = 3,
    Canceled = 4,
    Change = 5,
    Changed = 6,
    Checkout = 7,
    Click = 8,
    Clicked = 9,
    Confirm = 10,
    /// <summary>
    /// Numbers do not follow the pairs: Confirm is 10 but Confirmed is 13, and Request has no past
    /// form.
    /// </summary>
    Continue = 11,
    Continued = 12,
    Confirmed = 13,
    Completed = 14,
    Close = 15,
    Closed = 16,
    Create = 17,
    Created = 18,
    Exception = 19,
    Defer = 20,
    Deferred = 21,
    Delete = 22,
    Deleted = 23,
    Deny = 24,
    Denied = 25,
    Delivered = 26,
    Drop = 27,
    Dropped = 28,
    Open = 29,
    Opened = 30,
    Request = 31,
    Reject = 32,
    Rejected = 33,
    Select = 34,
    Selected = 35,
    Start = 36,
    Started = 37,
    Subscribe = 38,
    Subscribed = 39,
    Unsubscribe = 40,
    Unsubscribed = 41,
    View = 42,
    Viewed = 43,
}
