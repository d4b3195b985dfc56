/*
 * Holds the symbol and footprint preview images for a part, with PreviewData grouping any number
 * of each. Every entry carries its image as a string in data, together with format and type
 * labels. Get-only fields are filled through the JSON constructors, while PreviewUrl stays
 * settable after creation.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models
{
    [JsonObject]
    public class SymbolPreviewData
    {
        [JsonProperty("part_number")]
        public int PartNumber { get; }

        [JsonProperty("type")]
        public string Type { get; }

        [JsonProperty("name")]
        public string Name { get; }

        [JsonProperty("format")]
        public string Format { get; }
        
        [JsonProperty("data")]
        public string RawImageData { get; }

        /// <summary>
        /// PreviewUrl is not a constructor parameter, so the deserializer sets it through the
        /// public setter after construction; it is the only member of the class that can change
        /// once the object exists.
        /// </summary>
        [JsonProperty("preview_url")]
        public string PreviewUrl { get; set; }
        
        [JsonConstructor]
        public SymbolPreviewData(int partNumber, string type, string name, string format, string rawImageData)
        {
            PartNumber = partNumber;
            Type = type;
            Name = name;
            Format = format;
            RawImageData = rawImageData;
        }
    }
    
    [JsonObject]
    public class FootprintPreviewData
    {
        [JsonProperty("name")]
        public string Name { get; }

        [JsonProperty("type")]
        public string Type { get; }

        [JsonProperty("format")]
        public string Format { get; }
        
        [JsonProperty("data")]
        public string RawImageData { get; }

        [JsonProperty("preview_url")]
        public string PreviewUrl { get; set; }
        
        [JsonConstructor]
        public FootprintPreviewData(string name, string type, string format, string rawImageData)
        {
            Name = name;
            Type = type;
            Format = format;
            RawImageData = rawImageData;
        }
    }

    [JsonObject]
    public class PreviewData
    {
        /// <summary>
        /// Both lists are plain settable properties with no initial value, so they stay null when
        /// the JSON leaves the field out, not empty.
        /// </summary>
        [JsonProperty("symbol_previews")]
        public IEnumerable<SymbolPreviewData> SymbolPreviews { get; set; }
        
        [JsonProperty("footprint_previews")]
        public IEnumerable<FootprintPreviewData> FootprintPreviews { get; set; }
    }
}
