/*
 * Error categories passed with a message when building a failed Result.
 */
namespace Eldatec.Platform.Contracts.Common;

public enum ErrorType
{
    GeneralError = 0,
    ResourceNotFound = 1,
    InvalidRequest = 2,
    UnauthenticatedUser = 3,
    UnauthorizedUser = 4,
}
