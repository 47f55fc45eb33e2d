/*
 * Turns an exception into text for a message box. For a SOAP fault, an error code is read from the
 * fault detail and looked up in a resource table. Otherwise, or if the lookup gives nothing, the
 * exception's own message is used. Process and ProcessWithMessage differ only in the prefix they
 * pass in.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using EdgeVault.Properties;

namespace EdgeVault
{
    class VaultErrorHandler
    {
        public static void Process(System.Exception e)
        {
            string message = GetErrorMessage(e, "");
            // The text can be empty only when no prefix was given and the exception message itself
            // is empty. In that case no box is shown.
            if (message.Length > 0)
            {
                MessageBox.Show(message, Resources.VaultErrorCaption);
            }
        }

        public static void ProcessWithMessage(System.Exception e, string preMessage)
        {
            string message = GetErrorMessage(e, preMessage);
            if (message.Length > 0)
            {
                MessageBox.Show(message, Resources.VaultErrorCaption);
            }
        }

        //Private
        private static string GetErrorMessage(System.Exception exception,
                                                string preMessage)
        {
            // Checks if the exception is server exception
            string message = GetServerErrorMessage(exception, preMessage);

            // Take the default exception message
            if (preMessage.Length > 0)
                preMessage = preMessage + " : ";
            // A server message already has its own prefix, so the " : " prefix built above only
            // applies to this fallback. For example, "Checkin" with message "Denied" gives
            // "Checkin : Denied".
            if (message.Length == 0)
                message = preMessage + exception.Message;

            return message;
        }

        private static string GetServerErrorMessage(System.Exception e, string preMessage)
        {
            string serverMsg = "";
            SoapException ex = e as SoapException;
            if (null != ex)
            {
                try
                {
                    // A missing detail node throws here and is ignored, which leaves serverMsg
                    // empty so the caller falls back. A code of 12 becomes the key "error12".
                    string s = "error" + ex.Detail["sl:sldetail"]["sl:errorcode"].InnerText.Trim();
                    serverMsg = VaultErrors.ResourceManager.GetString(s) ?? "";
                }
                catch
                {
                }

                // The server-error caption replaces an empty prefix only for SOAP faults.
                if (preMessage.Length == 0)                                        
                    preMessage = Resources.VaultServerError;
                
                if (serverMsg.Length > 0)
                    serverMsg = preMessage + " : " + serverMsg;
            }

            return serverMsg;
        }
    }
}
