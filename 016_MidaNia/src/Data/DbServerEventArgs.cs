/*
 * Event data holding either a MidaNiaDb, or a name with its exception; whichever fields the chosen
 * constructor does not set stay null.
 */
using System;

namespace MidaNia.Data
{
    public class DbServerEventArgs : EventArgs
    {
        public MidaNiaDb db;
        public string strName;
        public Exception exception;
        public DbServerEventArgs() {}
        public DbServerEventArgs(MidaNiaDb db) { this.db = db; }
        /// <summary>
        /// Leaves db null.
        /// </summary>
        public DbServerEventArgs(string strName, Exception exception)
        {
            this.strName = strName; this.exception = exception;
        }
    }

}
