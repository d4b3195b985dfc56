/*
 * Describes a VLS subscription by code and type, with its request usage and an active flag, all
 * filled through the JSON constructor.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSSubscriptionResponse
    {
        [JsonProperty("subscription_code")]
        public string SubscriptionCode { get; set; }
        
        [JsonProperty("subscription_type")]
        public string SubscriptionType { get; set; }

        /// <summary>
        /// MaxRequests is nullable while UsedRequests is not, so a null or absent max_requests
        /// reads as null, whereas a missing used_requests becomes 0.
        /// </summary>
        [JsonProperty("max_requests")]
        public int? MaxRequests { get; set; }
        
        [JsonProperty("used_requests")]
        public int UsedRequests { get; set; }
        
        [JsonProperty("active")]
        public bool IsActive { get; set; }
        
        [JsonConstructor]
        public VLSSubscriptionResponse(
            string subscriptionCode,
            string subscriptionType,
            int? maxRequests,
            int usedRequests,
            bool isActive)
        {
            SubscriptionCode = subscriptionCode;
            SubscriptionType = subscriptionType;
            MaxRequests = maxRequests;
            UsedRequests = usedRequests;
            IsActive = isActive;
        }
    }
}
