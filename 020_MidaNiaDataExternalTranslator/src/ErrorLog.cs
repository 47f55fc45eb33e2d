/*
 * ErrorLog gathers error and log text as two strings, and Add appends another ErrorLog's text onto
 * this one. Write saves only the log text to a file. TranslatorException carries a message and,
 * optionally, the exception it was built from.
 */
using System;
using System.IO;

namespace MidaNia.Data.External.Translator
{
	public class ErrorLog
	{
		public String ErrorString;
		public String LogString;

		public void Add ( ErrorLog log )
		{
			if ( log != null )
			{
				// Appending onto a null field gives just the other string, so a new ErrorLog can
				// collect text without first setting its fields.
				this.ErrorString += log.ErrorString;
				this.LogString += log.LogString;
			}
		}

		public void Write ( string logPath )
		{
			// StreamWriter created from a path overwrites any file that is already there.
			StreamWriter logFile = new StreamWriter ( logPath );
			logFile.WriteLine ( this.LogString );
			logFile.Close();
		}
	}

	public class TranslatorException : System.ApplicationException
	{
		private Exception originalException;

		public TranslatorException(string errorMsg) : base(errorMsg)
		{}

		public TranslatorException(Exception origException) : this(origException.Message)
		{
			originalException = origException;
		}

		public Exception OriginalException
		{
			get
			{
				return originalException;
			}
		}
	}
}
