using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// One entry of a batch lookup, pairing the requested part with its lookup result. The
    /// properties are get-only, so the constructor is the only way values get in.
    /// </summary>
    [JsonObject]
    public class FindPartsResponse
    {
        /// <summary>
        /// The name of the part's manufacturer.
        /// </summary>
        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The manufacturer's part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// The find part response object containing data about if UL has information for the part. Message will be filled if an error occurs.
        /// </summary>
        [JsonProperty("part_response")]
        public FindPartResponse FindPartResponse { get; }

        /// <summary>
        /// A constructor that requires the part parameters for populating part data and finding whether the part is licensed.
        /// </summary>
        /// <param name="manufacturerName">The name of the part's manufacturer.</param>
        /// <param name="manufacturerPartNumber">The manufacturer's part number.</param>
        [JsonConstructor]
        public FindPartsResponse(string manufacturerName, string manufacturerPartNumber, FindPartResponse findPartResponse)
        {
            // Newtonsoft.Json matches constructor parameters to JSON properties by name, ignoring
            // case. "manufacturerName" therefore binds to the "manufacturer" property through
            // ManufacturerName.
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            FindPartResponse = findPartResponse;
        }
    }
}
