/*
 * Builds the error body a client returns, pairing an ErrorId value with a message, and serializes
 * both with Newtonsoft.Json under the names error_id and error_message. The constructor is
 * protected, so outside code gets instances only through the static factories, each of which fixes
 * one ErrorId and takes just the message text.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models
{
    [JsonObject]
    public class ClientErrorResponse
    {
        [JsonProperty("error_id")]
        public ErrorId ErrorId { get; }

        [JsonProperty("error_message")]
        public string ErrorMessage { get; }

        /// <summary>
        /// Newtonsoft.Json uses this constructor when deserializing and matches errorId and
        /// errorMessage to error_id and error_message by name; both properties are get-only, so
        /// this is the only way values get in.
        /// </summary>
        [JsonConstructor]
        protected ClientErrorResponse(ErrorId errorId, string errorMessage)
        {
            ErrorId = errorId;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Each factory passes its argument through unchanged, so a null or empty message is kept
        /// as is.
        /// </summary>
        public static ClientErrorResponse NewValidationErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.ValidationError, errorMessage);
        
        public static ClientErrorResponse NewInternalServerErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.InternalServerError, errorMessage);

        public static ClientErrorResponse NewNotFoundErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.NotFoundError, errorMessage);

        public static ClientErrorResponse NewSSOClientNotFoundErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.SSOClientNotFoundError, errorMessage);

        public static ClientErrorResponse NewDownloadTimeoutErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.DownloadTimeout, errorMessage);

        public static ClientErrorResponse NewNoSubscriptionErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.NoSubscription, errorMessage);
        
        public static ClientErrorResponse ConsentRequiredErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.ConsentRequired, errorMessage);
        
        public static ClientErrorResponse ApiErrorResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.ApiError, errorMessage);
        
        public static ClientErrorResponse QuotaExceededResponse(string errorMessage) =>
            new ClientErrorResponse(PELVARA.Api.Client.Models.ErrorId.QuotaExceeded, errorMessage);
    }
}
