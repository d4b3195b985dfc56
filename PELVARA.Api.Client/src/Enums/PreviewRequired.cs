namespace PELVARA.Api.Client.Models.Enums
{
    /// <summary>
    /// Which previews a part details call asks for (PreviewData holds symbol and footprint
    /// previews); sent in the query as the member name, e.g. "previews_required=Symbol".
    /// </summary>
    public enum PreviewRequired
    {
        Symbol,
        Footprint
    }
}
