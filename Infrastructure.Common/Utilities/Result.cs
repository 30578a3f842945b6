/*
 * Carries either a value or error messages from an operation. The protected constructor forces
 * creation through Ok or Error, and Ok supplies an empty error list, so Errors is non-null after
 * Ok.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Utilities
{
    public class Result<T>
    {
        public bool Success { get; private set; }
        public T Data { get; private set; }
        public List<string> Errors { get; private set; }

        protected Result(bool success, T value, List<string> errors)
        {
            Success = success;
            Data = value;
            Errors = errors;
        }

        public static Result<T> Ok(T value) => new Result<T>(true, value, new List<string>());

        public static Result<T> Error(List<string> errors) => new Result<T>(false, default(T), errors);

        public static Result<T> Error(string error) => Error(new List<string> { error });
    }
}
