using System;

namespace MidaNia.Data
{
    public class DataException : System.ApplicationException
    {
        /// <summary>
        /// Kept only when the exception-wrapping constructor is used; it is null otherwise.
        /// </summary>
        private System.Exception originalException;
        ///<summary>
        /// Initializes a new instance of the DataException class with a specified error message.
        /// </summary>
        /// <param name="errorMsg">Additional error text </param>
        public DataException(string errorMsg) : base(errorMsg)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the DataException class with the given original exception.
        /// </summary>
        public DataException(System.Exception origException) : this(origException.Message)
        {
            originalException = origException;
        }

        /// <summary>
        /// The original exception that was caught.
        /// </summary>
        public System.Exception OriginalException
        {
            get
            {
                return originalException;
            }
        }
    }
}
