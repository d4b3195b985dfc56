using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// One export format. Id is the value sent in ExportRequest.ExportFormatId or ExportFormatIds.
    /// The capability flags default to false when absent.
    /// </summary>
    [JsonObject]
    public class ExportFormatResponse
    {
        /// <summary>
        /// The unique identifier of the export format provided by UL.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; }

        /// <summary>
        /// Name associated with the export type / CAD provider
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; }

        /// <summary>
        /// This name is used to group parts in the UI of integrations.
        /// </summary>
        [JsonProperty("group_name")]
        public string GroupName { get; }

        /// <summary>
        /// The family of CAD the format is associated with.
        /// </summary>
        [JsonProperty("cad_family")]
        public string CADFamily { get; set; }

        /// <summary>
        /// The exact CAD product the format is associated with.
        /// </summary>
        [JsonProperty("cad_product")]
        public string CADProduct { get; set; }

        /// <summary>
        /// Is the format able to generate schematic symbols?
        /// </summary>
        [JsonProperty("generates_symbol")]
        public bool GeneratesSymbol { get; set; }

        /// <summary>
        /// Is the format able to generate PCB footprints?
        /// </summary>
        [JsonProperty("generates_footprint")]
        public bool GeneratesFootprint { get; set; }

        /// <summary>
        /// Is the format able to generate a 3D model?
        /// </summary>
        [JsonProperty("generates_step")]
        public bool GeneratesStep { get; set; }

        /// <summary>
        /// A constructor that requires the unqiue identifier and export type information for creating export type list items.
        /// </summary>
        /// <param name="id">The unique identifier assigned to the export type / format by UL.</param>
        /// <param name="name">The export type / format name.</param>
        /// <param name="groupName">Used to group CAD providers into one common name for easier order and visibility of formats.</param>
        [JsonConstructor]
        public ExportFormatResponse(int id, string name, string groupName)
        {
            // groupName binds to "group_name" through the GroupName property. Several formats can
            // share one group name.
            Id = id;
            Name = name;
            GroupName = groupName;
        }
    }
}
