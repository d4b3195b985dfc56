/*
 * Holds one comment on a VLS request along with its author and creation time. The author arrives
 * as comment_by and is kept in the property named Email. Values enter only through the JSON
 * constructor.
 */
using System;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSCommentResponse
    {
        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("comment_by")]
        public string Email { get; set; }

        [JsonProperty("create_date")]
        public DateTime CreateDate { get; set; }
        
        [JsonConstructor]
        public VLSCommentResponse(string comment, string email, DateTime createDate)
        {
            Comment = comment;
            Email = email;
            CreateDate = createDate;
        }
    }
}
