using System.Collections.Generic;
using Eldatec.Platform.Core.Common;
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Core.Logging
{
    /// <summary>
    /// A logger interface that supports custom dimensions and JWT claims.
    /// </summary>
    public interface ICustomDimensionsLogger : ILogger
    {
        /// <summary>
        /// Gets the JWT claims as a dictionary.
        /// </summary>
        /// <returns>A dictionary of JWT claims.</returns>
        IDictionary<string, string> GetJwtClaims();
    }
}
