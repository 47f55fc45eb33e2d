/*
 * An ApplicationException subclass whose only constructor takes a message.
 */
using System;
using MidaNia.Data;

namespace TsAdmin.UI
{
    class UiException : ApplicationException
    {
        public UiException (String errorMsg) :
                            base (errorMsg)
        {
        }
    }
}
