/*
 * Holds a process-wide static style name that starts out empty.
 */
using System;
using System.Windows.Forms;

namespace Builder.Base.Domain
{
    public class BGlobal
    {
        public static String defaultStyle = "";

        public BGlobal()
        {
        }
    }
}
