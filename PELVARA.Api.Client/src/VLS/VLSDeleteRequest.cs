using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Delete body. It carries only the request id.
    /// </summary>
    [JsonObject]
    public class VLSDeleteRequest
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

        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSDeleteRequest()
        {
            // An empty id still serialises as "request_id": "".
            RequestId = string.Empty;
        } 

        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSDeleteRequest(string requestId)
        {
            RequestId = requestId;
        }

        /// <summary>
        /// C# copy constructor.
        /// </summary>
        public VLSDeleteRequest(VLSDeleteRequest copy)
        {
            RequestId = copy.RequestId;
        }
    }
}
