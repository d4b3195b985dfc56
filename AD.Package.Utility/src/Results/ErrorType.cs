namespace AD.Package.Utility.Results;

/// <summary>
/// Category of an Error. Sent as its number (ErrorConverter), so the numbers are fixed.
/// </summary>
public enum ErrorType
{
    Failure = 0,
    NotFound = 1,
    Validation = 2,
    Conflict = 3,
    AccessNotAuthorized = 4,
    AccessForbidden = 5,
    Timeout = 6,
    TooManyRequests = 7
}
