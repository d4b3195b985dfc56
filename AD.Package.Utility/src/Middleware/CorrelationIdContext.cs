/*
 * Holds the correlation id in an AsyncLocal. The value flows into awaited calls and tasks started
 * after it is set, but not back up to the caller that set it.
 */
using System;
using System.Threading;

namespace AD.Package.Utility.Middleware;

public class CorrelationIdContext
{
    private static readonly AsyncLocal<string> m_CorrelationId = new();

    public static void SetCorrelationId(string correlationId)
    {
        if (string.IsNullOrWhiteSpace(correlationId))
        {
            throw new ArgumentException("Correlation Id cannot be null or empty", nameof(correlationId));
        }

        // The id can be set once per flow: a second call in the same flow throws, even when it
        // passes the same id.
        if (!string.IsNullOrWhiteSpace(m_CorrelationId.Value))
        {
            throw new InvalidOperationException("Correlation Id is already set for the context");
        }

        m_CorrelationId.Value = correlationId;
    }

    public static string GetCorrelationId()
    {
        return m_CorrelationId.Value;
    }
}
