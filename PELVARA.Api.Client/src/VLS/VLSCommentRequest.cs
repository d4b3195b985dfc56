using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Body for adding a comment to a request.
    /// </summary>
    [JsonObject]
    public class VLSCommentRequest
    {
        /// <summary>
        /// The JSON field name specified here is request_id and not RequestId as a JSON
        /// name generation policy is applied in LaunchChecker to make all properties snake_case,
        /// hence RequestId instead of Request_Id in C#. This is to facilitate the common
        /// pattern of parameters in backend api header.
        /// 
        /// For C#: Request_Id if RequestId.
        /// </summary>
        [JsonProperty("request_id")]
        public string RequestId { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSCommentRequest()
        {
            // Both strings start empty rather than null, so they serialise as "" when left unset.
            RequestId = string.Empty;
            Comment = string.Empty;
        }
        
        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSCommentRequest(string requestId, string comment)
        {
            RequestId = requestId;
            Comment = comment;
        }

        /// <summary>
        /// C# copy constructor.
        /// </summary>
        public VLSCommentRequest(VLSCommentRequest copy)
        {
            RequestId = copy.RequestId;
            Comment = copy.Comment;
        }
    }
}
