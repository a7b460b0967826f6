/*
 * Record pairing a token string, null until assigned, with its expiration time.
 */
using System;

namespace Eldatec.Pos.Data.OAuth;

public record PosTokenDataDto
{
    public string TokenValue { get; set; } = null!;
    public DateTime ExpirationTime { get; set; }
}
