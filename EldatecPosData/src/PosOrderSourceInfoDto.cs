/*
 * Records the client IP address an order came from.
 */
namespace Eldatec.Pos.Data;
public class PosOrderSourceInfoDto
{
    public string ClientIpAddress { get; set; }
}
