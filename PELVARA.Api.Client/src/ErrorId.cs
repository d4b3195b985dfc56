namespace PELVARA.Api.Client.Models
{
    /// <summary>
    /// The "error_id" of a ClientErrorResponse; Newtonsoft reads it from the member name or its number.
    /// </summary>
    public enum ErrorId
    {
        ValidationError,
        InternalServerError,
        NotFoundError,
        SSOClientNotFoundError,
        DownloadTimeout,
        NoSubscription,
        ConsentRequired,
        ApiError,
        QuotaExceeded
    }
}
