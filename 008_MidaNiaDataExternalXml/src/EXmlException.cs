namespace MidaNia.Data.External.Xml
{
    using System;
    using RuntimeException = System.Exception;

    /// <summary>
    /// Exception class for errors raised via Midania.Data.External.Xml.* classes
    /// </summary>
    /// <see cref="RuntimeException"/>
    public class EXmlException : System.ApplicationException
    {
        /// <summary>
        /// Raised to indicate an error
        /// </summary>
        /// 
        /// <param name="origException">
        /// original exception, if any, that caused this exception
        /// </param>
        public EXmlException(System.Exception origException)
            : this(origException.Message)
        {
            // The chained constructor has already copied origException.Message into the base
            // message, so a null origException throws NullReferenceException before this line
            // runs. Keeping the inner exception here lets callers reach its type and stack trace.
            originalException = origException;
            return;
        }

        /// <summary>
        /// Constructs a new EXmlException. Just pass the main error string 
        /// to the base constructor of ApplicationException.
        /// </summary>
        /// 
        /// <param name="errorMsg">
        /// text description of the reason for this exception
        /// </param>
        public EXmlException(String errorMsg)
            : base(errorMsg)
        {
            // No inner exception is kept on this path, so OriginalException stays null.
            return;
        }

        /// <summary>
        /// Returns the origianl exception that caused this exception
        /// </summary>
        public System.Exception OriginalException
        {
            // Null unless the exception-taking constructor was used.
            get { return originalException; }
        }

        /// <summary>
        /// Exception that occured and caused this exception
        /// </summary>
        private System.Exception originalException;
    }
}
