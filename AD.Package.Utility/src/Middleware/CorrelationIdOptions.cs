/*
 * Header and logging-scope key names, with defaults that apply when configuration omits them.
 */
namespace AD.Package.Utility.Middleware;

public sealed class CorrelationIdOptions
{
    public string HeaderKey { get; set; } = "x-correlation-id";
    public string PropertyKey { get; set; } = "CorrelationId";
}
