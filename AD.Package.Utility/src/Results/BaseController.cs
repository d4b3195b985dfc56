/*
 * Controller base that turns an Error into an HTTP response whose body is the Error itself.
 */
using AD.Package.Utility.Results;
using Microsoft.AspNetCore.Mvc;

namespace AD.Package.Utility.Results;

[ApiController]
public class BaseController : ControllerBase
{
    protected IActionResult HandleError(Error error)
    {
        // NotFound maps to 404, Validation to 400, Conflict to 409, AccessNotAuthorized to 401,
        // AccessForbidden to 403, Timeout to 408 and TooManyRequests to 429. Failure and any
        // unlisted value give 400.
        return error.ErrorType switch
        {
            ErrorType.NotFound => NotFound(error),
            ErrorType.Validation => BadRequest(error),
            ErrorType.Conflict => Conflict(error),
            ErrorType.AccessNotAuthorized => Unauthorized(error),
            ErrorType.AccessForbidden => StatusCode(403, error),
            ErrorType.Timeout => StatusCode(408, error),
            ErrorType.Failure => BadRequest(error),
            ErrorType.TooManyRequests => StatusCode(429, error),
            _ => BadRequest(error)
        };
    }
}
