using System.IO;
using Newtonsoft.Json;

namespace AD.Package.Utility.Helpers;

public static class JsonStreamHelpers
{
    /// <summary>
    /// Reads one JSON value of type T from the stream with Newtonsoft, so [JsonProperty] names and
    /// [JsonConstructor] constructors apply; a null or unreadable stream gives default(T).
    /// </summary>
    public static T DeserializeJsonFromStream<T>(Stream stream)
    {
        if (stream == null || !stream.CanRead)
        {
            return default;
        }

        using (var streamReader = new StreamReader(stream))
        using (var jsonTextReader = new JsonTextReader(streamReader))
        {
            return new JsonSerializer().Deserialize<T>(jsonTextReader);
        }
    }
}
