/*
 * Turns exceptions into user-facing text. Show puts the text in an error message box, prefixed by
 * the control and method names. GetExceptionMessage builds the text and is also used for the
 * progress form's error lines.
 */
using System;
using System.Windows.Forms;

namespace Common_Method
{
    public static class ShowException
    {
        /// <summary>Shows the error with the control and method it came from.</summary>
        public static void Show(string controlName, string methodName, Exception ex)
        {
            MessageBox.Show(String.Format("{0}.{1}: {2}", controlName, methodName, GetExceptionMessage(ex)),
                            GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static string GetExceptionMessage(Exception ex)
        {
            // Only the first inner exception is added. For example, an outer message "Open
            // failed." with an inner "Access denied." gives "Open failed. Access denied.", and any
            // deeper inner exceptions are left out.
            return ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
        }
    }
}
