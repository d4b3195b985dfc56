/*
 * Immutable error value with a code, a description and an ErrorType. The constructor is private,
 * so instances come only from the named factories. It is annotated for two JSON libraries:
 * System.Text.Json goes through ErrorConverter and Newtonsoft uses the JsonProperty names. Both
 * therefore write error_code, error_message and error_id.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace AD.Package.Utility.Results;

[System.Text.Json.Serialization.JsonConverter(typeof(ErrorConverter))]
[Newtonsoft.Json.JsonObject]
public sealed class Error
{
    [Newtonsoft.Json.JsonConstructor]
    private Error(string code, string description, ErrorType errorType)
    {
        Code = code;
        Description = description;
        ErrorType = errorType;
    }

    [JsonProperty("error_code")]
    public string Code { get; }

    [JsonProperty("error_message")]
    public string Description { get; }

    /// <summary>
    /// With default serializer settings, Newtonsoft writes this enum as its number, matching
    /// ErrorConverter, which writes and reads an integer.
    /// </summary>
    [JsonProperty("error_id")]
    public ErrorType ErrorType { get; }

    public static Error Failure(string code, string description) => new(code, description, ErrorType.Failure);
    public static Error NotFound(string code, string description) => new(code, description, ErrorType.NotFound);
    public static Error Validation(string code, string description) => new(code, description, ErrorType.Validation);
    public static Error Conflict(string code, string description) => new(code, description, ErrorType.Conflict);

    public static Error AccessNotAuthorized(string code, string description) =>
        new(code, description, ErrorType.AccessNotAuthorized);

    public static Error AccessForbidden(string code, string description) =>
        new(code, description, ErrorType.AccessForbidden);

    public static Error Timeout(string code, string description) => new(code, description, ErrorType.Timeout);

    public static Error TooManyRequests(string code, string description) =>
        new(code, description, ErrorType.TooManyRequests);
}
