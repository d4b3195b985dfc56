/*
 * Shows a status dialog summarising the MessageOut error and warning counts, only when at least
 * one of them is non-zero.
 */
using System;
using System.Windows.Forms;
using Builder.Base.Logging;

namespace Builder.Base.Logging
{
    public class MessageOutCB
    {
        public static void report()
        {
            if (MessageOut.rtnErrorCount() > 0 || MessageOut.rtnWarningCount() > 0)
            {
                // Example: 2 errors and 1 warning give "Completed with 2 Errors and 1 Warnings."
                String msg = "Completed with " + MessageOut.rtnErrorCount().ToString() + " Errors and " + MessageOut.rtnWarningCount().ToString() + " Warnings.";
                MessageOutForm msgBox = new MessageOutForm(msg,"Status",MessageOut.thisLogFile);
                msgBox.ShowDialog();
            }
        }


    }
}
