/*
 * System.Text.Json converter for Error that uses fixed property names and ignores any naming
 * policy in the options. Write emits error_code, error_message and error_id, with the last as the
 * ErrorType number. Read buffers the whole object, pulls out the three values and rebuilds the
 * Error through the factory that matches its type, so a written Error reads back with the same
 * values.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace AD.Package.Utility.Results;

public sealed class ErrorConverter : JsonConverter<Error>
{
    private const string ErrorCodeProperty = "error_code";
    private const string ErrorMessageProperty = "error_message";
    private const string ErrorIdProperty = "error_id";

    public override Error Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        var packageObject = JsonNode.Parse(ref reader) ?? throw new JsonException();
        var obj = packageObject.AsObject();
        // If a property is missing or JSON null, the indexer returns null and this line throws.
        // error_code and error_message must be JSON strings and error_id a JSON number.
        var errorCode = obj[ErrorCodeProperty].GetValue<string>()!;
        var errorMessage = obj[ErrorMessageProperty].GetValue<string>()!;
        var errorId = (ErrorType)obj[ErrorIdProperty].GetValue<int>();

        // Any number not listed below becomes a Failure that keeps the same code and message.
        return errorId switch
        {
            ErrorType.Failure => Error.Failure(errorCode, errorMessage),
            ErrorType.NotFound => Error.NotFound(errorCode, errorMessage),
            ErrorType.Validation => Error.Validation(errorCode, errorMessage),
            ErrorType.Conflict => Error.Conflict(errorCode, errorMessage),
            ErrorType.AccessNotAuthorized => Error.AccessNotAuthorized(errorCode, errorMessage),
            ErrorType.AccessForbidden => Error.AccessForbidden(errorCode, errorMessage),
            ErrorType.Timeout => Error.Timeout(errorCode, errorMessage),
            ErrorType.TooManyRequests => Error.TooManyRequests(errorCode, errorMessage),
            _ => Error.Failure(errorCode, errorMessage)
        };
    }

    public override void Write(
        Utf8JsonWriter writer,
        Error value,
        JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteString(ErrorCodeProperty, value.Code);
        writer.WriteString(ErrorMessageProperty, value.Description);
        writer.WriteNumber(ErrorIdProperty, (int)value.ErrorType);
        writer.WriteEndObject();
    }
}
