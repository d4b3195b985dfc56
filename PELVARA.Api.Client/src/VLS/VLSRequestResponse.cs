/*
 * Describes one VLS request as a search result: its id, requester, dates, manufacturer and part
 * numbers with alternates, which deliverables were asked for, priority, complexity, status,
 * assignee, and the edit and delete flags. Newtonsoft.Json builds it through the single
 * constructor. VLSDetailsResponse reuses that constructor for the shared fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Response schema for request without detailed data which gets displayed on the search results page.
    /// </summary>
    [JsonObject]
    public class VLSRequestResponse
    {
        [JsonProperty("request_id")]
        public string RequestId { get; set; }

        [JsonProperty("date_requested")]
        public DateTime DateRequested { get; set; }

        /// <summary>
        /// DateCompleted is nullable, so a request with no completion date reads as null;
        /// DateRequested is not nullable and becomes DateTime.MinValue if date_requested is
        /// missing.
        /// </summary>
        [JsonProperty("date_completed")]
        public DateTime? DateCompleted { get; set; }

        [JsonProperty("requestor")]
        public string Requestor { get; set; }
        
        [JsonProperty("mfr_name")]
        public string ManufacturerName { get; set; }

        [JsonProperty("mfr_pn")]
        public string ManufacturerPartNumber { get; set; }

        /// <summary>
        /// AuxPartNumbers holds the alt_pns list as given, so it is null when the field is absent
        /// and may also be empty.
        /// </summary>
        [JsonProperty("alt_pns")]
        public IEnumerable<VLSAuxPartNumberResponse> AuxPartNumbers { get; set; }
        
        [JsonProperty("itar_restricted")]
        public bool ItarRestricted { get; set; }
        
        /// <summary>
        /// Was symbol requested.
        /// </summary>
        [JsonProperty("request_symbol")]
        public bool SymbolRequested { get; set; }
        
        /// <summary>
        /// Was footprint requested.
        /// </summary>
        [JsonProperty("request_footprint")]
        public bool FootprintRequested { get; set; }

        /// <summary>
        /// Was 3D drawing requested.
        /// </summary>
        [JsonProperty("request_3d")]
        public bool ThreeDRequested { get; set; }
        
        [JsonProperty("priority")]
        public string Priority { get; set; }
        
        [JsonProperty("complexity")]
        public string Complexity { get; set; }
        
        [JsonProperty("status")]
        public string Status { get; set; }
        
        [JsonProperty("assignee")]
        public string AssignedTo { get; set; }

        /// <summary>
        /// CanEdit and CanDelete are read from can_edit and can_delete for each request; this class
        /// only carries them and does not compute them.
        /// </summary>
        [JsonProperty("can_edit")]
        public bool CanEdit { get; set; }
        
        [JsonProperty("can_delete")]
        public bool CanDelete { get; set; }
        
        /// <summary>
        /// Parameter order differs from declaration order, and threedRequested differs in case from
        /// ThreeDRequested. Newtonsoft.Json matches by name ignoring case, so order does not matter
        /// for JSON, but VLSDetailsResponse and any other direct caller pass values by position.
        /// </summary>
        [JsonConstructor]
        public VLSRequestResponse(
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
            string complexity,
            string status,
            string assignedTo,
            IEnumerable<VLSAuxPartNumberResponse> auxPartNumbers,
            bool canEdit,
            bool canDelete)
        {
            RequestId = requestId;
            Requestor = requestor;
            DateRequested = dateRequested;
            DateCompleted = dateCompleted;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            ItarRestricted = itarRestricted;
            SymbolRequested = symbolRequested;
            FootprintRequested = footprintRequested;
            ThreeDRequested = threedRequested;
            Priority = priority;
            Complexity = complexity;
            Status = status;
            AssignedTo = assignedTo;
            AuxPartNumbers = auxPartNumbers;
            CanEdit = canEdit;
            CanDelete = canDelete;
        }
    }
}
