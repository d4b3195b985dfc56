/*
 * Describes one file attached to a VLS request, filled through its JSON constructor. Some JSON
 * names map to differently named properties: attachment_id to Id, upload_by to UploadedBy and
 * filename to Name. CanDelete carries the flag read from can_delete.
 */
using System;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSAttachmentResponse
    {
        [JsonProperty("attachment_id")]
        public int Id { get; set; }

        [JsonProperty("upload_by")]
        public string UploadedBy { get; set; }
        
        [JsonProperty("upload_date")]
        public DateTime UploadDate { get; set; }

        [JsonProperty("filename")]
        public string Name { get; set; }

        [JsonProperty("can_delete")]
        public bool CanDelete { get; set; }
        
        [JsonConstructor]
        public VLSAttachmentResponse(int id, string uploadedBy, DateTime uploadDate, string name, bool canDelete)
        {
            Id = id;
            UploadedBy = uploadedBy;
            UploadDate = uploadDate;
            Name = name;
            CanDelete = canDelete;
        }
    }
}
