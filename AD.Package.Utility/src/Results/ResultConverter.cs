/*
 * Serializes a Result as {} on success and as an object holding only an "error" property on
 * failure. IsSuccess is not written; on read it is inferred from whether error is present and not
 * null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace AD.Package.Utility.Results;

public sealed class ResultConverter : JsonConverter<Result>
{
    public override Result Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A JSON null document throws JsonException here, and a non-object such as an array throws
        // when AsObject runs.
        var packageObject = JsonNode.Parse(ref reader) ?? throw new JsonException();
        var errorNode = packageObject.AsObject()["error"];

        var error = errorNode?.Deserialize<Error>();

        if (error is null)
        {
            return Result.Success();
        }

        return Result.Failure(error);
    }

    public override void Write(
        Utf8JsonWriter writer,
        Result value,
        JsonSerializerOptions options)
    {
        writer.WriteStartObject();

        if (value.Error is not null)
        {
            writer.WritePropertyName("error");
            JsonSerializer.Serialize(writer, value.Error, options);
        }

        writer.WriteEndObject();
    }
}
