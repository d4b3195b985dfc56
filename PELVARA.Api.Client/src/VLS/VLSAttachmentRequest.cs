using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Body for attachment calls. RequestId is a string while AttachmentId is an int.
    /// </summary>
    public class VLSAttachmentRequest
    {
        /// <summary>
        /// The JSON field name specified here is request_id and not RequestId as a JSON
        /// name generation policy is applied in LaunchChecker to make all properties snake_case,
        /// hence RequestId instead of Request_Id in C#. This is to meet the parameters from the
        /// header for the backend api which uses the same model for add/update/delete.
        /// 
        /// For C#: Request_Id if RequestId.
        /// </summary>
        [JsonProperty("request_id")]
        public string RequestId { get; set; }
        
        [JsonProperty("attachment_id")]
        public int AttachmentId { get; set; }

        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSAttachmentRequest()
        {
            // AttachmentId keeps its int default of 0 here.
            RequestId = string.Empty;
        }

        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSAttachmentRequest(string requestId, int attachmentId)
        {
            RequestId = requestId;
            AttachmentId = attachmentId;
        }

        /// <summary>
        /// C# copy constructor.
        /// </summary>
        public VLSAttachmentRequest(VLSAttachmentRequest copy)
        {
            // Throws NullReferenceException when copy is null. This also applies to the other copy
            // constructors in these models.
            RequestId = copy.RequestId;
            AttachmentId = copy.AttachmentId;
        }
    }
}
