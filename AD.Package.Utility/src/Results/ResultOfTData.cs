/*
 * Result that also carries data on success. The constructors are private, so the implicit
 * conversions and factories are the only ways to create one. A method returning Result<T> can
 * therefore return a T or an Error directly.
 */
using System;

namespace AD.Package.Utility.Results;

public sealed class Result<TData> : Result
{
    private readonly TData m_Data;

    private Result(TData data)
    {
        m_Data = data;
    }

    private Result(Error error) : base(error)
    {
        m_Data = default!;
    }

    public TData Data
    {
        get
        {
            if (IsSuccess)
            {
                return m_Data;
            }

            // Failure results hold default data, so reading Data on them throws instead of
            // returning that default.
            throw new InvalidOperationException("Data can not be accessed when IsSuccess is false");
        }
    }

    public static implicit operator Result<TData>(Error error) => new(error);
    public static implicit operator Result<TData>(TData data) => new(data);

    public static Result<TData> Success(TData value) => new(value);
    public static Result<TData> Failure(Error error) => new(error);
}
