/*
 * Three on/off switches, each true by default, bound by AddHttpDetails.
 */
namespace AD.Package.Utility.Middleware;

public sealed class HttpDetailsOptions
{
    public bool IncludeHeaders { get; set; } = true;
    public bool IncludeQueryString { get; set; } = true;
    public bool IncludeBody { get; set; } = true;
}
