/*
 * Defines five exception types with the same shape: the three standard constructors plus a
 * settable StatusCode. No constructor sets StatusCode, so it keeps default(HttpStatusCode) unless
 * the code that throws assigns it, for example in an object initializer. The types differ only by
 * name, which lets a handler tell the cases apart by catching a specific type.
 */
using System;
using System.Net;

namespace AD.Package.Utility.Microservice;

public class ValidationApiException : Exception
{
    /// <summary>
    /// A plain property with no validation, so any HttpStatusCode value is accepted, including
    /// numbers that match no named member.
    /// </summary>
    public HttpStatusCode StatusCode { get; set; }

    public ValidationApiException()
    {
    }

    public ValidationApiException(string message)
        : base(message)
    {
    }

    public ValidationApiException(string message, Exception inner)
        : base(message, inner)
    {
    }
}

public class InternalServerApiException : Exception
{
    public HttpStatusCode StatusCode { get; set; }

    public InternalServerApiException()
    {
    }

    public InternalServerApiException(string message)
        : base(message)
    {
    }

    public InternalServerApiException(string message, Exception inner)
        : base(message, inner)
    {
    }
}

public class SSOErrorApiException : Exception
{
    public HttpStatusCode StatusCode { get; set; }

    public SSOErrorApiException()
    {
    }

    public SSOErrorApiException(string message)
        : base(message)
    {
    }

    public SSOErrorApiException(string message, Exception inner)
        : base(message, inner)
    {
    }
}

public class NotFoundApiException : Exception
{
    public HttpStatusCode StatusCode { get; set; }

    public NotFoundApiException()
    {
    }

    public NotFoundApiException(string message)
        : base(message)
    {
    }

    public NotFoundApiException(string message, Exception inner)
        : base(message, inner)
    {
    }
}

public class QuotaExceededApiException : Exception
{
    public HttpStatusCode StatusCode { get; set; }

    public QuotaExceededApiException()
    {
    }

    public QuotaExceededApiException(string message)
        : base(message)
    {
    }

    public QuotaExceededApiException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
