using System;

namespace PELVARA.Api.Client.Models
{
    /// <summary>
    /// Outcome of an ApiService call: success unless an exception is held.
    /// </summary>
    public class BaseResponse
    {
        public BaseResponse()
        {
        }

        public BaseResponse(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Success => Exception == null;
    }

    /// <summary>
    /// Outcome of a call that returns data; Data is default when the call failed.
    /// </summary>
    public class DataResponse<T> : BaseResponse
    {
        public DataResponse(T data)
        {
            Data = data;
        }

        public DataResponse(Exception exception) : base(exception)
        {
        }

        /// <summary>
        /// Used by DataFoundResponse for a success that carries no data.
        /// </summary>
        protected DataResponse()
        {
        }

        public T Data { get; }
    }

    /// <summary>
    /// Outcome of a call where "not found" is a success without data: HasData tells the two apart.
    /// </summary>
    public class DataFoundResponse<T> : DataResponse<T>
    {
        public DataFoundResponse()
        {
            HasData = false;
        }

        public DataFoundResponse(T data) : base(data)
        {
            HasData = true;
        }

        public DataFoundResponse(Exception exception) : base(exception)
        {
        }

        public bool HasData { get; }
    }
}
