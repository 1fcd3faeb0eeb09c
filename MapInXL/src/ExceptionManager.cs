/*
 * Turns an error kind into a fixed sentence and shows it with the exception's message in a modal
 * box titled "MapInXL error".
 */
using System;
using System.Windows.Forms;

namespace MapInXL
{
    /// <summary>
    /// Tells the user about an error, by the kind of operation that failed.
    /// </summary>
    public static class ExceptionManager
    {
        public enum eType { DB_CONNECT_ERROR, SCENARIOSELECTION, USER_FILE_ERROR, DIAG_CONFIGURATION_ERROR };

        public static void catchManager(Exception e, eType type)
        {
            string message;
            switch (type)
            {
                case eType.DB_CONNECT_ERROR:
                    message = "The data could not be read from the database.";
                    break;
                case eType.SCENARIOSELECTION:
                    message = "The map or scenario could not be opened.";
                    break;
                case eType.USER_FILE_ERROR:
                    message = "The list of your maps could not be saved.";
                    break;
                // DIAG_CONFIGURATION_ERROR has no case of its own and lands here, as would any
                // other value.
                default:
                    message = "The map could not be configured.";
                    break;
            }
            // The fixed sentence comes first, then the exception's own message on the next line.
            MessageBox.Show(message + "\r\n" + e.Message, "MapInXL error");
        }
    }
}
