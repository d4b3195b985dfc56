/*
 * Carries the JSON bodies exchanged for a user's account: consent items and consent updates,
 * DigiKey login state, list validity and list contents, part arguments for DigiKey lists, saved
 * parts, and subscription download counts. Response types mostly expose get-only properties filled
 * by a constructor marked JsonConstructor. UpdateConsentRequest and the optional fields of
 * DigiKeyMyListsPartArg are settable, so callers can fill them in after creating the object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.User
{
    [JsonObject]
    public class ConsentViewModel
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        
        [JsonProperty("required")]
        public bool Required { get; set; }
        
        [JsonProperty("user_consented")]
        public bool UserConsented { get; set; }
        
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// Every ConsentViewModel property has a setter, so the same object can be changed in place
        /// after construction, for example by flipping UserConsented.
        /// </summary>
        [JsonConstructor]
        public ConsentViewModel(int id, bool required, bool userConsented, string text)
        {
            Id = id;
            Required = required;
            UserConsented = userConsented;
            Text = text;
        }
    }
    
    [JsonObject]
    public sealed class DigiKeyAuthInfoResponse
    {
        [JsonProperty("is_logged_in")]
        public bool IsLoggedIn { get; }
        
        [JsonProperty("login_url")]
        public string LoginUrl { get; }
        
        [JsonConstructor]
        public DigiKeyAuthInfoResponse(bool isLoggedIn, string loginUrl)
        {
            IsLoggedIn = isLoggedIn;
            LoginUrl = loginUrl;
        }
    }

    [JsonObject]
    public sealed class DigiKeyIsValidItem
    {
        [JsonProperty("list_name")]
        public string ListName { get; }
        
        [JsonProperty("is_valid")]
        public bool IsValid { get; }
        
        /// <summary>
        /// Each item pairs a list name with a validity flag, and both are fixed at construction.
        /// </summary>
        [JsonConstructor]
        public DigiKeyIsValidItem(string listName, bool isValid)
        {
            ListName = listName;
            IsValid = isValid;
        }
    }
    
    [JsonObject]
    public sealed class DigiKeyMyListItem
    {
        [JsonProperty("id")]
        public string Id { get; }
        
        [JsonProperty("name")]
        public string Name { get; }
        
        [JsonProperty("url")]
        public string Url { get; }
        
        [JsonProperty("total_parts")]
        public int TotalParts { get; }
        
        [JsonProperty("create_date")]
        public DateTime CreateDate { get; }
        
        [JsonConstructor]
        public DigiKeyMyListItem(string id, string name, string url, int totalParts, DateTime createDate)
        {
            Id = id;
            Name = name;
            Url = url;
            TotalParts = totalParts;
            CreateDate = createDate;
        }
    }

    [JsonObject]
    public sealed class DigiKeyMyListsPartArg
    {
        [JsonProperty("part_number")]
        public string PartNumber { get; }
        
        [JsonProperty("mfr")]
        public string ManufacturerName { get; }
        
        /// <summary>
        /// ReferenceDesignator and Quantity are not constructor parameters, so a part argument
        /// starts with only its number and manufacturer; Quantity is nullable, so an unset count is
        /// written as JSON null rather than 0.
        /// </summary>
        [JsonProperty("ref_des")]
        public string ReferenceDesignator { get; set; }
        
        [JsonProperty("qty")]
        public int? Quantity { get; set; }

        [JsonConstructor]
        public DigiKeyMyListsPartArg(string partNumber, string manufacturerName)
        {
            PartNumber = partNumber;
            ManufacturerName = manufacturerName;
        }
    }
    
    [JsonObject]
    public class SavedPartsResponse
    {
        /// <summary>
        /// Count is computed from SavedParts on every read and has no setter, so it is written to
        /// JSON but not read back from it; if SavedParts is set to null, reading Count throws.
        /// </summary>
        [JsonProperty("count")]
        public int Count => SavedParts.Count;

        [JsonProperty("saved_parts")]
        public List<SavedPart> SavedParts { get; set; }

        /// <summary>
        /// The parameterless constructor starts SavedParts as an empty list, so Count reads 0 until
        /// parts are added and the deserializer has a list to fill.
        /// </summary>
        [JsonConstructor]
        public SavedPartsResponse()
        {
            SavedParts = new List<SavedPart>();
        }
    }

    [JsonObject]
    public class SavedPart
    {
        [JsonProperty("uid")]
        public Guid SavedPartId { get; set; }
        
        [JsonProperty("part_uid")]
        public Guid PartId { get; set; }

        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; set; }
        
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; set; }
        
        [JsonProperty("date_saved")]
        public DateTime DateSaved { get; set; }

        [JsonConstructor]
        public SavedPart(Guid savedPartId, Guid partId, string manufacturerName,
            string manufacturerPartNumber, DateTime dateSaved)
        {
            SavedPartId = savedPartId;
            PartId = partId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            DateSaved = dateSaved;
        }
    }
    
    [JsonObject]
    public class SubscriptionsResponse
    {
        [JsonProperty("user_reference_id")]
        public int UserReferenceId { get; }
        
        /// <summary>
        /// Subscriptions is stored as the reference passed in, so a null subscriptions value from
        /// JSON stays null.
        /// </summary>
        [JsonProperty("subscriptions")]
        public IEnumerable<SubscriptionResponse> Subscriptions { get; }
        
        [JsonConstructor]
        public SubscriptionsResponse(int userReferenceId, IEnumerable<SubscriptionResponse> subscriptions)
        {
            UserReferenceId = userReferenceId;
            Subscriptions = subscriptions;
        }
    }

    [JsonObject]
    public class SubscriptionResponse
    {
        [JsonProperty("id")]
        public int Id { get; }
        
        [JsonProperty("name")]
        public string Name { get; }
        
        [JsonProperty("code")]
        public string SubscriptionCode { get; }
        
        [JsonProperty("max_downloads")]
        public int MaxDownloads { get; }
        
        [JsonProperty("used_downloads")]
        public int UsedDownloads { get; }
        
        [JsonProperty("start_date")]
        public DateTime StartDate { get; }
        
        /// <summary>
        /// ExpirationDate is nullable and is not a constructor parameter, so the deserializer sets
        /// it afterwards through its setter; a missing or null expiration_date leaves it null.
        /// </summary>
        [JsonProperty("expiration_date")]
        public DateTime? ExpirationDate { get; set; }
        
        [JsonConstructor]
        public SubscriptionResponse(int id, string name, string subscriptionCode, int maxDownloads,
            int usedDownloads, DateTime startDate)
        {
            Id = id;
            Name = name;
            SubscriptionCode = subscriptionCode;
            MaxDownloads = maxDownloads;
            UsedDownloads = usedDownloads;
            StartDate = startDate;
        }
    }
    
    /// <summary>
    /// UpdateConsentRequest sends only a consent id and the user's choice; it declares no
    /// constructor, so callers rely on the default one and on object initializers.
    /// </summary>
    [JsonObject]
    public class UpdateConsentRequest
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        
        [JsonProperty("user_consented")]
        public bool UserConsented { get; set; }
    }
}
