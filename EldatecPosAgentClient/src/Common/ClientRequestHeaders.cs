/*
 * Header name-to-value pairs that the POST helpers add to a single request.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Agent.Client.Common;

public class ClientRequestHeaders :Dictionary<string, string>
{

}
