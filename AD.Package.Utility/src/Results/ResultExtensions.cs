/*
 * Match runs exactly one of the two callbacks, chosen by IsSuccess, and returns its value. The
 * data overload reads Data only on success, where reading it does not throw.
 */
using System;

namespace AD.Package.Utility.Results;

public static class ResultExtensions
{
    public static T Match<T>(this Result result, Func<T> onSuccess, Func<Error, T> onFailure)
    {
        return !result.IsSuccess ? onFailure(result.Error!) : onSuccess();
    }

    public static T Match<T, TData>(this Result<TData> result, Func<TData, T> onSuccess, Func<Error, T> onFailure)
    {
        return !result.IsSuccess ? onFailure(result.Error!) : onSuccess(result.Data);
    }
}
