/*
 * Success-or-failure outcome that carries no data. A success has a null Error, a failure carries
 * one, and an Error converts implicitly into a failed Result. ResultConverter decides the JSON
 * shape.
 */
using System.Text.Json.Serialization;

namespace AD.Package.Utility.Results;

[JsonConverter(typeof(ResultConverter))]
public class Result
{
    protected Result()
    {
        IsSuccess = true;
        Error = null;
    }

    protected Result(Error error)
    {
        IsSuccess = false;
        Error = error;
    }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public Error? Error { get; }

    public bool IsSuccess { get; }

    public static implicit operator Result(Error error) => new(error);

    public static Result Success() => new();
    public static Result Failure(Error error) => new(error);
}
