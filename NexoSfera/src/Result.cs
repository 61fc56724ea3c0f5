/*
 * Carries success or failure with a message, and Result<T> adds a value. Instances come only from
 * internal factories or from the implicit conversion from bool.
 */
using System;
using System.Linq;
using System.Text;

namespace NexoSfera
{
    public class Result : MarshalByRefObject
    {
        public string ErrorMessage
        {
            get;
            private set;
        }

        public bool IsSuccess
        {
            get;
            private set;
        }

        public virtual bool ContainsObject {
            get => false;
        }

        protected Result() { }

        /// <summary>
        /// On success the message is an empty string, not null.
        /// </summary>
        internal static Result<T> CreateSuccess<T>(T obj) => new Result<T>(obj) { ErrorMessage = string.Empty, IsSuccess = true };

        /// <summary>
        /// Builds a failed Result of generic type with a null Value through reflection. A null type
        /// or an empty message throws ArgumentNullException.
        /// </summary>
        internal static Result CreateFailure(Type generic, string errorMessage) {

            if (generic == null) throw new ArgumentNullException("generic");
            if (string.IsNullOrEmpty(errorMessage)) throw new ArgumentNullException("errorMessage");

            Result result = (Result)Activator.CreateInstance(typeof(Result<>).MakeGenericType(generic), new object[] { null });
            result.ErrorMessage = errorMessage;
            result.IsSuccess = false;
            return result;
        }

        #region Result creation methods

        internal static Result CreateSuccess() => new Result() { ErrorMessage = string.Empty, IsSuccess = true };
        internal static Result CreateFailure(string errorMessage) => new Result() { ErrorMessage = errorMessage, IsSuccess = false };
        /// <summary>
        /// Because it goes through CreateFailure(Type, string), an empty message throws here,
        /// unlike the non-generic CreateFailure(string).
        /// </summary>
        internal static Result<T> CreateFailure<T>(string errorMessage) => (Result<T>)CreateFailure(typeof(T), errorMessage);
        internal static Result<T> CreateFailure<T>(T value, string errorMessage) => new Result<T>(value) { ErrorMessage = errorMessage, IsSuccess = false };
        internal static Result<T> CreateFailure<T>(Exception exception) => CreateFailure<T>(exception.Message);


        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (IsSuccess) sb.Append("Sukces");
            else sb.Append("Porażka: " + ErrorMessage);
            return sb.ToString();
        }

        public static implicit operator bool(Result result) => result.IsSuccess;

        /// <summary>
        /// true becomes a successful Result&lt;object&gt; with a null value. false becomes a
        /// failure with the message "Nieznany błąd".
        /// </summary>
        public static implicit operator Result(bool newValue) => newValue ? Result.CreateSuccess<object>(null) :Result.CreateFailure<object>("Nieznany błąd");

    }

    public class Result<T> : Result
    {
        public T Value { get; }

        public Result(T newInternal)
        {
            Value = newInternal;
        }

        public override string ToString()
        {
            // A non-null value is appended on a new line after the success or failure text.
            if (Value != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(base.ToString());
                sb.Append(Value.ToString());
                return sb.ToString();
            }
            else return base.ToString();
        }

    

    }
}
