/*
 * Extends the search-result shape with fields that only a single request's details carry: the
 * value forms of priority, complexity and status, plus notes, comments and attachments.
 * Deserialization goes through one constructor that takes every field of both classes, hands the
 * shared ones to the base constructor, and then sets its own six.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Response schema specifically for details request since some of the data is not
    /// shown in the search results. It has more fields in comparison to <see cref="VLSRequestResponse"/>. 
    /// </summary>
    [JsonObject]
    public class VLSDetailsResponse : VLSRequestResponse
    {
        /// <summary>
        /// PriorityValue sits beside the inherited Priority and is read from priority_value rather
        /// than priority, so a details response carries both forms; the same holds for complexity
        /// and status.
        /// </summary>
        [JsonProperty("priority_value")]
        public string PriorityValue { get; set; }
        
        [JsonProperty("complexity_value")]
        public string ComplexityValue { get; set; }

        [JsonProperty("status_value")]
        public string StatusValue { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        [JsonProperty("comments")]
        public IEnumerable<VLSCommentResponse> Comments { get; set; }

        [JsonProperty("attachments")]
        public IEnumerable<VLSAttachmentResponse> Attachments { get; set; }
        
        /// <summary>
        /// Newtonsoft.Json pairs each parameter with the property of the same name, ignoring case,
        /// and reads it from that property's JSON name, so threedRequested is filled from
        /// request_3d. The seventeen shared values are passed unchanged to the base constructor,
        /// which stores them.
        /// </summary>
        [JsonConstructor]
        public VLSDetailsResponse(
            string requestId,
            string requestor,
            DateTime dateRequested,
            DateTime? dateCompleted,
            string manufacturerName,
            string manufacturerPartNumber,
            bool itarRestricted,
            bool symbolRequested,
            bool footprintRequested,
            bool threedRequested,
            string priority,
            string priorityValue,
            string complexity,
            string complexityValue,
            string status,
            string statusValue,
            string assignedTo,
            IEnumerable<VLSAuxPartNumberResponse> auxPartNumbers,
            bool canEdit,
            bool canDelete,
            string notes,
            IEnumerable<VLSCommentResponse> comments,
            IEnumerable<VLSAttachmentResponse> attachments) : base(
                requestId,
                requestor,
                dateRequested,
                dateCompleted,
                manufacturerName,
                manufacturerPartNumber,
                itarRestricted,
                symbolRequested,
                footprintRequested,
                threedRequested,
                priority,
                complexity,
                status,
                assignedTo,
                auxPartNumbers,
                canEdit,
                canDelete)
        {
            PriorityValue = priorityValue;
            ComplexityValue = complexityValue;
            StatusValue = statusValue;
            Notes = notes;
            Comments = comments;
            Attachments = attachments;
        }
    }
}
